/*
 * Keeps one process-wide settings object in memory and stores it as indented JSON in settings.json
 * in the data folder. Until Load runs, Current holds defaults. Load writes a default file when
 * none exists, and falls back to defaults on any read or parse error. Save creates the folder
 * first and swallows write failures, so neither method throws.
 */
using System.Text.Json;

namespace BookPriceUpdate.Settings;

public class AppSettingsModel
{
    public CurrencyType InputCurrency { get; set; }
    public CurrencyType OutputCurrency { get; set; }
    public decimal MinimumPriceDifference { get; set; }
    public bool AutoFinalizeAfterSearch { get; set; }

    /// <summary>
    /// These five start as true on a new model, while the remaining bools start as false.
    /// </summary>
    public bool CheckFormat { get; set; } = true;
    public bool CheckBinding { get; set; } = true;
    public bool CheckTranslator { get; set; } = true;
    public bool UseHigherPrice { get; set; } = true;
    public bool UseIranKetab { get; set; } = true;

    public bool Use30Book { get; set; }
    public bool UseBennuBook { get; set; }

    public string ActiveSearchSource { get; set; } = "";
}

public static class AppSettings
{
    private static readonly string FilePath = AppDataPaths.GetFilePath("settings.json");

    public static AppSettingsModel Current { get; private set; } = new AppSettingsModel();

    public static void Load()
    {
        try
        {
            if (!File.Exists(FilePath))
            {
                Current = new AppSettingsModel();
                Save(); // ایجاد فایل ابتدایی
                return;
            }

            string json = File.ReadAllText(FilePath);
            // A JSON literal null falls back to defaults, and properties missing from the file
            // keep their initializer values.
            Current = JsonSerializer.Deserialize<AppSettingsModel>(json) ?? new AppSettingsModel();
        }
        catch
        {
            Current = new AppSettingsModel();
        }
    }

    public static void Save(AppSettingsModel model)
    {
        // Current is replaced before writing, so the new values take effect in memory even if the
        // write fails.
        Current = model;
        Save();
    }

    public static void Save()
    {
        try
        {
            Directory.CreateDirectory(AppDataPaths.DirectoryPath);

            var json = JsonSerializer.Serialize(Current, new JsonSerializerOptions
            {
                WriteIndented = true
            });

            File.WriteAllText(FilePath, json);
        }
        catch
        {
            // عمداً نادیده می‌گیریم:
            // نبودن فایل تنظیمات نباید برنامه را خراب کند
        }
    }
}
