/*
 * Converts a license package to and from a text block. The block is a header line, a version line,
 * base64 of the package JSON, and a footer. Parse reports layout problems as
 * InvalidLicenseFormatException. Base64 or JSON decoding failures become
 * CorruptedLicenseException.
 */
using License.Core.Exceptions;
using License.Core.Models;
using License.Core.Serialization;
using System;
using System.Linq;
using System.Text;
namespace License.Core.Formatting
{
    public static class LicenseFileFormatter
    {
        private const string Header =
        "-----BEGIN EVNETOR SOFTWARE LICENSE-----";
        private const string Footer =
        "-----END EVNETOR SOFTWARE LICENSE-----";
        private const int FileVersion = 1;



        public static string Format( LicensePackage package)
        {
            var json = LicenseSerializer.SerializePackage(package);

            var base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(json));

            // Produces e.g. "-----BEGIN ...-----\r\nVersion:1\r\n\r\n<base64>\r\n\r\n-----END
            // ...-----". Parse only accepts version 1, so a package carrying another Version
            // cannot be read back.
            return
$"{Header}\r\nVersion:{package.Version}\r\n\r\n{base64}\r\n\r\n{Footer}";
        }

        public static LicensePackage Parse( string text)
        {
            if (!text.Contains(Header))
                throw new InvalidLicenseFormatException("License header not found.");

            if (!text.Contains(Footer))
                throw new InvalidLicenseFormatException("License footer not found.");

            // The content runs from the end of the first header to the start of the first footer,
            // so any text outside that pair is ignored.
            var start = text.IndexOf(Header) + Header.Length;

            var end = text.IndexOf(Footer);

            if (end <= start)
                throw new InvalidLicenseFormatException("Invalid license structure.");

            var lines =
                text.Substring(start,end - start)
                    .Trim()
                    .Split(new[] { "\r\n", "\n" },StringSplitOptions.RemoveEmptyEntries);

            if (lines.Length < 2)
                throw new InvalidLicenseFormatException("License content is incomplete.");

            if (!lines[0].StartsWith("Version:"))
                throw new InvalidLicenseFormatException("License version was not found.");

            // "Version:1" becomes "1". int.TryParse also allows surrounding spaces, so "Version:
            // 1" passes.
            if (!int.TryParse(lines[0].Replace("Version:",""),out var version))
                throw new InvalidLicenseFormatException("License version is invalid.");

            if (version != FileVersion)
                throw new InvalidLicenseFormatException($"Unsupported license version ({version}).");

            // All remaining lines are joined, so base64 wrapped across several lines decodes as
            // one string.
            var base64Content = string.Concat(lines.Skip(1));

            try
            {
                var bytes = Convert.FromBase64String(base64Content);

                var json = Encoding.UTF8.GetString(bytes);

                LicensePackage? package = LicenseSerializer.DeserializePackage(json);

                if (package == null)
                    throw new CorruptedLicenseException("License content is corrupted.");

                return package;
            }
            catch (FormatException)
            {
                throw new CorruptedLicenseException("License data is corrupted.");
            }
            catch (System.Text.Json.JsonException)
            {
                throw new CorruptedLicenseException("License content is corrupted.");
            }
        }
    }
}
