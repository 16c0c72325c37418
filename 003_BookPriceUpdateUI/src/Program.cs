namespace BookPriceUpdateUI;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
    }
}
