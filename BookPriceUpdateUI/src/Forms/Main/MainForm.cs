/*
 * The main window validates the chosen workbook, store choice, licence and access, then drives one
 * PriceUpdateRun over every row with a single headless Chromium page, listing each outcome as it
 * goes. Store and price choices are written back to AppSettings on each user click, and
 * AppSettings.Current is read again at start, so the run uses what the window shows. After the
 * search, FinishAsync decides whether to ask, deducts credits when no time package is active, and
 * only then has the run write its files. The _running flag ties the locked controls to the
 * settings dialog's read-only mode.
 */
using System.Diagnostics;
using BookPriceUpdate;
using BookPriceUpdate.Settings;
using BookPriceUpdateUI.Forms.BookData;
using BookPriceUpdateUI.Forms.Help;
using BookPriceUpdateUI.Forms.License;
using BookPriceUpdateUI.Forms.SearchSettings;
using BookPriceUpdateUI.Helpers;
using License.Core.Credit;
using License.Core.Engine;
using License.Core.TimePackage;
using Guna.UI2.WinForms;
using Microsoft.Playwright;

namespace BookPriceUpdateUI.Forms.Main;

public partial class MainForm : Form
{
    private const string Caption = "به‌روزرسانی قیمت کتاب";

    /// <summary>
    /// Restarted for each run and read by ShowProgress both after each book and on each one-second
    /// timer tick.
    /// </summary>
    private readonly Stopwatch _elapsed = new();
    /// <summary>
    /// True from SetRunning(true) until the run has finished; SetRunning and LockOnlyHigherPrice
    /// read it to lock controls, and the search settings dialog opens read-only while it is set.
    /// </summary>
    private bool _running;
    /// <summary>
    /// Kept apart from progressBar.Maximum so the label can show the total, e.g. "3 / 10".
    /// </summary>
    private int _bookCount;
    /// <summary>
    /// Checked before each book, so a stop lets the current book finish and skips the rest.
    /// </summary>
    private bool _stopRequested;

    public MainForm()
    {
        InitializeComponent();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
        // Set again here besides in InitializeComponent, so the fixed pixel layout is not
        // rescaled.
        AutoScaleMode = AutoScaleMode.None;
        // Settings are loaded before the checkboxes are filled from them, and the licence engine
        // is initialised before its state is shown.
        AppSettings.Load();
        LicenseEngine.Initialize();
        ShowLicenseState();

        var s = AppSettings.Current;
        chkIranKetab.Checked = s.UseIranKetab;
        chk30Book.Checked = s.Use30Book;
        chkBennuBook.Checked = s.UseBennuBook;
        chkOnlyHigherPrice.Checked = s.UseHigherPrice;
        // Called after all three store boxes are set, because it counts them; with two or more
        // ticked the price option is forced on whatever was saved.
        LockOnlyHigherPrice();
    }

    private void ShowLicenseState()
    {
        lblLicenseStatus.Text = LicenseEngine.IsLicensed
            ? "● لایسنس فعال است."
            : "● لایسنس فعال نیست — از منوی «تنظیمات» گزینه‌ی «لایسنس» را باز کنید.";
        lblLicenseStatus.ForeColor = LicenseEngine.IsLicensed ? Color.FromArgb(39, 174, 96) : Color.FromArgb(192, 57, 43);
    }

    private void menuLicense_Click(object sender, EventArgs e)
    {
        using (var form = new LicenseForm())
        {
            form.ShowDialog(this);
        }

        // A refused file leaves its own result in the engine, so the stored licence is validated
        // again.
        LicenseEngine.Initialize();
        ShowLicenseState();
    }

    private void menuSearchSettings_Click(object sender, EventArgs e)
    {
        using var form = new SearchSettingsForm
        {
            IsReadOnly = _running,
            OnlyHigherPriceEnabled = AppSettings.Current.UseHigherPrice
        };
        form.ShowDialog(this);
    }

    private void menuHelp_Click(object sender, EventArgs e)
    {
        using var form = new HelpForm();
        form.ShowDialog(this);
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
        openFileDialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";

        if (openFileDialog.ShowDialog(this) == DialogResult.OK)
        {
            txtInputFile.Text = openFileDialog.FileName;
        }
    }

    /// <summary>
    /// Click, not CheckedChanged, so only the user's own changes are saved and confirmed.
    /// </summary>
    private void chkStore_Click(object sender, EventArgs e)
    {
        // Recounting the stores comes first so the saved UseHigherPrice matches the forced
        // checkbox.
        LockOnlyHigherPrice();
        SaveChoices();
    }

    private void chkOnlyHigherPrice_Click(object sender, EventArgs e)
    {
        // Only turning the option off needs confirmation; if the answer is anything but Yes the
        // box is ticked again before saving, so the setting stays on.
        if (!chkOnlyHigherPrice.Checked && Ask(
                "چون هر کتاب تطبیق‌یافته آپدیت می‌شود (نه فقط آن‌هایی که واقعاً گران‌تر شده‌اند)، خاموش‌کردن این گزینه معمولاً باعث می‌شود تعداد بیشتری کتاب آپدیت شود — و در نتیجه اعتبار بیشتری هم مصرف شود.\n\nگزینه‌ی «فقط بالاترین قیمت» خاموش شود؟",
                MessageDialogIcon.Warning) != DialogResult.Yes)
        {
            chkOnlyHigherPrice.Checked = true;
        }

        SaveChoices();
    }

    /// <summary>
    /// With more than one store the highest price is taken, so the option is forced on and locked.
    /// </summary>
    private void LockOnlyHigherPrice()
    {
        bool severalStores = StoreNames().Count > 1;
        if (severalStores)
        {
            chkOnlyHigherPrice.Checked = true;
        }

        // Editable only with zero or one store ticked and no search running.
        chkOnlyHigherPrice.Enabled = !severalStores && !_running;
    }

    private void SaveChoices()
    {
        var s = AppSettings.Current;
        s.UseIranKetab = chkIranKetab.Checked;
        s.Use30Book = chk30Book.Checked;
        s.UseBennuBook = chkBennuBook.Checked;
        s.UseHigherPrice = chkOnlyHigherPrice.Checked;
        AppSettings.Save();
    }

    private List<string> StoreNames()
    {
        // Returns the checkbox captions, used both to count the chosen stores and to list them in
        // the start summary.
        return new[] { chkIranKetab, chk30Book, chkBennuBook }.Where(c => c.Checked).Select(c => c.Text).ToList();
    }

    private async void btnStart_Click(object sender, EventArgs e)
    {
        // The checks run in order and only the first failing one is shown: with no file and no
        // store, only the file message appears.
        string? refusal =
            string.IsNullOrWhiteSpace(txtInputFile.Text) ? "ابتدا فایل اکسل ورودی را انتخاب کنید."
            : StoreNames().Count == 0 ? "حداقل یک سایت را برای جست‌وجو انتخاب کنید."
            : !LicenseEngine.IsLicensed ? "لایسنس فعال نیست؛ جست‌وجو شروع نمی‌شود. از منوی «تنظیمات» گزینه‌ی «لایسنس» را باز کنید."
            : null;

        if (refusal != null)
        {
            Tell(refusal, MessageDialogIcon.Warning);
            return;
        }

        // Access is read once per run: an active time package, or credits above zero.
        btnStart.Enabled = false;
        // Start stays disabled while the access check is awaited so a second click cannot begin
        // another check; finally enables it again whether the call succeeds or throws.
        TimeAccessResult access;
        try
        {
            access = await CreditClientFactory.CreateTimePackageClient().GetAccessStatusAsync();
        }
        catch (Exception ex)
        {
            // An exception becomes a failed result carrying its message, so it goes through the
            // same HasAccess check as a refusal.
            access = TimeAccessResult.Failed(ex.Message);
        }
        finally
        {
            btnStart.Enabled = true;
        }

        if (!access.HasAccess)
        {
            Tell("دسترسی برای جست‌وجو وجود ندارد: نه بسته‌ی زمانی فعالی هست و نه اعتبار باقی‌مانده.\n" + access.Message, MessageDialogIcon.Warning);
            return;
        }

        var s = AppSettings.Current;
        string summary =
            $"واحد قیمت ورودی: {UnitName(s.InputCurrency)}\n" +
            $"واحد قیمت خروجی: {UnitName(s.OutputCurrency)}\n" +
            $"منابع فعال: {string.Join("، ", StoreNames())}\n" +
            $"فیلترها: مترجم {OnOff(s.CheckTranslator)}، قطع {OnOff(s.CheckFormat)}، نوع جلد {OnOff(s.CheckBinding)}\n" +
            $"فقط بالاترین قیمت: {OnOff(s.UseHigherPrice)}\n" +
            (s.UseHigherPrice && s.MinimumPriceDifference > 0 ? $"حداقل اختلاف قیمت: {s.MinimumPriceDifference:N0} تومان\n" : "") +
            (access.IsTimeActive ? "نوع دسترسی: بسته‌ی زمانی فعال\n" : $"نوع دسترسی: اعتبار (باقی‌مانده: {access.CreditBalance})\n") +
            "\nجست‌وجو شروع شود؟";

        if (Ask(summary, MessageDialogIcon.Question) == DialogResult.Yes)
        {
            // The access result read above is passed on, so the credit limit and whether to deduct
            // use the same snapshot.
            await RunAsync(txtInputFile.Text, access);
        }
    }

    private void btnStop_Click(object sender, EventArgs e)
    {
        // The book being searched is finished first; everything found so far is kept.
        _stopRequested = true;
        btnStop.Enabled = false;
    }

    private async Task RunAsync(string inputPath, TimeAccessResult access)
    {
        List<Book> books;
        var reader = new ExcelReader();
        try
        {
            // A read failure returns before SetRunning, so the window is never left locked.
            books = reader.ReadBooks(inputPath);
        }
        catch (Exception ex)
        {
            Tell("خواندن فایل اکسل ورودی ممکن نشد.\n" + ex.Message, MessageDialogIcon.Error);
            return;
        }

        var run = new PriceUpdateRun();
        bool failed = false;
        _stopRequested = false;
        SetRunning(true);
        lstStatus.Items.Clear();
        _bookCount = books.Count;
        progressBar.Maximum = books.Count;
        progressBar.Value = 0;
        _elapsed.Restart();
        timerElapsed.Start();
        ShowProgress();

        try
        {
            // A fresh Playwright instance and browser are created for each run and disposed before
            // FinishAsync, after the loop ends or throws.
            using var playwright = await Playwright.CreateAsync();
            await using var browser = await playwright.Chromium.LaunchAsync(new BrowserTypeLaunchOptions
            {
                Headless = true,
                ExecutablePath = BrowserManager.ExecutablePath,
            });
            // One page is reused for every book and every store.
            var page = await browser.NewPageAsync();

            // Without a time package the run stops once the updated titles reach the credits.
            for (int i = 0; i < books.Count && !_stopRequested && (access.IsTimeActive || run.Updated.Count < access.CreditBalance); i++)
            {
                var reason = await run.ProcessBookAsync(page, books[i]);
                lstStatus.Items.Add($"{i + 1}. {books[i].Title} — {(reason == UpdateFailReason.None ? "آپدیت شد" : reason.ToDisplayText())}");
                // Scrolls the list so the newest line stays in view.
                lstStatus.TopIndex = lstStatus.Items.Count - 1;
                progressBar.Value = i + 1;
                ShowProgress();
            }
        }
        catch (Exception ex)
        {
            // Books processed before the error remain in run, and the failure forces the
            // confirmation in FinishAsync.
            failed = true;
            Tell("جست‌وجو با خطا متوقف شد؛ نتیجه‌ی کتاب‌های بررسی‌شده حفظ می‌شود.\n" + ex.Message, MessageDialogIcon.Error);
        }
        finally
        {
            timerElapsed.Stop();
        }

        // Files go into the input file's folder; confirmation is skipped only when the run
        // completed without a stop or error and AutoFinalizeAfterSearch is on.
        await FinishAsync(run, books, reader.HasQuantityColumn, Path.GetDirectoryName(inputPath)!, access,
            confirm: _stopRequested || failed || !AppSettings.Current.AutoFinalizeAfterSearch);
        // Controls are unlocked only after FinishAsync, so no new run can start while its dialogs
        // are open.
        SetRunning(false);
    }

    /// <summary>
    /// One credit per updated title, deducted only after the confirmation and never while a time
    /// package is active; then the output workbook and the report go beside the input file.
    /// </summary>
    private async Task FinishAsync(PriceUpdateRun run, List<Book> books, bool hasQuantityColumn, string folder, TimeAccessResult access, bool confirm)
    {
        var result = new SearchResult { IsSuccess = true, Message = "جستجوی کتاب با موفقیت انجام شد" };

        // With nothing updated no credits are touched, and Save then writes only the report, so
        // the only question is whether to write it.
        if (run.Updated.Count == 0)
        {
            if (Ask("هیچ کتابی آپدیت نشد؛ اعتباری کسر نمی‌شود و فایل خروجی اکسل ساخته نمی‌شود.\nفایل گزارش ساخته شود؟", MessageDialogIcon.Question) != DialogResult.Yes)
            {
                return;
            }
        }
        else
        {
            string summary =
                $"کتاب‌های بررسی‌شده: {run.Updated.Count + run.NotUpdated.Count} از {books.Count}\n" +
                $"آپدیت‌شده: {run.Updated.Count}\nآپدیت‌نشده: {run.NotUpdated.Count}\n" +
                (access.IsTimeActive ? "بسته‌ی زمانی فعال است؛ اعتباری کسر نمی‌شود." : $"اعتبار کسرشده: {run.Updated.Count} (یک واحد برای هر عنوان آپدیت‌شده)");

            // When confirm is false this dialog is skipped and deduction follows at once.
            if (confirm && Ask(summary + "\n\nتأیید می‌کنید؟ فایل خروجی و گزارش پس از تأیید ساخته می‌شوند.", MessageDialogIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            if (!access.IsTimeActive)
            {
                CreditResult credit;
                try
                {
                    credit = await CreditClientFactory.Create().SubtractCreditsAsync(run.Updated.Count, $"Book price update: {run.Updated.Count} titles");
                }
                catch (Exception ex)
                {
                    // A thrown error is turned into a failed result, so it takes the same path as
                    // a refusal from the service.
                    credit = CreditResult.Failed(ex.Message);
                }

                result = new SearchResult
                {
                    IsSuccess = credit.Success,
                    CreditsDeducted = credit.Success ? run.Updated.Count : 0,
                    RemainingCredits = credit.Balance,
                    Message = credit.Success ? result.Message : "کسر اعتبار ممکن نشد؛ فایل خروجی ساخته نشد.\n" + credit.Message
                };
            }
        }

        // A failed deduction returns here, before Save, so no files are written.
        if (!result.IsSuccess)
        {
            Tell(result.Message, MessageDialogIcon.Error);
            return;
        }

        try
        {
            var (outputPath, reportPath) = run.Save(books, folder, hasQuantityColumn);
            Tell(result.Message + "\n\n" +
                (outputPath != null ? "فایل خروجی: " + outputPath + "\n" : "") +
                "فایل گزارش: " + reportPath +
                (result.CreditsDeducted > 0 ? $"\nاعتبار کسرشده: {result.CreditsDeducted}، باقی‌مانده: {result.RemainingCredits}" : ""),
                MessageDialogIcon.Information);
        }
        catch (Exception ex)
        {
            Tell("ساخت فایل‌ها با خطا مواجه شد.\n" + ex.Message, MessageDialogIcon.Error);
        }
    }

    private void SetRunning(bool running)
    {
        // The flag is set before LockOnlyHigherPrice runs, since that method reads it.
        _running = running;
        btnStart.Enabled = !running;
        btnStop.Enabled = running;
        btnBrowse.Enabled = !running;
        chkIranKetab.Enabled = !running;
        chk30Book.Enabled = !running;
        chkBennuBook.Enabled = !running;
        // The licence menu is locked during a run because closing that dialog re-initialises the
        // licence engine.
        menuLicense.Enabled = !running;
        LockOnlyHigherPrice();
    }

    private void ShowProgress()
    {
        // The colons are escaped for the TimeSpan custom format: after 75 seconds it shows
        // "00:01:15".
        lblProgress.Text = $"{progressBar.Value} / {_bookCount}    زمان سپری‌شده: {_elapsed.Elapsed:hh\\:mm\\:ss}";
    }

    private void timerElapsed_Tick(object sender, EventArgs e)
    {
        ShowProgress();
    }

    /// <summary>
    /// Any value other than Rial is shown as Toman.
    /// </summary>
    private static string UnitName(CurrencyType currency) => currency == CurrencyType.Rial ? "ریال" : "تومان";

    private static string OnOff(bool on) => on ? "روشن" : "خاموش";

    /// <summary>
    /// Tell shows an OK-only dialog and Ask a Yes/No one, both with the same caption and dark
    /// style.
    /// </summary>
    private void Tell(string text, MessageDialogIcon icon)
    {
        MessageDialog.Show(this, text, Caption, MessageDialogButtons.OK, icon, MessageDialogStyle.Dark);
    }

    private DialogResult Ask(string text, MessageDialogIcon icon)
    {
        return MessageDialog.Show(this, text, Caption, MessageDialogButtons.YesNo, icon, MessageDialogStyle.Dark);
    }
}
