/*
 * Checks that LicenseEngine.HardwareID is 64 upper-case hex digits and gives the same value on two
 * reads.
 */
using System.Text.RegularExpressions;
using License.Core.Engine;

namespace LicenseCore.Tests;

public class HardwareServiceTests
{
    [Fact]
    public void Fingerprint_IsStableUpperCaseSha256Hex()
    {
        var first = LicenseEngine.HardwareID;

        Assert.Matches(new Regex("^[0-9A-F]{64}$"), first);
        Assert.Equal(first, LicenseEngine.HardwareID);
    }
}
