/*
 * Creates license-server clients whose base URL comes from the LICENSE_SERVER_URL environment
 * variable when it is set. Otherwise the URL comes from a JSON file in the application data
 * folder. That file is read once, lazily, and rewritten with a default URL when absent or
 * unusable.
 */
namespace BookPriceUpdateUI.Helpers;

using System.IO;
using System.Text.Json;
using BookPriceUpdate.Settings;
using License.Core.Credit;
using License.Core.TimePackage;

internal static class CreditClientFactory
{
    private const string DefaultLicenseServerUrl = "https://license.example";
    private const string ConfigFileName = "server-config.json";

    /// <summary>
    /// Lazy runs the file read at most once per process, even with concurrent callers; the
    /// environment variable is checked on every call.
    /// </summary>
    private static readonly Lazy<string> ConfiguredUrl = new(ReadOrCreateConfigFile);

    public static CreditClient Create()
    {
        // Only null falls through to the file value, so a variable set to an empty string is still
        // passed on.
        return new CreditClient(Environment.GetEnvironmentVariable("LICENSE_SERVER_URL") ?? ConfiguredUrl.Value, null);
    }

    public static TimePackageClient CreateTimePackageClient()
    {
        return new TimePackageClient(Environment.GetEnvironmentVariable("LICENSE_SERVER_URL") ?? ConfiguredUrl.Value, null);
    }

    /// <summary>
    /// A read or parse error, a null result or a blank URL all lead to rewriting the file with the
    /// default, replacing its contents.
    /// </summary>
    private static string ReadOrCreateConfigFile()
    {
        var path = AppDataPaths.GetFilePath(ConfigFileName);

        try
        {
            if (File.Exists(path))
            {
                var text = File.ReadAllText(path);
                var config = JsonSerializer.Deserialize<ServerConfig>(text);
                if (config is not null && !string.IsNullOrWhiteSpace(config.LicenseServerUrl))
                {
                    return config.LicenseServerUrl;
                }
            }
        }
        catch
        {
        }

        CreateDefaultConfigFile(path);
        return DefaultLicenseServerUrl;
    }

    /// <summary>
    /// Write failures are ignored; the caller still returns the default URL for this run.
    /// </summary>
    private static void CreateDefaultConfigFile(string path)
    {
        try
        {
            Directory.CreateDirectory(AppDataPaths.DirectoryPath);
            var config = new ServerConfig { LicenseServerUrl = DefaultLicenseServerUrl };
            var json = JsonSerializer.Serialize(config, new JsonSerializerOptions { WriteIndented = true });
            File.WriteAllText(path, json);
        }
        catch
        {
        }
    }

    private sealed class ServerConfig
    {
        public string? LicenseServerUrl { get; set; }
    }
}
