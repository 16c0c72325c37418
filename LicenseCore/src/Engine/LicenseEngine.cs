/*
 * Keeps the last license validation result in static state and exposes IsLicensed from it.
 * Initialize, InstallLicense and RemoveLicense each update that state by calling LicenseManager.
 * HardwareID and HasLicense are pass-throughs.
 */
using License.Core.Enums;
using License.Core.Managers;
using License.Core.Models;
using License.Core.Services;

namespace License.Core.Engine
{
    public static class LicenseEngine
    {
        public static LicenseValidationResult?
            CurrentResult { get; private set; }

        public static bool IsLicensed =>
            CurrentResult?.Status ==
            LicenseStatus.Valid;

        public static bool Initialize()
        {
            // A missing file gives a FileNotFound result without running the validator.
            if (!LicenseManager.LicenseExists())
            {
                CurrentResult = new()
                {
                    Status =
                        LicenseStatus.FileNotFound,

                    Message =
                        "License file not found."
                };

                return false;
            }

            CurrentResult =
                LicenseManager
                    .ValidateCurrentLicense();

            return IsLicensed;
        }

        public static bool HasLicense =>
            LicenseManager.LicenseExists();
        public static LicenseValidationResult InstallLicense(string licenseFile)
        {
            CurrentResult = LicenseManager.InstallLicense(licenseFile);

            return CurrentResult;
        }

        public static void RemoveLicense()
        {
            LicenseManager.RemoveLicense();

            // Clearing the result makes IsLicensed false until Initialize or InstallLicense runs
            // again.
            CurrentResult = null;
        }

        public static string HardwareID =>
            HardwareService.GetFingerprint();
    }
}
