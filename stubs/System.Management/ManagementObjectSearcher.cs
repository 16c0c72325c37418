// Stand-in for WMI (System.Management), which is a Windows service: Mono's own assembly throws
// NotImplementedException. It answers the "SELECT <property> FROM <class>" queries that
// HardwareService makes, from this machine's DMI tables, /proc/cpuinfo and /etc/machine-id.
using System.Collections;
using System.Text.RegularExpressions;

namespace System.Management;

public class ManagementObjectSearcher : IDisposable
{
    private readonly string _className;
    private readonly string _propertyName;

    /// <summary>
    /// The query is checked here, and only the single-property SELECT … FROM form is accepted,
    /// throwing at once; the real searcher takes any WQL and reports a bad query when Get is
    /// called.
    /// </summary>
    public ManagementObjectSearcher(string queryString)
    {
        var match = Regex.Match(queryString, @"^\s*SELECT\s+(\w+)\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
        if (!match.Success)
            throw new ManagementException("Invalid query: " + queryString);

        _propertyName = match.Groups[1].Value;
        _className = match.Groups[2].Value;
    }

    /// <summary>
    /// Gives at most one object, holding only the queried property, and none when the local source
    /// has no value; WMI gives one object per instance of the class.
    /// </summary>
    public ManagementObjectCollection Get()
    {
        var value = LocalMachine.Read(_className, _propertyName);
        var items = new List<ManagementBaseObject>();
        if (value != null)
            items.Add(new ManagementBaseObject(_propertyName, value));
        return new ManagementObjectCollection(items);
    }

    public void Dispose()
    {
    }
}

public class ManagementObjectCollection : IEnumerable<ManagementBaseObject>, IDisposable
{
    private readonly List<ManagementBaseObject> _items;

    internal ManagementObjectCollection(List<ManagementBaseObject> items) => _items = items;

    public int Count => _items.Count;

    public IEnumerator<ManagementBaseObject> GetEnumerator() => _items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public void Dispose()
    {
    }
}

public class ManagementBaseObject : IDisposable
{
    private readonly string _propertyName;
    private readonly object _value;

    internal ManagementBaseObject(string propertyName, object value)
    {
        _propertyName = propertyName;
        _value = value;
    }

    public object? this[string propertyName] =>
        string.Equals(propertyName, _propertyName, StringComparison.OrdinalIgnoreCase)
            ? _value
            : throw new ManagementException("Not found: " + propertyName);

    public void Dispose()
    {
    }
}

public class ManagementException : Exception
{
    public ManagementException(string message) : base(message)
    {
    }
}

/// <summary>
/// Reads the values that Win32_BaseBoard, Win32_BIOS, Win32_Processor and
/// Win32_ComputerSystemProduct report on Windows from their Linux counterparts.
/// </summary>
internal static class LocalMachine
{
    // CPUID leaf 1 EDX feature bits, by the flag names /proc/cpuinfo uses.
    private static readonly string[] EdxFlags =
    {
        "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep", "mtrr", "pge", "mca", "cmov",
        "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
    };

    public static string? Read(string className, string propertyName)
    {
        switch ($"{className}.{propertyName}".ToLowerInvariant())
        {
            case "win32_baseboard.serialnumber":
                return ReadFile("/sys/class/dmi/id/board_serial");
            case "win32_bios.serialnumber":
                return ReadFile("/sys/class/dmi/id/product_serial");
            case "win32_processor.processorid":
                return ReadProcessorId();
            case "win32_computersystemproduct.uuid":
                return ReadFile("/sys/class/dmi/id/product_uuid") ?? MachineIdAsUuid();
            // Any class and property pair besides the four above throws, where WMI would answer
            // it.
            default:
                throw new ManagementException($"Unsupported query: {className}.{propertyName}");
        }
    }

    private static string? ReadFile(string path)
    {
        try
        {
            var text = File.ReadAllText(path).Trim();
            return text.Length > 0 ? text : null;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            return null;
        }
    }

    private static string? MachineIdAsUuid()
    {
        var id = ReadFile("/etc/machine-id");
        if (id is null || id.Length != 32)
            return id;
        return $"{id.Substring(0, 8)}-{id.Substring(8, 4)}-{id.Substring(12, 4)}-{id.Substring(16, 4)}-{id.Substring(20)}";
    }

    /// <summary>
    /// Windows reports ProcessorId as the CPUID leaf 1 EDX (features) and EAX (signature) in hex.
    /// </summary>
    private static string? ReadProcessorId()
    {
        var cpuinfo = ReadFile("/proc/cpuinfo");
        if (cpuinfo is null)
            return null;

        var firstCpu = cpuinfo.Split(new[] { "\n\n" }, StringSplitOptions.None)[0];
        string Field(string name) =>
            Regex.Match(firstCpu, @"^" + name + @"\s*:\s*(.*)$", RegexOptions.Multiline).Groups[1].Value.Trim();

        if (!int.TryParse(Field("cpu family"), out var family) ||
            !int.TryParse(Field("model"), out var model) ||
            !int.TryParse(Field("stepping"), out var stepping))
            return null;

        var baseFamily = Math.Min(family, 15);
        var eax = (stepping & 0xF) | ((model & 0xF) << 4) | (baseFamily << 8) |
                  ((model >> 4) << 16) | ((family - baseFamily) << 20);

        var flags = new HashSet<string>(Field("flags").Split(' '));
        var edx = 0u;
        for (var bit = 0; bit < EdxFlags.Length; bit++)
        {
            if (EdxFlags[bit].Length > 0 && flags.Contains(EdxFlags[bit]))
                edx |= 1u << bit;
        }

        return $"{edx:X8}{eax:X8}";
    }
}
