/*
 * Lets the user edit the MQTT enable flag, server, port, user name and password held in
 * AppOption.Instance. Loading the form copies those option values into the fields. Saving writes
 * them back and persists them through OptionExtensions.SaveOptions. The enable checkbox then
 * decides whether MqttGateway.StartMqttSession or SubscribeMessages is called.
 * FormHelper.EscapeToQuit is attached in the constructor after the controls are built.
 */
using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Entity;
using Alvimex.Guard;

using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

/// <summary>
/// MQTT 设置
/// </summary>
public sealed class MqttSettingsForm : Form
{
    #region field 字段

    private TableLayoutPanel tableLayoutPanel;
    private Label labelServer;
    private TextBox txtMqttIpAddress;
    private Label labelPort;
    private TextBox txtMqttPort;
    private Label labelUserName;
    private TextBox txtMqttUserName;
    private Label labelPassword;
    private TextBox txtMqttPassword;
    private Button btnSave;
    private CheckBox checkBoxEnabled;
    private IContainer components = null;

    #endregion

    #region property 属性

    /// <summary>
    /// Each access reads AppOption.Instance anew, so loading and saving both go through that
    /// property.
    /// </summary>
    private AppOption Option => AppOption.Instance;

    #endregion

    #region constructor 构造函数

    public MqttSettingsForm()
    {
        this.InitializeComponent();

        FormHelper.EscapeToQuit(this);
    }

    #endregion

    #region private function 内部函数

    void OnLoad(object sender, EventArgs e)
    {
        this.LoadData();
    }

    void OnFormClosing(object sender, FormClosingEventArgs e)
    {

    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            // Options are stored before the gateway call, so they stay saved even if that call
            // throws. An exception from either step is shown in a message box.
            this.SaveData();

            MqttGateway client = MqttGateway.Instance;
            bool enabled = this.checkBoxEnabled.Checked;

            // Unchecking stops the session: SubscribeMessages detaches the handler and disconnects.
            if (enabled)
            {
                client.StartMqttSession();
            }
            else
            {
                client.SubscribeMessages();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    void LoadData()
    {
        this.checkBoxEnabled.Checked = this.Option.MqttEnable;
        this.txtMqttIpAddress.Text = this.Option.MqttServer;
        this.txtMqttPort.Text = this.Option.MqttPort.ToString();
        this.txtMqttUserName.Text = this.Option.MqttUserName;
        this.txtMqttPassword.Text = this.Option.MqttPassword;
    }

    void SaveData()
    {
        this.Option.MqttEnable = this.checkBoxEnabled.Checked;
        this.Option.MqttServer = this.txtMqttIpAddress.Text;
        this.Option.MqttPort = this.txtMqttPort.Text.ToInt32();
        this.Option.MqttUserName = this.txtMqttUserName.Text;
        this.Option.MqttPassword = this.txtMqttPassword.Text;

        int effect = OptionExtensions.SaveOptions(this.Option);
        // Any positive count from SaveOptions counts as success, while 0 or a negative count shows
        // the failure text. The result is shown through TimeoutMessageBox with a 5000 argument.
        string msg = effect > 0 ? "修改成功。" : "修改失败!!!!";
        TimeoutMessageBox.Show(msg, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
    }

    #endregion

    #region designer 设计器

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
        this.tableLayoutPanel = new TableLayoutPanel();
        this.labelServer = new Label();
        this.txtMqttIpAddress = new TextBox();
        this.labelPort = new Label();
        this.txtMqttPort = new TextBox();
        this.labelUserName = new Label();
        this.txtMqttUserName = new TextBox();
        this.labelPassword = new Label();
        this.txtMqttPassword = new TextBox();
        this.btnSave = new Button();
        this.checkBoxEnabled = new CheckBox();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.ColumnCount = 6;
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        this.tableLayoutPanel.Controls.Add(this.labelServer, 0, 1);
        this.tableLayoutPanel.Controls.Add(this.txtMqttIpAddress, 1, 1);
        this.tableLayoutPanel.Controls.Add(this.labelPort, 2, 1);
        this.tableLayoutPanel.Controls.Add(this.txtMqttPort, 3, 1);
        this.tableLayoutPanel.Controls.Add(this.labelUserName, 0, 2);
        this.tableLayoutPanel.Controls.Add(this.txtMqttUserName, 1, 2);
        this.tableLayoutPanel.Controls.Add(this.labelPassword, 2, 2);
        this.tableLayoutPanel.Controls.Add(this.txtMqttPassword, 3, 2);
        this.tableLayoutPanel.Controls.Add(this.btnSave, 5, 2);
        this.tableLayoutPanel.Controls.Add(this.checkBoxEnabled, 1, 0);
        this.tableLayoutPanel.Dock = DockStyle.Top;
        this.tableLayoutPanel.Location = new Point(0, 0);
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.RowCount = 4;
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        this.tableLayoutPanel.Size = new Size(642, 122);
        this.tableLayoutPanel.TabIndex = 1;
        // 
        // labelServer
        // 
        this.labelServer.Anchor = AnchorStyles.Right;
        this.labelServer.AutoSize = true;
        this.labelServer.Location = new Point(16, 39);
        this.labelServer.Name = "labelServer";
        this.labelServer.Size = new Size(41, 12);
        this.labelServer.TabIndex = 9;
        this.labelServer.Text = "服务器:";
        // 
        // txtMqttIpAddress
        // 
        this.txtMqttIpAddress.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtMqttIpAddress.Location = new Point(63, 34);
        this.txtMqttIpAddress.Name = "txtMqttIpAddress";
        this.txtMqttIpAddress.Size = new Size(147, 21);
        this.txtMqttIpAddress.TabIndex = 13;
        // 
        // labelPort
        // 
        this.labelPort.Anchor = AnchorStyles.Right;
        this.labelPort.AutoSize = true;
        this.labelPort.Location = new Point(241, 39);
        this.labelPort.Name = "labelPort";
        this.labelPort.Size = new Size(29, 12);
        this.labelPort.TabIndex = 10;
        this.labelPort.Text = "端口:";
        // 
        // txtMqttPort
        // 
        this.txtMqttPort.Anchor = AnchorStyles.Left;
        this.txtMqttPort.Location = new Point(276, 34);
        this.txtMqttPort.Name = "txtMqttPort";
        this.txtMqttPort.Size = new Size(147, 21);
        this.txtMqttPort.TabIndex = 14;
        this.txtMqttPort.Text = "1883";
        // 
        // labelUserName
        // 
        this.labelUserName.Anchor = AnchorStyles.Right;
        this.labelUserName.AutoSize = true;
        this.labelUserName.Location = new Point(16, 69);
        this.labelUserName.Name = "labelUserName";
        this.labelUserName.Size = new Size(41, 12);
        this.labelUserName.TabIndex = 11;
        this.labelUserName.Text = "用户名:";
        // 
        // txtMqttUserName
        // 
        this.txtMqttUserName.Anchor = AnchorStyles.Left;
        this.txtMqttUserName.Location = new Point(63, 64);
        this.txtMqttUserName.Name = "txtMqttUserName";
        this.txtMqttUserName.Size = new Size(147, 21);
        this.txtMqttUserName.TabIndex = 15;
        // 
        // labelPassword
        // 
        this.labelPassword.Anchor = AnchorStyles.Right;
        this.labelPassword.AutoSize = true;
        this.labelPassword.Location = new Point(241, 69);
        this.labelPassword.Name = "labelPassword";
        this.labelPassword.Size = new Size(29, 12);
        this.labelPassword.TabIndex = 12;
        this.labelPassword.Text = "密码:";
        // 
        // txtMqttPassword
        // 
        this.txtMqttPassword.Anchor = AnchorStyles.Left;
        this.txtMqttPassword.Location = new Point(276, 64);
        this.txtMqttPassword.Name = "txtMqttPassword";
        this.txtMqttPassword.PasswordChar = '*';
        this.txtMqttPassword.Size = new Size(147, 21);
        this.txtMqttPassword.TabIndex = 16;
        // 
        // btnSave
        // 
        this.btnSave.Anchor = AnchorStyles.Left;
        this.btnSave.Location = new Point(486, 60);
        this.btnSave.Margin = new Padding(0);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new Size(84, 30);
        this.btnSave.TabIndex = 17;
        this.btnSave.Text = "保存";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        // 
        // checkBoxEnabled
        // 
        this.checkBoxEnabled.Anchor = AnchorStyles.Left;
        this.checkBoxEnabled.AutoSize = true;
        this.checkBoxEnabled.Location = new Point(63, 7);
        this.checkBoxEnabled.Name = "checkBoxEnabled";
        this.checkBoxEnabled.Size = new Size(48, 16);
        this.checkBoxEnabled.TabIndex = 18;
        this.checkBoxEnabled.Text = "启用";
        this.checkBoxEnabled.UseVisualStyleBackColor = true;
        // 
        // MqttSettingsForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(642, 447);
        this.Controls.Add(this.tableLayoutPanel);
        this.Name = "MqttSettingsForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "MQTT 设置";
        this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
        this.Load += new EventHandler(this.OnLoad);
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
