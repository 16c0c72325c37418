using License.Core.Paths;

namespace LicenseCore.Tests;

/// <summary>
/// Classes that touch the real licence storage or LicenseEngine's static state run one at a time;
/// a stored licence.dat/state.dat is moved aside for the run and put back afterwards.
/// </summary>
[CollectionDefinition(Name)]
public class LicenceStorage : ICollectionFixture<LicenceStorage.Backup>
{
    public const string Name = "Licence storage";

    public sealed class Backup : IDisposable
    {
        private static readonly string[] Files = { LicensePaths.LicenseFile, LicensePaths.StateFile };

        public Backup()
        {
            // The program's start creates the storage folder (AppSettings.Load) before any licence call.
            LicensePaths.EnsureStorageExists();
            foreach (var file in Files.Where(File.Exists))
                File.Move(file, file + ".testbak");
        }

        public void Dispose()
        {
            foreach (var file in Files.Where(f => File.Exists(f + ".testbak")))
            {
                File.Delete(file);
                File.Move(file + ".testbak", file);
            }
        }
    }
}
