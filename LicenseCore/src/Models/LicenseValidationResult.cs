/*
 * Outcome of license validation: a status, the license when one is attached, and a readable
 * message.
 */
using License.Core.Enums;

namespace License.Core.Models;

public class LicenseValidationResult
{
    public LicenseStatus Status { get; init; }
    public LicenseInfo? License { get; init; }
    public string Message { get; init; } = string.Empty;
}
