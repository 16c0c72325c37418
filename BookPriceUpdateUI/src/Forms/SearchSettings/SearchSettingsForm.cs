/*
 * Loads the saved settings from AppSettings into the controls on Load, and writes them back and
 * saves when the close button is clicked. IsReadOnly and OnlyHigherPriceEnabled are read only in
 * the Load handler, so they must be set before the form is shown. The minimum price difference is
 * kept within the spinner's 0 to 1,000,000 range both when it is shown and when it is saved.
 */
using BookPriceUpdate.Settings;

namespace BookPriceUpdateUI.Forms.SearchSettings
{
    public partial class SearchSettingsForm : Form
    {
        public bool IsReadOnly { get; set; }
        public bool OnlyHigherPriceEnabled { get; set; } = true;

        public SearchSettingsForm()
        {
            InitializeComponent();
        }

        private void SearchSettingsForm_Load(object sender, EventArgs e)
        {
            AutoScaleMode = AutoScaleMode.None;

            AppSettings.Load();
            AppSettingsModel s = AppSettings.Current;

            // Load currency settings from AppSettings via radiobuttons
            if (AppSettings.Current.InputCurrency == CurrencyType.Rial) rbInputRial.Checked = true;
            else rbInputToman.Checked = true;

            if (AppSettings.Current.OutputCurrency == CurrencyType.Rial) rbOutputRial.Checked = true;
            else rbOutputToman.Checked = true;

            chkFormat.Checked = s.CheckFormat;
            chkBinding.Checked = s.CheckBinding;
            chkTranslator.Checked = s.CheckTranslator;
            chkAutoFinalize.Checked = s.AutoFinalizeAfterSearch;

            // Setting NumericUpDown.Value outside Minimum..Maximum throws, so a stored value is
            // clamped first: for example, 2,500,000 shows as 1,000,000 and -500 shows as 0.
            decimal savedMinPriceDifference = Math.Max(
                numMinPriceDifference.Minimum,
                Math.Min(numMinPriceDifference.Maximum, s.MinimumPriceDifference)
            );

            numMinPriceDifference.Value = savedMinPriceDifference;
            // Read-only mode is applied after this line so that it disables the spinner even when
            // OnlyHigherPriceEnabled is true.
            numMinPriceDifference.Enabled = OnlyHigherPriceEnabled;

            if (IsReadOnly)
            {
                ApplyReadOnlyMode();
            }
        }

        private void ApplyReadOnlyMode()
        {
            rbInputToman.Enabled = false;
            rbInputRial.Enabled = false;

            rbOutputToman.Enabled = false;
            rbOutputRial.Enabled = false;

            chkFormat.Enabled = false;
            chkBinding.Enabled = false;
            chkTranslator.Enabled = false;
            chkAutoFinalize.Enabled = false;

            numMinPriceDifference.Enabled = false;
            lblReadOnlyNotice.Visible = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Copies every control back into the shared AppSettings.Current before saving. In
            // read-only mode the controls are disabled, so this writes back the values that were
            // loaded.
            AppSettingsModel s = AppSettings.Current;

            s.InputCurrency = rbInputRial.Checked ? CurrencyType.Rial : CurrencyType.Toman;
            s.OutputCurrency = rbOutputRial.Checked ? CurrencyType.Rial : CurrencyType.Toman;

            s.CheckFormat = chkFormat.Checked;
            s.CheckBinding = chkBinding.Checked;
            s.CheckTranslator = chkTranslator.Checked;
            s.AutoFinalizeAfterSearch = chkAutoFinalize.Checked;
            s.MinimumPriceDifference = GetValidatedMinimumPriceDifference();

            AppSettings.Save(s);

            this.Close();
        }

        private decimal GetValidatedMinimumPriceDifference()
        {
            // If the user clears the box, Value can still hold the last committed number, so empty
            // text is treated as 0.
            if (string.IsNullOrWhiteSpace(numMinPriceDifference.Text))
                return 0m;

            return Math.Clamp(
                numMinPriceDifference.Value,
                numMinPriceDifference.Minimum,
                numMinPriceDifference.Maximum
            );
        }

        private void numMinPriceDifference_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is allowed through. Every other non-digit key, including minus and
            // separators, is blocked. Pasted text is not filtered here.
            if (e.KeyChar == '\b')
                return;

            if (e.KeyChar < '0' || e.KeyChar > '9')
                e.Handled = true;
        }
    }
}
