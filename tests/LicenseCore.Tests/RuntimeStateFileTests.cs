/*
 * Checks that RuntimeStateFile.Load rejects malformed runtime state files by writing each sample
 * to a temporary file and asserting the exception type and exact message. Samples cover a missing
 * header or footer, blank or extra lines, a non-numeric version and non-numeric ticks.
 */
using License.Core.Exceptions;
using License.Core.Runtime;

namespace LicenseCore.Tests;

public class RuntimeStateFileTests
{
    private const string Header = "-----BEGIN EVNETOR RUNTIME STATE-----";
    private const string Footer = "-----END EVNETOR RUNTIME STATE-----";

    /// <summary>
    /// Messages are compared exactly, so rewording an exception in Load means updating these cases.
    /// </summary>
    [Theory]
    [InlineData("Version:1\r\n638000000000000000\r\nABC\r\nFF\r\n" + Footer, typeof(InvalidLicenseFormatException), "Runtime header not found.")]
    [InlineData(Header + "\r\nVersion:1\r\n638000000000000000\r\nABC\r\nFF", typeof(InvalidLicenseFormatException), "Runtime footer not found.")]
    [InlineData(Header + "\r\nVersion:1\r\n\r\n638000000000000000\r\nABC\r\n\r\n" + Footer, typeof(CorruptedLicenseException), "Runtime file is corrupted.")]
    [InlineData(Header + "\nVersion:1\n638000000000000000\nABC\nFF\nEXTRA\n" + Footer, typeof(CorruptedLicenseException), "Runtime file is corrupted.")]
    [InlineData(Header + "\nVersion:x\n638000000000000000\nABC\nFF\n" + Footer, typeof(CorruptedLicenseException), "Invalid runtime version.")]
    [InlineData(Header + "\nVersion:1\nyesterday\nABC\nFF\n" + Footer, typeof(CorruptedLicenseException), "Invalid runtime ticks.")]
    public void Load_RejectsBrokenFilesBeforeAnyKeyIsNeeded(string content, Type exceptionType, string message)
    {
        // GetTempFileName creates an empty file on disk, which WriteAllText then overwrites.
        var file = Path.GetTempFileName();
        File.WriteAllText(file, content);
        // The finally block deletes the temporary file even when an assertion fails.
        try
        {
            var ex = Assert.Throws(exceptionType, () => RuntimeStateFile.Load(file));

            Assert.Equal(message, ex.Message);
        }
        finally { File.Delete(file); }
    }
}
