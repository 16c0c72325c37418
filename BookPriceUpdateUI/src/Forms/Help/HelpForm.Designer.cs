using Guna.UI2.WinForms;

namespace BookPriceUpdateUI.Forms.Help;

partial class HelpForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Guna2Panel panelTop;
    private Guna2Button btnExportPdf;
    private Guna2Button btnSampleExcel;
    private Label lblTitle;
    private Label lblSubtitle;
    private Guna2Panel panelSidebar;
    private FlowLayoutPanel sidebarFlow;
    private Guna2Panel panelContentHost;
    private FlowLayoutPanel contentFlow;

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
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges2 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges3 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges4 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges5 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges6 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges7 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges8 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges9 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges10 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
        panelTop = new Guna2Panel();
        lblTitle = new Label();
        lblSubtitle = new Label();
        btnExportPdf = new Guna2Button();
        btnSampleExcel = new Guna2Button();
        panelSidebar = new Guna2Panel();
        sidebarFlow = new FlowLayoutPanel();
        panelContentHost = new Guna2Panel();
        contentFlow = new FlowLayoutPanel();
        panelTop.SuspendLayout();
        panelSidebar.SuspendLayout();
        panelContentHost.SuspendLayout();
        SuspendLayout();
        panelTop.Controls.Add(lblTitle);
        panelTop.Controls.Add(lblSubtitle);
        panelTop.Controls.Add(btnExportPdf);
        panelTop.Controls.Add(btnSampleExcel);
        panelTop.CustomizableEdges = customizableEdges1;
        panelTop.Dock = DockStyle.Top;
        panelTop.FillColor = Color.White;
        panelTop.Location = new Point(0, 0);
        panelTop.Name = "panelTop";
        panelTop.ShadowDecoration.CustomizableEdges = customizableEdges2;
        panelTop.Size = new Size(1040, 124);
        panelTop.TabIndex = 0;
        lblTitle.AutoSize = true;
        lblTitle.BackColor = Color.Transparent;
        lblTitle.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Bold);
        lblTitle.ForeColor = Color.FromArgb(40, 40, 40);
        lblTitle.Location = new Point(24, 10);
        lblTitle.Name = "lblTitle";
        lblTitle.RightToLeft = RightToLeft.Yes;
        lblTitle.Size = new Size(58, 25);
        lblTitle.TabIndex = 1;
        lblTitle.Text = "راهنما";
        lblSubtitle.AutoSize = true;
        lblSubtitle.BackColor = Color.Transparent;
        lblSubtitle.Font = new Font("Segoe UI", 9F);
        lblSubtitle.ForeColor = Color.FromArgb(120, 120, 120);
        lblSubtitle.Location = new Point(24, 40);
        lblSubtitle.Name = "lblSubtitle";
        lblSubtitle.RightToLeft = RightToLeft.Yes;
        lblSubtitle.Size = new Size(0, 15);
        lblSubtitle.TabIndex = 2;
        btnExportPdf.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnExportPdf.BorderRadius = 8;
        btnExportPdf.CustomizableEdges = customizableEdges3;
        btnExportPdf.DisabledState.BorderColor = Color.DarkGray;
        btnExportPdf.DisabledState.CustomBorderColor = Color.DarkGray;
        btnExportPdf.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        btnExportPdf.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        btnExportPdf.FillColor = Color.FromArgb(55, 138, 221);
        btnExportPdf.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
        btnExportPdf.ForeColor = Color.White;
        btnExportPdf.HoverState.FillColor = Color.FromArgb(45, 118, 191);
        btnExportPdf.Location = new Point(820, 18);
        btnExportPdf.Name = "btnExportPdf";
        btnExportPdf.RightToLeft = RightToLeft.Yes;
        btnExportPdf.ShadowDecoration.CustomizableEdges = customizableEdges4;
        btnExportPdf.Size = new Size(190, 40);
        btnExportPdf.TabIndex = 0;
        btnExportPdf.Text = "خروجی PDF";
        btnExportPdf.Click += btnExportPdf_Click;
        btnSampleExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSampleExcel.BorderRadius = 8;
        btnSampleExcel.CustomizableEdges = customizableEdges9;
        btnSampleExcel.DisabledState.BorderColor = Color.DarkGray;
        btnSampleExcel.DisabledState.CustomBorderColor = Color.DarkGray;
        btnSampleExcel.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        btnSampleExcel.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        btnSampleExcel.FillColor = Color.FromArgb(55, 138, 221);
        btnSampleExcel.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
        btnSampleExcel.ForeColor = Color.White;
        btnSampleExcel.HoverState.FillColor = Color.FromArgb(45, 118, 191);
        btnSampleExcel.Location = new Point(820, 66);
        btnSampleExcel.Name = "btnSampleExcel";
        btnSampleExcel.RightToLeft = RightToLeft.Yes;
        btnSampleExcel.ShadowDecoration.CustomizableEdges = customizableEdges10;
        btnSampleExcel.Size = new Size(190, 40);
        btnSampleExcel.TabIndex = 3;
        btnSampleExcel.Text = "دانلود نمونه اکسل ورودی";
        btnSampleExcel.Click += btnSampleExcel_Click;
        panelSidebar.Controls.Add(sidebarFlow);
        panelSidebar.CustomizableEdges = customizableEdges5;
        panelSidebar.Dock = DockStyle.Right;
        panelSidebar.FillColor = Color.FromArgb(247, 247, 245);
        panelSidebar.Location = new Point(760, 124);
        panelSidebar.Name = "panelSidebar";
        panelSidebar.ShadowDecoration.CustomizableEdges = customizableEdges6;
        panelSidebar.Size = new Size(280, 588);
        panelSidebar.TabIndex = 1;
        sidebarFlow.AutoScroll = true;
        sidebarFlow.BackColor = Color.Transparent;
        sidebarFlow.Dock = DockStyle.Fill;
        sidebarFlow.FlowDirection = FlowDirection.TopDown;
        sidebarFlow.Location = new Point(0, 0);
        sidebarFlow.Name = "sidebarFlow";
        sidebarFlow.Padding = new Padding(12);
        sidebarFlow.Size = new Size(280, 588);
        sidebarFlow.TabIndex = 0;
        sidebarFlow.WrapContents = false;
        panelContentHost.Controls.Add(contentFlow);
        panelContentHost.CustomizableEdges = customizableEdges7;
        panelContentHost.Dock = DockStyle.Fill;
        panelContentHost.FillColor = Color.White;
        panelContentHost.Location = new Point(0, 124);
        panelContentHost.Name = "panelContentHost";
        panelContentHost.ShadowDecoration.CustomizableEdges = customizableEdges8;
        panelContentHost.Size = new Size(760, 588);
        panelContentHost.TabIndex = 2;
        contentFlow.AutoScroll = true;
        contentFlow.BackColor = Color.Transparent;
        contentFlow.Dock = DockStyle.Fill;
        contentFlow.FlowDirection = FlowDirection.TopDown;
        contentFlow.Location = new Point(0, 0);
        contentFlow.Name = "contentFlow";
        contentFlow.Padding = new Padding(32, 24, 32, 24);
        contentFlow.RightToLeft = RightToLeft.Yes;
        contentFlow.Size = new Size(760, 588);
        contentFlow.TabIndex = 0;
        contentFlow.WrapContents = false;
        AutoScaleMode = AutoScaleMode.None;
        BackColor = Color.FromArgb(237, 236, 232);
        ClientSize = new Size(1040, 712);
        Controls.Add(panelContentHost);
        Controls.Add(panelSidebar);
        Controls.Add(panelTop);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MinimumSize = new Size(860, 552);
        Name = "HelpForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Help";
        Load += HelpForm_Load;
        panelTop.ResumeLayout(false);
        panelTop.PerformLayout();
        panelSidebar.ResumeLayout(false);
        panelContentHost.ResumeLayout(false);
        ResumeLayout(false);
    }
    #endregion
}
