using System.Management;
using System.Security.Cryptography;
using System.Text;
using License.Core.Models;

namespace License.Core.Services;

public static partial class HardwareService
{
    /// <summary>
    /// Throws when all four values are empty after filtering. Any change to the reads or to
    /// normalization changes the fingerprint and breaks licenses bound to it.
    /// </summary>
    public static HardwareInfo GetHardwareInfo()
    {
        var motherboard  = ReadMotherBoardSerial();   // Win32_BaseBoard
        var bios         = ReadBiosSerial();          // Win32_BIOS
        var cpu          = ReadCpuId();               // Win32_Processor.ProcessorId
        var systemUuid   = ReadSystemUuid();          // Win32_ComputerSystemProduct.UUID

        // Motherboard and BIOS serials that are OEM placeholders are dropped from the
        // fingerprint; the CPU id and system UUID are kept as reported.
        if (!IsValidSerial(motherboard)) motherboard = "";
        if (!IsValidSerial(bios))        bios        = "";

        // Trimming and uppercasing make the fingerprint independent of how WMI pads or cases a
        // value.
        motherboard = motherboard.Trim().ToUpperInvariant();
        bios        = bios.Trim().ToUpperInvariant();
        cpu         = cpu.Trim().ToUpperInvariant();
        systemUuid  = systemUuid.Trim().ToUpperInvariant();

        if (string.IsNullOrEmpty(motherboard) &&
            string.IsNullOrEmpty(bios) &&
            string.IsNullOrEmpty(cpu) &&
            string.IsNullOrEmpty(systemUuid))
        {
            throw new Exception(
                "Unable to generate hardware fingerprint."
            );
        }

        var info = new HardwareInfo
        {
            MotherboardSerial = motherboard,
            BiosSerial = bios,
            CpuId = cpu,
            SystemUuid = systemUuid
        };

        // Empty fields keep their separators, so each value stays in its own position. Example: a
        // CPU id "ABC" alone gives "||ABC|".
        var rawData =
            $"{motherboard}|" +
            $"{bios}|" +
            $"{cpu}|" +
            $"{systemUuid}";

        // 64 uppercase hex characters, compared case-insensitively against license and state
        // hardware ids.
        info.Fingerprint = ComputeSha256(rawData);

        return info;
    }

    private static string ReadMotherBoardSerial() =>
        ReadWmiProperty("Win32_BaseBoard", "SerialNumber");

    private static string ReadBiosSerial() =>
        ReadWmiProperty("Win32_BIOS", "SerialNumber");

    private static string ReadCpuId() =>
        ReadWmiProperty("Win32_Processor", "ProcessorId");

    private static string ReadSystemUuid() =>
        ReadWmiProperty("Win32_ComputerSystemProduct", "UUID");

    // OEM filler values that some motherboards/BIOSes report instead of a real, unique serial.
    private static bool IsValidSerial(string? serial)
    {
        if (string.IsNullOrWhiteSpace(serial)) return false;

        var normalized = serial.Trim().ToUpperInvariant();

        // Compared after trimming and uppercasing, so "Default string" also counts as a
        // placeholder.
        return normalized is not
            ("TO BE FILLED BY O.E.M."
            or "DEFAULT STRING"
            or "SYSTEM SERIAL NUMBER"
            or "NONE"
            or "UNKNOWN");
    }

    private static string ComputeSha256(string text)
    {
        var bytes = System.Text.Encoding.UTF8.GetBytes(text);
        var hash = SHA256.HashData(bytes);

        return Convert.ToHexString(hash);
    }

    // Computed once per process and memoized — GetHardwareInfo() issues four WMI queries, which
    // are slow. LazyInitializer (with its own lock object) avoids double-initialization if two
    // threads race on the first call. Only a successful result is cached — if WMI fails, the
    // next call retries instead of storing the failure.
    private static string? _cachedFingerprint;
    private static bool _fingerprintInitialized;
    private static object? _fingerprintLock;

    public static string GetFingerprint() =>
        LazyInitializer.EnsureInitialized(
            ref _cachedFingerprint,
            ref _fingerprintInitialized,
            ref _fingerprintLock,
            () => GetHardwareInfo().Fingerprint);
}
