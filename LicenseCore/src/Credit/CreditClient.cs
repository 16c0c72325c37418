/*
 * Gives the application credit operations bound to the installed license. Each public method first
 * validates the license and reads the identity from the license file. It then runs the matching
 * CreditApi call inside a retry loop. Only network-type exceptions are retried, up to three
 * attempts with growing delays. License problems and retries that run out come back as failed
 * results instead of exceptions.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using License.Core.Enums;
using License.Core.Managers;
using License.Core.Paths;

namespace License.Core.Credit;

public class CreditClient
{
    /// <summary>
    /// Indexed by attempt - 1, so it needs MaxAttempts - 1 entries: 500 ms after the first failure
    /// and 1 s after the second. The last attempt has no delay after it.
    /// </summary>
    private static readonly TimeSpan[] RetryDelays =
    {
        TimeSpan.FromMilliseconds(500),
        TimeSpan.FromSeconds(1),
    };

    private const int MaxAttempts = 3;

    private readonly CreditApi _api;

    /// <summary>
    /// An explicit baseUrl takes precedence over the LICENSE_SERVER_URL variable. When both are
    /// absent, construction throws. An empty variable value reaches CreditApi, which rejects it
    /// with ArgumentException.
    /// </summary>
    public CreditClient(string? baseUrl = null, HttpClient? httpClient = null)
    {
        var url = baseUrl
            ?? Environment.GetEnvironmentVariable("LICENSE_SERVER_URL")
            ?? throw new InvalidOperationException(
                "LICENSE_SERVER_URL not found.");

        _api = new CreditApi(url, httpClient);
    }

    public async Task<CreditResult> GetRemainingCreditsAsync(CancellationToken cancellationToken = default)
    {
        if (!TryLoadLicenseIdentity(out var identity, out var error))
        {
            return CreditResult.Failed(error!);
        }

        // The identity is loaded once, before the retry loop, so every attempt sends the same
        // license data.
        return await ExecuteResultWithRetryAsync(() =>
            _api.GetBalanceAsync(identity!.LicenseId, identity!.CustomerName!, identity!.ProductName!, identity!.Signature, cancellationToken));
    }

    public async Task<CreditHistoryResult> GetHistoryAsync(CancellationToken cancellationToken = default)
    {
        if (!TryLoadLicenseIdentity(out var identity, out var error))
        {
            return CreditHistoryResult.Failed(error!);
        }

        return await ExecuteHistoryWithRetryAsync(() =>
            _api.GetHistoryAsync(identity!.LicenseId, identity!.CustomerName!, identity!.ProductName!, identity!.Signature, cancellationToken));
    }

    public async Task<CreditResult> AddCreditsAsync(
        int amount,
        string reason,
        CreditTransactionType type = CreditTransactionType.Purchase,
        string? referenceId = null,
        CancellationToken cancellationToken = default)
    {
        if (!TryLoadLicenseIdentity(out var identity, out var error))
        {
            return CreditResult.Failed(error!);
        }

        // A referenceId is what keeps a retried purchase/usage from charging twice, so one is
        // generated up front and reused across every attempt below rather than left to the
        // caller to remember on a retry.
        var reference = referenceId ?? Guid.NewGuid().ToString();

        return await ExecuteResultWithRetryAsync(() =>
            _api.AddAsync(
                identity!.LicenseId, identity!.CustomerName!, identity!.ProductName!, identity!.Signature,
                amount, type, reason, $"product:{identity!.ProductName}", reference, cancellationToken));
    }

    public async Task<CreditResult> SubtractCreditsAsync(
        int amount,
        string reason,
        CreditTransactionType type = CreditTransactionType.Usage,
        string? referenceId = null,
        CancellationToken cancellationToken = default)
    {
        if (!TryLoadLicenseIdentity(out var identity, out var error))
        {
            return CreditResult.Failed(error!);
        }

        var reference = referenceId ?? Guid.NewGuid().ToString();

        return await ExecuteResultWithRetryAsync(() =>
            _api.SubtractAsync(
                identity!.LicenseId, identity!.CustomerName!, identity!.ProductName!, identity!.Signature,
                amount, type, reason, $"product:{identity!.ProductName}", reference, cancellationToken));
    }

    /// <summary>
    /// Validation runs first, so an invalid, expired or mismatched license is reported with its
    /// status and message. The file is then loaded again because the signature lives on the
    /// package, not on the validated license. Any read or parse exception becomes an error string
    /// instead of propagating.
    /// </summary>
    private static bool TryLoadLicenseIdentity(out LicenseIdentity? identity, out string? error)
    {
        var validation = LicenseManager.ValidateCurrentLicense();

        if (validation.Status != LicenseStatus.Valid || validation.License is null)
        {
            identity = null;
            error = $"License is not valid ({validation.Status}): {validation.Message}";
            return false;
        }

        try
        {
            var package = License.Core.FileSystem.LicenseFile.Load(LicensePaths.LicenseFile);

            identity = new LicenseIdentity(
                package.License.LicenseId,
                package.License.CustomerName,
                package.License.ProductName,
                package.Signature);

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

    /// <summary>
    /// A non-success HTTP status arrives as a returned failed result, not as an exception, so it is
    /// returned at once and not retried. Exceptions that IsTransient rejects propagate to the
    /// caller.
    /// </summary>
    private static async Task<CreditResult> ExecuteResultWithRetryAsync(Func<Task<CreditResult>> action)
    {
        Exception? lastException = null;

        for (var attempt = 1; attempt <= MaxAttempts; attempt++)
        {
            try
            {
                return await action();
            }
            catch (Exception ex) when (IsTransient(ex))
            {
                lastException = ex;

                if (attempt == MaxAttempts)
                {
                    break;
                }

                await Task.Delay(RetryDelays[attempt - 1]);
            }
        }

        // Only reached after a caught transient exception on the final attempt, so lastException
        // holds that last error.
        return CreditResult.Failed("Could not reach the license server: " + lastException?.Message);
    }

    /// <summary>
    /// Same loop as ExecuteResultWithRetryAsync, typed for history results.
    /// </summary>
    private static async Task<CreditHistoryResult> ExecuteHistoryWithRetryAsync(Func<Task<CreditHistoryResult>> action)
    {
        Exception? lastException = null;

        for (var attempt = 1; attempt <= MaxAttempts; attempt++)
        {
            try
            {
                return await action();
            }
            catch (Exception ex) when (IsTransient(ex))
            {
                lastException = ex;

                if (attempt == MaxAttempts)
                {
                    break;
                }

                await Task.Delay(RetryDelays[attempt - 1]);
            }
        }

        return CreditHistoryResult.Failed("Could not reach the license server: " + lastException?.Message);
    }

    /// <summary>
    /// HttpClient raises TaskCanceledException on a timeout, so timeouts count as retryable here
    /// alongside connection and I/O errors.
    /// </summary>
    private static bool IsTransient(Exception ex) => ex is HttpRequestException or TaskCanceledException or IOException;

    /// <summary>
    /// CustomerName and ProductName may be null from the license model. The callers pass them to
    /// CreditApi with the null-forgiving operator.
    /// </summary>
    private sealed record LicenseIdentity(
        string LicenseId,
        string? CustomerName,
        string? ProductName,
        string? Signature);
}
