/*
 * Gives the Chromium executable path under the application's base directory.
 */
namespace BookPriceUpdateUI.Helpers;

using System.IO;

public static class BrowserManager
{
    public static string ExecutablePath => Path.Combine(AppContext.BaseDirectory, "Browser", "chrome-win64", "chrome.exe");
}
