/*
 * Holds the last-run timestamp and hardware fingerprint kept between runs, plus the HMAC that
 * binds those two values together.
 */
using License.Core.Helpers;

namespace License.Core.Models;

public class RuntimeState
{
    public long LastRunUtcTicks { get; set; }

    public string HardwareId { get; set; } = string.Empty;

    public string Hmac { get; set; } = string.Empty;

    public int Version { get; set; } = 1;
}
