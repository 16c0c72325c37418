/*
 * Tests the licence file envelope: LicenseFile.Save and Load round-trip a LicensePackage, and
 * LicenseFileFormatter.Parse rejects each broken shape with its own exception type and message.
 * The text is a header line, a Version line, a blank line, a base64 payload that may wrap over
 * several lines, and a footer line. LicenseIdFormatter's format and parse rules are covered at the
 * end.
 */
using System.Text;
using License.Core.Exceptions;
using License.Core.FileSystem;
using License.Core.Formatting;
using License.Core.Models;

namespace LicenseCore.Tests;

public class LicenseFileTests
{
    /// <summary>
    /// Header and footer lines are used to build the envelope for each broken-file case.
    /// </summary>
    private const string Header = "-----BEGIN EVNETOR SOFTWARE LICENSE-----";
    private const string Footer = "-----END EVNETOR SOFTWARE LICENSE-----";

    [Fact]
    public void SaveThenLoad_RoundTripsThePackage()
    {
        var file = Path.GetTempFileName();
        var saved = new LicensePackage
        {
            License = new LicenseInfo
            {
                LicenseId = "LIC-10005",
                CustomerName = "کتاب‌فروشی نمونه",
                ProductName = "Book Price Updater",
                HardwareId = "ABC123",
                IssueDate = new DateTime(2025, 1, 2, 3, 4, 5, DateTimeKind.Utc),
                ExpireDate = new DateTime(2026, 1, 2, 0, 0, 0, DateTimeKind.Utc),
                ValidFrom = new DateTime(2025, 1, 1, 0, 0, 0, DateTimeKind.Utc)
            },
            Signature = "c2lnbmF0dXJl"
        };
        try
        {
            LicenseFile.Save(file, saved);
            var loaded = LicenseFile.Load(file);

            // The first byte is the header's dash, so Save writes the text with no byte-order mark
            // in front.
            Assert.Equal((byte)'-', File.ReadAllBytes(file)[0]);
            Assert.Equal(1, loaded.Version);
            Assert.Equal(saved.Signature, loaded.Signature);
            // Both licences are compared as serialiser output, so every serialised field,
            // including the Persian customer name and UTC times, must survive the round trip.
            Assert.Equal(
                License.Core.Serialization.LicenseSerializer.SerializeLicense(saved.License),
                License.Core.Serialization.LicenseSerializer.SerializeLicense(loaded.License));
        }
        finally { File.Delete(file); }
    }

    [Theory]
    [InlineData("no envelope", typeof(InvalidLicenseFormatException), "License header not found.")]
    [InlineData(Header + "\r\nVersion:1\r\n\r\ne30=", typeof(InvalidLicenseFormatException), "License footer not found.")]
    [InlineData(Footer + "\r\n" + Header, typeof(InvalidLicenseFormatException), "Invalid license structure.")]
    [InlineData(Header + "\r\ne30=\r\n" + Footer, typeof(InvalidLicenseFormatException), "License content is incomplete.")]
    [InlineData(Header + "\r\nVer 1\r\ne30=\r\n" + Footer, typeof(InvalidLicenseFormatException), "License version was not found.")]
    [InlineData(Header + "\r\nVersion:one\r\ne30=\r\n" + Footer, typeof(InvalidLicenseFormatException), "License version is invalid.")]
    [InlineData(Header + "\r\nVersion:2\r\ne30=\r\n" + Footer, typeof(InvalidLicenseFormatException), "Unsupported license version (2).")]
    [InlineData(Header + "\r\nVersion:1\r\n\r\n@@not base64@@\r\n\r\n" + Footer, typeof(CorruptedLicenseException), "License data is corrupted.")]
    [InlineData(Header + "\nVersion:1\n\neyBub3QganNvbg==\n\n" + Footer, typeof(CorruptedLicenseException), "License content is corrupted.")]
    public void Parse_RejectsBrokenFiles(string text, Type exceptionType, string message)
    {
        // Each case breaks one stage in order: no header, no footer, footer before header, too few
        // lines, a version line without "Version:", a version that is not a number, version 2, a
        // payload that is not base64, and a payload that decodes but fails to parse. The last case
        // also shows that bare \n line breaks are accepted.
        var ex = Assert.Throws(exceptionType, () => LicenseFileFormatter.Parse(text));

        Assert.Equal(message, ex.Message);
    }

    [Fact]
    public void Parse_JoinsAPayloadWrappedOverLines()
    {
        var base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"Signature\":\"abc\"}"));
        // The payload is split after 10 characters; Parse must rejoin the lines before decoding,
        // or the signature would be lost.
        var text = $"{Header}\nVersion:1\n\n{base64.Substring(0, 10)}\n{base64.Substring(10)}\n\n{Footer}";

        Assert.Equal("abc", LicenseFileFormatter.Parse(text).Signature);
    }

    [Fact]
    public void LicenseId_FormatAndParse()
    {
        // Id 5 formats as LIC-10005, so the number is shown offset by 10000; Parse trims the input
        // and accepts a lower-case prefix.
        Assert.Equal("LIC-10005", LicenseIdFormatter.Format(5));
        Assert.Equal(5, LicenseIdFormatter.Parse(" lic-10005 "));
    }

    [Theory]
    [InlineData(" ", typeof(ArgumentException))]
    [InlineData("KEY-10005", typeof(FormatException))]
    [InlineData("LIC-12a", typeof(FormatException))]
    public void LicenseId_ParseRejectsInvalidInput(string value, Type exceptionType)
    {
        // Blank input gives ArgumentException, while a wrong prefix or non-digit characters give
        // FormatException.
        Assert.Throws(exceptionType, () => LicenseIdFormatter.Parse(value));
    }
}
