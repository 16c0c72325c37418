/*
 * Selects whether prices are in Toman or Rial.
 */
namespace BookPriceUpdate.Settings
{
    public enum CurrencyType
    {
        Toman,
        Rial
    }
}
