/*
 * Checks a package's RSA signature against freshly serialized, LF-normalized JSON of its license,
 * using the embedded public key. The check only passes if serialization reproduces the signed text
 * exactly, including property order and indentation.
 */
using License.Core.Helpers;
using License.Core.Managers;
using License.Core.Models;
using License.Core.Serialization;

namespace License.Core.Services;

public static class LicenseService
{
    public static bool VerifyLicense(LicensePackage package)
    {
        var json = LicenseSerializer.SerializeLicense(package.License);
        var publicKey = EmbeddedPublicKeyLoader.LoadPublicKey();
        return RSAService.VerifyData(
            json,
            package.Signature,
            publicKey
        );
    }
}
