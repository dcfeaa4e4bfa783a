using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;
using Alvimex.Guard;
using Alvimex.Guard.Properties;
using Microsoft.Win32;

public sealed class SettingsForm2 : Form
{
    private TableLayoutPanel tableLayoutPanel1;
    private TextBox txtStationId;
    private Button cmdDepartName;
    private Label lblStationId;
    private Label lblDepartName;
    private TextBox txtDepartName;
    private Label lblRegisCode;
    private TextBox txtRegisCode;
    private Button cmdOK;
    private Button cmdRegisCode;
    private Button cmdClose;
    private Button cmdQueryId;
    private TextBox txtUserid;
    private TextBox txtCheckCode;
    private Label lblUserid;
    private Label lblCheckCode;
    private TextBox txtComputerCode;
    private Label lblComputerCode;
    private TableLayoutPanel tableLayoutPanel2;
    private readonly AppOption AppOption = Alvimex.Guard.AppOption.Instance;
    private readonly RemoteApiClient _comm = RemoteApiClient.Instance;
    private readonly MultiLanguage _mlang = MultiLanguage.Instance;
    private System.ComponentModel.IContainer components = null;

    public SettingsForm2()
    {
        InitializeComponent();
    }

    private void Form1_Load(object sender, EventArgs e)
    {
        // If the key is absent, all fields stay blank. A missing value yields null through `?.`,
        // which leaves that box empty.
        var rk = Registry.CurrentUser.OpenSubKey(MessageStrings.SystemReg);
        if (rk != null)
        {
            this.txtStationId.Text = rk.GetValue(MessageStrings.RegStationId)?.ToString();
            this.txtDepartName.Text = rk.GetValue(MessageStrings.RegStationName)?.ToString();
            this.txtComputerCode.Text = rk.GetValue(MessageStrings.RegComputerCode)?.ToString();
            this.txtRegisCode.Text = rk.GetValue(MessageStrings.RegRegCode)?.ToString();
        }
    }
    private void CmdDepartName_Click(object sender, EventArgs e)
    {
        var txt = this.txtDepartName.Text.Trim();
        if (string.IsNullOrWhiteSpace(txt))
        {
            MessageBox.Show(_mlang.Trans("请输入要查询的站点名称", ""));
            return;
        }
        IEnumerable<RemoteApiClient.DepartInfo> depts;
        try
        {
            depts = this._comm.SearchDepartments(txt);
            // A null result is treated as a network failure, while an empty sequence means no
            // match.
            if (depts != null)
            {
                // Only the first match is used. Further departments with similar names are
                // ignored.
                var pd = depts.FirstOrDefault();
                if (pd != null)
                {
                    this.txtDepartName.Text = pd.deptName;
                    this.txtStationId.Text = pd.id.ToString();
                }
                else
                {
                    MessageBox.Show(_mlang.Trans("没找到站点", ""));
                }
            }
            else
            {
                TimeoutMessageBox.Show("设备运营主管部门网络异常, 无法查询", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
            }
        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }
    private void CmdRegisCode_Click(object sender, EventArgs e)
    {
        var txt = this.txtCheckCode.Text.Trim();
        if (string.IsNullOrWhiteSpace(txt))
        {
            MessageBox.Show(_mlang.Trans("请输入要校验的站点码", ""));
            return;
        }
        try
        {
            var rst = this._comm.FetchUser(txt);
            // The server's message is shown as given, whatever its code.
            if (rst != null)
            {
                MessageBox.Show(rst.msg);
            }
            else
            {
                MessageBox.Show(_mlang.Trans("校验失败，网络异常!", ""));
            }
        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }

    private void CmdClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    private void CmdOK_Click(object sender, EventArgs e)
    {
    }
    private void CmdQueryId_Click(object sender, EventArgs e)
    {
        var pcode = this.txtComputerCode.Text.Trim();
        var dpId = this.txtStationId.Text.Trim();
        var dpName = this.txtDepartName.Text.Trim();
        var chkCode = this.txtCheckCode.Text.Trim();
        var rCode = this.txtRegisCode.Text.Trim();
        var uId = this.txtUserid.Text.Trim();
        // The checks run in this order, and the first empty field stops the request. The station
        // id and terminal code may be empty.
        if (string.IsNullOrWhiteSpace(dpName))
        {
            MessageBox.Show(_mlang.Trans("请输入部门名称", ""));
            return;
        }
        if (string.IsNullOrWhiteSpace(rCode))
        {
            MessageBox.Show(_mlang.Trans("请输入部门ID", "请输入部门ID"));
            return;
        }
        // The check code is tested with IsNullOrEmpty, but it was trimmed above, so
        // whitespace-only input is also rejected.
        if (string.IsNullOrEmpty(chkCode))
        {
            MessageBox.Show(_mlang.Trans("请输入要校验的站点码", ""));
            return;
        }
        if (string.IsNullOrWhiteSpace(uId))
        {
            MessageBox.Show(_mlang.Trans("请输入用户名", "请输入用户名"));
            return;
        }
        try
        {
            var computerId = Codec.HCDecode(Codec.HCDecode());//获取电脑ID
            var rstComp = this._comm.SubmitReport(computerId, computerId, Settings.Default.SoftCode, string.Empty, 1);
            // A zero code on the short report ends the handler here. The full report is sent only
            // when the short one is null or non-zero.
            if (rstComp?.code == 0)
            {
                var computerReg = CheckRetRst(rstComp);
                if (computerReg != null)
                {
                    var compCode = computerReg.ComputerCode;
                    this.txtComputerCode.Text = compCode;
                    this.AppOption.StationId = compCode;
                    this.AppOption.DordadorStationId = compCode;
                    OptionExtensions.SaveOptions(this.AppOption);
                    MessageBox.Show(_mlang.Trans("电脑终端ID为：", ""));
                    LogHelper.Trace($"computer Id is {computerId}");
                }
                else
                {
                    MessageBox.Show("获取电脑终端ID发生错误：" + rstComp?.msg);
                }
                // This returns on both outcomes, so the full report below is never tried after a
                // zero-code short reply.
                return;
            }
            var rst = this._comm.SubmitFullReport(computerId, Settings.Default.SoftCode, dpName, dpId, rCode, pcode, chkCode, uId);
            var dw = CheckRetRst(rst);
            if (dw != null)
            {
                var ds = dw.ComputerCode;
                this.txtComputerCode.Text = ds;
                this.AppOption.StationName = dpName;
                this.AppOption.StationId = ds;
                this.AppOption.DordadorStationId = ds;
                OptionExtensions.SaveOptions(this.AppOption);
                MessageBox.Show(this._mlang.Trans("获取终端ID操作成功。", "操作成功"));
                this.Close();
            }
            else
            {
                MessageBox.Show(this._mlang.Trans("终端ID获取失败。", "操作失败。"));
            }
        }
        catch (Exception ex)
        { 
            MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// This unpacks a successful reply, writes the expiry, terminal code, name and raw code to
    /// HKCU, and returns the terminal code. It returns null on a non-zero code, empty data or any
    /// parse error.
    /// </summary>
    private StationInfo CheckRetRst(RemoteApiClient.Response rst)
    {
        RegistryKey skey;
        StationInfo ret_rst = null;
        try
        {
            if (rst?.code == 0)
            {
                var dat = rst.data?.ToString();
                if (!string.IsNullOrWhiteSpace(dat))
                {
                    var key_1 = Codec.DeScriptVBString(dat);
                    var ret = Registry.CurrentUser;
                    skey = ret.CreateSubKey(MessageStrings.SystemReg);
                    // At least five '|'-separated fields are required. A shorter string throws,
                    // the catch below reports it, and the method returns null.
                    var arr = key_1.Split('|');
                    var comp_c = arr[2];
                    // The fourth field is a hex number whose decimal value reads as yyyymmdd. For
                    // example, 20240315 becomes 2024, 3 and 15.
                    var exp_c = Convert.ToInt32(arr[3], 16);
                    var name = arr[4];
                    // An impossible month or day makes the DateTime constructor throw, which is
                    // reported by the catch and yields null.
                    var exp = new DateTime(exp_c / 10000, (exp_c % 10000) / 100, exp_c % 100);
                    skey.SetValue(MessageStrings.deadLine, Codec.HCDecode(exp.ToString("yyyy-MM-dd")));
                    skey.SetValue(MessageStrings.RegComputerCode, comp_c);
                    skey.SetValue(MessageStrings.RegStationName, name);
                    // The raw server string is stored as the registration code. It is what
                    // Form1_Load shows in the registration field next time.
                    skey.SetValue(MessageStrings.RegRegCode, dat);
                    ret_rst = new StationInfo();
                    ret_rst.ComputerCode = comp_c;
                }
            }
        }
        catch (Exception err)
        {
            MessageBox.Show(err.Message);
            LogHelper.Trace(err.Message);
        }
        return ret_rst;
    }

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
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm2));
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.txtStationId = new TextBox();
        this.cmdRegisCode = new Button();
        this.cmdDepartName = new Button();
        this.lblStationId = new Label();
        this.lblDepartName = new Label();
        this.txtDepartName = new TextBox();
        this.txtCheckCode = new TextBox();
        this.lblRegisCode = new Label();
        this.txtRegisCode = new TextBox();
        this.lblCheckCode = new Label();
        this.lblComputerCode = new Label();
        this.txtComputerCode = new TextBox();
        this.lblUserid = new Label();
        this.txtUserid = new TextBox();
        this.tableLayoutPanel2 = new TableLayoutPanel();
        this.cmdQueryId = new Button();
        this.cmdOK = new Button();
        this.cmdClose = new Button();
        this.tableLayoutPanel1.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 3;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel1.Controls.Add(this.txtStationId, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.cmdRegisCode, 2, 5);
        this.tableLayoutPanel1.Controls.Add(this.cmdDepartName, 2, 1);
        this.tableLayoutPanel1.Controls.Add(this.lblStationId, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblDepartName, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.txtDepartName, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.txtCheckCode, 1, 5);
        this.tableLayoutPanel1.Controls.Add(this.lblRegisCode, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.txtRegisCode, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.lblCheckCode, 0, 5);
        this.tableLayoutPanel1.Controls.Add(this.lblComputerCode, 0, 4);
        this.tableLayoutPanel1.Controls.Add(this.txtComputerCode, 1, 4);
        this.tableLayoutPanel1.Controls.Add(this.lblUserid, 0, 6);
        this.tableLayoutPanel1.Controls.Add(this.txtUserid, 1, 6);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 8);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 10;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tableLayoutPanel1.Size = new Size(384, 367);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // txtStationId
        // 
        this.txtStationId.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtStationId.Location = new Point(79, 69);
        this.txtStationId.Name = "txtStationId";
        this.txtStationId.Size = new Size(224, 21);
        this.txtStationId.TabIndex = 39;
        // 
        // cmdRegisCode
        // 
        this.cmdRegisCode.Anchor = AnchorStyles.Left;
        this.cmdRegisCode.Location = new Point(309, 185);
        this.cmdRegisCode.Name = "cmdRegisCode";
        this.cmdRegisCode.Size = new Size(60, 30);
        this.cmdRegisCode.TabIndex = 37;
        this.cmdRegisCode.Text = "用户名";
        this.cmdRegisCode.UseVisualStyleBackColor = true;
        this.cmdRegisCode.Click += new EventHandler(this.CmdRegisCode_Click);
        // 
        // cmdDepartName
        // 
        this.cmdDepartName.Anchor = AnchorStyles.Left;
        this.cmdDepartName.Location = new Point(309, 25);
        this.cmdDepartName.Name = "cmdDepartName";
        this.cmdDepartName.Size = new Size(60, 30);
        this.cmdDepartName.TabIndex = 41;
        this.cmdDepartName.Text = "查询";
        this.cmdDepartName.UseVisualStyleBackColor = true;
        this.cmdDepartName.Click += new EventHandler(this.CmdDepartName_Click);
        // 
        // lblStationId
        // 
        this.lblStationId.Anchor = AnchorStyles.Right;
        this.lblStationId.AutoSize = true;
        this.lblStationId.BackColor = Color.Transparent;
        this.lblStationId.ForeColor = Color.White;
        this.lblStationId.Location = new Point(20, 74);
        this.lblStationId.Name = "lblStationId";
        this.lblStationId.Size = new Size(53, 12);
        this.lblStationId.TabIndex = 40;
        this.lblStationId.Text = "站点编号";
        // 
        // lblDepartName
        // 
        this.lblDepartName.Anchor = AnchorStyles.Right;
        this.lblDepartName.AutoSize = true;
        this.lblDepartName.BackColor = Color.Transparent;
        this.lblDepartName.ForeColor = Color.White;
        this.lblDepartName.Location = new Point(20, 34);
        this.lblDepartName.Name = "lblDepartName";
        this.lblDepartName.Size = new Size(53, 12);
        this.lblDepartName.TabIndex = 36;
        this.lblDepartName.Text = "站点名称";
        // 
        // txtDepartName
        // 
        this.txtDepartName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtDepartName.Location = new Point(79, 29);
        this.txtDepartName.Name = "txtDepartName";
        this.txtDepartName.Size = new Size(224, 21);
        this.txtDepartName.TabIndex = 26;
        // 
        // txtCheckCode
        // 
        this.txtCheckCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtCheckCode.Location = new Point(79, 189);
        this.txtCheckCode.Name = "txtCheckCode";
        this.txtCheckCode.Size = new Size(224, 21);
        this.txtCheckCode.TabIndex = 31;
        // 
        // lblRegisCode
        // 
        this.lblRegisCode.Anchor = AnchorStyles.Right;
        this.lblRegisCode.AutoSize = true;
        this.lblRegisCode.BackColor = Color.Transparent;
        this.lblRegisCode.ForeColor = Color.White;
        this.lblRegisCode.Location = new Point(20, 114);
        this.lblRegisCode.Name = "lblRegisCode";
        this.lblRegisCode.Size = new Size(53, 12);
        this.lblRegisCode.TabIndex = 25;
        this.lblRegisCode.Text = "注册编码";
        // 
        // txtRegisCode
        // 
        this.txtRegisCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtRegisCode.Location = new Point(79, 109);
        this.txtRegisCode.Name = "txtRegisCode";
        this.txtRegisCode.Size = new Size(224, 21);
        this.txtRegisCode.TabIndex = 28;
        // 
        // lblCheckCode
        // 
        this.lblCheckCode.Anchor = AnchorStyles.Right;
        this.lblCheckCode.AutoSize = true;
        this.lblCheckCode.BackColor = Color.Transparent;
        this.lblCheckCode.ForeColor = Color.White;
        this.lblCheckCode.Location = new Point(20, 194);
        this.lblCheckCode.Name = "lblCheckCode";
        this.lblCheckCode.Size = new Size(53, 12);
        this.lblCheckCode.TabIndex = 30;
        this.lblCheckCode.Text = "校验编码";
        // 
        // lblComputerCode
        // 
        this.lblComputerCode.Anchor = AnchorStyles.Right;
        this.lblComputerCode.AutoSize = true;
        this.lblComputerCode.BackColor = Color.Transparent;
        this.lblComputerCode.ForeColor = Color.White;
        this.lblComputerCode.Location = new Point(20, 154);
        this.lblComputerCode.Name = "lblComputerCode";
        this.lblComputerCode.Size = new Size(53, 12);
        this.lblComputerCode.TabIndex = 27;
        this.lblComputerCode.Text = "终端编号";
        // 
        // txtComputerCode
        // 
        this.txtComputerCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtComputerCode.Location = new Point(79, 149);
        this.txtComputerCode.Name = "txtComputerCode";
        this.txtComputerCode.Size = new Size(224, 21);
        this.txtComputerCode.TabIndex = 29;
        // 
        // lblUserid
        // 
        this.lblUserid.Anchor = AnchorStyles.Right;
        this.lblUserid.AutoSize = true;
        this.lblUserid.BackColor = Color.Transparent;
        this.lblUserid.ForeColor = Color.White;
        this.lblUserid.Location = new Point(32, 234);
        this.lblUserid.Name = "lblUserid";
        this.lblUserid.Size = new Size(41, 12);
        this.lblUserid.TabIndex = 32;
        this.lblUserid.Text = "用户名";
        // 
        // txtUserid
        // 
        this.txtUserid.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtUserid.Location = new Point(79, 229);
        this.txtUserid.Name = "txtUserid";
        this.txtUserid.Size = new Size(224, 21);
        this.txtUserid.TabIndex = 33;
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.ColumnCount = 3;
        this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 4);
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        this.tableLayoutPanel2.Controls.Add(this.cmdQueryId, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.cmdOK, 1, 0);
        this.tableLayoutPanel2.Controls.Add(this.cmdClose, 2, 0);
        this.tableLayoutPanel2.Dock = DockStyle.Fill;
        this.tableLayoutPanel2.Location = new Point(0, 300);
        this.tableLayoutPanel2.Margin = new Padding(0);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel2.Size = new Size(384, 40);
        this.tableLayoutPanel2.TabIndex = 42;
        // 
        // cmdQueryId
        // 
        this.cmdQueryId.Anchor = AnchorStyles.None;
        this.cmdQueryId.Location = new Point(26, 5);
        this.cmdQueryId.Name = "cmdQueryId";
        this.cmdQueryId.Size = new Size(75, 30);
        this.cmdQueryId.TabIndex = 34;
        this.cmdQueryId.Text = "获取ID";
        this.cmdQueryId.UseVisualStyleBackColor = true;
        this.cmdQueryId.Click += new EventHandler(this.CmdQueryId_Click);
        // 
        // cmdOK
        // 
        this.cmdOK.Anchor = AnchorStyles.None;
        this.cmdOK.Location = new Point(154, 5);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.Size = new Size(75, 30);
        this.cmdOK.TabIndex = 38;
        this.cmdOK.Text = "确定";
        this.cmdOK.UseVisualStyleBackColor = true;
        this.cmdOK.Visible = false;
        this.cmdOK.Click += new EventHandler(this.CmdOK_Click);
        // 
        // cmdClose
        // 
        this.cmdClose.Anchor = AnchorStyles.None;
        this.cmdClose.Location = new Point(282, 5);
        this.cmdClose.Name = "cmdClose";
        this.cmdClose.Size = new Size(75, 30);
        this.cmdClose.TabIndex = 35;
        this.cmdClose.Text = "关闭";
        this.cmdClose.UseVisualStyleBackColor = true;
        this.cmdClose.Click += new EventHandler(this.CmdClose_Click);
        // 
        // SettingsForm2
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(0, 9, 40);
        this.ClientSize = new Size(384, 367);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SettingsForm2";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "系统注册";
        this.Load += new EventHandler(this.Form1_Load);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.tableLayoutPanel2.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private sealed class StationInfo
    {
        public string ComputerCode { get; set; }
    }
}
