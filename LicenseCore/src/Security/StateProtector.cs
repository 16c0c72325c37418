using License.Core.Helpers;
using System.Security.Cryptography;
using System.Text;

namespace License.Core.Security;

public static class StateProtector
{
    // Changing this value invalidates every previously signed runtime state.
    private const string Salt =
        "EVNETOR_LICENSE_SYSTEM_V1";

    /// <summary>
    /// Runs on every call. The 32-byte key is the SHA-256 of the embedded public key text followed
    /// by Salt. Replacing that key invalidates stored states, just as changing Salt does.
    /// </summary>
    private static byte[] GetSecretKey()
    {
        var publicKey =
            EmbeddedPublicKeyLoader.LoadPublicKey();

        using var sha =
            SHA256.Create();

        return sha.ComputeHash(
            Encoding.UTF8.GetBytes(publicKey + Salt));
    }

    /// <summary>
    /// Computes the HMAC-SHA256 stamp of "ticks|hardwareId" for the runtime state,
    /// keyed with the SHA-256 of the embedded public key plus the salt.
    /// </summary>
    /// <param name="lastRunTicks">Ticks to stamp.</param>
    /// <param name="hardwareId">Hardware fingerprint.</param>
    /// <returns>An uppercase hex string.</returns>
    public static string ComputeHmac(
        long lastRunTicks,
        string hardwareId)
    {
        // Example: ticks 5 and id "AB" are hashed as the text "5|AB".
        var raw =
            $"{lastRunTicks}|{hardwareId}";

        using var hmac =
            new HMACSHA256(
                GetSecretKey());

        return Convert.ToHexString(
            hmac.ComputeHash(
                Encoding.UTF8.GetBytes(raw)));
    }

    public static bool VerifyHmac(
        long lastRunTicks,
        string hardwareId,
        string hmacValue)
    {
        // The comparison ignores case, so a lowercased stored HMAC still verifies.
        return string.Equals(
            ComputeHmac(
                lastRunTicks,
                hardwareId),
            hmacValue,
            StringComparison.OrdinalIgnoreCase);
    }
}
