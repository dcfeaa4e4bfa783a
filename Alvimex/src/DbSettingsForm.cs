using Alvimex.Comm;
using Alvimex.Db;
using Alvimex.Entity;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// 数据库设置: the engine and account DataAccess2 reads from its settings file, a connection test
/// with the typed values, and saving them back to that file.
/// </summary>
public sealed class DbSettingsForm : Form
{
    private TableLayoutPanel layoutPanel;
    private Label lblDbType;
    private Label lblServer;
    private Label lblPort;
    private Label lblUserId;
    private Label lblPassword;
    private Label lblDatabase;
    private ComboBox cboDbType;
    private TextBox txtServer;
    private TextBox txtPort;
    private TextBox txtUserId;
    private TextBox txtPassword;
    private TextBox txtDatabase;
    private FlowLayoutPanel buttonsPanel;
    private Button btnTest;
    private Button btnSave;
    private Button btnCancel;

    public DbSettingsForm()
    {
        InitializeComponent();
        this.EscapeToQuit();
        FormExtensions.ApplyStyle(this);
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        try
        {
            // Each box shows what DataAccess2 currently holds. A failure part-way leaves the later
            // boxes empty.
            cboDbType.Text = DataAccess2.GetDatabaseType().ToString();
            txtServer.Text = DataAccess2.GetServerAddress();
            txtPort.Text = DataAccess2.GetPort().ToString();
            txtUserId.Text = DataAccess2.GetUserId();
            txtPassword.Text = DataAccess2.GetPassword();
            txtDatabase.Text = DataAccess2.GetDatabaseName();
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    /// <summary>
    /// For the local database the server box holds the path of its file.
    /// </summary>
    private DbConfig GetTypedConfig()
    {
        var config = new DbConfig();
        // The parse result is ignored, so text that names no DatabaseType leaves type at its zero
        // value.
        Enum.TryParse(cboDbType.Text, out DatabaseType type);
        config.SetDbType(type);
        config.SetServer(txtServer.Text);
        config.SetPort(txtPort.Text.ToInt32());
        config.SetUserId(txtUserId.Text);
        config.SetPassword(txtPassword.Text);
        config.SetDatabase(txtDatabase.Text);
        return config;
    }

    /// <summary>
    /// Exceptions are caught inside because an async void handler has no caller to receive them.
    /// </summary>
    private async void OnTestClick(object sender, EventArgs e)
    {
        try
        {
            // The test uses the values typed in the boxes, before anything is saved.
            if (await new DBService<OptionEntity>().CheckConnection(GetTypedConfig()))
            {
                TipMessages.ShowSuccess("数据库连接成功");
            }
            else
            {
                TipMessages.ShowError("数据库连接失败");
            }
        }
        catch (Exception ex)
        {
            TipMessages.ShowError("数据库连接失败：" + ex.Message);
        }
    }

    /// <summary>
    /// Writes the values where DataAccess2.LoadSettings reads them (the password in Base64), then
    /// reloads it; repositories already built keep their old connection until the program restarts.
    /// </summary>
    private void OnSaveClick(object sender, EventArgs e)
    {
        try
        {
            var ini = new IniFile(IntegrityChecker.auu(1244161542));
            var section = IntegrityChecker.auu(1244161577);
            // The single & runs every Write even after one fails, so saved is true only when all
            // six succeeded.
            var saved = ini.Write(section, IntegrityChecker.auu(1244161568), cboDbType.Text)
                & ini.Write(section, IntegrityChecker.auu(1244161596), txtServer.Text)
                & ini.Write(section, IntegrityChecker.auu(1244161591), txtPort.Text.ToInt32())
                & ini.Write(section, IntegrityChecker.auu(1244161728), txtUserId.Text)
                & ini.Write(section, IntegrityChecker.auu(1244161768), Convert.ToBase64String(Encoding.UTF8.GetBytes(txtPassword.Text)))
                & ini.Write(section, IntegrityChecker.auu(1244161778), txtDatabase.Text);
            if (saved)
            {
                DataAccess2.LoadSettings();
                TipMessages.ShowSuccess("数据库设置已保存，重启程序后生效");
                Close();
            }
            else
            {
                TipMessages.ShowError("数据库设置保存失败");
            }
        }
        catch (Exception ex)
        {
            // Errors are both logged and shown, and the form stays open.
            LogHelper.Error(ex.Message);
            TipMessages.ShowError(ex.Message);
        }
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Row i pairs labels[i], texts[i] and inputs[i], so the three arrays must keep the same length
    /// and order. The type list holds the enum names, which is the text that is stored and that
    /// Enum.TryParse reads back.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanel = new TableLayoutPanel();
        lblDbType = new Label();
        lblServer = new Label();
        lblPort = new Label();
        lblUserId = new Label();
        lblPassword = new Label();
        lblDatabase = new Label();
        cboDbType = new ComboBox();
        txtServer = new TextBox();
        txtPort = new TextBox();
        txtUserId = new TextBox();
        txtPassword = new TextBox();
        txtDatabase = new TextBox();
        buttonsPanel = new FlowLayoutPanel();
        btnTest = new Button();
        btnSave = new Button();
        btnCancel = new Button();
        layoutPanel.SuspendLayout();
        buttonsPanel.SuspendLayout();
        SuspendLayout();
        layoutPanel.ColumnCount = 2;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        var labels = new[] { lblDbType, lblServer, lblPort, lblUserId, lblPassword, lblDatabase };
        var texts = new[] { "数据库类型", "服务器", "端口", "用户名", "密码", "数据库" };
        var inputs = new Control[] { cboDbType, txtServer, txtPort, txtUserId, txtPassword, txtDatabase };
        layoutPanel.RowCount = labels.Length;
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].Anchor = AnchorStyles.Right;
            labels[i].AutoSize = true;
            labels[i].Text = texts[i];
            inputs[i].Anchor = AnchorStyles.Left | AnchorStyles.Right;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
            layoutPanel.Controls.Add(labels[i], 0, i);
            layoutPanel.Controls.Add(inputs[i], 1, i);
        }
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Name = "layoutPanel";
        cboDbType.DropDownStyle = ComboBoxStyle.DropDownList;
        cboDbType.Items.AddRange(Enum.GetNames(typeof(DatabaseType)));
        cboDbType.Name = "cboDbType";
        txtServer.Name = "txtServer";
        txtPort.Name = "txtPort";
        txtUserId.Name = "txtUserId";
        txtPassword.Name = "txtPassword";
        txtPassword.UseSystemPasswordChar = true;
        txtDatabase.Name = "txtDatabase";
        buttonsPanel.Controls.Add(btnCancel);
        buttonsPanel.Controls.Add(btnSave);
        buttonsPanel.Controls.Add(btnTest);
        buttonsPanel.Dock = DockStyle.Bottom;
        buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
        buttonsPanel.Height = 45;
        buttonsPanel.Name = "buttonsPanel";
        btnTest.Name = "btnTest";
        btnTest.Size = new Size(85, 35);
        btnTest.Text = "测试连接";
        btnTest.Click += OnTestClick;
        btnSave.Name = "btnSave";
        btnSave.Size = new Size(85, 35);
        btnSave.Text = "保存";
        btnSave.Click += OnSaveClick;
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(85, 35);
        btnCancel.Text = "取消";
        btnCancel.Click += OnCancelClick;
        ClientSize = new Size(400, 260);
        Controls.Add(layoutPanel);
        Controls.Add(buttonsPanel);
        Font = new Font("Microsoft YaHei UI", 9.75f);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DbSettingsForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "数据库设置";
        Load += OnFormLoad;
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        buttonsPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
