/*
 * Queries a license server's time-package status endpoint over HTTP and converts the reply into a
 * TimeAccessResult. The license identity travels in the query string. A 2xx reply is read as a
 * status payload; any other status becomes a failed result that carries the server's error text or
 * the status code. Network errors and cancellation are not caught here, so callers decide whether
 * to retry. The HttpClient is disposed only if this class created it.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using License.Core.Enums;

namespace License.Core.TimePackage;

public class TimeAccessResult
{
    public bool Success { get; init; }
    public string Message { get; init; } = "";
    public TimePackageAccessStatus Status { get; init; } = TimePackageAccessStatus.None;
    public DateTime? TimeExpiresAtUtc { get; init; }
    public int CreditBalance { get; init; }

    /// <summary>
    /// Requires a successful reply; a failed result keeps Status None and so is never active.
    /// </summary>
    public bool IsTimeActive => Success && Status == TimePackageAccessStatus.Active;
    /// <summary>
    /// Access comes from an active time package or from credits; for example, a non-active status
    /// with 3 credits still grants access.
    /// </summary>
    public bool HasAccess => Success && (IsTimeActive || CreditBalance > 0);

    public static TimeAccessResult Failed(string message) => new()
    {
        Success = false,
        Message = message
    };
}

public class TimePackageApi : IDisposable
{
    private readonly HttpClient _httpClient;
    private readonly string _baseUrl;
    private readonly bool _ownsHttpClient;

    public TimePackageApi(string baseUrl, HttpClient? httpClient = null)
    {
        if (string.IsNullOrWhiteSpace(baseUrl))
            throw new ArgumentException("baseUrl is required.", nameof(baseUrl));

        // Trailing slashes are trimmed so that the appended path has exactly one slash.
        _baseUrl = baseUrl.TrimEnd('/');
        // Remembers whether this class created the client, so Dispose leaves a client supplied by
        // the caller alone.
        _ownsHttpClient = httpClient is null;
        _httpClient = httpClient ?? new HttpClient();
    }

    /// <summary>
    /// Reads the current time-package standing for the caller's license.
    /// Non-success responses come back as Success = false; transport failures are thrown to the caller.
    /// </summary>
    public async Task<TimeAccessResult> GetStatusAsync(
        string licenseId,
        string customerName,
        string productName,
        string? signature,
        CancellationToken cancellationToken = default)
    {
        var url = _baseUrl + "/api/time-package/status?" + BuildIdentityQuery(licenseId, customerName, productName, signature);

        using var response = await _httpClient.GetAsync(url, cancellationToken);

        if (!response.IsSuccessStatusCode)
            return await ReadErrorAsync(response, cancellationToken);

        // ReadFromJsonAsync uses web defaults, so property names match without regard to case; a
        // JSON null body throws.
        var payload = await response.Content.ReadFromJsonAsync<StatusPayload>(cancellationToken)
            ?? throw new InvalidOperationException("Empty response from time package server.");

        return new TimeAccessResult
        {
            Success = true,
            Status = payload.TimeAccessStatus,
            TimeExpiresAtUtc = payload.ExpiresAtUtc,
            CreditBalance = payload.CurrentCredits,
            Message = "OK"
        };
    }

    // ---------------------------------------------------------------
    // Private Helpers
    // ---------------------------------------------------------------

    private static string BuildIdentityQuery(string licenseId, string customerName, string productName, string? signature)
    {
        // Each value is percent-encoded so that spaces, '&' and '=' cannot break the query; for
        // example, "A & B" becomes "A%20%26%20B".
        var query = $"licenseId={Uri.EscapeDataString(licenseId)}" +
                    $"&customerName={Uri.EscapeDataString(customerName)}" +
                    $"&productName={Uri.EscapeDataString(productName)}";

        // The signature parameter is left out when it is null or blank.
        if (!string.IsNullOrWhiteSpace(signature))
            query += "&signature=" + Uri.EscapeDataString(signature);

        return query;
    }

    private static async Task<TimeAccessResult> ReadErrorAsync(HttpResponseMessage response, CancellationToken cancellationToken)
    {
        return TimeAccessResult.Failed(await ReadErrorMessageAsync(response, cancellationToken));
    }

    private static async Task<string> ReadErrorMessageAsync(HttpResponseMessage response, CancellationToken cancellationToken)
    {
        try
        {
            // A body that is not JSON raises JsonException and falls through to the status-code
            // message.
            var error = await response.Content.ReadFromJsonAsync<ErrorPayload>(cancellationToken);
            if (!string.IsNullOrWhiteSpace(error?.Error))
                return error.Error!;
        }
        catch (JsonException)
        {
        }

        // Example: a 503 reply without a usable error field gives "Time package server returned
        // 503 Service Unavailable."
        return $"Time package server returned {(int)response.StatusCode} {response.ReasonPhrase}.";
    }

    public void Dispose()
    {
        if (_ownsHttpClient)
            _httpClient.Dispose();
    }

    /// <summary>
    /// Shape of the success reply, whose fields are copied into TimeAccessResult.
    /// </summary>
    private class StatusPayload
    {
        public string LicenseId { get; set; } = "";
        public TimePackageAccessStatus TimeAccessStatus { get; set; }
        public DateTime? ExpiresAtUtc { get; set; }
        public int CurrentCredits { get; set; }
    }

    private class ErrorPayload
    {
        /// <summary>
        /// Text of the server's error field, used as the failure message when it is not blank.
        /// </summary>
        public string? Error { get; set; }
    }
}
