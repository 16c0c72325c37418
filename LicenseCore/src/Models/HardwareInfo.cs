/*
 * Holds one machine's normalized hardware identifiers and the SHA-256 hex fingerprint computed
 * from them.
 */
namespace License.Core.Models;

public class HardwareInfo
{
    public string MotherboardSerial { get; set; } = "";
    public string BiosSerial { get; set; } = "";
    public string CpuId { get; set; } = "";
    public string SystemUuid { get; set; } = "";

    public string Fingerprint { get; set; } = "";

    public string Source { get; set; } = "";
}
