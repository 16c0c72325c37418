using System.Net.Sockets;
using Microsoft.Playwright;

namespace BookPriceUpdate.Tests;

/// <summary>
/// Playwright and the browser, launched once for the whole collection the way the program launches
/// them (the launcher at Browser/chrome-win64/chrome.exe beside the tests, headless). Use it with
/// [Collection(StoreBrowser.Collection)] and a constructor parameter; NewPageAsync gives each test a
/// fresh page (its own context). Classes that touch AppSettings.Current belong to this collection too.
/// </summary>
public sealed class StoreBrowser : IAsyncLifetime
{
    public const string Collection = "Stores and settings";

    private IPlaywright _playwright;
    private IBrowser _browser;

    public async Task InitializeAsync()
    {
        _playwright = await Playwright.CreateAsync();
        _browser = await _playwright.Chromium.LaunchAsync(new()
        {
            Headless = true,
            ExecutablePath = Path.Combine(AppContext.BaseDirectory, "Browser", "chrome-win64", "chrome.exe")
        });
    }

    /// <summary>
    /// Fails when the stores stand-in is not running or the browser is not pointed at it.
    /// </summary>
    public async Task<IPage> NewPageAsync()
    {
        string port = Environment.GetEnvironmentVariable("STORES_PORT") ?? "8443";
        bool running = Environment.GetEnvironmentVariable("BOOKPRICE_BROWSER_FLAGS")?.Contains("host-resolver-rules") == true;
        try { using var probe = new TcpClient("127.0.0.1", int.Parse(port)); }
        catch (SocketException) { running = false; }
        if (!running)
            throw new InvalidOperationException(
                $"The stores stand-in is not running on port {port}: source stubs/Stores/start.sh first.");
        return await _browser.NewPageAsync();
    }

    public async Task DisposeAsync()
    {
        await _browser.CloseAsync();
        _playwright.Dispose();
    }
}

[CollectionDefinition(StoreBrowser.Collection)]
public class StoreBrowserCollection : ICollectionFixture<StoreBrowser>;
