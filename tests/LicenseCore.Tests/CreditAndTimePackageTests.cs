/*
 * Covers the credit and time-package clients and APIs against RefusingServer, a local HttpListener
 * that gives the same status and body to every request and counts them. The clients check the
 * stored licence first, so the LicenceStorage collection, which moves stored licence files aside,
 * makes them fail before any request; the APIs take licence fields directly and always make one
 * request. A malformed public key makes RSAService.VerifyData throw InvalidPublicKeyException.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using License.Core.Credit;
using License.Core.Exceptions;
using License.Core.Services;
using License.Core.TimePackage;

namespace LicenseCore.Tests;

[Collection(LicenceStorage.Name)]
public class CreditAndTimePackageTests
{
    /// <summary>
    /// With licence files moved aside, both clients stop at the licence check, name the
    /// FileNotFound status in their message, and the server counts no requests.
    /// </summary>
    [Fact]
    public async Task Clients_WithoutValidLicence_FailNamingTheStatus_AndSendNoRequest()
    {
        using var server = new RefusingServer(404, "");

        var credit = await new CreditClient(server.Url).GetRemainingCreditsAsync();
        var time = await new TimePackageClient(server.Url).GetAccessStatusAsync();

        Assert.False(credit.Success);
        Assert.StartsWith("License is not valid (FileNotFound)", credit.Message);
        Assert.False(time.Success);
        Assert.StartsWith("License is not valid (FileNotFound)", time.Message);
        Assert.Equal(0, server.Requests);
    }

    /// <summary>
    /// A 403 with a JSON error field gives that field's text as the message; a 404 with a non-JSON
    /// body gives a generic message built from the status code and reason phrase. In both cases
    /// exactly one request is made.
    /// </summary>
    [Theory]
    [InlineData(true, 403, "{\"error\":\"License revoked.\"}", "License revoked.")]
    [InlineData(true, 404, "<html>gone</html>", "Credit server returned 404 Not Found.")]
    [InlineData(false, 403, "{\"error\":\"License revoked.\"}", "License revoked.")]
    [InlineData(false, 404, "<html>gone</html>", "Time package server returned 404 Not Found.")]
    public async Task Apis_TurnARefusalIntoAFailedResult(bool credit, int status, string body, string message)
    {
        using var server = new RefusingServer(status, body);

        var (success, text) = credit
            ? await Call(new CreditApi(server.Url).GetBalanceAsync("LIC-10005", "c", "Book Price Updater", "sig"), r => (r.Success, r.Message))
            : await Call(new TimePackageApi(server.Url).GetStatusAsync("LIC-10005", "c", "Book Price Updater", "sig"), r => (r.Success, r.Message));

        Assert.False(success);
        Assert.Equal(message, text);
        Assert.Equal(1, server.Requests);
    }

    /// <summary>
    /// Covered cases: text with no PEM frame, and a PEM frame whose body is not base64.
    /// </summary>
    [Theory]
    [InlineData("not a key")]
    [InlineData("-----BEGIN PUBLIC KEY-----\nnot base64!\n-----END PUBLIC KEY-----")]
    public void VerifyData_WithAMalformedKey_ThrowsInvalidPublicKey(string publicKey)
    {
        Assert.Throws<InvalidPublicKeyException>(() => RSAService.VerifyData("{}", "not base64!", publicKey));
    }

    /// <summary>
    /// Turns both result types into one tuple so the conditional above can pick either API call.
    /// </summary>
    private static async Task<(bool, string)> Call<T>(Task<T> call, Func<T, (bool, string)> pick) => pick(await call);

    /// <summary>A local licence server of the test: answers every request with one refusal and counts them.</summary>
    private sealed class RefusingServer : IDisposable
    {
        private readonly HttpListener _listener = new();
        private int _requests;

        public RefusingServer(int status, string body)
        {
            // Binding to port 0 makes the OS choose a free port; the probe is stopped so
            // HttpListener can take that port for its prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            _listener.Prefixes.Add(Url);
            _listener.Start();
            // The serving loop runs in the background; once Dispose closes the listener,
            // GetContextAsync throws and the loop returns.
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try { context = await _listener.GetContextAsync(); }
                    catch { return; }
                    // The count is raised on a pool thread and read on the test thread, hence the
                    // Interlocked increment here and the Volatile read in Requests.
                    Interlocked.Increment(ref _requests);
                    var bytes = Encoding.UTF8.GetBytes(body);
                    // The status must be set before the body is written, because the headers go
                    // out with the first write; Close ends the response.
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
        }

        public string Url { get; }
        public int Requests => Volatile.Read(ref _requests);

        public void Dispose() => _listener.Close();
    }
}
