/*
 * Outcomes of license validation; only Valid is treated as licensed by LicenseEngine and
 * CreditClient.
 */
namespace License.Core.Enums;

public enum LicenseStatus
{
    Valid,

    FileNotFound,

    InvalidFormat,

    InvalidSignature,

    HardwareMismatch,

    Expired,

    CorruptedLicense,

    InvalidPublicKey,

    ProductMismatch,

    UnknownError,
    ClockTampering
}
