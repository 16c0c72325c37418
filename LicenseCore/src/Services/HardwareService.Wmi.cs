using System.Management;

namespace License.Core.Services;

public static partial class HardwareService
{
    /// <summary>
    /// Returns the first non-blank value of the property among the class's instances, or "".
    /// </summary>
    private static string ReadWmiProperty(string className, string propertyName)
    {
        using var searcher = new ManagementObjectSearcher($"SELECT {propertyName} FROM {className}");
        using var results = searcher.Get();

        foreach (var item in results)
        {
            using (item)
            {
                var value = item[propertyName]?.ToString();
                if (!string.IsNullOrWhiteSpace(value))
                    return value!;
            }
        }

        return "";
    }
}
