using Alvimex.Controls;
namespace Alvimex.Devices
{
    partial class UcPlcOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LblModel = new System.Windows.Forms.Label();
            this.CmbModel = new System.Windows.Forms.ComboBox();
            this.ChkEnable = new System.Windows.Forms.CheckBox();
            this.BtnConnect = new System.Windows.Forms.Button();
            this.BtnSave = new System.Windows.Forms.Button();
            this.LblStatusMsg = new System.Windows.Forms.Label();
            this.TlpMain = new MyTableLayoutPanel();
            this.LblGroupId = new System.Windows.Forms.Label();
            this.CmbPassage = new System.Windows.Forms.ComboBox();
            this.CmbDirection = new System.Windows.Forms.ComboBox();
            this.LblDirection = new System.Windows.Forms.Label();
            this.LblDevicType = new System.Windows.Forms.Label();
            this.CmbDevType = new System.Windows.Forms.ComboBox();
            this.LblDevName = new System.Windows.Forms.Label();
            this.TxtDevName = new System.Windows.Forms.TextBox();
            this.UcPort = new UcPortOption();
            this.TlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblModel
            // 
            this.LblModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblModel.AutoSize = true;
            this.LblModel.Location = new System.Drawing.Point(44, 42);
            this.LblModel.Name = "LblModel";
            this.LblModel.Size = new System.Drawing.Size(29, 12);
            this.LblModel.TabIndex = 0;
            this.LblModel.Text = "型号";
            // 
            // CmbModel
            // 
            this.CmbModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbModel.FormattingEnabled = true;
            this.CmbModel.Items.AddRange(new object[] {
            "恒通"});
            this.CmbModel.Location = new System.Drawing.Point(79, 38);
            this.CmbModel.Name = "CmbModel";
            this.CmbModel.Size = new System.Drawing.Size(146, 20);
            this.CmbModel.TabIndex = 1;
            // 
            // ChkEnable
            // 
            this.ChkEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkEnable.AutoSize = true;
            this.ChkEnable.Location = new System.Drawing.Point(79, 8);
            this.ChkEnable.Name = "ChkEnable";
            this.ChkEnable.Size = new System.Drawing.Size(48, 16);
            this.ChkEnable.TabIndex = 14;
            this.ChkEnable.Text = "启用";
            this.ChkEnable.UseVisualStyleBackColor = true;
            // 
            // BtnConnect
            // 
            this.BtnConnect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnConnect.Location = new System.Drawing.Point(114, 290);
            this.BtnConnect.Margin = new System.Windows.Forms.Padding(0);
            this.BtnConnect.Name = "BtnConnect";
            this.BtnConnect.Size = new System.Drawing.Size(75, 32);
            this.BtnConnect.TabIndex = 15;
            this.BtnConnect.Text = "连接";
            this.BtnConnect.UseVisualStyleBackColor = true;
            this.BtnConnect.Visible = false;
            this.BtnConnect.Click += new System.EventHandler(this.BtnConnect_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnSave.Location = new System.Drawing.Point(338, 290);
            this.BtnSave.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(86, 32);
            this.BtnSave.TabIndex = 12;
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // LblStatusMsg
            // 
            this.LblStatusMsg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LblStatusMsg.AutoSize = true;
            this.TlpMain.SetColumnSpan(this.LblStatusMsg, 2);
            this.LblStatusMsg.Location = new System.Drawing.Point(99, 268);
            this.LblStatusMsg.Name = "LblStatusMsg";
            this.LblStatusMsg.Size = new System.Drawing.Size(29, 12);
            this.LblStatusMsg.TabIndex = 16;
            this.LblStatusMsg.Text = "状态";
            this.LblStatusMsg.Visible = false;
            // 
            // TlpMain
            // 
            this.TlpMain.ColumnCount = 4;
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpMain.Controls.Add(this.ChkEnable, 1, 0);
            this.TlpMain.Controls.Add(this.LblStatusMsg, 0, 6);
            this.TlpMain.Controls.Add(this.UcPort, 0, 4);
            this.TlpMain.Controls.Add(this.LblGroupId, 0, 2);
            this.TlpMain.Controls.Add(this.CmbPassage, 1, 2);
            this.TlpMain.Controls.Add(this.CmbDirection, 3, 2);
            this.TlpMain.Controls.Add(this.LblDirection, 2, 2);
            this.TlpMain.Controls.Add(this.LblDevicType, 2, 0);
            this.TlpMain.Controls.Add(this.CmbDevType, 3, 0);
            this.TlpMain.Controls.Add(this.LblModel, 0, 1);
            this.TlpMain.Controls.Add(this.CmbModel, 1, 1);
            this.TlpMain.Controls.Add(this.LblDevName, 2, 1);
            this.TlpMain.Controls.Add(this.TxtDevName, 3, 1);
            this.TlpMain.Controls.Add(this.BtnSave, 3, 7);
            this.TlpMain.Controls.Add(this.BtnConnect, 1, 7);
            this.TlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpMain.Location = new System.Drawing.Point(5, 5);
            this.TlpMain.Name = "TlpMain";
            this.TlpMain.RowCount = 9;
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.27273F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.TlpMain.Size = new System.Drawing.Size(458, 361);
            this.TlpMain.TabIndex = 2;
            // 
            // LblGroupId
            // 
            this.LblGroupId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblGroupId.AutoSize = true;
            this.LblGroupId.Location = new System.Drawing.Point(20, 74);
            this.LblGroupId.Name = "LblGroupId";
            this.LblGroupId.Size = new System.Drawing.Size(53, 12);
            this.LblGroupId.TabIndex = 32;
            this.LblGroupId.Text = "通道编号";
            // 
            // CmbPassage
            // 
            this.CmbPassage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbPassage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPassage.FormattingEnabled = true;
            this.CmbPassage.Location = new System.Drawing.Point(79, 70);
            this.CmbPassage.Name = "CmbPassage";
            this.CmbPassage.Size = new System.Drawing.Size(146, 20);
            this.CmbPassage.TabIndex = 35;
            // 
            // CmbDirection
            // 
            this.CmbDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDirection.FormattingEnabled = true;
            this.CmbDirection.Location = new System.Drawing.Point(307, 70);
            this.CmbDirection.Name = "CmbDirection";
            this.CmbDirection.Size = new System.Drawing.Size(148, 20);
            this.CmbDirection.TabIndex = 37;
            // 
            // LblDirection
            // 
            this.LblDirection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDirection.AutoSize = true;
            this.LblDirection.Location = new System.Drawing.Point(272, 74);
            this.LblDirection.Name = "LblDirection";
            this.LblDirection.Size = new System.Drawing.Size(29, 12);
            this.LblDirection.TabIndex = 36;
            this.LblDirection.Text = "方向";
            // 
            // LblDevicType
            // 
            this.LblDevicType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevicType.AutoSize = true;
            this.LblDevicType.Location = new System.Drawing.Point(248, 10);
            this.LblDevicType.Name = "LblDevicType";
            this.LblDevicType.Size = new System.Drawing.Size(53, 12);
            this.LblDevicType.TabIndex = 40;
            this.LblDevicType.Text = "设备类型";
            // 
            // CmbDevType
            // 
            this.CmbDevType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDevType.FormattingEnabled = true;
            this.CmbDevType.Location = new System.Drawing.Point(307, 6);
            this.CmbDevType.Name = "CmbDevType";
            this.CmbDevType.Size = new System.Drawing.Size(148, 20);
            this.CmbDevType.TabIndex = 41;
            // 
            // LblDevName
            // 
            this.LblDevName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevName.AutoSize = true;
            this.LblDevName.Location = new System.Drawing.Point(272, 42);
            this.LblDevName.Name = "LblDevName";
            this.LblDevName.Size = new System.Drawing.Size(29, 12);
            this.LblDevName.TabIndex = 38;
            this.LblDevName.Text = "名称";
            // 
            // TxtDevName
            // 
            this.TxtDevName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDevName.Location = new System.Drawing.Point(307, 37);
            this.TxtDevName.Name = "TxtDevName";
            this.TxtDevName.Size = new System.Drawing.Size(148, 21);
            this.TxtDevName.TabIndex = 39;
            // 
            // UcPort
            // 
            this.UcPort.Baudrate = 9600;
            this.TlpMain.SetColumnSpan(this.UcPort, 4);
            this.UcPort.DataBits = 8;
            this.UcPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UcPort.IP = "";
            this.UcPort.IsServer = false;
            this.UcPort.Location = new System.Drawing.Point(3, 131);
            this.UcPort.Name = "UcPort";
            this.UcPort.Parity = 0;
            this.UcPort.Port = 0;
            this.UcPort.PortName = "";
            this.UcPort.PortType = Alvimex.Devices.PortType.NetPort;
            this.UcPort.Size = new System.Drawing.Size(452, 92);
            this.UcPort.StopBits = 1;
            this.UcPort.TabIndex = 17;
            // 
            // UcPlcOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TlpMain);
            this.Name = "UcPlcOption";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(468, 371);
            this.Load += new System.EventHandler(this.UcPlcOption_Load);
            this.TlpMain.ResumeLayout(false);
            this.TlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label LblModel;
        private System.Windows.Forms.ComboBox CmbModel;
        private System.Windows.Forms.CheckBox ChkEnable;
        private System.Windows.Forms.Button BtnConnect;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Label LblStatusMsg;
        private System.Windows.Forms.TableLayoutPanel TlpMain;
        private UcPortOption UcPort;
        private System.Windows.Forms.Label LblGroupId;
        private System.Windows.Forms.ComboBox CmbPassage;
        private System.Windows.Forms.Label LblDirection;
        private System.Windows.Forms.ComboBox CmbDirection;
        private System.Windows.Forms.Label LblDevName;
        private System.Windows.Forms.TextBox TxtDevName;
        private System.Windows.Forms.Label LblDevicType;
        private System.Windows.Forms.ComboBox CmbDevType;
    }
}
