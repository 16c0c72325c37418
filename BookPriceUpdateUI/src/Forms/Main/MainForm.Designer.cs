using Guna.UI2.WinForms;

namespace BookPriceUpdateUI.Forms.Main;

partial class MainForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private MenuStrip menuStrip;
    private ToolStripMenuItem menuSettings;
    private ToolStripMenuItem menuLicense;
    private ToolStripMenuItem menuSearchSettings;
    private ToolStripMenuItem menuHelp;
    private Label lblLicenseStatus;
    private Guna2Panel panelInput;
    private Label lblInputTitle;
    private Guna2TextBox txtInputFile;
    private Guna2Button btnBrowse;
    private Guna2Panel panelStores;
    private Label lblStoresTitle;
    private Guna2CheckBox chkIranKetab;
    private Guna2CheckBox chk30Book;
    private Guna2CheckBox chkBennuBook;
    private Guna2CheckBox chkOnlyHigherPrice;
    private Guna2Button btnStart;
    private Guna2Button btnStop;
    private Label lblProgress;
    private ProgressBar progressBar;
    private ListBox lstStatus;
    private System.Windows.Forms.Timer timerElapsed;
    private OpenFileDialog openFileDialog;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        menuStrip = new MenuStrip();
        menuSettings = new ToolStripMenuItem();
        menuLicense = new ToolStripMenuItem();
        menuSearchSettings = new ToolStripMenuItem();
        menuHelp = new ToolStripMenuItem();
        lblLicenseStatus = new Label();
        panelInput = new Guna2Panel();
        lblInputTitle = new Label();
        txtInputFile = new Guna2TextBox();
        btnBrowse = new Guna2Button();
        panelStores = new Guna2Panel();
        lblStoresTitle = new Label();
        chkIranKetab = new Guna2CheckBox();
        chk30Book = new Guna2CheckBox();
        chkBennuBook = new Guna2CheckBox();
        chkOnlyHigherPrice = new Guna2CheckBox();
        btnStart = new Guna2Button();
        btnStop = new Guna2Button();
        lblProgress = new Label();
        progressBar = new ProgressBar();
        lstStatus = new ListBox();
        timerElapsed = new System.Windows.Forms.Timer(components);
        openFileDialog = new OpenFileDialog();
        menuStrip.SuspendLayout();
        panelInput.SuspendLayout();
        panelStores.SuspendLayout();
        SuspendLayout();
        // 
        // menuStrip
        // 
        menuStrip.Items.AddRange(new ToolStripItem[] { menuSettings });
        menuStrip.Location = new Point(0, 0);
        menuStrip.Name = "menuStrip";
        menuStrip.RightToLeft = RightToLeft.Yes;
        menuStrip.Size = new Size(640, 24);
        menuStrip.TabIndex = 0;
        // 
        // menuSettings
        // 
        menuSettings.DropDownItems.AddRange(new ToolStripItem[] { menuLicense, menuSearchSettings, menuHelp });
        menuSettings.Name = "menuSettings";
        menuSettings.Text = "تنظیمات";
        // 
        // menuLicense
        // 
        menuLicense.Name = "menuLicense";
        menuLicense.Text = "لایسنس";
        menuLicense.Click += menuLicense_Click;
        // 
        // menuSearchSettings
        // 
        menuSearchSettings.Name = "menuSearchSettings";
        menuSearchSettings.Text = "تنظیمات جست‌وجو";
        menuSearchSettings.Click += menuSearchSettings_Click;
        // 
        // menuHelp
        // 
        menuHelp.Name = "menuHelp";
        menuHelp.Text = "راهنما";
        menuHelp.Click += menuHelp_Click;
        // 
        // lblLicenseStatus
        // 
        lblLicenseStatus.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        lblLicenseStatus.Location = new Point(24, 34);
        lblLicenseStatus.Name = "lblLicenseStatus";
        lblLicenseStatus.RightToLeft = RightToLeft.Yes;
        lblLicenseStatus.Size = new Size(592, 24);
        lblLicenseStatus.TabIndex = 1;
        lblLicenseStatus.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // panelInput
        // 
        panelInput.BorderColor = Color.FromArgb(200, 198, 192);
        panelInput.BorderRadius = 10;
        panelInput.BorderThickness = 1;
        panelInput.Controls.Add(lblInputTitle);
        panelInput.Controls.Add(txtInputFile);
        panelInput.Controls.Add(btnBrowse);
        panelInput.FillColor = Color.White;
        panelInput.Location = new Point(24, 66);
        panelInput.Name = "panelInput";
        panelInput.Size = new Size(592, 84);
        panelInput.TabIndex = 2;
        // 
        // lblInputTitle
        // 
        lblInputTitle.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        lblInputTitle.Location = new Point(392, 8);
        lblInputTitle.Name = "lblInputTitle";
        lblInputTitle.RightToLeft = RightToLeft.Yes;
        lblInputTitle.Size = new Size(184, 22);
        lblInputTitle.TabIndex = 0;
        lblInputTitle.Text = "فایل اکسل ورودی";
        // 
        // txtInputFile
        // 
        txtInputFile.BorderColor = Color.FromArgb(222, 224, 227);
        txtInputFile.BorderRadius = 8;
        txtInputFile.DefaultText = "";
        txtInputFile.Location = new Point(152, 40);
        txtInputFile.Name = "txtInputFile";
        txtInputFile.PlaceholderText = "";
        txtInputFile.ReadOnly = true;
        txtInputFile.Size = new Size(424, 30);
        txtInputFile.TabIndex = 1;
        // 
        // btnBrowse
        // 
        btnBrowse.BorderRadius = 8;
        btnBrowse.FillColor = Color.FromArgb(55, 138, 221);
        btnBrowse.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        btnBrowse.ForeColor = Color.White;
        btnBrowse.Location = new Point(16, 38);
        btnBrowse.Name = "btnBrowse";
        btnBrowse.Size = new Size(124, 34);
        btnBrowse.TabIndex = 2;
        btnBrowse.Text = "انتخاب فایل...";
        btnBrowse.Click += btnBrowse_Click;
        // 
        // panelStores
        // 
        panelStores.BorderColor = Color.FromArgb(200, 198, 192);
        panelStores.BorderRadius = 10;
        panelStores.BorderThickness = 1;
        panelStores.Controls.Add(lblStoresTitle);
        panelStores.Controls.Add(chkIranKetab);
        panelStores.Controls.Add(chk30Book);
        panelStores.Controls.Add(chkBennuBook);
        panelStores.Controls.Add(chkOnlyHigherPrice);
        panelStores.FillColor = Color.White;
        panelStores.Location = new Point(24, 162);
        panelStores.Name = "panelStores";
        panelStores.Size = new Size(592, 104);
        panelStores.TabIndex = 3;
        // 
        // lblStoresTitle
        // 
        lblStoresTitle.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        lblStoresTitle.Location = new Point(392, 8);
        lblStoresTitle.Name = "lblStoresTitle";
        lblStoresTitle.RightToLeft = RightToLeft.Yes;
        lblStoresTitle.Size = new Size(184, 22);
        lblStoresTitle.TabIndex = 0;
        lblStoresTitle.Text = "سایت‌های جست‌وجو";
        // 
        // chkIranKetab
        // 
        chkIranKetab.Location = new Point(436, 38);
        chkIranKetab.Name = "chkIranKetab";
        chkIranKetab.RightToLeft = RightToLeft.Yes;
        chkIranKetab.Size = new Size(140, 24);
        chkIranKetab.TabIndex = 1;
        chkIranKetab.Text = "ایران کتاب";
        chkIranKetab.Click += chkStore_Click;
        // 
        // chk30Book
        // 
        chk30Book.Location = new Point(286, 38);
        chk30Book.Name = "chk30Book";
        chk30Book.RightToLeft = RightToLeft.Yes;
        chk30Book.Size = new Size(140, 24);
        chk30Book.TabIndex = 2;
        chk30Book.Text = "30بوک";
        chk30Book.Click += chkStore_Click;
        // 
        // chkBennuBook
        // 
        chkBennuBook.Location = new Point(136, 38);
        chkBennuBook.Name = "chkBennuBook";
        chkBennuBook.RightToLeft = RightToLeft.Yes;
        chkBennuBook.Size = new Size(140, 24);
        chkBennuBook.TabIndex = 3;
        chkBennuBook.Text = "بنوبوک";
        chkBennuBook.Click += chkStore_Click;
        // 
        // chkOnlyHigherPrice
        // 
        chkOnlyHigherPrice.Location = new Point(276, 68);
        chkOnlyHigherPrice.Name = "chkOnlyHigherPrice";
        chkOnlyHigherPrice.RightToLeft = RightToLeft.Yes;
        chkOnlyHigherPrice.Size = new Size(300, 24);
        chkOnlyHigherPrice.TabIndex = 4;
        chkOnlyHigherPrice.Text = "فقط بالاترین قیمت";
        chkOnlyHigherPrice.Click += chkOnlyHigherPrice_Click;
        // 
        // btnStart
        // 
        btnStart.BorderRadius = 10;
        btnStart.FillColor = Color.FromArgb(39, 174, 96);
        btnStart.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
        btnStart.ForeColor = Color.White;
        btnStart.Location = new Point(476, 280);
        btnStart.Name = "btnStart";
        btnStart.Size = new Size(140, 40);
        btnStart.TabIndex = 4;
        btnStart.Text = "شروع";
        btnStart.Click += btnStart_Click;
        // 
        // btnStop
        // 
        btnStop.BorderRadius = 10;
        btnStop.Enabled = false;
        btnStop.FillColor = Color.FromArgb(192, 57, 43);
        btnStop.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
        btnStop.ForeColor = Color.White;
        btnStop.Location = new Point(324, 280);
        btnStop.Name = "btnStop";
        btnStop.Size = new Size(140, 40);
        btnStop.TabIndex = 5;
        btnStop.Text = "توقف";
        btnStop.Click += btnStop_Click;
        // 
        // lblProgress
        // 
        lblProgress.Location = new Point(24, 288);
        lblProgress.Name = "lblProgress";
        lblProgress.RightToLeft = RightToLeft.Yes;
        lblProgress.Size = new Size(288, 24);
        lblProgress.TabIndex = 6;
        lblProgress.TextAlign = ContentAlignment.MiddleRight;
        // 
        // progressBar
        // 
        progressBar.Location = new Point(24, 332);
        progressBar.Name = "progressBar";
        progressBar.Size = new Size(592, 18);
        progressBar.TabIndex = 7;
        // 
        // lstStatus
        // 
        lstStatus.IntegralHeight = false;
        lstStatus.Location = new Point(24, 362);
        lstStatus.Name = "lstStatus";
        lstStatus.RightToLeft = RightToLeft.Yes;
        lstStatus.Size = new Size(592, 174);
        lstStatus.TabIndex = 8;
        // 
        // timerElapsed
        // 
        timerElapsed.Interval = 1000;
        timerElapsed.Tick += timerElapsed_Tick;
        // 
        // MainForm
        // 
        AutoScaleMode = AutoScaleMode.None;
        BackColor = Color.FromArgb(244, 243, 240);
        ClientSize = new Size(640, 560);
        Controls.Add(lstStatus);
        Controls.Add(progressBar);
        Controls.Add(lblProgress);
        Controls.Add(btnStop);
        Controls.Add(btnStart);
        Controls.Add(panelStores);
        Controls.Add(panelInput);
        Controls.Add(lblLicenseStatus);
        Controls.Add(menuStrip);
        Font = new Font("Segoe UI", 9F);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        MainMenuStrip = menuStrip;
        MaximizeBox = false;
        Name = "MainForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Book Price Updater";
        Load += MainForm_Load;
        menuStrip.ResumeLayout(false);
        menuStrip.PerformLayout();
        panelInput.ResumeLayout(false);
        panelStores.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
