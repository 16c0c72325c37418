/*
 * Opens each desktop window on its own STA thread through Ui.Show and checks it once Load has run;
 * tests that touch the settings file wrap their work in Ui.WithSettingsFile, which restores the
 * file and reloads AppSettings afterwards. The Desktop collection runs these tests one at a time
 * because they share the settings file and AppSettings.Current. Controls are looked up by name
 * across the whole control tree, so renaming a control in a form breaks the lookup.
 */
using System.Drawing;
using System.Text.Json;
using System.Windows.Forms;
using BookPriceUpdate.Settings;
using BookPriceUpdateUI.Forms.Help;
using BookPriceUpdateUI.Forms.License;
using BookPriceUpdateUI.Forms.Main;
using BookPriceUpdateUI.Forms.SearchSettings;
using License.Core.Engine;

namespace BookPriceUpdateUI.Tests;

[Collection("Desktop")]
public class WindowTests
{
    [Fact]
    public void MainWindow_OpensAndSaysTheLicenceIsNotActive()
    {
        // With no settings file, the main window shows the not-active text in its licence label.
        Ui.WithSettingsFile(null, () =>
            Ui.Show(() => new MainForm(), f => Assert.Contains("لایسنس فعال نیست", f.Find<Label>("lblLicenseStatus").Text)));
    }

    [Fact]
    public void HelpWindow_ListsTheTwentySectionsAndRendersEach()
    {
        // Each of the 20 sidebar buttons must replace the content panel: the first control from
        // before the click is disposed and more than one control takes its place.
        Ui.Show(() => new HelpForm(), f =>
        {
            var sidebar = f.Find<FlowLayoutPanel>("sidebarFlow");
            var content = f.Find<FlowLayoutPanel>("contentFlow");
            Assert.Equal(20, sidebar.Controls.Count);
            foreach (Button button in sidebar.Controls)
            {
                var before = content.Controls[0];
                button.PerformClick();
                Assert.True(content.Controls.Count > 1, button.Text);
                Assert.True(before.IsDisposed, button.Text);
                // Each table cell's text fits its cell at the width it is drawn in.
                foreach (Label cell in content.Controls.OfType<TableLayoutPanel>().SelectMany(t => t.Controls.Cast<Control>()))
                {
                    // Each cell is measured at its drawn width minus horizontal padding with
                    // unbounded height, using word-break flags so the wrapping matches a text box;
                    // the wrapped height must fit inside the cell's padded client height.
                    var text = TextRenderer.MeasureText(cell.Text, cell.Font, new Size(cell.ClientSize.Width - cell.Padding.Horizontal, int.MaxValue),
                        TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl | TextFormatFlags.NoPadding);
                    Assert.True(text.Height <= cell.ClientSize.Height - cell.Padding.Vertical, cell.Text);
                }
            }
        });
    }

    [Fact]
    public void LicenseWindow_ShowsTheFingerprintAndNotActivated()
    {
        LicenseEngine.Initialize();
        Ui.Show(() => new LicenseForm(), f =>
        {
            // The form shows LicenseEngine.HardwareID exactly, and with no active licence the
            // status reads Not Activated and the credits label reads a dash.
            Assert.Equal(LicenseEngine.HardwareID, f.Find<TextBox>("txtHardware").Text);
            Assert.Equal("● Not Activated", f.Find<Button>("lblStatus").Text);
            Assert.Equal("-", f.Find<Label>("lblCredits").Text);
        });
    }

    [Fact]
    public void SettingsWindow_LoadsClampedValuesAndSavesEdits()
    {
        // The file holds a minimum difference of 2,500,000 and InputCurrency 1, which the form
        // shows as Rial.
        Ui.WithSettingsFile("""{ "MinimumPriceDifference": 2500000, "CheckFormat": false, "InputCurrency": 1 }""", () =>
            Ui.Show(() => new SearchSettingsForm(), f =>
            {
                // 2,500,000 comes back as 1,000,000, so the form clamps the loaded value into the
                // control's range rather than failing.
                Assert.Equal(1_000_000m, f.Find<NumericUpDown>("numMinPriceDifference").Value);
                Assert.True(f.Find<RadioButton>("rbInputRial").Checked);
                Assert.False(f.Find<CheckBox>("chkFormat").Checked);

                f.Find<CheckBox>("chkFormat").Checked = true;
                f.Find<RadioButton>("rbOutputRial").Checked = true;
                f.Find<NumericUpDown>("numMinPriceDifference").Value = 5000;
                // Clicking Close saves the edits; reloading from disk proves they were written,
                // including the output currency set by its radio button.
                f.Find<Button>("btnClose").PerformClick();

                AppSettings.Load();
                var s = AppSettings.Current;
                Assert.Equal((true, CurrencyType.Rial, CurrencyType.Rial, 5000m), (s.CheckFormat, s.InputCurrency, s.OutputCurrency, s.MinimumPriceDifference));
            }));
    }

    [Fact]
    public void SettingsWindow_ReadOnlyDisablesTheControlsAndShowsTheNotice()
    {
        Ui.WithSettingsFile(null, () =>
            Ui.Show(() => new SearchSettingsForm { IsReadOnly = true }, f =>
            {
                // Every option control, including the number box, is disabled in read-only mode.
                foreach (var name in new[] { "rbInputToman", "rbInputRial", "rbOutputToman", "rbOutputRial", "chkFormat", "chkBinding", "chkTranslator", "chkAutoFinalize", "numMinPriceDifference" })
                    Assert.False(f.Find<Control>(name).Enabled, name);
                Assert.True(f.Find<Label>("lblReadOnlyNotice").Visible);
            }));
    }

    [Theory]
    [InlineData(null)] // no file: the defaults, written to a new file
    [InlineData("{ not json")] // a corrupt file: the defaults, the file left as it was
    public void SettingsLoad_FallsBackToDefaults(string? content)
    {
        // With no file, Load falls back to the defaults and writes them as a new file; with a
        // corrupt file it falls back to the defaults but leaves the file unchanged.
        Ui.WithSettingsFile(content, () =>
        {
            AppSettings.Load();
            // Both sides are serialised with the same options, so every public setting is compared
            // and the default file text is known exactly.
            var defaults = JsonSerializer.Serialize(new AppSettingsModel(), new JsonSerializerOptions { WriteIndented = true });
            Assert.Equal(defaults, JsonSerializer.Serialize(AppSettings.Current, new JsonSerializerOptions { WriteIndented = true }));
            Assert.Equal(content ?? defaults, File.ReadAllText(Ui.SettingsPath));
        });
    }
}
