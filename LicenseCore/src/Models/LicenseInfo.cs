/*
 * Carries the license fields that are serialized to JSON and checked against the signature, so any
 * change to a property name or value changes the verified text.
 */
namespace License.Core.Models;

public class LicenseInfo
{
    public string LicenseId { get; set; } = "";

    public string CustomerName { get; set; } = "";

    public string ProductName { get; set; } = "";

    public string HardwareId { get; set; } = "";

    public DateTime IssueDate { get; set; }

    /// <summary>
    /// Null means the license never expires; when set, the validator compares only its date part.
    /// </summary>
    public DateTime? ExpireDate { get; set; }

    public DateTime ValidFrom { get; set; }
}
