/*
 * Treats the runtime-state file and the registry copy as one store: either copy counts as present,
 * reads prefer the newer valid copy, and writes go to both.
 */
using License.Core.Exceptions;
using License.Core.Models;
using License.Core.Paths;
using License.Core.Runtime;

namespace License.Core.Storage;

public static class RuntimeStateRepository
{
    public static bool Exists() =>
        RuntimeStateFile.Exists(LicensePaths.StateFile) || RuntimeRegistry.Exists();

    /// <summary>
    /// Any exception while reading a copy, including an HMAC failure, only marks that copy as
    /// unavailable.
    /// </summary>
    public static RuntimeState LoadBestState()
    {
        RuntimeState? fileState = null;
        RuntimeState? registryState = null;
        var hasFile = false;
        var hasRegistry = false;

        try
        {
            if (RuntimeStateFile.Exists(LicensePaths.StateFile))
            {
                fileState = RuntimeStateFile.Load(LicensePaths.StateFile);
                hasFile = true;
            }
        }
        catch { hasFile = false; }

        try
        {
            if (RuntimeRegistry.Exists())
            {
                registryState = RuntimeRegistry.Load();
                hasRegistry = true;
            }
        }
        catch { hasRegistry = false; }

        // The state counts as corrupted only when both copies are missing or invalid.
        if (!hasFile && !hasRegistry)
            throw new CorruptedLicenseException("Runtime state is corrupted.");

        if (hasFile && !hasRegistry)
            return fileState!;

        if (!hasFile && hasRegistry)
            return registryState!;

        // Example: with the file at 100 ticks and the registry at 200, the registry copy is
        // returned; on a tie the file copy wins.
        if (fileState!.LastRunUtcTicks < registryState!.LastRunUtcTicks)
            return registryState;

        return fileState;
    }

    public static void Synchronize(RuntimeState state)
    {
        LicensePaths.EnsureStorageExists();
        RuntimeStateFile.Save(LicensePaths.StateFile, state);
        // The same object is signed again with the same inputs, so both copies carry the same
        // HMAC.
        RuntimeRegistry.Save(state);
    }

    public static void Save(RuntimeState state)
    {
        Synchronize(state);
    }
}
