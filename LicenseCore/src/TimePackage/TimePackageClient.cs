/*
 * Gets this machine's time-package access in three steps: it validates the installed license,
 * reads the license identity and signature from the license file, then queries the server through
 * TimePackageApi. Transient transport failures are retried, up to three attempts with growing
 * delays. An invalid license or an unreadable file returns a failed result without contacting the
 * server.
 */
using License.Core.FileSystem;
using License.Core.Managers;
using License.Core.Paths;

namespace License.Core.TimePackage;

public class TimePackageClient
{
    private const int MaxAttempts = 3;
    /// <summary>
    /// Delays between attempts: 500 ms after the first failure and 1 s after the second. No delay
    /// follows the last attempt, so the array needs MaxAttempts minus one entries.
    /// </summary>
    private static readonly TimeSpan[] RetryDelays =
    {
        TimeSpan.FromMilliseconds(500),
        TimeSpan.FromSeconds(1)
    };

    private readonly TimePackageApi _api;

    public TimePackageClient(string? baseUrl = null, HttpClient? httpClient = null)
    {
        // An explicit URL wins over the LICENSE_SERVER_URL environment variable; with neither,
        // construction fails.
        var resolvedBaseUrl = baseUrl
            ?? Environment.GetEnvironmentVariable("LICENSE_SERVER_URL")
            ?? throw new InvalidOperationException("LICENSE_SERVER_URL not found.");

        _api = new TimePackageApi(resolvedBaseUrl, httpClient);
    }

    /// <summary>
    /// Current time/credit access for this machine's installed license. Automatically retries
    /// transient failures (connection errors, timeouts) up to MaxAttempts times with short
    /// backoff — a real server rejection (non-2xx reply) is returned as-is, never retried.
    /// </summary>
    public async Task<TimeAccessResult> GetAccessStatusAsync(CancellationToken cancellationToken = default)
    {
        if (!TryLoadLicenseIdentity(out var identity, out var loadError))
            return TimeAccessResult.Failed(loadError!);

        return await ExecuteWithRetryAsync(
            () => _api.GetStatusAsync(identity!.LicenseId, identity.CustomerName, identity.ProductName, identity.Signature, cancellationToken));
    }

    private static bool TryLoadLicenseIdentity(out LicenseIdentity? identity, out string? error)
    {
        // Full validation also writes the stored runtime state, so each status request updates the
        // last-run time.
        var validation = LicenseManager.ValidateCurrentLicense();

        if (validation.Status != Enums.LicenseStatus.Valid || validation.License is null)
        {
            identity = null;
            error = $"License is not valid ({validation.Status}): {validation.Message}";
            return false;
        }

        try
        {
            // The file is loaded a second time because the validation result carries no signature.
            var package = LicenseFile.Load(LicensePaths.LicenseFile);
            identity = new LicenseIdentity(package.License.LicenseId, package.License.CustomerName, package.License.ProductName, package.Signature);
            error = null;
            return true;
        }
        catch (Exception ex)
        {
            identity = null;
            error = "Unable to read license file: " + ex.Message;
            return false;
        }
    }

    private static async Task<TimeAccessResult> ExecuteWithRetryAsync(Func<Task<TimeAccessResult>> action)
    {
        Exception? lastException = null;

        // Example: two timeouts then a success waits 500 ms and then 1 s, and returns the third
        // reply; three transient failures return a failed result with the last error's message.
        for (var attempt = 1; attempt <= MaxAttempts; attempt++)
        {
            try
            {
                // Exceptions that are not transient propagate to the caller unchanged.
                return await action();
            }
            catch (Exception ex) when (IsTransient(ex))
            {
                lastException = ex;
                if (attempt < MaxAttempts)
                    await Task.Delay(RetryDelays[attempt - 1]);
            }
        }

        return TimeAccessResult.Failed("Could not reach the license server: " + lastException?.Message);
    }

    /// <summary>
    /// TaskCanceledException covers HttpClient timeouts as well as cancellation through the token.
    /// </summary>
    private static bool IsTransient(Exception ex) =>
        ex is HttpRequestException or TaskCanceledException or IOException;

    /// <summary>
    /// Bundles the four fields the status query needs.
    /// </summary>
    private sealed record LicenseIdentity(string LicenseId, string CustomerName, string ProductName, string Signature);
}
