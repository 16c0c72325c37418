/*
 * Drives LicenseEngine's static state inside the LicenceStorage collection, so no licence or state
 * file exists when each test starts. The tests cover three cases: start-up with no stored licence,
 * installing a file that is not a licence, and installing a well-formed licence whose signature
 * fails to verify. In every case CurrentResult holds the outcome and nothing is written to
 * LicensePaths.
 */
using License.Core.Engine;
using License.Core.Enums;
using License.Core.FileSystem;
using License.Core.Models;
using License.Core.Paths;

namespace LicenseCore.Tests;

[Collection(LicenceStorage.Name)]
public class LicenseEngineTests
{
    [Fact]
    public void Initialize_WithoutStoredLicence_GivesFileNotFound_AndRemoveClearsResult()
    {
        // With no stored licence, Initialize returns false and records FileNotFound; RemoveLicense
        // then clears CurrentResult to null.
        Assert.False(LicenseEngine.Initialize());
        Assert.Equal(LicenseStatus.FileNotFound, LicenseEngine.CurrentResult!.Status);
        Assert.False(LicenseEngine.IsLicensed);

        LicenseEngine.RemoveLicense();

        Assert.Null(LicenseEngine.CurrentResult);
        Assert.False(LicenseEngine.HasLicense);
    }

    [Fact]
    public void InstallLicense_NotALicence_GivesInvalidFormat_AndStoresNothing()
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, "just some text");
        try
        {
            // Plain text fails the format check and gives InvalidFormat instead of throwing.
            var result = LicenseEngine.InstallLicense(file);

            Assert.Equal(LicenseStatus.InvalidFormat, result.Status);
            AssertNothingStored();
        }
        finally { File.Delete(file); }
    }

    [Fact]
    public void InstallLicense_WellFormedUnverifiableLicence_IsRefused_AndStoresNothing()
    {
        var file = Path.GetTempFileName();
        // The package carries this machine's HardwareID and a start time a day in the past, so the
        // signature is left as the check that decides the result.
        LicenseFile.Save(file, new LicensePackage
        {
            License = new LicenseInfo
            {
                LicenseId = "LIC-10005",
                ProductName = "Book Price Updater",
                HardwareId = LicenseEngine.HardwareID,
                ValidFrom = DateTime.UtcNow.AddDays(-1)
            },
            Signature = "c2lnbmF0dXJl"
        });
        try
        {
            var result = LicenseEngine.InstallLicense(file);

            // Only "not Valid" is asserted; the result must also be the one CurrentResult now
            // holds.
            Assert.NotEqual(LicenseStatus.Valid, result.Status);
            Assert.Same(result, LicenseEngine.CurrentResult);
            AssertNothingStored();
        }
        finally { File.Delete(file); }
    }

    /// <summary>
    /// Checks that no licence or state file exists and that IsLicensed is false, so a refused
    /// install leaves storage untouched.
    /// </summary>
    private static void AssertNothingStored()
    {
        Assert.False(File.Exists(LicensePaths.LicenseFile));
        Assert.False(File.Exists(LicensePaths.StateFile));
        Assert.False(LicenseEngine.IsLicensed);
    }
}
