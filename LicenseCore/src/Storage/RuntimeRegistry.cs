/*
 * Keeps a second copy of the runtime state as three string values under a per-user registry key.
 * Save signs the state before writing it. Load rebuilds the state and checks its HMAC, so direct
 * edits to the registry values show up as CorruptedLicenseException.
 */
using License.Core.Constants;
using License.Core.Exceptions;
using License.Core.Models;
using License.Core.Security;
using Microsoft.Win32;

namespace License.Core.Storage;

public static class RuntimeRegistry
{
    private const string ValueTicks = "LastRunTicks";
    private const string ValueHardware = "HardwareId";
    private const string ValueHmac = "Hmac";

    public static bool Exists()
    {
        using var key = Registry.CurrentUser.OpenSubKey(
            ProductInfo.RegistryPath
        );

        // True as soon as the key exists, even if its values are missing.
        return key != null;
    }

    public static void Save(RuntimeState state)
    {
        // Signs the passed object in place; CreateSubKey opens the key, or creates it if it is
        // missing.
        RuntimeStateSecurity.Sign(state);

        using var key = Registry.CurrentUser.CreateSubKey(
            ProductInfo.RegistryPath
        );

        key.SetValue(
            ValueTicks,
            state.LastRunUtcTicks.ToString()
        );

        key.SetValue(
            ValueHardware,
            state.HardwareId
        );

        key.SetValue(
            ValueHmac,
            state.Hmac
        );
    }

    public static RuntimeState Load()
    {
        using var key = Registry.CurrentUser.OpenSubKey(ProductInfo.RegistryPath);

        if (key is null)
            throw new FileNotFoundException();

        // Missing values default to 0 ticks and empty strings, which then have to match the stored
        // HMAC; non-numeric ticks make long.Parse throw FormatException.
        var state = new RuntimeState
        {
            LastRunUtcTicks = long.Parse(
                key.GetValue(ValueTicks)?.ToString() ?? "0"
            ),

            HardwareId = key.GetValue(ValueHardware)?.ToString() ?? "",

            Hmac = key.GetValue(ValueHmac)?.ToString() ?? ""
        };

        RuntimeStateSecurity.Verify(state);

        return state;
    }

    public static void Delete()
    {
        // Passing false means no exception is thrown if the key is already gone.
        Registry.CurrentUser.DeleteSubKeyTree(
            ProductInfo.RegistryPath,
            false
        );
    }
}
