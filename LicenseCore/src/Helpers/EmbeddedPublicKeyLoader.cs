/*
 * Reads the public key text from the first embedded resource whose name ends with "PublicKey.pem".
 * First throws InvalidOperationException when no resource matches.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;

namespace License.Core.Helpers
{
    public static class EmbeddedPublicKeyLoader
    {
        public static string LoadPublicKey()
        {
            var assembly = Assembly.GetExecutingAssembly();

            var resourceName = assembly.GetManifestResourceNames().First(x => x.EndsWith("PublicKey.pem"));

            using var stream = assembly.GetManifestResourceStream(resourceName);

            using var reader = new StreamReader(stream);

            return reader.ReadToEnd();
        }
    }
}
