/*
 * Verifies an RSA signature over UTF-8 text using a PEM public key, SHA-256 and PKCS#1 v1.5
 * padding. Base64 errors are rethrown as corruption and cryptographic errors as a public-key
 * problem.
 */
using License.Core.Exceptions;
using System.Security.Cryptography;
using System.Text;

namespace License.Core.Services;

public static class RSAService
{
    public static bool VerifyData(
        string data,
        string signature,
        string publicKey
    )
    {
        try
        {
            using var rsa =
             RSA.Create();

            rsa.ImportFromPem(publicKey);

            var bytes =
                Encoding.UTF8.GetBytes(data);

            // Invalid Base64 throws FormatException, which is reported as a corrupted signature.
            var signatureBytes =
                Convert.FromBase64String(
                    signature);

            // A well-formed signature that does not match returns false rather than throwing.
            return rsa.VerifyData(
                bytes,
                signatureBytes,

                HashAlgorithmName.SHA256,
                RSASignaturePadding.Pkcs1
                );
        }
        catch (FormatException ex)
        {
            throw new CorruptedLicenseException(
                "Signature is corrupted.",
                ex
            );
        }
        catch (CryptographicException ex)
        {
            throw new InvalidPublicKeyException(
                ex.Message,
                ex
            );
        }
    }
}
