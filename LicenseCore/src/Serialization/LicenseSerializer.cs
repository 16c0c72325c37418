/*
 * Converts licenses and packages to and from indented JSON with System.Text.Json.
 */
using License.Core.Models;
using System.Text.Json;

namespace License.Core.Serialization;

public static class LicenseSerializer
{
    private static readonly JsonSerializerOptions
        Options = new()
        {
            WriteIndented = true
        };

    public static string SerializeLicense(
        LicenseInfo license)
    {
        // Converting line breaks to LF keeps the text checked against the signature free of the
        // platform's newline style.
        return JsonSerializer.Serialize(
            license,
            Options
        ).Replace("\r\n", "\n");
    }
    public static string SerializePackage(
        LicensePackage package)
    {
        return JsonSerializer.Serialize(
            package,
            Options
        );
    }

    public static LicensePackage?
        DeserializePackage(string json)
    {
        // Returns null when the JSON is the literal null; malformed JSON throws JsonException.
        return JsonSerializer
            .Deserialize<LicensePackage>(json);
    }
}
