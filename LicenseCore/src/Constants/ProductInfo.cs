/*
 * Holds fixed product identity values: company, display name, product id, license version and the
 * registry path built from the company and product names.
 */
namespace License.Core.Constants;

public static class ProductInfo
{
    public const string CompanyName =
        "Evnetor Software";

    public const string ProductName =
        "Book Price Updater";

    public const string ProductId =
        "BookPriceUpdater";

    public const int LicenseVersion = 1;

    public static string RegistryPath =>
        @"Software\Evnetor Software\BookPriceUpdater";
}
