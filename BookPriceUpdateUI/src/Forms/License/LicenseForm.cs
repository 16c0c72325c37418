/*
 * Shows the licence state and the server-side entitlement in one dialog, and lets the user copy
 * the hardware fingerprint, pick a .lic file and install it. On load and after each activation
 * attempt, LoadLicenseInformation fills the status badge and licence fields from
 * LicenseEngine.CurrentResult, and then RefreshEntitlementAsync asks the server for the credit
 * balance and the time-package expiry. Both methods write the same placeholder labels, so the
 * server refresh has to run after the local load for its values to replace the "-" placeholders.
 * One TimePackageClient is created lazily and reused across refreshes.
 */
using BookPriceUpdate;
using BookPriceUpdateUI.Helpers;
using License.Core;
using License.Core.Enums;
using License.Core.Engine;
using License.Core.Helpers;
using License.Core.Models;
using License.Core.TimePackage;
using Guna.UI2.WinForms;

namespace BookPriceUpdateUI.Forms.License;

public partial class LicenseForm : Form
{
    /// <summary>
    /// The grey hint stays under the credit value whenever the last refresh did not fail.
    /// CreditsErrorText replaces it, in red, when a refresh fails.
    /// </summary>
    private const string CreditsHelperText = "Refresh to get the latest credit from server.";
    private const string CreditsErrorText = "Refresh failed. Please try again.";

    /// <summary>
    /// Stays null until the first refresh while licensed, then keeps the same client for every
    /// later refresh.
    /// </summary>
    private TimePackageClient? _timePackageClient;

    public LicenseForm()
    {
        InitializeComponent();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Order matters: the local licence data is shown first, then the awaited server refresh
    /// overwrites credit and time fields. Exceptions from the server call are caught inside
    /// RefreshEntitlementAsync, so this async void handler does not see them.
    /// </summary>
    private async void LicenseForm_Load(object sender, EventArgs e)
    {
        // Keeps automatic scaling off so the designer's fixed pixel positions are used as laid
        // out.
        AutoScaleMode = AutoScaleMode.None;
        txtHardware.Text = LicenseEngine.HardwareID;
        LoadLicenseInformation();
        await RefreshEntitlementAsync();
    }

    private void btnCopy_Click(object sender, EventArgs e)
    {
        Clipboard.SetText(txtHardware.Text);
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
        // Limits the dialog to .lic files.
        openFileDialog.Filter = "License File (*.lic)|*.lic";

        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            txtLicenseFile.Text = openFileDialog.FileName;
        }
    }

    private async void btnActivate_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrWhiteSpace(txtLicenseFile.Text))
        {
            MessageDialog.Show(this,
                "Select license file first",
                "License Activation",
                MessageDialogButtons.OK,
                MessageDialogIcon.Warning,
                MessageDialogStyle.Dark);
            return;
        }

        // The path is read into a local on the UI thread, so the worker below never touches the
        // text box control.
        string LicenseFilePath = txtLicenseFile.Text;

        // Installation runs on a worker thread so the form stays responsive. Its outcome is read
        // afterwards from LicenseEngine.IsLicensed, not from a return value.
        await Task.Run(() => LicenseEngine.InstallLicense(LicenseFilePath));

        if (LicenseEngine.IsLicensed)
        {
            MessageDialog.Show(this,
                "Activation successful",
                "License Activation",
                MessageDialogButtons.OK,
                MessageDialogIcon.Information,
                MessageDialogStyle.Dark);
            // Tells the caller that opened this dialog that activation succeeded.
            DialogResult = DialogResult.OK;
            Close();
        }
        else
        {
            MessageDialog.Show(this,
                "Activation Failed",
                "License Activation",
                MessageDialogButtons.OK,
                MessageDialogIcon.Error,
                MessageDialogStyle.Dark);
        }

        // Redraws the badge and fields from the engine's new state, so a failed install shows its
        // status, such as Expired or Hardware Mismatch.
        LoadLicenseInformation();
        await RefreshEntitlementAsync();
    }

    /// <summary>
    /// Maps CurrentResult to the card: null gives the grey "Not Activated" badge and "-"
    /// everywhere; otherwise the status picks the badge text and colour, and licence fields are
    /// filled only when result.License is present.
    /// </summary>
    private void LoadLicenseInformation()
    {
        var result = LicenseEngine.CurrentResult;

        if (result == null)
        {
            lblStatus.Text = "● Not Activated";
            lblStatus.ForeColor = Color.White;
            lblStatus.FillColor = Color.FromArgb(108, 117, 125);
            // The badge is a disabled button, so its DisabledState colour is what is actually
            // drawn; each branch copies FillColor into it for that reason.
            lblStatus.DisabledState.FillColor = lblStatus.FillColor;
            lblCustomer.Text = "-";
            lblProduct.Text = "-";
            lblTimeRemaining.Text = "-";
            lblHardwareInfo.Text = "-";
            lblLicenseId.Text = "-";
            lblTimePackageExpiry.Text = "-";
            lblCredits.Text = "-";
            lblCreditsError.Text = CreditsHelperText;
            return;
        }

        switch (result.Status)
        {
            case LicenseStatus.Valid:
                lblStatus.Text = "● Activated";
                lblStatus.FillColor = Color.FromArgb(39, 174, 96);
                lblStatus.DisabledState.FillColor = lblStatus.FillColor;
                break;

            case LicenseStatus.Expired:
                lblStatus.Text = "● Expired";
                lblStatus.FillColor = Color.FromArgb(243, 156, 18);
                lblStatus.DisabledState.FillColor = lblStatus.FillColor;
                break;

            case LicenseStatus.HardwareMismatch:
                lblStatus.Text = "● Hardware Mismatch";
                lblStatus.FillColor = Color.FromArgb(230, 126, 34);
                lblStatus.DisabledState.FillColor = lblStatus.FillColor;
                break;

            case LicenseStatus.InvalidSignature:
                lblStatus.Text = "● Invalid Signature";
                lblStatus.FillColor = Color.FromArgb(231, 76, 60);
                lblStatus.DisabledState.FillColor = lblStatus.FillColor;
                break;

            case LicenseStatus.ClockTampering:
                lblStatus.Text = "● Clock Tampering";
                lblStatus.FillColor = Color.FromArgb(192, 57, 43);
                lblStatus.DisabledState.FillColor = lblStatus.FillColor;
                break;

            // Shares the "Not Activated" text with the null case but uses a slightly different
            // grey.
            case LicenseStatus.FileNotFound:
                lblStatus.Text = "● Not Activated";
                lblStatus.FillColor = Color.FromArgb(127, 140, 141);
                lblStatus.DisabledState.FillColor = lblStatus.FillColor;
                break;

            // Any status not listed above is shown as an invalid licence in dark red.
            default:
                lblStatus.Text = "● Invalid License";
                lblStatus.FillColor = Color.FromArgb(192, 57, 43);
                lblStatus.DisabledState.FillColor = lblStatus.FillColor;
                break;
        }
        lblStatus.ForeColor = Color.White;
        lblStatus.DisabledState.ForeColor = Color.White;

        if (result.License == null)
        {
            lblCustomer.Text = "-";
            lblProduct.Text = "-";
            lblTimeRemaining.Text = "-";
            lblHardwareInfo.Text = "-";
            lblLicenseId.Text = "-";
            lblTimePackageExpiry.Text = "-";
            lblCredits.Text = "-";
            lblCreditsError.Text = CreditsHelperText;
            return;
        }

        lblCustomer.Text = result.License.CustomerName;
        lblProduct.Text = result.License.ProductName;
        lblHardwareInfo.Text = result.License.HardwareId;
        // The time-package expiry, the time remaining and the credit are not taken from the licence
        // file. They come from the server refresh that follows.
        lblLicenseId.Text = result.License.LicenseId;
    }

    private async void btnRefreshCredits_Click(object sender, EventArgs e)
    {
        await RefreshEntitlementAsync();
    }

    /// <summary>
    /// Fetches the current time package status from the server and updates the UI.
    /// </summary>
    private async Task RefreshEntitlementAsync()
    {
        // When not licensed no server call is made and the server-derived fields are reset to
        // placeholders.
        if (!LicenseEngine.IsLicensed)
        {
            lblCredits.Text = "-";
            lblCreditsError.Text = CreditsHelperText;
            lblTimePackageExpiry.Text = "-";
            lblTimeRemaining.Text = "-";
            return;
        }

        // Disables the refresh button and shows "..." until the finally block, so a second click
        // cannot start an overlapping refresh.
        SetCreditsLoading(true);

        try
        {
            var client = _timePackageClient ??= CreditClientFactory.CreateTimePackageClient();
            var result = await client.GetAccessStatusAsync();

            if (result.Success)
            {
                lblCredits.Text = result.CreditBalance.ToString();
                ShowCreditsHelperText();
                UpdateTimePackageDisplay(result);
            }
            else
            {
                ShowCreditsRefreshError();
                lblTimePackageExpiry.Text = "-";
                lblTimeRemaining.Text = "-";
            }
        }
        catch (Exception)
        {
            ShowCreditsRefreshError();
            lblTimePackageExpiry.Text = "-";
            lblTimeRemaining.Text = "-";
        }
        finally
        {
            SetCreditsLoading(false);
        }
    }

    /// <summary>
    /// Updates the time package display with expiry date and remaining time.
    /// </summary>
    private void UpdateTimePackageDisplay(TimeAccessResult result)
    {
        // A successful answer without an expiry leaves both time fields as "-".
        if (!result.TimeExpiresAtUtc.HasValue)
        {
            lblTimePackageExpiry.Text = "-";
            lblTimeRemaining.Text = "-";
            return;
        }

        var expiresAt = result.TimeExpiresAtUtc.Value;
        // The expiry date is shown in the Persian calendar.
        lblTimePackageExpiry.Text = PersianDate.GetPersianDate(expiresAt);

        // Compares calendar dates in UTC, so the time of day is ignored. Example: an expiry three
        // days after today's UTC date gives 3, "3 days"; an expiry already past gives a negative
        // count, which is clamped to 0, "0 days".
        var remainingDays = Math.Max(0, (expiresAt.Date - DateTime.UtcNow.Date).Days);
        // Only a count of exactly 1 uses the singular "day".
        lblTimeRemaining.Text = remainingDays == 1 ? "1 day" : $"{remainingDays} days";
    }

    private void ShowCreditsHelperText()
    {
        lblCreditsError.Text = CreditsHelperText;
        lblCreditsError.ForeColor = Color.FromArgb(130, 130, 130);
    }

    private void ShowCreditsRefreshError()
    {
        lblCreditsError.Text = CreditsErrorText;
        lblCreditsError.ForeColor = Color.FromArgb(220, 53, 69);
    }

    /// <summary>
    /// Called with true before a refresh and with false in its finally block; the two controls
    /// always show opposite states.
    /// </summary>
    private void SetCreditsLoading(bool isLoading)
    {
        btnRefreshCredits.Enabled = !isLoading;
        lblCreditsSpinner.Visible = isLoading;
    }
}
