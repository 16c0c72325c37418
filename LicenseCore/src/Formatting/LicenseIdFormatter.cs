/*
 * Converts between numeric license ids and display strings by adding a fixed offset and a prefix.
 * Example: 42 formats as "LIC-10042". " lic-10042" is trimmed and upper-cased, then parses back to
 * 42.
 */
using System;

namespace License.Core.Formatting
{
    public static class LicenseIdFormatter
    {
        private const int Offset =
            10000;

        private const string Prefix =
            "LIC-";

        public static string Format(
            long id)
        {
            var displayValue =
                id + Offset;

            return $"{Prefix}{displayValue}";
        }

        public static long Parse(
            string value)
        {
            if (string.IsNullOrWhiteSpace(
                value))
            {
                throw new ArgumentException(
                    "License ID is empty.");
            }

            // Upper-casing first lets a lower-case prefix match.
            value =
                value
                    .Trim()
                    .ToUpperInvariant();

            if (!value.StartsWith(
                Prefix))
            {
                throw new FormatException(
                    "License ID format is invalid.");
            }

            var rawPart =
                value[
                    Prefix.Length..];

            if (!long.TryParse(
                rawPart,
                out var displayId))
            {
                throw new FormatException(
                    "License ID format is invalid.");
            }

            // The offset is subtracted without a range check, so "LIC-5" parses to -9995.
            return displayId - Offset;
        }
    }
}
