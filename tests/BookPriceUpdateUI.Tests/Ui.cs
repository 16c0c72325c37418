using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BookPriceUpdate.Settings;

namespace BookPriceUpdateUI.Tests;

/// <summary>Tests that open windows or touch the settings file run one at a time.</summary>
[CollectionDefinition("Desktop")]
public class DesktopCollection;

internal static class Ui
{
    public static readonly string SettingsPath = AppDataPaths.GetFilePath("settings.json");

    /// <summary>Creates and shows the form on an STA thread (so Load runs), then checks it there.</summary>
    public static void Show<T>(Func<T> create, Action<T> check) where T : Form
    {
        ExceptionDispatchInfo? error = null;
        var thread = new Thread(() =>
        {
            try
            {
                using var form = create();
                form.Show();
                Application.DoEvents();
                check(form);
            }
            catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        error?.Throw();
    }

    public static T Find<T>(this Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    /// <summary>Runs the action with the settings file holding content (null: no file), then puts the file back.</summary>
    public static void WithSettingsFile(string? content, Action action)
    {
        var saved = File.Exists(SettingsPath) ? File.ReadAllBytes(SettingsPath) : null;
        Directory.CreateDirectory(AppDataPaths.DirectoryPath);
        try
        {
            if (content == null) File.Delete(SettingsPath);
            else File.WriteAllText(SettingsPath, content);
            action();
        }
        finally
        {
            if (saved == null) File.Delete(SettingsPath);
            else File.WriteAllBytes(SettingsPath, saved);
            AppSettings.Load();
        }
    }
}
