/*
 * Wraps the credit server's HTTP endpoints: two GET calls for balance and history, and two POST
 * calls that add or subtract credits. The GET calls carry the license identity as an escaped query
 * string from BuildIdentityQuery. The POST calls send it in a JSON body through
 * PostOperationAsync. A non-success status does not throw; it is turned into a failed result whose
 * message comes from the server's error JSON or, failing that, from the status code. Network
 * exceptions from HttpClient are not caught here and reach the caller, where CreditClient decides
 * whether to retry.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace License.Core.Credit;

public class CreditApi : IDisposable
{
    private readonly HttpClient _httpClient;
    private readonly string _baseUrl;
    /// <summary>
    /// True only when the constructor created the HttpClient itself, so Dispose never disposes a
    /// client that was passed in by the caller.
    /// </summary>
    private readonly bool _ownsHttpClient;

    public CreditApi(string baseUrl, HttpClient? httpClient = null)
    {
        if (string.IsNullOrWhiteSpace(baseUrl))
        {
            throw new ArgumentException("baseUrl is required.", nameof(baseUrl));
        }

        _baseUrl = baseUrl.TrimEnd('/');
        _ownsHttpClient = httpClient is null;
        _httpClient = httpClient ?? new HttpClient();
    }

    public async Task<CreditResult> GetBalanceAsync(
        string licenseId,
        string customerName,
        string productName,
        string? signature,
        CancellationToken cancellationToken = default)
    {
        var query =
            $"{_baseUrl}/api/credit/balance?{BuildIdentityQuery(licenseId, customerName, productName, signature)}";

        // The response is disposed when the method exits; error statuses are handled below rather
        // than by EnsureSuccessStatusCode.
        using var response = await _httpClient.GetAsync(query, cancellationToken);

        if (!response.IsSuccessStatusCode)
        {
            return await ReadErrorAsync(response, cancellationToken);
        }

        // A body that deserializes to null, such as the literal "null", throws instead of
        // returning a result, and this exception is not one CreditClient retries.
        var payload = await response.Content.ReadFromJsonAsync<BalancePayload>(cancellationToken)
            ?? throw new InvalidOperationException("Empty response from credit server.");

        // Only Balance is taken from the payload; Message is fixed to "OK" for every successful
        // balance read.
        return new CreditResult
        {
            Success = true,
            Balance = payload.Balance,
            Message = "OK"
        };
    }

    public async Task<CreditHistoryResult> GetHistoryAsync(
        string licenseId,
        string customerName,
        string productName,
        string? signature,
        CancellationToken cancellationToken = default)
    {
        var query =
            $"{_baseUrl}/api/credit/history?{BuildIdentityQuery(licenseId, customerName, productName, signature)}";

        using var response = await _httpClient.GetAsync(query, cancellationToken);

        if (!response.IsSuccessStatusCode)
        {
            return CreditHistoryResult.Failed(await ReadErrorMessageAsync(response, cancellationToken));
        }

        var payload = await response.Content.ReadFromJsonAsync<HistoryPayload>(cancellationToken)
            ?? throw new InvalidOperationException("Empty response from credit server.");

        return new CreditHistoryResult
        {
            Success = true,
            Balance = payload.Balance,
            Transactions = payload.Transactions
        };
    }

    /// <summary>
    /// Add and subtract differ only in the endpoint path; both share PostOperationAsync.
    /// </summary>
    public Task<CreditResult> AddAsync(string licenseId, string customerName, string productName, string? signature,
        int amount, CreditTransactionType type, string reason, string operatorName, string referenceId,
        CancellationToken cancellationToken = default)
    {
        return PostOperationAsync(
            "api/credit/add",
            licenseId, customerName, productName, signature,
            amount, type, reason, operatorName, referenceId,
            cancellationToken);
    }

    public Task<CreditResult> SubtractAsync(string licenseId, string customerName, string productName, string? signature,
        int amount, CreditTransactionType type, string reason, string operatorName, string referenceId,
        CancellationToken cancellationToken = default)
    {
        return PostOperationAsync(
            "api/credit/subtract",
            licenseId, customerName, productName, signature,
            amount, type, reason, operatorName, referenceId,
            cancellationToken);
    }

    private async Task<CreditResult> PostOperationAsync(
        string relativePath,
        string licenseId,
        string customerName,
        string productName,
        string? signature,
        int amount,
        CreditTransactionType type,
        string reason,
        string operatorName,
        string referenceId,
        CancellationToken cancellationToken)
    {
        var request = new OperationRequest
        {
            LicenseId = licenseId,
            CustomerName = customerName,
            ProductName = productName,
            Signature = signature,
            Amount = amount,
            Type = type,
            Reason = reason,
            Operator = operatorName,
            ReferenceId = referenceId
        };

        // PostAsJsonAsync uses the web JSON defaults, so properties go out camelCased, and Type
        // goes out as its name because of the enum's string converter.
        using var response = await _httpClient.PostAsJsonAsync(
            _baseUrl + "/" + relativePath, request, cancellationToken);

        if (!response.IsSuccessStatusCode)
        {
            return await ReadErrorAsync(response, cancellationToken);
        }

        var payload = await response.Content.ReadFromJsonAsync<OperationPayload>(cancellationToken)
            ?? throw new InvalidOperationException("Empty response from credit server.");

        // Success comes from the payload, so a 2xx response can still report a failed operation;
        // WasDuplicate is passed through unchanged.
        return new CreditResult
        {
            Success = payload.Success,
            Balance = payload.Balance,
            Message = payload.Message,
            WasDuplicate = payload.WasDuplicate
        };
    }

    /// <summary>
    /// Each value is percent-escaped, so a customer name "A &amp; B" becomes "A%20%26%20B". The
    /// signature parameter is left out entirely when it is null or whitespace.
    /// </summary>
    private static string BuildIdentityQuery(string licenseId, string customerName, string productName, string? signature)
    {
        var query =
            $"licenseId={Uri.EscapeDataString(licenseId)}" +
            $"&customerName={Uri.EscapeDataString(customerName)}" +
            $"&productName={Uri.EscapeDataString(productName)}";

        if (!string.IsNullOrWhiteSpace(signature))
        {
            query += "&signature=" + Uri.EscapeDataString(signature);
        }

        return query;
    }

    private static async Task<CreditResult> ReadErrorAsync(
        HttpResponseMessage response,
        CancellationToken cancellationToken)
    {
        return CreditResult.Failed(await ReadErrorMessageAsync(response, cancellationToken));
    }

    /// <summary>
    /// Prefers the server's "error" field. A body that is not valid JSON, including an empty one,
    /// raises JsonException, which is swallowed so the status-based text is used, e.g. "Credit
    /// server returned 503 Service Unavailable.".
    /// </summary>
    private static async Task<string> ReadErrorMessageAsync(
        HttpResponseMessage response,
        CancellationToken cancellationToken)
    {
        try
        {
            var error = await response.Content.ReadFromJsonAsync<ErrorPayload>(cancellationToken);
            if (!string.IsNullOrWhiteSpace(error?.Error))
            {
                return error.Error;
            }
        }
        catch (System.Text.Json.JsonException)
        {
            // Fall through to the generic message below.
        }

        return $"Credit server returned {(int)response.StatusCode} {response.ReasonPhrase}.";
    }

    public void Dispose()
    {
        if (_ownsHttpClient)
        {
            _httpClient.Dispose();
        }
    }

    private class ErrorPayload
    {
        public string? Error { get; set; }
    }

    private class OperationRequest
    {
        public string LicenseId { get; set; } = "";
        public string CustomerName { get; set; } = "";
        public string ProductName { get; set; } = "";
        public string? Signature { get; set; }
        public int Amount { get; set; }
        public CreditTransactionType Type { get; set; }
        public string Reason { get; set; } = "";
        public string Operator { get; set; } = "";
        public string ReferenceId { get; set; } = "";
    }

    private class OperationPayload
    {
        public bool Success { get; set; }
        public int Balance { get; set; }
        public string Message { get; set; } = "";
        public Guid? TransactionId { get; set; }
        public bool WasDuplicate { get; set; }
    }

    private class BalancePayload
    {
        public string LicenseId { get; set; } = "";
        public string ProductName { get; set; } = "";
        public string CustomerName { get; set; } = "";
        public int Balance { get; set; }
        public DateTime UpdatedAtUtc { get; set; }
    }

    private class HistoryPayload
    {
        public string LicenseId { get; set; } = "";
        public int Balance { get; set; }
        /// <summary>
        /// Defaults to an empty list, so a response without a transactions field still gives a
        /// non-null list.
        /// </summary>
        public List<CreditTransactionInfo> Transactions { get; set; } = new();
    }
}
