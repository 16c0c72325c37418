/*
 * Saves and loads a license package as text on disk. The format itself is delegated to
 * LicenseFileFormatter in both directions.
 */
using License.Core.Models;
using System.IO;
using System.Text;

namespace License.Core.FileSystem
{
    public static class LicenseFile
    {
        private const string Header =
     "-----BEGIN EVNETOR SOFTWARE LICENSE-----";

        private const string Footer =
            "-----END EVNETOR SOFTWARE LICENSE-----";

        private const int FileVersion = 1;
        public static void Save(
    string fileName,
    LicensePackage package)
        {
            var text =
                License.Core.Formatting.LicenseFileFormatter.Format(package);

            // UTF8Encoding(false) writes the file without a byte-order mark.
            File.WriteAllText(
                fileName,
                text,
                new UTF8Encoding(false));
        }

        public static LicensePackage Load(
            string fileName)
        {
            var text =
                File.ReadAllText(
                    fileName);

            return License.Core.Formatting.LicenseFileFormatter.Parse(
                    text);
        }

    }
}
