/*
 * Writes and reads the runtime state as a text block between fixed header and footer lines,
 * signing on save and checking the HMAC on load. Save stamps the version and HMAC into the state
 * object the caller passes in before it writes. Load reports missing markers as a format error. A
 * wrong line count, an unparsable number or an HMAC mismatch is reported as corruption.
 */
using License.Core.Exceptions;
using License.Core.Models;
using License.Core.Paths;
using License.Core.Security;
using System.Text;

namespace License.Core.Runtime;

public static class RuntimeStateFile
{
    private const int FileVersion = 1;
    private const string Header = "-----BEGIN EVNETOR RUNTIME STATE-----";
    private const string Footer = "-----END EVNETOR RUNTIME STATE-----";

    public static void Save(
        string fileName,
        RuntimeState state)
    {
        LicensePaths.EnsureStorageExists();

        // The caller's object is overwritten with the current version; the HMAC covers only ticks
        // and hardware id, so the version line is not protected.
        state.Version = FileVersion;

        RuntimeStateSecurity.Sign(state);

        // The layout is header, Version line, a blank line, ticks, hardware id, HMAC, a blank
        // line, then the footer; Load drops the blank lines and expects exactly four lines between
        // the markers.
        var content =
            $"{Header}\r\n" +
            $"Version:{state.Version}\r\n\r\n" +
            $"{state.LastRunUtcTicks}\r\n" +
            $"{state.HardwareId}\r\n" +
            $"{state.Hmac}\r\n\r\n" +
            $"{Footer}";

        // UTF-8 without a byte-order mark.
        File.WriteAllText(
            fileName,
            content,
            new UTF8Encoding(false));
    }

    public static RuntimeState Load(
        string fileName)
    {
        var content =
            File.ReadAllText(fileName);

        if (!content.Contains(Header))
        {
            throw new InvalidLicenseFormatException(
                "Runtime header not found.");
        }

        if (!content.Contains(Footer))
        {
            throw new InvalidLicenseFormatException(
                "Runtime footer not found.");
        }

        var start =
            content.IndexOf(Header) +
            Header.Length;

        var end =
            content.IndexOf(Footer);

        // Splitting on both CRLF and LF and dropping empty entries lets the file survive a
        // line-ending conversion. An empty hardware id or HMAC would vanish here and fail the
        // count check.
        var body =
            content[start..end].Trim()
                .Split(
                    new[] { "\r\n", "\n" },
                    StringSplitOptions.RemoveEmptyEntries);

        if (body.Length != 4)
        {
            throw new CorruptedLicenseException(
                "Runtime file is corrupted.");
        }

        // The "Version:" prefix is stripped, so "Version:1" parses to 1; the value is only parsed,
        // not compared with FileVersion.
        if (!int.TryParse(
                body[0].Replace("Version:", ""),
                out var version))
        {
            throw new CorruptedLicenseException(
                "Invalid runtime version.");
        }

        if (!long.TryParse(
                body[1],
                out var ticks))
        {
            throw new CorruptedLicenseException(
                "Invalid runtime ticks.");
        }

        var state =
                new RuntimeState
                {
                    Version = version,
                    LastRunUtcTicks = ticks,
                    HardwareId = body[2],
                    Hmac = body[3]
                };

        // Throws CorruptedLicenseException if the ticks or hardware id were edited after signing.
        RuntimeStateSecurity.Verify(state);

        return state;
    }

    public static bool Exists(
        string fileName)
    {
        return File.Exists(fileName);
    }
}
