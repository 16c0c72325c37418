/*
 * Builds the per-machine storage locations under the common application data folder, where the
 * license and runtime state files are kept. Each property is recomputed on every access.
 */
namespace License.Core.Paths;

public static class LicensePaths
{
    public static string RootFolder =>
        Path.Combine(
            Environment.GetFolderPath(
                Environment.SpecialFolder.CommonApplicationData),

            "Evnetor Software",
            "BookPriceUpdater"
        );

    public static string LicenseFile =>
        Path.Combine(
            RootFolder,
            "license.dat"
        );

    public static string StateFile =>
        Path.Combine(
            RootFolder,
            "state.dat"
        );

    /// <summary>
    /// Called before writes; CreateDirectory also creates missing parent folders and does nothing
    /// if the folder already exists.
    /// </summary>
    public static void EnsureStorageExists()
    {
        Directory.CreateDirectory(
            RootFolder
        );
    }
}
