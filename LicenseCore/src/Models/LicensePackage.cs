/*
 * Pairs a license with its Base64 RSA signature over the license's JSON.
 */
namespace License.Core.Models;

public class LicensePackage
{
    public int Version { get; set; } = 1;

    public LicenseInfo License { get; set; }
        = new();

    public string Signature { get; set; } = "";
}
