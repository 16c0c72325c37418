/*
 * Runs the full license check and turns every outcome, including exceptions, into a
 * LicenseValidationResult. The checks run in order: load the file, then the signature, product
 * name, hardware fingerprint, clock rollback against stored runtime state, and finally expiry; the
 * first failure returns. Each run that gets past the clock check writes a new last-run time to
 * both the state file and the registry, so validation has side effects even when it then reports
 * expiry.
 */
using License.Core.Enums;
using License.Core.Exceptions;
using License.Core.FileSystem;
using License.Core.Models;
using License.Core.Storage;

namespace License.Core.Services;

public static class LicenseValidator
{
    public static LicenseValidationResult Validate(
        string licenseFile,
        string currentHardwareFingerprint,
        string expectedProductName
    )
    {
        // One UTC reading serves every time check and the new last-run stamp, so they agree within
        // a call.
        var now = DateTime.UtcNow;

        try
        {
            var package =
                LicenseFile.Load(licenseFile);

            // The signature is checked first, so the product and hardware fields are only used
            // once it passes; no license is attached to this result.
            if (!LicenseService.VerifyLicense(package))
            {
                return new()
                {
                    Status = LicenseStatus.InvalidSignature,
                    Message = "License signature is invalid."
                };
            }

            // Ordinal comparison: product names must match exactly, including case.
            if (!string.Equals(package.License.ProductName, expectedProductName, StringComparison.Ordinal))
            {
                return new()
                {
                    Status = LicenseStatus.ProductMismatch,
                    License = package.License,
                    Message = "This license belongs to another production."
                };
            }

            // Compared ignoring case, so upper- and lower-case hex fingerprints match.
            if (!string.Equals(
                package.License.HardwareId,
                currentHardwareFingerprint,
                StringComparison.OrdinalIgnoreCase))
            {
                return new()
                {
                    Status = LicenseStatus.HardwareMismatch,
                    License = package.License,
                    Message = "This license belongs to another computer."
                };
            }

            // ------------------------------------------------------------
            // First run: no runtime state yet, so the clock is checked against the
            // license's ValidFrom (with 5 minutes of tolerance) and the state is created.
            // ------------------------------------------------------------
            if (!RuntimeStateRepository.Exists())
            {
                // Example: with ValidFrom at 12:00 UTC, a clock reading of 11:55 or later passes;
                // 11:54 is reported as clock tampering and no state is written.
                if (now < package.License.ValidFrom - TimeSpan.FromMinutes(5))
                {
                    return new()
                    {
                        Status = LicenseStatus.ClockTampering,
                        Message = "System clock has been changed."
                    };
                }

                // Saving signs the new state and writes it to both the file and the registry,
                // recording this machine's fingerprint.
                RuntimeStateRepository.Save(new()
                {
                    LastRunUtcTicks =
                        now.Ticks,

                    HardwareId =
                        currentHardwareFingerprint
                });
            }
            else
            {
                // The newer of the file and registry copies is used, so rolling back
                // one copy alone does not lower the last-run watermark.
                var state =
                    RuntimeStateRepository.LoadBestState();

                // A valid HMAC alone does not tie the state to this machine, so the stored id is
                // compared with the current fingerprint.
                if (!string.Equals(
                    state.HardwareId,
                    currentHardwareFingerprint,
                    StringComparison.OrdinalIgnoreCase))
                {
                    return new()
                    {
                        Status = LicenseStatus.ClockTampering,
                        Message = "Runtime state does not belong to this computer."
                    };
                }

                var lastRun =
                    new DateTime(
                        state.LastRunUtcTicks,
                        DateTimeKind.Utc);

                // Example: with a last run at 10:00 UTC, a reading of 09:55 or later passes;
                // anything earlier means the clock went back by more than five minutes.
                if (now < lastRun - TimeSpan.FromMinutes(5))
                {
                    return new()
                    {
                        Status = LicenseStatus.ClockTampering,
                        Message = "System clock has been changed."
                    };
                }

                // The watermark moves forward before the expiry check, so an expired run still
                // records its time.
                state.LastRunUtcTicks =
                    now.Ticks;

                // Writes the file copy, then the registry copy; if either write throws, the catch
                // blocks below turn it into an error result.
                RuntimeStateRepository.Synchronize(state);
            }

            if (package.License.ExpireDate.HasValue)
            {
                // Only dates are compared, so the license stays valid through the whole expiry
                // day; ExpireDate is used as stored, without converting its Kind.
                if (now.Date >
                    package.License.ExpireDate.Value.Date)
                {
                    return new()
                    {
                        Status = LicenseStatus.Expired,
                        License = package.License,
                        Message = "License has expired."
                    };
                }
            }

            return new()
            {
                Status = LicenseStatus.Valid,
                License = package.License,
                Message = "License is valid."
            };
        }
        catch (FileNotFoundException)
        {
            // Any FileNotFoundException that reaches this point is reported as a missing license
            // file.
            return new()
            {
                Status = LicenseStatus.FileNotFound,
                Message = "License file not found."
            };
        }
        catch (InvalidLicenseFormatException ex)
        {
            // The exception's message is passed through as the result message.
            return new()
            {
                Status = LicenseStatus.InvalidFormat,
                Message = ex.Message
            };
        }
        catch (CorruptedLicenseException ex)
        {
            // Covers signature Base64 errors from RSAService and runtime state that fails to load
            // from both copies.
            return new()
            {
                Status = LicenseStatus.CorruptedLicense,
                Message = ex.Message
            };
        }
        catch (InvalidPublicKeyException ex)
        {
            // Raised by RSAService when a CryptographicException occurs while importing the key or
            // verifying.
            return new()
            {
                Status = LicenseStatus.InvalidPublicKey,
                Message = ex.Message
            };
        }
        catch (Exception ex)
        {
            // The catch-all keeps Validate from throwing; other errors, such as a failed
            // runtime-state write, become UnknownError.
            return new()
            {
                Status = LicenseStatus.UnknownError,
                Message = ex.Message
            };
        }
    }
}
