/*
 * Signs and checks runtime state using StateProtector's HMAC over the ticks and hardware id. Sign
 * writes the result into the state's Hmac property, and Verify turns a mismatch into a
 * CorruptedLicenseException.
 */
using License.Core.Models;
using License.Core.Exceptions;

namespace License.Core.Security;

public static class RuntimeStateSecurity
{
    public static void Sign(
        RuntimeState state)
    {
        state.Hmac =
            StateProtector.ComputeHmac(
                state.LastRunUtcTicks,
                state.HardwareId);
    }

    public static void Verify(
        RuntimeState state)
    {
        if (!StateProtector.VerifyHmac(
                state.LastRunUtcTicks,
                state.HardwareId,
                state.Hmac))
        {
            throw new CorruptedLicenseException(
                "Runtime state has been modified.");
        }
    }
}
