/*
 * Static operations on the installed license file at LicensePaths.LicenseFile. They check whether
 * it exists, validate it against this machine's hardware fingerprint and the product name, install
 * it and remove it. Validation is delegated to LicenseValidator.
 */
using License.Core.Enums;
using License.Core.Models;
using License.Core.Paths;
using License.Core.Services;
using System.IO;

namespace License.Core.Managers
{
    public static class LicenseManager
    {
        public static bool LicenseExists()
        {
            return File.Exists(LicensePaths.LicenseFile);
        }
        public static LicenseValidationResult ValidateCurrentLicense()
        {
            return ValidateLicense(LicensePaths.LicenseFile);
        }
        public static LicenseValidationResult ValidateLicense( string licenseFile)
        {
            var hardwareId = HardwareService.GetFingerprint();
            // The product name literal is the same text as ProductInfo.ProductName.
            var result = LicenseValidator.Validate(licenseFile,hardwareId,"Book Price Updater");

            return result;
        }

        public static LicenseValidationResult InstallLicense(string sourceLicenseFile)
        {
            // The source is validated before anything is copied, so an invalid file never replaces
            // the installed license.
            var validation = ValidateLicense(sourceLicenseFile);

            if (validation.Status != LicenseStatus.Valid)
                return validation;

            LicensePaths.EnsureStorageExists();

            // Overwrite is enabled, so a newly validated license replaces any existing one.
            File.Copy(sourceLicenseFile,LicensePaths.LicenseFile,true);

            return validation;
        }
        public static void RemoveLicense()
        {
            if (File.Exists(LicensePaths.LicenseFile))
            {
                File.Delete(LicensePaths.LicenseFile);
            }
        }
    }
}
