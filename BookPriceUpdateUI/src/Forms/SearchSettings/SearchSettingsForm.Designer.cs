namespace BookPriceUpdateUI.Forms.SearchSettings
{
    partial class SearchSettingsForm
    {
        private System.ComponentModel.IContainer components;

        private Guna.UI2.WinForms.Guna2Panel panelPriceSettings;
        private Guna.UI2.WinForms.Guna2Panel panelInputCurrency;
        private Guna.UI2.WinForms.Guna2Panel panelOutputCurrency;

        private System.Windows.Forms.Label lblPriceSettingsTitle;
        private System.Windows.Forms.Label lblInputCurrencyTitle;
        private System.Windows.Forms.Label lblOutputCurrencyTitle;

        private System.Windows.Forms.Panel panelDivider1;

        private Guna.UI2.WinForms.Guna2Panel panelSearchOptions;
        private System.Windows.Forms.Label lblSearchOptionsTitle;
        private Guna.UI2.WinForms.Guna2CheckBox chkFormat;
        private Guna.UI2.WinForms.Guna2CheckBox chkBinding;
        // Minimum price difference settings
        private Guna.UI2.WinForms.Guna2Panel panelMinPriceDifference;
        private System.Windows.Forms.Label lblMinPriceDifferenceTitle;
        private System.Windows.Forms.Label lblMinPriceDifference;
        private System.Windows.Forms.NumericUpDown numMinPriceDifference;
        private System.Windows.Forms.Label lblMinPriceDifferenceUnit;
        private System.Windows.Forms.Label lblMinPriceDifferenceDesc;
        private System.Windows.Forms.ToolTip toolTipMinPriceDifference;

        private Guna.UI2.WinForms.Guna2Button btnClose;
        private System.Windows.Forms.Label lblPageTitle;
        private Guna.UI2.WinForms.Guna2CheckBox chkTranslator;
        private Guna.UI2.WinForms.Guna2CheckBox chkAutoFinalize;

        private System.Windows.Forms.RadioButton rbInputToman;
        private System.Windows.Forms.RadioButton rbInputRial;

        private System.Windows.Forms.RadioButton rbOutputToman;
        private System.Windows.Forms.RadioButton rbOutputRial;
        private System.Windows.Forms.Label lblReadOnlyNotice;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges2 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges3 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges4 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges5 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges6 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges7 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges8 = new Guna.UI2.WinForms.Suite.CustomizableEdges();

            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(SearchSettingsForm));

            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges9 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges10 = new Guna.UI2.WinForms.Suite.CustomizableEdges();

            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges11 = new Guna.UI2.WinForms.Suite.CustomizableEdges();

            panelPriceSettings = new Guna.UI2.WinForms.Guna2Panel();

            panelInputCurrency = new Guna.UI2.WinForms.Guna2Panel();

            rbInputToman = new System.Windows.Forms.RadioButton();
            rbInputRial = new System.Windows.Forms.RadioButton();

            lblInputCurrencyTitle = new System.Windows.Forms.Label();

            panelDivider1 = new System.Windows.Forms.Panel();

            panelOutputCurrency = new Guna.UI2.WinForms.Guna2Panel();

            rbOutputToman = new System.Windows.Forms.RadioButton();
            rbOutputRial = new System.Windows.Forms.RadioButton();

            lblOutputCurrencyTitle = new System.Windows.Forms.Label();

            lblPriceSettingsTitle = new System.Windows.Forms.Label();

            panelSearchOptions = new Guna.UI2.WinForms.Guna2Panel();

            panelMinPriceDifference = new Guna.UI2.WinForms.Guna2Panel();
            lblMinPriceDifferenceTitle = new System.Windows.Forms.Label();
            lblMinPriceDifference = new System.Windows.Forms.Label();
            numMinPriceDifference = new System.Windows.Forms.NumericUpDown();
            lblMinPriceDifferenceUnit = new System.Windows.Forms.Label();
            lblMinPriceDifferenceDesc = new System.Windows.Forms.Label();
            toolTipMinPriceDifference = new System.Windows.Forms.ToolTip(components);

            chkTranslator = new Guna.UI2.WinForms.Guna2CheckBox();

            lblSearchOptionsTitle = new System.Windows.Forms.Label();

            chkFormat = new Guna.UI2.WinForms.Guna2CheckBox();
            chkBinding = new Guna.UI2.WinForms.Guna2CheckBox();
            chkAutoFinalize = new Guna.UI2.WinForms.Guna2CheckBox();

            btnClose = new Guna.UI2.WinForms.Guna2Button();

            lblPageTitle = new System.Windows.Forms.Label();
            lblReadOnlyNotice = new System.Windows.Forms.Label();

            panelPriceSettings.SuspendLayout();
            panelInputCurrency.SuspendLayout();
            panelOutputCurrency.SuspendLayout();
            panelSearchOptions.SuspendLayout();
            panelMinPriceDifference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numMinPriceDifference)).BeginInit();

            SuspendLayout();

            // ---------------------------------------------------------
            // Price Settings Panel
            // ---------------------------------------------------------

            panelPriceSettings.BackColor = Color.Transparent;

            panelPriceSettings.BorderColor = Color.FromArgb(200, 198, 192);
            panelPriceSettings.BorderRadius = 10;
            panelPriceSettings.BorderThickness = 1;

            panelPriceSettings.Controls.Add(panelInputCurrency);
            panelPriceSettings.Controls.Add(panelDivider1);
            panelPriceSettings.Controls.Add(panelOutputCurrency);
            panelPriceSettings.Controls.Add(lblPriceSettingsTitle);

            panelPriceSettings.CustomizableEdges = customizableEdges1;

            panelPriceSettings.FillColor = Color.White;

            panelPriceSettings.Location = new Point(24, 51);
            panelPriceSettings.Name = "panelPriceSettings";

            panelPriceSettings.ShadowDecoration.BorderRadius = 10;
            panelPriceSettings.ShadowDecoration.Color = Color.FromArgb(20, 0, 0, 0);
            panelPriceSettings.ShadowDecoration.CustomizableEdges = customizableEdges2;
            panelPriceSettings.ShadowDecoration.Depth = 6;
            panelPriceSettings.ShadowDecoration.Enabled = true;

            panelPriceSettings.Size = new Size(472, 153);
            panelPriceSettings.TabIndex = 0;

            // ---------------------------------------------------------
            // Input Currency Panel
            // ---------------------------------------------------------

            panelInputCurrency.BackColor = Color.Transparent;

            panelInputCurrency.BorderColor = Color.FromArgb(225, 225, 225);
            panelInputCurrency.BorderRadius = 8;
            panelInputCurrency.BorderThickness = 1;

            panelInputCurrency.Controls.Add(rbInputToman);
            panelInputCurrency.Controls.Add(rbInputRial);
            panelInputCurrency.Controls.Add(lblInputCurrencyTitle);

            panelInputCurrency.CustomizableEdges = customizableEdges3;

            panelInputCurrency.FillColor = Color.FromArgb(248, 247, 244);

            panelInputCurrency.Location = new Point(244, 40);
            panelInputCurrency.Name = "panelInputCurrency";

            panelInputCurrency.ShadowDecoration.BorderRadius = 8;
            panelInputCurrency.ShadowDecoration.CustomizableEdges = customizableEdges4;

            panelInputCurrency.Size = new Size(212, 80);
            panelInputCurrency.TabIndex = 0;

            // ---------------------------------------------------------
            // Input Radio Buttons
            // ---------------------------------------------------------

            rbInputToman.AutoSize = true;
            rbInputToman.Checked = true;
            rbInputToman.ForeColor = Color.FromArgb(44, 44, 42);

            rbInputToman.Location = new Point(147, 38);
            rbInputToman.Name = "rbInputToman";

            rbInputToman.RightToLeft = RightToLeft.Yes;
            rbInputToman.Size = new Size(53, 19);
            rbInputToman.TabIndex = 6;
            rbInputToman.TabStop = true;
            rbInputToman.Text = "تومان";
            rbInputToman.UseVisualStyleBackColor = true;

            rbInputRial.AutoSize = true;
            rbInputRial.ForeColor = Color.FromArgb(44, 44, 42);

            rbInputRial.Location = new Point(76, 38);
            rbInputRial.Name = "rbInputRial";

            rbInputRial.RightToLeft = RightToLeft.Yes;
            rbInputRial.Size = new Size(46, 19);
            rbInputRial.TabIndex = 6;
            rbInputRial.Text = "ریال";
            rbInputRial.UseVisualStyleBackColor = true;

            // ---------------------------------------------------------
            // Input Currency Title
            // ---------------------------------------------------------

            lblInputCurrencyTitle.Font = new Font("Segoe UI", 8F);
            lblInputCurrencyTitle.ForeColor = Color.FromArgb(136, 135, 128);

            lblInputCurrencyTitle.Location = new Point(12, 10);
            lblInputCurrencyTitle.Name = "lblInputCurrencyTitle";

            lblInputCurrencyTitle.Size = new Size(188, 15);
            lblInputCurrencyTitle.TabIndex = 0;
            lblInputCurrencyTitle.Text = "واحد قیمت فایل مرجع";
            lblInputCurrencyTitle.TextAlign = ContentAlignment.MiddleRight;

            // ---------------------------------------------------------
            // Divider
            // ---------------------------------------------------------

            panelDivider1.BackColor = Color.FromArgb(211, 209, 199);

            panelDivider1.Location = new Point(235, 40);
            panelDivider1.Name = "panelDivider1";

            panelDivider1.Size = new Size(1, 80);
            panelDivider1.TabIndex = 2;

            // ---------------------------------------------------------
            // Output Currency Panel
            // ---------------------------------------------------------

            panelOutputCurrency.BackColor = Color.Transparent;

            panelOutputCurrency.BorderColor = Color.FromArgb(225, 225, 225);
            panelOutputCurrency.BorderRadius = 8;
            panelOutputCurrency.BorderThickness = 1;

            panelOutputCurrency.Controls.Add(rbOutputToman);
            panelOutputCurrency.Controls.Add(rbOutputRial);
            panelOutputCurrency.Controls.Add(lblOutputCurrencyTitle);

            panelOutputCurrency.CustomizableEdges = customizableEdges5;

            panelOutputCurrency.FillColor = Color.FromArgb(248, 247, 244);

            panelOutputCurrency.Location = new Point(15, 40);
            panelOutputCurrency.Name = "panelOutputCurrency";

            panelOutputCurrency.ShadowDecoration.BorderRadius = 8;
            panelOutputCurrency.ShadowDecoration.CustomizableEdges = customizableEdges6;

            panelOutputCurrency.Size = new Size(212, 80);
            panelOutputCurrency.TabIndex = 1;

            // ---------------------------------------------------------
            // Output Radio Buttons
            // ---------------------------------------------------------

            rbOutputToman.AutoSize = true;
            rbOutputToman.Checked = true;
            rbOutputToman.ForeColor = Color.FromArgb(44, 44, 42);

            rbOutputToman.Location = new Point(147, 38);
            rbOutputToman.Name = "rbOutputToman";

            rbOutputToman.RightToLeft = RightToLeft.Yes;
            rbOutputToman.Size = new Size(53, 19);
            rbOutputToman.TabIndex = 7;
            rbOutputToman.TabStop = true;
            rbOutputToman.Text = "تومان";
            rbOutputToman.UseVisualStyleBackColor = true;

            rbOutputRial.AutoSize = true;
            rbOutputRial.ForeColor = Color.FromArgb(44, 44, 42);

            rbOutputRial.Location = new Point(76, 38);
            rbOutputRial.Name = "rbOutputRial";

            rbOutputRial.RightToLeft = RightToLeft.Yes;
            rbOutputRial.Size = new Size(46, 19);
            rbOutputRial.TabIndex = 8;
            rbOutputRial.Text = "ریال";
            rbOutputRial.UseVisualStyleBackColor = true;

            // ---------------------------------------------------------
            // Output Currency Title
            // ---------------------------------------------------------

            lblOutputCurrencyTitle.Font = new Font("Segoe UI", 8F);
            lblOutputCurrencyTitle.ForeColor = Color.FromArgb(136, 135, 128);

            lblOutputCurrencyTitle.Location = new Point(12, 10);
            lblOutputCurrencyTitle.Name = "lblOutputCurrencyTitle";

            lblOutputCurrencyTitle.Size = new Size(188, 15);
            lblOutputCurrencyTitle.TabIndex = 3;
            lblOutputCurrencyTitle.Text = "واحد قیمت فایل خروجی و گزارشات";
            lblOutputCurrencyTitle.TextAlign = ContentAlignment.MiddleRight;

            // ---------------------------------------------------------
            // Price Settings Main Title
            // ---------------------------------------------------------

            lblPriceSettingsTitle.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            lblPriceSettingsTitle.ForeColor = Color.FromArgb(136, 135, 128);

            lblPriceSettingsTitle.Location = new Point(344, 7);
            lblPriceSettingsTitle.Name = "lblPriceSettingsTitle";

            lblPriceSettingsTitle.RightToLeft = RightToLeft.Yes;

            lblPriceSettingsTitle.Size = new Size(112, 16);
            lblPriceSettingsTitle.TabIndex = 1;
            lblPriceSettingsTitle.Text = "تنظیمات واحد قیمت";

            // ---------------------------------------------------------
            // Search Options Panel
            // ---------------------------------------------------------

            panelSearchOptions.BackColor = Color.Transparent;

            panelSearchOptions.BorderColor = Color.FromArgb(200, 198, 192);
            panelSearchOptions.BorderRadius = 10;
            panelSearchOptions.BorderThickness = 1;

            panelSearchOptions.Controls.Add(chkTranslator);
            panelSearchOptions.Controls.Add(lblSearchOptionsTitle);
            panelSearchOptions.Controls.Add(chkFormat);
            panelSearchOptions.Controls.Add(chkBinding);
            panelSearchOptions.Controls.Add(chkAutoFinalize);

            panelSearchOptions.CustomizableEdges = customizableEdges7;

            panelSearchOptions.FillColor = Color.White;

            panelSearchOptions.Location = new Point(24, 230);
            panelSearchOptions.Name = "panelSearchOptions";

            panelSearchOptions.ShadowDecoration.BorderRadius = 10;
            panelSearchOptions.ShadowDecoration.Color = Color.FromArgb(20, 0, 0, 0);
            panelSearchOptions.ShadowDecoration.CustomizableEdges = customizableEdges8;
            panelSearchOptions.ShadowDecoration.Depth = 6;
            panelSearchOptions.ShadowDecoration.Enabled = true;

            panelSearchOptions.Size = new Size(472, 136);
            panelSearchOptions.TabIndex = 1;

            // ---------------------------------------------------------
            // Min Price Difference Panel
            // ---------------------------------------------------------

            panelMinPriceDifference.BackColor = Color.Transparent;

            panelMinPriceDifference.BorderColor = Color.FromArgb(200, 198, 192);
            panelMinPriceDifference.BorderRadius = 10;
            panelMinPriceDifference.BorderThickness = 1;

            panelMinPriceDifference.Controls.Add(lblMinPriceDifferenceTitle);
            panelMinPriceDifference.Controls.Add(lblMinPriceDifference);
            panelMinPriceDifference.Controls.Add(numMinPriceDifference);
            panelMinPriceDifference.Controls.Add(lblMinPriceDifferenceUnit);
            panelMinPriceDifference.Controls.Add(lblMinPriceDifferenceDesc);

            panelMinPriceDifference.CustomizableEdges = customizableEdges9;

            panelMinPriceDifference.FillColor = Color.White;

            panelMinPriceDifference.Location = new Point(24, 378);
            panelMinPriceDifference.Name = "panelMinPriceDifference";

            panelMinPriceDifference.ShadowDecoration.BorderRadius = 10;
            panelMinPriceDifference.ShadowDecoration.Color = Color.FromArgb(20, 0, 0, 0);
            panelMinPriceDifference.ShadowDecoration.CustomizableEdges = customizableEdges10;
            panelMinPriceDifference.ShadowDecoration.Depth = 6;
            panelMinPriceDifference.ShadowDecoration.Enabled = true;

            panelMinPriceDifference.Size = new Size(472, 104);
            panelMinPriceDifference.TabIndex = 2;

            // ---------------------------------------------------------
            // Min Price Difference Title
            // ---------------------------------------------------------

            lblMinPriceDifferenceTitle.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            lblMinPriceDifferenceTitle.ForeColor = Color.FromArgb(136, 135, 128);

            lblMinPriceDifferenceTitle.Location = new Point(320, 7);
            lblMinPriceDifferenceTitle.Name = "lblMinPriceDifferenceTitle";

            lblMinPriceDifferenceTitle.RightToLeft = RightToLeft.No;

            lblMinPriceDifferenceTitle.Size = new Size(146, 16);
            lblMinPriceDifferenceTitle.TabIndex = 0;
            lblMinPriceDifferenceTitle.Text = "تنظیمات حداقل اختلاف قیمت";
            lblMinPriceDifferenceTitle.TextAlign = ContentAlignment.MiddleRight;

            // ---------------------------------------------------------
            // Min Price Difference Label
            // ---------------------------------------------------------

            lblMinPriceDifference.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblMinPriceDifference.ForeColor = Color.FromArgb(44, 44, 42);

            lblMinPriceDifference.Location = new Point(268, 40);
            lblMinPriceDifference.Name = "lblMinPriceDifference";

            lblMinPriceDifference.RightToLeft = RightToLeft.No;

            lblMinPriceDifference.Size = new Size(193, 19);
            lblMinPriceDifference.TabIndex = 1;
            lblMinPriceDifference.Text = "حداقل اختلاف قیمت برای اعمال آپدیت";
            lblMinPriceDifference.TextAlign = ContentAlignment.MiddleRight;

            // ---------------------------------------------------------
            // Min Price Difference UpDown
            // ---------------------------------------------------------

            numMinPriceDifference.Increment = new decimal(new int[] { 1000, 0, 0, 0 });

            numMinPriceDifference.Location = new Point(200, 40);

            numMinPriceDifference.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            numMinPriceDifference.Minimum = new decimal(new int[] { 0, 0, 0, 0 });

            numMinPriceDifference.Name = "numMinPriceDifference";

            numMinPriceDifference.RightToLeft = RightToLeft.Yes;

            numMinPriceDifference.Size = new Size(65, 23);
            numMinPriceDifference.TabIndex = 2;
            numMinPriceDifference.TextAlign = HorizontalAlignment.Right;
            numMinPriceDifference.ThousandsSeparator = true;

            numMinPriceDifference.KeyPress += numMinPriceDifference_KeyPress;

            toolTipMinPriceDifference.SetToolTip(
                numMinPriceDifference,
                "در صورت برابر یا بیشتر بودن اختلاف قیمت با مقدار تعیین\u200Cشده، آپدیت انجام خواهد شد.");

            // ---------------------------------------------------------
            // Min Price Difference Unit
            // ---------------------------------------------------------

            lblMinPriceDifferenceUnit.Font = new Font("Segoe UI", 8F);
            lblMinPriceDifferenceUnit.ForeColor = Color.FromArgb(136, 135, 128);

            lblMinPriceDifferenceUnit.Location = new Point(152, 40);
            lblMinPriceDifferenceUnit.Name = "lblMinPriceDifferenceUnit";

            lblMinPriceDifferenceUnit.RightToLeft = RightToLeft.No;

            lblMinPriceDifferenceUnit.Size = new Size(41, 19);
            lblMinPriceDifferenceUnit.TabIndex = 3;
            lblMinPriceDifferenceUnit.Text = "تومان";
            lblMinPriceDifferenceUnit.TextAlign = ContentAlignment.MiddleRight;

            // ---------------------------------------------------------
            // Min Price Difference Description
            // ---------------------------------------------------------

            lblMinPriceDifferenceDesc.Font = new Font("Segoe UI", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblMinPriceDifferenceDesc.ForeColor = Color.FromArgb(136, 135, 128);

            lblMinPriceDifferenceDesc.Location = new Point(26, 76);
            lblMinPriceDifferenceDesc.Name = "lblMinPriceDifferenceDesc";

            lblMinPriceDifferenceDesc.RightToLeft = RightToLeft.No;

            lblMinPriceDifferenceDesc.Size = new Size(418, 18);
            lblMinPriceDifferenceDesc.TabIndex = 4;
            lblMinPriceDifferenceDesc.Text = "در صورت برابر یا بیشتر بودن اختلاف قیمت با مقدار تعیین\u200Cشده، آپدیت انجام خواهد شد.";
            lblMinPriceDifferenceDesc.TextAlign = ContentAlignment.MiddleRight;

            // ---------------------------------------------------------
            // Search Settings Title
            // ---------------------------------------------------------

            lblSearchOptionsTitle.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            lblSearchOptionsTitle.ForeColor = Color.FromArgb(136, 135, 128);

            lblSearchOptionsTitle.Location = new Point(344, 7);
            lblSearchOptionsTitle.Name = "lblSearchOptionsTitle";

            lblSearchOptionsTitle.RightToLeft = RightToLeft.Yes;

            lblSearchOptionsTitle.Size = new Size(112, 16);
            lblSearchOptionsTitle.TabIndex = 6;
            lblSearchOptionsTitle.Text = "تنظیمات جست و جو";

            // ---------------------------------------------------------
            // Format Check
            // ---------------------------------------------------------

            chkFormat.AutoSize = true;
            chkFormat.Checked = true;

            chkFormat.CheckedState.BorderColor = Color.FromArgb(55, 138, 221);
            chkFormat.CheckedState.BorderRadius = 0;
            chkFormat.CheckedState.BorderThickness = 0;
            chkFormat.CheckedState.FillColor = Color.FromArgb(55, 138, 221);

            chkFormat.CheckState = CheckState.Checked;
            chkFormat.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            chkFormat.ForeColor = Color.FromArgb(44, 44, 42);

            chkFormat.Location = new Point(339, 54);
            chkFormat.Name = "chkFormat";

            chkFormat.RightToLeft = RightToLeft.Yes;

            chkFormat.Size = new Size(122, 19);
            chkFormat.TabIndex = 0;
            chkFormat.Text = "قطع کتاب چک شود";

            chkFormat.UncheckedState.BorderColor = Color.FromArgb(200, 198, 192);
            chkFormat.UncheckedState.BorderRadius = 0;
            chkFormat.UncheckedState.BorderThickness = 1;
            chkFormat.UncheckedState.FillColor = Color.White;

            // ---------------------------------------------------------
            // Binding Check
            // ---------------------------------------------------------

            chkBinding.AutoSize = true;
            chkBinding.Checked = true;

            chkBinding.CheckedState.BorderColor = Color.FromArgb(55, 138, 221);
            chkBinding.CheckedState.BorderRadius = 0;
            chkBinding.CheckedState.BorderThickness = 0;
            chkBinding.CheckedState.FillColor = Color.FromArgb(55, 138, 221);

            chkBinding.CheckState = CheckState.Checked;
            chkBinding.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            chkBinding.ForeColor = Color.FromArgb(44, 44, 42);

            chkBinding.Location = new Point(325, 79);
            chkBinding.Name = "chkBinding";

            chkBinding.RightToLeft = RightToLeft.Yes;

            chkBinding.Size = new Size(136, 19);
            chkBinding.TabIndex = 1;
            chkBinding.Text = "نوع جلد کتاب چک شود";

            chkBinding.UncheckedState.BorderColor = Color.FromArgb(200, 198, 192);
            chkBinding.UncheckedState.BorderRadius = 0;
            chkBinding.UncheckedState.BorderThickness = 1;
            chkBinding.UncheckedState.FillColor = Color.White;

            // ---------------------------------------------------------
            // Translator Check
            // ---------------------------------------------------------

            chkTranslator.AutoSize = true;
            chkTranslator.Checked = true;

            chkTranslator.CheckedState.BorderColor = Color.FromArgb(55, 138, 221);
            chkTranslator.CheckedState.BorderRadius = 0;
            chkTranslator.CheckedState.BorderThickness = 0;
            chkTranslator.CheckedState.FillColor = Color.FromArgb(55, 138, 221);

            chkTranslator.CheckState = CheckState.Checked;
            chkTranslator.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            chkTranslator.ForeColor = Color.FromArgb(44, 44, 42);

            chkTranslator.Location = new Point(332, 29);
            chkTranslator.Name = "chkTranslator";

            chkTranslator.RightToLeft = RightToLeft.Yes;

            chkTranslator.Size = new Size(129, 19);
            chkTranslator.TabIndex = 7;
            chkTranslator.Text = "مترجم کتاب چک شود";

            chkTranslator.UncheckedState.BorderColor = Color.FromArgb(200, 198, 192);
            chkTranslator.UncheckedState.BorderRadius = 0;
            chkTranslator.UncheckedState.BorderThickness = 1;
            chkTranslator.UncheckedState.FillColor = Color.White;

            // ---------------------------------------------------------
            // Auto Finalize Check
            // ---------------------------------------------------------

            chkAutoFinalize.AutoSize = true;

            chkAutoFinalize.CheckedState.BorderColor = Color.FromArgb(55, 138, 221);
            chkAutoFinalize.CheckedState.BorderRadius = 0;
            chkAutoFinalize.CheckedState.BorderThickness = 0;
            chkAutoFinalize.CheckedState.FillColor = Color.FromArgb(55, 138, 221);

            chkAutoFinalize.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            chkAutoFinalize.ForeColor = Color.FromArgb(44, 44, 42);

            chkAutoFinalize.Location = new Point(165, 104);
            chkAutoFinalize.Name = "chkAutoFinalize";

            chkAutoFinalize.RightToLeft = RightToLeft.Yes;

            chkAutoFinalize.Size = new Size(296, 19);
            chkAutoFinalize.TabIndex = 2;
            chkAutoFinalize.Text = "انجام عملیات کسر اعتبار و ساخت فایل به صورت خودکار ";
            toolTipMinPriceDifference.SetToolTip(
                chkAutoFinalize,
                resources.GetString("chkAutoFinalize.ToolTip"));

            chkAutoFinalize.UncheckedState.BorderColor = Color.FromArgb(200, 198, 192);
            chkAutoFinalize.UncheckedState.BorderRadius = 0;
            chkAutoFinalize.UncheckedState.BorderThickness = 1;
            chkAutoFinalize.UncheckedState.FillColor = Color.White;

            // ---------------------------------------------------------
            // Close Button
            // ---------------------------------------------------------

            btnClose.BorderColor = Color.FromArgb(200, 198, 192);
            btnClose.BorderRadius = 8;
            btnClose.BorderThickness = 1;

            btnClose.Cursor = Cursors.Hand;

            btnClose.CustomizableEdges = customizableEdges11;

            btnClose.FillColor = Color.White;

            btnClose.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnClose.ForeColor = Color.FromArgb(44, 44, 42);

            btnClose.HoverState.FillColor = Color.FromArgb(244, 243, 240);

            btnClose.Location = new Point(404, 494);
            btnClose.Name = "btnClose";

            btnClose.ShadowDecoration.CustomizableEdges = customizableEdges4;

            btnClose.Size = new Size(92, 32);
            btnClose.TabIndex = 2;
            btnClose.Text = "ذخیره و خروج";

            btnClose.Click += btnClose_Click;

            // ---------------------------------------------------------
            // Page Title
            // ---------------------------------------------------------

            lblPageTitle.AutoSize = true;

            lblPageTitle.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold);
            lblPageTitle.ForeColor = Color.FromArgb(44, 44, 42);

            lblPageTitle.Location = new Point(430, 16);
            lblPageTitle.Name = "lblPageTitle";

            lblPageTitle.Size = new Size(66, 21);
            lblPageTitle.TabIndex = 3;
            lblPageTitle.Text = "تنظیمات";

            // ---------------------------------------------------------
            // Read Only Notice
            // ---------------------------------------------------------

            lblReadOnlyNotice.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            lblReadOnlyNotice.ForeColor = Color.FromArgb(55, 138, 221);

            lblReadOnlyNotice.Location = new Point(24, 500);
            lblReadOnlyNotice.Name = "lblReadOnlyNotice";

            lblReadOnlyNotice.Size = new Size(364, 24);
            lblReadOnlyNotice.TabIndex = 4;
            lblReadOnlyNotice.Text = "جستجو در حال اجرا است. تنظیمات فقط قابل مشاهده هستند.";
            lblReadOnlyNotice.TextAlign = ContentAlignment.MiddleRight;
            lblReadOnlyNotice.Visible = false;

            // ---------------------------------------------------------
            // Form
            // ---------------------------------------------------------

            AutoScaleMode = AutoScaleMode.None;

            BackColor = Color.FromArgb(244, 243, 240);

            ClientSize = new Size(520, 554);

            Controls.Add(lblReadOnlyNotice);
            Controls.Add(lblPageTitle);
            Controls.Add(btnClose);
            Controls.Add(panelMinPriceDifference);
            Controls.Add(panelSearchOptions);
            Controls.Add(panelPriceSettings);

            Font = new Font("Segoe UI", 9F);
            ForeColor = Color.FromArgb(45, 45, 48);

            FormBorderStyle = FormBorderStyle.FixedSingle;

            Icon = ((Icon)(resources.GetObject("$this.Icon")));

            MaximizeBox = false;
            MinimizeBox = false;

            Name = "SearchSettingsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Search Settings";

            Load += SearchSettingsForm_Load;

            panelPriceSettings.ResumeLayout(false);

            panelInputCurrency.ResumeLayout(false);
            panelInputCurrency.PerformLayout();

            panelOutputCurrency.ResumeLayout(false);
            panelOutputCurrency.PerformLayout();

            panelSearchOptions.ResumeLayout(false);
            panelSearchOptions.PerformLayout();

            panelMinPriceDifference.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(numMinPriceDifference)).EndInit();

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
