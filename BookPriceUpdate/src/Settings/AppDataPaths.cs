/*
 * Builds a per-machine data folder under common application data plus two fixed folder names, and
 * places named files in it.
 */
namespace BookPriceUpdate.Settings;

public static class AppDataPaths
{
    private const string CompanyName = "Evnetor Software";
    private const string ProductId = "BookPriceUpdater";

    public static readonly string DirectoryPath =
        Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), // مستقیم از ویندوز
            CompanyName,
            ProductId
        );

    /// <summary>
    /// Only combines paths and never creates the folder.
    /// </summary>
    public static string GetFilePath(string fileName)
        => Path.Combine(DirectoryPath, fileName);
}
