using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace License.Core.Services;

/// <summary>
/// RSA.ImportFromPem does not exist on .NET Framework; this reads the PEM with BouncyCastle and
/// throws CryptographicException for text that holds no usable RSA key, as ImportFromPem does.
/// </summary>
internal static class RsaPemExtensions
{
    public static void ImportFromPem(this RSA rsa, string input)
    {
        object? pem;
        try
        {
            pem = new PemReader(new StringReader(input)).ReadObject();
        }
        catch (Exception ex) when (ex is IOException or PemException or ArgumentException or FormatException)
        {
            throw new CryptographicException("The PEM text could not be read: " + ex.Message, ex);
        }

        var key = pem switch
        {
            AsymmetricCipherKeyPair pair => pair.Private as RsaKeyParameters,
            RsaKeyParameters parameters => parameters,
            _ => null
        };

        if (key is null)
            throw new CryptographicException("No supported key was found in the PEM text.");

        rsa.ImportParameters(key is RsaPrivateCrtKeyParameters privateKey
            ? DotNetUtilities.ToRSAParameters(privateKey)
            : DotNetUtilities.ToRSAParameters(key));
    }
}
