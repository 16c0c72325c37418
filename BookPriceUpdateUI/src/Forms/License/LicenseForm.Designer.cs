using Guna.UI2.WinForms;

namespace BookPriceUpdateUI.Forms.License;

partial class LicenseForm
{
    
    private Guna2GroupBox grpLicenseInfo = null!;
    private PictureBox pictureBoxCardIcon = null!;
    private Label lblCardTitle = null!;

    private PictureBox pictureBoxStatusIcon = null!;
    private Label lblStatusTitle = null!;
    private Label lblStatusColon = null!;
    private Guna2Button lblStatus = null!;

    private PictureBox pictureBoxLicenseIdIcon = null!;
    private Label lblLicenseIdTitle = null!;
    private Label lblLicenseIdColon = null!;
    private Label lblLicenseId = null!;

    private PictureBox pictureBoxCustomerIcon = null!;
    private Label lblCustomerTitle = null!;
    private Label lblCustomerColon = null!;
    private Label lblCustomer = null!;

    private PictureBox pictureBoxProductIcon = null!;
    private Label lblProductTitle = null!;
    private Label lblProductColon = null!;
    private Label lblProduct = null!;

    private PictureBox pictureBoxHardwareIcon = null!;
    private Label lblHardwareTitle = null!;
    private Label lblHardwareColon = null!;
    private Label lblHardwareInfo = null!;

    private PictureBox pictureBoxCreditsIcon = null!;
    private Label lblCreditsTitle = null!;
    private Label lblCreditsColon = null!;
    private Label lblCredits = null!;
    private Guna2CircleButton btnRefreshCredits = null!;
    private Label lblCreditsSpinner = null!;
    private Label lblCreditsError = null!;

    private PictureBox pictureBoxTimePackageExpiryIcon = null!;
    private Label lblTimePackageExpiryTitle = null!;
    private Label lblTimePackageExpiryColon = null!;
    private Label lblTimePackageExpiry = null!;

    private PictureBox pictureBoxTimeRemainingIcon = null!;
    private Label lblTimeRemainingTitle = null!;
    private Label lblTimeRemainingColon = null!;
    private Label lblTimeRemaining = null!;

    private Panel sepRow2 = null!;
    private Panel sepRow3 = null!;
    private Panel sepRow4 = null!;
    private Panel sepRow5 = null!;
    private Panel sepRow6 = null!;
    private Panel sepRow7 = null!;
    private Panel sepRow8 = null!;

    private Guna2TextBox txtHardware = null!;
    private Guna2Button btnCopy = null!;

    private Guna2TextBox txtLicenseFile = null!;
    private Guna2Button btnBrowse = null!;

    private Guna2Button btnActivate = null!;
    private Guna2Button btnClose = null!;

    private Label lblHardware = null!;
    private Label lblLicense = null!;

    private OpenFileDialog openFileDialog = null!;

    private System.ComponentModel.IContainer components = null!;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges2 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges3 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges4 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges5 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges7 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges8 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges9 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges10 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges11 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges12 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges13 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges14 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges15 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges16 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges17 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges18 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
        grpLicenseInfo = new Guna.UI2.WinForms.Guna2GroupBox();
        pictureBoxCardIcon = new PictureBox();
        lblCardTitle = new Label();
        pictureBoxStatusIcon = new PictureBox();
        lblStatusTitle = new Label();
        lblStatusColon = new Label();
        lblStatus = new Guna.UI2.WinForms.Guna2Button();
        pictureBoxLicenseIdIcon = new PictureBox();
        lblLicenseIdTitle = new Label();
        lblLicenseIdColon = new Label();
        lblLicenseId = new Label();
        pictureBoxCustomerIcon = new PictureBox();
        lblCustomerTitle = new Label();
        lblCustomerColon = new Label();
        lblCustomer = new Label();
        pictureBoxProductIcon = new PictureBox();
        lblProductTitle = new Label();
        lblProductColon = new Label();
        lblProduct = new Label();
        pictureBoxHardwareIcon = new PictureBox();
        lblHardwareTitle = new Label();
        lblHardwareColon = new Label();
        lblHardwareInfo = new Label();
        pictureBoxCreditsIcon = new PictureBox();
        lblCreditsTitle = new Label();
        lblCreditsColon = new Label();
        lblCredits = new Label();
        btnRefreshCredits = new Guna.UI2.WinForms.Guna2CircleButton();
        lblCreditsSpinner = new Label();
        lblCreditsError = new Label();
        pictureBoxTimePackageExpiryIcon = new PictureBox();
        lblTimePackageExpiryTitle = new Label();
        lblTimePackageExpiryColon = new Label();
        lblTimePackageExpiry = new Label();
        pictureBoxTimeRemainingIcon = new PictureBox();
        lblTimeRemainingTitle = new Label();
        lblTimeRemainingColon = new Label();
        lblTimeRemaining = new Label();
        sepRow2 = new Panel();
        sepRow3 = new Panel();
        sepRow4 = new Panel();
        sepRow5 = new Panel();
        sepRow6 = new Panel();
        sepRow7 = new Panel();
        sepRow8 = new Panel();
        txtHardware = new Guna.UI2.WinForms.Guna2TextBox();
        btnCopy = new Guna.UI2.WinForms.Guna2Button();
        txtLicenseFile = new Guna.UI2.WinForms.Guna2TextBox();
        btnBrowse = new Guna.UI2.WinForms.Guna2Button();
        btnActivate = new Guna.UI2.WinForms.Guna2Button();
        btnClose = new Guna.UI2.WinForms.Guna2Button();
        lblHardware = new Label();
        lblLicense = new Label();
        openFileDialog = new OpenFileDialog();
        grpLicenseInfo.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBoxCardIcon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxStatusIcon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxLicenseIdIcon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxCustomerIcon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxProductIcon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxHardwareIcon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxCreditsIcon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxTimePackageExpiryIcon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxTimeRemainingIcon).BeginInit();
        SuspendLayout();
        //
        // grpLicenseInfo
        // 
        grpLicenseInfo.BackColor = Color.Transparent;
        grpLicenseInfo.BorderColor = Color.FromArgb(225, 227, 230);
        grpLicenseInfo.BorderRadius = 6;
        grpLicenseInfo.Controls.Add(pictureBoxCardIcon);
        grpLicenseInfo.Controls.Add(lblCardTitle);
        grpLicenseInfo.Controls.Add(pictureBoxStatusIcon);
        grpLicenseInfo.Controls.Add(lblStatusTitle);
        grpLicenseInfo.Controls.Add(lblStatusColon);
        grpLicenseInfo.Controls.Add(lblStatus);
        grpLicenseInfo.Controls.Add(pictureBoxLicenseIdIcon);
        grpLicenseInfo.Controls.Add(lblLicenseIdTitle);
        grpLicenseInfo.Controls.Add(lblLicenseIdColon);
        grpLicenseInfo.Controls.Add(lblLicenseId);
        grpLicenseInfo.Controls.Add(pictureBoxCustomerIcon);
        grpLicenseInfo.Controls.Add(lblCustomerTitle);
        grpLicenseInfo.Controls.Add(lblCustomerColon);
        grpLicenseInfo.Controls.Add(lblCustomer);
        grpLicenseInfo.Controls.Add(pictureBoxProductIcon);
        grpLicenseInfo.Controls.Add(lblProductTitle);
        grpLicenseInfo.Controls.Add(lblProductColon);
        grpLicenseInfo.Controls.Add(lblProduct);
        grpLicenseInfo.Controls.Add(pictureBoxHardwareIcon);
        grpLicenseInfo.Controls.Add(lblHardwareTitle);
        grpLicenseInfo.Controls.Add(lblHardwareColon);
        grpLicenseInfo.Controls.Add(lblHardwareInfo);
        grpLicenseInfo.Controls.Add(pictureBoxCreditsIcon);
        grpLicenseInfo.Controls.Add(lblCreditsTitle);
        grpLicenseInfo.Controls.Add(lblCreditsColon);
        grpLicenseInfo.Controls.Add(lblCredits);
        grpLicenseInfo.Controls.Add(btnRefreshCredits);
        grpLicenseInfo.Controls.Add(lblCreditsSpinner);
        grpLicenseInfo.Controls.Add(lblCreditsError);
        grpLicenseInfo.Controls.Add(pictureBoxTimePackageExpiryIcon);
        grpLicenseInfo.Controls.Add(lblTimePackageExpiryTitle);
        grpLicenseInfo.Controls.Add(lblTimePackageExpiryColon);
        grpLicenseInfo.Controls.Add(lblTimePackageExpiry);
        grpLicenseInfo.Controls.Add(pictureBoxTimeRemainingIcon);
        grpLicenseInfo.Controls.Add(lblTimeRemainingTitle);
        grpLicenseInfo.Controls.Add(lblTimeRemainingColon);
        grpLicenseInfo.Controls.Add(lblTimeRemaining);
        grpLicenseInfo.Controls.Add(sepRow2);
        grpLicenseInfo.Controls.Add(sepRow3);
        grpLicenseInfo.Controls.Add(sepRow4);
        grpLicenseInfo.Controls.Add(sepRow5);
        grpLicenseInfo.Controls.Add(sepRow6);
        grpLicenseInfo.Controls.Add(sepRow7);
        grpLicenseInfo.Controls.Add(sepRow8);
        grpLicenseInfo.CustomBorderThickness = new Padding(1);
        grpLicenseInfo.CustomizableEdges = customizableEdges1;
        grpLicenseInfo.Font = new Font("Segoe UI", 9F);
        grpLicenseInfo.ForeColor = Color.FromArgb(125, 137, 149);
        grpLicenseInfo.Location = new Point(20, 20);
        grpLicenseInfo.Name = "grpLicenseInfo";
        grpLicenseInfo.ShadowDecoration.CustomizableEdges = customizableEdges2;
        grpLicenseInfo.ShadowDecoration.Depth = 12;
        grpLicenseInfo.ShadowDecoration.Enabled = true;
        grpLicenseInfo.Size = new Size(660, 285);
        grpLicenseInfo.TabIndex = 0;
        //
        // pictureBoxCardIcon
        // 
        pictureBoxCardIcon.Image = BookPriceUpdateUI.Properties.Resources.IconLicenseTitle;
        pictureBoxCardIcon.Location = new Point(22, 14);
        pictureBoxCardIcon.Name = "pictureBoxCardIcon";
        pictureBoxCardIcon.Size = new Size(20, 20);
        pictureBoxCardIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxCardIcon.TabIndex = 0;
        pictureBoxCardIcon.TabStop = false;
        //
        // lblCardTitle
        // 
        lblCardTitle.AutoSize = true;
        lblCardTitle.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
        lblCardTitle.ForeColor = Color.FromArgb(37, 99, 235);
        lblCardTitle.Location = new Point(50, 15);
        lblCardTitle.Name = "lblCardTitle";
        lblCardTitle.Size = new Size(143, 20);
        lblCardTitle.TabIndex = 1;
        lblCardTitle.Text = "License Information";
        //
        // pictureBoxStatusIcon
        // 
        pictureBoxStatusIcon.Image = BookPriceUpdateUI.Properties.Resources.IconStatus;
        pictureBoxStatusIcon.Location = new Point(25, 45);
        pictureBoxStatusIcon.Name = "pictureBoxStatusIcon";
        pictureBoxStatusIcon.Size = new Size(20, 20);
        pictureBoxStatusIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxStatusIcon.TabIndex = 2;
        pictureBoxStatusIcon.TabStop = false;
        //
        // lblStatusTitle
        // 
        lblStatusTitle.AutoSize = true;
        lblStatusTitle.Font = new Font("Segoe UI Semibold", 9F);
        lblStatusTitle.ForeColor = Color.FromArgb(90, 90, 90);
        lblStatusTitle.Location = new Point(53, 46);
        lblStatusTitle.Name = "lblStatusTitle";
        lblStatusTitle.Size = new Size(40, 15);
        lblStatusTitle.TabIndex = 3;
        lblStatusTitle.Text = "Status";
        //
        // lblStatusColon
        // 
        lblStatusColon.AutoSize = true;
        lblStatusColon.Font = new Font("Segoe UI Semibold", 9F);
        lblStatusColon.ForeColor = Color.FromArgb(90, 90, 90);
        lblStatusColon.Location = new Point(175, 46);
        lblStatusColon.Name = "lblStatusColon";
        lblStatusColon.Size = new Size(10, 15);
        lblStatusColon.TabIndex = 4;
        lblStatusColon.Text = ":";
        //
        // lblStatus
        // 
        lblStatus.Animated = true;
        lblStatus.AutoRoundedCorners = true;
        lblStatus.BorderRadius = 13;
        lblStatus.CustomizableEdges = customizableEdges3;
        lblStatus.DisabledState.BorderColor = Color.FromArgb(94, 148, 255);
        lblStatus.DisabledState.CustomBorderColor = Color.FromArgb(94, 148, 255);
        lblStatus.DisabledState.FillColor = Color.FromArgb(94, 148, 255);
        lblStatus.DisabledState.ForeColor = Color.White;
        lblStatus.Enabled = false;
        lblStatus.FillColor = Color.FromArgb(108, 117, 125);
        lblStatus.Font = new Font("Segoe UI", 8.5F, FontStyle.Bold);
        lblStatus.ForeColor = Color.White;
        lblStatus.Location = new Point(190, 39);
        lblStatus.Margin = new Padding(0);
        lblStatus.Name = "lblStatus";
        lblStatus.ShadowDecoration.CustomizableEdges = customizableEdges4;
        lblStatus.Size = new Size(180, 28);
        lblStatus.TabIndex = 5;
        lblStatus.Text = "● Not Activated";
        //
        // pictureBoxLicenseIdIcon
        // 
        pictureBoxLicenseIdIcon.Image = BookPriceUpdateUI.Properties.Resources.IconLicenseId;
        pictureBoxLicenseIdIcon.Location = new Point(25, 76);
        pictureBoxLicenseIdIcon.Name = "pictureBoxLicenseIdIcon";
        pictureBoxLicenseIdIcon.Size = new Size(20, 20);
        pictureBoxLicenseIdIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxLicenseIdIcon.TabIndex = 6;
        pictureBoxLicenseIdIcon.TabStop = false;
        //
        // lblLicenseIdTitle
        // 
        lblLicenseIdTitle.AutoSize = true;
        lblLicenseIdTitle.Font = new Font("Segoe UI Semibold", 9F);
        lblLicenseIdTitle.ForeColor = Color.FromArgb(90, 90, 90);
        lblLicenseIdTitle.Location = new Point(53, 77);
        lblLicenseIdTitle.Name = "lblLicenseIdTitle";
        lblLicenseIdTitle.Size = new Size(62, 15);
        lblLicenseIdTitle.TabIndex = 7;
        lblLicenseIdTitle.Text = "License ID";
        //
        // lblLicenseIdColon
        // 
        lblLicenseIdColon.AutoSize = true;
        lblLicenseIdColon.Font = new Font("Segoe UI Semibold", 9F);
        lblLicenseIdColon.ForeColor = Color.FromArgb(90, 90, 90);
        lblLicenseIdColon.Location = new Point(175, 77);
        lblLicenseIdColon.Name = "lblLicenseIdColon";
        lblLicenseIdColon.Size = new Size(10, 15);
        lblLicenseIdColon.TabIndex = 8;
        lblLicenseIdColon.Text = ":";
        //
        // lblLicenseId
        // 
        lblLicenseId.AutoSize = true;
        lblLicenseId.Font = new Font("Segoe UI", 9F);
        lblLicenseId.ForeColor = Color.FromArgb(20, 20, 20);
        lblLicenseId.Location = new Point(190, 77);
        lblLicenseId.Name = "lblLicenseId";
        lblLicenseId.Size = new Size(12, 15);
        lblLicenseId.TabIndex = 9;
        lblLicenseId.Text = "-";
        //
        // pictureBoxCustomerIcon
        // 
        pictureBoxCustomerIcon.Image = BookPriceUpdateUI.Properties.Resources.IconCustomer;
        pictureBoxCustomerIcon.Location = new Point(25, 104);
        pictureBoxCustomerIcon.Name = "pictureBoxCustomerIcon";
        pictureBoxCustomerIcon.Size = new Size(20, 20);
        pictureBoxCustomerIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxCustomerIcon.TabIndex = 10;
        pictureBoxCustomerIcon.TabStop = false;
        //
        // lblCustomerTitle
        // 
        lblCustomerTitle.AutoSize = true;
        lblCustomerTitle.Font = new Font("Segoe UI Semibold", 9F);
        lblCustomerTitle.ForeColor = Color.FromArgb(90, 90, 90);
        lblCustomerTitle.Location = new Point(53, 105);
        lblCustomerTitle.Name = "lblCustomerTitle";
        lblCustomerTitle.Size = new Size(58, 15);
        lblCustomerTitle.TabIndex = 11;
        lblCustomerTitle.Text = "Customer";
        //
        // lblCustomerColon
        // 
        lblCustomerColon.AutoSize = true;
        lblCustomerColon.Font = new Font("Segoe UI Semibold", 9F);
        lblCustomerColon.ForeColor = Color.FromArgb(90, 90, 90);
        lblCustomerColon.Location = new Point(175, 105);
        lblCustomerColon.Name = "lblCustomerColon";
        lblCustomerColon.Size = new Size(10, 15);
        lblCustomerColon.TabIndex = 12;
        lblCustomerColon.Text = ":";
        //
        // lblCustomer
        // 
        lblCustomer.AutoSize = true;
        lblCustomer.Font = new Font("Segoe UI", 9F);
        lblCustomer.ForeColor = Color.FromArgb(20, 20, 20);
        lblCustomer.Location = new Point(190, 105);
        lblCustomer.Name = "lblCustomer";
        lblCustomer.Size = new Size(12, 15);
        lblCustomer.TabIndex = 13;
        lblCustomer.Text = "-";
        //
        // pictureBoxProductIcon
        // 
        pictureBoxProductIcon.Image = BookPriceUpdateUI.Properties.Resources.IconProduct;
        pictureBoxProductIcon.Location = new Point(25, 132);
        pictureBoxProductIcon.Name = "pictureBoxProductIcon";
        pictureBoxProductIcon.Size = new Size(20, 20);
        pictureBoxProductIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxProductIcon.TabIndex = 14;
        pictureBoxProductIcon.TabStop = false;
        //
        // lblProductTitle
        // 
        lblProductTitle.AutoSize = true;
        lblProductTitle.Font = new Font("Segoe UI Semibold", 9F);
        lblProductTitle.ForeColor = Color.FromArgb(90, 90, 90);
        lblProductTitle.Location = new Point(53, 133);
        lblProductTitle.Name = "lblProductTitle";
        lblProductTitle.Size = new Size(49, 15);
        lblProductTitle.TabIndex = 15;
        lblProductTitle.Text = "Product";
        //
        // lblProductColon
        // 
        lblProductColon.AutoSize = true;
        lblProductColon.Font = new Font("Segoe UI Semibold", 9F);
        lblProductColon.ForeColor = Color.FromArgb(90, 90, 90);
        lblProductColon.Location = new Point(175, 133);
        lblProductColon.Name = "lblProductColon";
        lblProductColon.Size = new Size(10, 15);
        lblProductColon.TabIndex = 16;
        lblProductColon.Text = ":";
        //
        // lblProduct
        // 
        lblProduct.AutoSize = true;
        lblProduct.Font = new Font("Segoe UI", 9F);
        lblProduct.ForeColor = Color.FromArgb(20, 20, 20);
        lblProduct.Location = new Point(190, 133);
        lblProduct.Name = "lblProduct";
        lblProduct.Size = new Size(12, 15);
        lblProduct.TabIndex = 17;
        lblProduct.Text = "-";
        //
        // pictureBoxHardwareIcon
        // 
        pictureBoxHardwareIcon.Image = BookPriceUpdateUI.Properties.Resources.IconHardware;
        pictureBoxHardwareIcon.Location = new Point(25, 160);
        pictureBoxHardwareIcon.Name = "pictureBoxHardwareIcon";
        pictureBoxHardwareIcon.Size = new Size(20, 20);
        pictureBoxHardwareIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxHardwareIcon.TabIndex = 18;
        pictureBoxHardwareIcon.TabStop = false;
        //
        // lblHardwareTitle
        // 
        lblHardwareTitle.AutoSize = true;
        lblHardwareTitle.Font = new Font("Segoe UI Semibold", 9F);
        lblHardwareTitle.ForeColor = Color.FromArgb(90, 90, 90);
        lblHardwareTitle.Location = new Point(53, 161);
        lblHardwareTitle.Name = "lblHardwareTitle";
        lblHardwareTitle.Size = new Size(58, 15);
        lblHardwareTitle.TabIndex = 19;
        lblHardwareTitle.Text = "Hardware";
        //
        // lblHardwareColon
        // 
        lblHardwareColon.AutoSize = true;
        lblHardwareColon.Font = new Font("Segoe UI Semibold", 9F);
        lblHardwareColon.ForeColor = Color.FromArgb(90, 90, 90);
        lblHardwareColon.Location = new Point(175, 161);
        lblHardwareColon.Name = "lblHardwareColon";
        lblHardwareColon.Size = new Size(10, 15);
        lblHardwareColon.TabIndex = 20;
        lblHardwareColon.Text = ":";
        //
        // lblHardwareInfo
        // 
        lblHardwareInfo.AutoSize = true;
        lblHardwareInfo.Font = new Font("Segoe UI", 9F);
        lblHardwareInfo.ForeColor = Color.FromArgb(20, 20, 20);
        lblHardwareInfo.Location = new Point(190, 161);
        lblHardwareInfo.MaximumSize = new Size(420, 0);
        lblHardwareInfo.Name = "lblHardwareInfo";
        lblHardwareInfo.Size = new Size(12, 15);
        lblHardwareInfo.TabIndex = 21;
        lblHardwareInfo.Text = "-";
        //
        // pictureBoxCreditsIcon
        // 
        pictureBoxCreditsIcon.Image = BookPriceUpdateUI.Properties.Resources.IconCredit;
        pictureBoxCreditsIcon.Location = new Point(25, 188);
        pictureBoxCreditsIcon.Name = "pictureBoxCreditsIcon";
        pictureBoxCreditsIcon.Size = new Size(20, 20);
        pictureBoxCreditsIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxCreditsIcon.TabIndex = 22;
        pictureBoxCreditsIcon.TabStop = false;
        //
        // lblCreditsTitle
        // 
        lblCreditsTitle.AutoSize = true;
        lblCreditsTitle.Font = new Font("Segoe UI Semibold", 9F);
        lblCreditsTitle.ForeColor = Color.FromArgb(90, 90, 90);
        lblCreditsTitle.Location = new Point(53, 189);
        lblCreditsTitle.Name = "lblCreditsTitle";
        lblCreditsTitle.Size = new Size(81, 15);
        lblCreditsTitle.TabIndex = 23;
        lblCreditsTitle.Text = "Remain Credit";
        //
        // lblCreditsColon
        // 
        lblCreditsColon.AutoSize = true;
        lblCreditsColon.Font = new Font("Segoe UI Semibold", 9F);
        lblCreditsColon.ForeColor = Color.FromArgb(90, 90, 90);
        lblCreditsColon.Location = new Point(175, 189);
        lblCreditsColon.Name = "lblCreditsColon";
        lblCreditsColon.Size = new Size(10, 15);
        lblCreditsColon.TabIndex = 24;
        lblCreditsColon.Text = ":";
        //
        // lblCredits
        // 
        lblCredits.AutoSize = true;
        lblCredits.Font = new Font("Segoe UI", 9F);
        lblCredits.ForeColor = Color.FromArgb(20, 20, 20);
        lblCredits.Location = new Point(190, 189);
        lblCredits.Name = "lblCredits";
        lblCredits.Size = new Size(12, 15);
        lblCredits.TabIndex = 25;
        lblCredits.Text = "-";
        //
        // btnRefreshCredits
        //
        btnRefreshCredits.Animated = true;
        btnRefreshCredits.BackColor = Color.Transparent;
        btnRefreshCredits.BorderColor = Color.FromArgb(220, 220, 220);
        btnRefreshCredits.Cursor = Cursors.Hand;
        btnRefreshCredits.DisabledState.BorderColor = Color.FromArgb(220, 220, 220);
        btnRefreshCredits.DisabledState.FillColor = Color.White;
        btnRefreshCredits.DisabledState.ForeColor = Color.FromArgb(170, 170, 170);
        btnRefreshCredits.FillColor = Color.White;
        btnRefreshCredits.Font = new Font("Segoe UI Symbol", 9F);
        btnRefreshCredits.ForeColor = Color.FromArgb(90, 90, 90);
        btnRefreshCredits.HoverState.BorderColor = Color.FromArgb(190, 190, 190);
        btnRefreshCredits.HoverState.FillColor = Color.FromArgb(245, 245, 245);
        btnRefreshCredits.HoverState.ForeColor = Color.FromArgb(37, 99, 235);
        btnRefreshCredits.Image = BookPriceUpdateUI.Properties.Resources.Refresh_22;
        btnRefreshCredits.Location = new Point(224, 183);
        btnRefreshCredits.Name = "btnRefreshCredits";
        btnRefreshCredits.PressedColor = Color.FromArgb(235, 235, 235);
        btnRefreshCredits.ShadowDecoration.CustomizableEdges = customizableEdges5;
        btnRefreshCredits.Size = new Size(22, 22);
        btnRefreshCredits.TabIndex = 26;
        btnRefreshCredits.TextOffset = new Point(0, -1);
        btnRefreshCredits.Click += btnRefreshCredits_Click;
        //
        // lblCreditsSpinner
        //
        lblCreditsSpinner.AutoSize = true;
        lblCreditsSpinner.Font = new Font("Segoe UI", 8F);
        lblCreditsSpinner.ForeColor = Color.Gray;
        lblCreditsSpinner.Location = new Point(249, 187);
        lblCreditsSpinner.Name = "lblCreditsSpinner";
        lblCreditsSpinner.Size = new Size(16, 13);
        lblCreditsSpinner.TabIndex = 27;
        lblCreditsSpinner.Text = "...";
        lblCreditsSpinner.Visible = false;
        //
        // lblCreditsError
        //
        lblCreditsError.AutoSize = true;
        lblCreditsError.Font = new Font("Segoe UI", 8F);
        lblCreditsError.ForeColor = Color.FromArgb(130, 130, 130);
        lblCreditsError.Location = new Point(266, 187);
        lblCreditsError.MaximumSize = new Size(370, 0);
        lblCreditsError.Name = "lblCreditsError";
        lblCreditsError.Size = new Size(226, 13);
        lblCreditsError.TabIndex = 28;
        lblCreditsError.Text = "Refresh to get the latest credit from server.";
        //
        // pictureBoxTimePackageExpiryIcon
        // 
        pictureBoxTimePackageExpiryIcon.Image = BookPriceUpdateUI.Properties.Resources.IconCalendar;
        pictureBoxTimePackageExpiryIcon.Location = new Point(25, 216);
        pictureBoxTimePackageExpiryIcon.Name = "pictureBoxTimePackageExpiryIcon";
        pictureBoxTimePackageExpiryIcon.Size = new Size(20, 20);
        pictureBoxTimePackageExpiryIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxTimePackageExpiryIcon.TabIndex = 29;
        pictureBoxTimePackageExpiryIcon.TabStop = false;
        //
        // lblTimePackageExpiryTitle
        // 
        lblTimePackageExpiryTitle.AutoSize = true;
        lblTimePackageExpiryTitle.Font = new Font("Segoe UI Semibold", 9F);
        lblTimePackageExpiryTitle.ForeColor = Color.FromArgb(90, 90, 90);
        lblTimePackageExpiryTitle.Location = new Point(53, 217);
        lblTimePackageExpiryTitle.Name = "lblTimePackageExpiryTitle";
        lblTimePackageExpiryTitle.Size = new Size(62, 15);
        lblTimePackageExpiryTitle.TabIndex = 30;
        lblTimePackageExpiryTitle.Text = "Time Package Exp.";
        //
        // lblTimePackageExpiryColon
        // 
        lblTimePackageExpiryColon.AutoSize = true;
        lblTimePackageExpiryColon.Font = new Font("Segoe UI Semibold", 9F);
        lblTimePackageExpiryColon.ForeColor = Color.FromArgb(90, 90, 90);
        lblTimePackageExpiryColon.Location = new Point(175, 217);
        lblTimePackageExpiryColon.Name = "lblTimePackageExpiryColon";
        lblTimePackageExpiryColon.Size = new Size(10, 15);
        lblTimePackageExpiryColon.TabIndex = 31;
        lblTimePackageExpiryColon.Text = ":";
        //
        // lblTimePackageExpiry
        // 
        lblTimePackageExpiry.AutoSize = true;
        lblTimePackageExpiry.Font = new Font("Segoe UI", 9F);
        lblTimePackageExpiry.ForeColor = Color.FromArgb(20, 20, 20);
        lblTimePackageExpiry.Location = new Point(190, 217);
        lblTimePackageExpiry.Name = "lblTimePackageExpiry";
        lblTimePackageExpiry.Size = new Size(12, 15);
        lblTimePackageExpiry.TabIndex = 32;
        lblTimePackageExpiry.Text = "-";
        //
        // pictureBoxTimeRemainingIcon
        // 
        pictureBoxTimeRemainingIcon.Image = BookPriceUpdateUI.Properties.Resources.IconCalendar;
        pictureBoxTimeRemainingIcon.Location = new Point(25, 244);
        pictureBoxTimeRemainingIcon.Name = "pictureBoxTimeRemainingIcon";
        pictureBoxTimeRemainingIcon.Size = new Size(20, 20);
        pictureBoxTimeRemainingIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxTimeRemainingIcon.TabIndex = 33;
        pictureBoxTimeRemainingIcon.TabStop = false;
        //
        // lblTimeRemainingTitle
        // 
        lblTimeRemainingTitle.AutoSize = true;
        lblTimeRemainingTitle.Font = new Font("Segoe UI Semibold", 9F);
        lblTimeRemainingTitle.ForeColor = Color.FromArgb(90, 90, 90);
        lblTimeRemainingTitle.Location = new Point(53, 245);
        lblTimeRemainingTitle.Name = "lblTimeRemainingTitle";
        lblTimeRemainingTitle.Size = new Size(60, 15);
        lblTimeRemainingTitle.TabIndex = 34;
        lblTimeRemainingTitle.Text = "Time Remaining";
        //
        // lblTimeRemainingColon
        // 
        lblTimeRemainingColon.AutoSize = true;
        lblTimeRemainingColon.Font = new Font("Segoe UI Semibold", 9F);
        lblTimeRemainingColon.ForeColor = Color.FromArgb(90, 90, 90);
        lblTimeRemainingColon.Location = new Point(175, 245);
        lblTimeRemainingColon.Name = "lblTimeRemainingColon";
        lblTimeRemainingColon.Size = new Size(10, 15);
        lblTimeRemainingColon.TabIndex = 35;
        lblTimeRemainingColon.Text = ":";
        //
        // lblTimeRemaining
        // 
        lblTimeRemaining.AutoSize = true;
        lblTimeRemaining.Font = new Font("Segoe UI", 9F);
        lblTimeRemaining.ForeColor = Color.FromArgb(20, 20, 20);
        lblTimeRemaining.Location = new Point(190, 245);
        lblTimeRemaining.Name = "lblTimeRemaining";
        lblTimeRemaining.Size = new Size(12, 15);
        lblTimeRemaining.TabIndex = 36;
        lblTimeRemaining.Text = "-";
        //
        // separators
        // 
        sepRow2.BackColor = Color.FromArgb(236, 237, 239);
        sepRow2.Location = new Point(25, 68);
        sepRow2.Name = "sepRow2";
        sepRow2.Size = new Size(615, 1);
        sepRow2.TabIndex = 37;
        sepRow3.BackColor = Color.FromArgb(236, 237, 239);
        sepRow3.Location = new Point(25, 96);
        sepRow3.Name = "sepRow3";
        sepRow3.Size = new Size(615, 1);
        sepRow3.TabIndex = 38;
        sepRow4.BackColor = Color.FromArgb(236, 237, 239);
        sepRow4.Location = new Point(25, 124);
        sepRow4.Name = "sepRow4";
        sepRow4.Size = new Size(615, 1);
        sepRow4.TabIndex = 39;
        sepRow5.BackColor = Color.FromArgb(236, 237, 239);
        sepRow5.Location = new Point(25, 152);
        sepRow5.Name = "sepRow5";
        sepRow5.Size = new Size(615, 1);
        sepRow5.TabIndex = 40;
        sepRow6.BackColor = Color.FromArgb(236, 237, 239);
        sepRow6.Location = new Point(25, 180);
        sepRow6.Name = "sepRow6";
        sepRow6.Size = new Size(615, 1);
        sepRow6.TabIndex = 41;
        sepRow7.BackColor = Color.FromArgb(236, 237, 239);
        sepRow7.Location = new Point(25, 208);
        sepRow7.Name = "sepRow7";
        sepRow7.Size = new Size(615, 1);
        sepRow7.TabIndex = 42;
        sepRow8.BackColor = Color.FromArgb(236, 237, 239);
        sepRow8.Location = new Point(25, 236);
        sepRow8.Name = "sepRow8";
        sepRow8.Size = new Size(615, 1);
        sepRow8.TabIndex = 43;
        //
        // lblHardware
        // 
        lblHardware.AutoSize = true;
        lblHardware.Font = new Font("Segoe UI Semibold", 9.5F);
        lblHardware.ForeColor = Color.FromArgb(60, 60, 60);
        lblHardware.Location = new Point(20, 325);
        lblHardware.Name = "lblHardware";
        lblHardware.Size = new Size(138, 17);
        lblHardware.TabIndex = 44;
        lblHardware.Text = "Hardware Fingerprint";
        //
        // txtHardware
        // 
        txtHardware.BorderColor = Color.FromArgb(222, 224, 227);
        txtHardware.BorderRadius = 8;
        txtHardware.CustomizableEdges = customizableEdges7;
        txtHardware.DefaultText = "";
        txtHardware.Font = new Font("Consolas", 9F);
        txtHardware.Location = new Point(20, 348);
        txtHardware.Name = "txtHardware";
        txtHardware.PlaceholderText = "";
        txtHardware.ReadOnly = true;
        txtHardware.SelectedText = "";
        txtHardware.ShadowDecoration.CustomizableEdges = customizableEdges8;
        txtHardware.Size = new Size(560, 38);
        txtHardware.TabIndex = 45;
        //
        // btnCopy
        // 
        btnCopy.BorderRadius = 8;
        btnCopy.CustomizableEdges = customizableEdges9;
        btnCopy.FillColor = Color.FromArgb(37, 99, 235);
        btnCopy.Font = new Font("Segoe UI", 9F);
        btnCopy.ForeColor = Color.White;
        btnCopy.Location = new Point(595, 348);
        btnCopy.Name = "btnCopy";
        btnCopy.ShadowDecoration.CustomizableEdges = customizableEdges10;
        btnCopy.Size = new Size(85, 38);
        btnCopy.TabIndex = 46;
        btnCopy.Text = "Copy";
        btnCopy.Click += btnCopy_Click;
        //
        // lblLicense
        // 
        lblLicense.AutoSize = true;
        lblLicense.Font = new Font("Segoe UI Semibold", 9.5F);
        lblLicense.ForeColor = Color.FromArgb(60, 60, 60);
        lblLicense.Location = new Point(20, 405);
        lblLicense.Name = "lblLicense";
        lblLicense.Size = new Size(75, 17);
        lblLicense.TabIndex = 47;
        lblLicense.Text = "License File";
        //
        // txtLicenseFile
        // 
        txtLicenseFile.BorderColor = Color.FromArgb(222, 224, 227);
        txtLicenseFile.BorderRadius = 8;
        txtLicenseFile.CustomizableEdges = customizableEdges11;
        txtLicenseFile.DefaultText = "";
        txtLicenseFile.Font = new Font("Segoe UI", 9F);
        txtLicenseFile.Location = new Point(20, 428);
        txtLicenseFile.Name = "txtLicenseFile";
        txtLicenseFile.PlaceholderText = "";
        txtLicenseFile.ReadOnly = true;
        txtLicenseFile.SelectedText = "";
        txtLicenseFile.ShadowDecoration.CustomizableEdges = customizableEdges12;
        txtLicenseFile.Size = new Size(560, 38);
        txtLicenseFile.TabIndex = 48;
        //
        // btnBrowse
        // 
        btnBrowse.BorderRadius = 8;
        btnBrowse.CustomizableEdges = customizableEdges13;
        btnBrowse.FillColor = Color.FromArgb(37, 99, 235);
        btnBrowse.Font = new Font("Segoe UI", 9F);
        btnBrowse.ForeColor = Color.White;
        btnBrowse.Location = new Point(595, 428);
        btnBrowse.Name = "btnBrowse";
        btnBrowse.ShadowDecoration.CustomizableEdges = customizableEdges14;
        btnBrowse.Size = new Size(85, 38);
        btnBrowse.TabIndex = 49;
        btnBrowse.Text = "Browse...";
        btnBrowse.Click += btnBrowse_Click;
        //
        // btnActivate
        // 
        btnActivate.BorderRadius = 10;
        btnActivate.CustomizableEdges = customizableEdges15;
        btnActivate.FillColor = Color.FromArgb(37, 99, 235);
        btnActivate.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
        btnActivate.ForeColor = Color.White;
        btnActivate.Location = new Point(428, 505);
        btnActivate.Name = "btnActivate";
        btnActivate.ShadowDecoration.CustomizableEdges = customizableEdges16;
        btnActivate.Size = new Size(140, 42);
        btnActivate.TabIndex = 50;
        btnActivate.Text = "Activate";
        btnActivate.Click += btnActivate_Click;
        //
        // btnClose
        // 
        btnClose.BorderColor = Color.FromArgb(212, 214, 217);
        btnClose.BorderRadius = 10;
        btnClose.BorderThickness = 1;
        btnClose.CustomizableEdges = customizableEdges17;
        btnClose.FillColor = Color.White;
        btnClose.Font = new Font("Segoe UI", 9.5F);
        btnClose.ForeColor = Color.FromArgb(80, 80, 80);
        btnClose.Location = new Point(580, 505);
        btnClose.Name = "btnClose";
        btnClose.ShadowDecoration.CustomizableEdges = customizableEdges18;
        btnClose.Size = new Size(100, 42);
        btnClose.TabIndex = 51;
        btnClose.Text = "Close";
        btnClose.Click += btnClose_Click;
        //
        // LicenseForm
        // 
        AutoScaleMode = AutoScaleMode.None;
        BackColor = Color.FromArgb(246, 247, 249);
        ClientSize = new Size(700, 575);
        Controls.Add(grpLicenseInfo);
        Controls.Add(lblHardware);
        Controls.Add(txtHardware);
        Controls.Add(btnCopy);
        Controls.Add(lblLicense);
        Controls.Add(txtLicenseFile);
        Controls.Add(btnBrowse);
        Controls.Add(btnActivate);
        Controls.Add(btnClose);
        Font = new Font("Segoe UI", 9F);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "LicenseForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Software Activation";
        Load += LicenseForm_Load;
        grpLicenseInfo.ResumeLayout(false);
        grpLicenseInfo.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBoxCardIcon).EndInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxStatusIcon).EndInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxLicenseIdIcon).EndInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxCustomerIcon).EndInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxProductIcon).EndInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxHardwareIcon).EndInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxCreditsIcon).EndInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxTimePackageExpiryIcon).EndInit();
        ((System.ComponentModel.ISupportInitialize)pictureBoxTimeRemainingIcon).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
