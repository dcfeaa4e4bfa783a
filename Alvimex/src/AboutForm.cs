/*
 * Builds a fixed-size About dialog, centered on screen, whose labels are filled on Load. The
 * values come from the application's product name, version and company, the bitness of the
 * process, and the start time reported by AppRuntime. InitializeComponent must run in the
 * constructor before Load, because the handler writes into the controls it creates. Close is the
 * only action the dialog offers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;

public sealed class AboutForm : Form
{
    private TableLayoutPanel layoutPanel;
    private Button closeButton;
    private PictureBox logoPictureBox;
    private Label productLabel;
    private Label versionLabel;
    private Label companyLabel;
    private Label timeCaptionLabel;
    private Label timeLabel;
    private System.ComponentModel.IContainer components = null;

    public AboutForm()
    {
        InitializeComponent();
        Icon = StaticResource.GetStatus1();
    }

    private void AboutForm_Load(object sender, EventArgs e)
    {
        var str = Environment.Is64BitProcess ? IntegrityChecker.auu(1244193458) : IntegrityChecker.auu(1244193464);
        // Uses the icon of the first open form as the logo; the ?. leaves the image null when that
        // form has no icon.
        logoPictureBox.Image = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault().Icon?.ToBitmap();
        productLabel.Text = System.Windows.Forms.Application.ProductName + IntegrityChecker.auu(1244147576) + str + IntegrityChecker.auu(1244147568);
        versionLabel.Text = IntegrityChecker.auu(1244193612) + System.Windows.Forms.Application.ProductVersion;
        companyLabel.Text = System.Windows.Forms.Application.CompanyName;
        timeLabel.Text = AppRuntime.GetStartTime().ToString(IntegrityChecker.auu(1244151655));
    }

    private void CloseButton_Click(object sender, EventArgs e) => Close();

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        layoutPanel = new TableLayoutPanel();
        logoPictureBox = new PictureBox();
        productLabel = new Label();
        versionLabel = new Label();
        companyLabel = new Label();
        timeCaptionLabel = new Label();
        timeLabel = new Label();
        closeButton = new Button();
        layoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) logoPictureBox).BeginInit();
        SuspendLayout();
        layoutPanel.ColumnCount = 2;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 89f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        layoutPanel.Controls.Add(logoPictureBox, 0, 0);
        layoutPanel.Controls.Add(productLabel, 1, 0);
        layoutPanel.Controls.Add(versionLabel, 1, 1);
        layoutPanel.Controls.Add(companyLabel, 1, 2);
        layoutPanel.Controls.Add(timeCaptionLabel, 0, 3);
        layoutPanel.Controls.Add(timeLabel, 1, 3);
        layoutPanel.Controls.Add(closeButton, 1, 5);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new Point(0, 0);
        layoutPanel.Margin = new Padding(4, 5, 4, 5);
        layoutPanel.Name = IntegrityChecker.auu(1244181037);
        layoutPanel.RowCount = 6;
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 33f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 33f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 33f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 33f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 33f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 33f));
        layoutPanel.Size = new Size(313, 213);
        layoutPanel.TabIndex = 0;
        logoPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        logoPictureBox.Location = new Point(0, 0);
        logoPictureBox.Margin = new Padding(0);
        logoPictureBox.Name = IntegrityChecker.auu(1244193604);
        layoutPanel.SetRowSpan(logoPictureBox, 3);
        logoPictureBox.Size = new Size(89, 99);
        logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        logoPictureBox.TabIndex = 1;
        logoPictureBox.TabStop = false;
        productLabel.Anchor = AnchorStyles.Left;
        productLabel.AutoSize = true;
        productLabel.Location = new Point(93, 6);
        productLabel.Margin = new Padding(4, 0, 4, 0);
        productLabel.Name = IntegrityChecker.auu(1244193619);
        productLabel.Size = new Size(69, 20);
        productLabel.TabIndex = 2;
        productLabel.Text = IntegrityChecker.auu(1244193632);
        versionLabel.Anchor = AnchorStyles.Left;
        versionLabel.AutoSize = true;
        versionLabel.Location = new Point(93, 39);
        versionLabel.Margin = new Padding(4, 0, 4, 0);
        versionLabel.Name = IntegrityChecker.auu(1244193649);
        versionLabel.Size = new Size(39, 20);
        versionLabel.TabIndex = 3;
        versionLabel.Text = IntegrityChecker.auu(1244193536);
        companyLabel.Anchor = AnchorStyles.Left;
        companyLabel.AutoSize = true;
        companyLabel.Location = new Point(93, 72);
        companyLabel.Margin = new Padding(4, 0, 4, 0);
        companyLabel.Name = IntegrityChecker.auu(1244193565);
        companyLabel.Size = new Size(39, 20);
        companyLabel.TabIndex = 4;
        companyLabel.Text = IntegrityChecker.auu(1244193582);
        timeCaptionLabel.Anchor = AnchorStyles.Right;
        timeCaptionLabel.AutoSize = true;
        timeCaptionLabel.Location = new Point(16, 105);
        timeCaptionLabel.Margin = new Padding(4, 0, 4, 0);
        timeCaptionLabel.Name = IntegrityChecker.auu(1244193595);
        timeCaptionLabel.Size = new Size(69, 20);
        timeCaptionLabel.TabIndex = 5;
        timeCaptionLabel.Text = IntegrityChecker.auu(1244193740);
        timeLabel.Anchor = AnchorStyles.Left;
        timeLabel.AutoSize = true;
        timeLabel.Font = new Font(IntegrityChecker.auu(1244183517), 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
        timeLabel.ForeColor = Color.DodgerBlue;
        timeLabel.Location = new Point(93, 106);
        timeLabel.Margin = new Padding(4, 0, 4, 0);
        timeLabel.Name = IntegrityChecker.auu(1244193757);
        timeLabel.Size = new Size(167, 19);
        timeLabel.TabIndex = 6;
        timeLabel.Text = IntegrityChecker.auu(1244193765);
        closeButton.Anchor = AnchorStyles.None;
        closeButton.Location = new Point(151, 174);
        closeButton.Margin = new Padding(0);
        closeButton.Name = IntegrityChecker.auu(1244193664);
        closeButton.Size = new Size(100, 30);
        closeButton.TabIndex = 0;
        closeButton.Text = IntegrityChecker.auu(1244193692);
        closeButton.UseVisualStyleBackColor = true;
        closeButton.Click += CloseButton_Click;
        AutoScaleDimensions = new SizeF(8f, 20f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(313, 213);
        Controls.Add(layoutPanel);
        Font = new Font(IntegrityChecker.auu(1244193252), 11f);
        Margin = new Padding(4, 5, 4, 5);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = IntegrityChecker.auu(1244193705);
        StartPosition = FormStartPosition.CenterScreen;
        Text = IntegrityChecker.auu(1244193702);
        Load += AboutForm_Load;
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) logoPictureBox).EndInit();
        ResumeLayout(false);
    }
}
