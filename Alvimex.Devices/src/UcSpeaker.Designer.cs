using Alvimex.Controls;
using Alvimex.Comm;

namespace Alvimex.Devices
{
    partial class UcSpeaker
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.TlpMain = new MyTableLayoutPanel();
            this.ChkEnable = new System.Windows.Forms.CheckBox();
            this.CmbDevType = new System.Windows.Forms.ComboBox();
            this.LblDevicType = new System.Windows.Forms.Label();
            this.CmbPassage = new System.Windows.Forms.ComboBox();
            this.LblGroupId = new System.Windows.Forms.Label();
            this.CmbDirection = new System.Windows.Forms.ComboBox();
            this.LblDirection = new System.Windows.Forms.Label();
            this.LblIP = new System.Windows.Forms.Label();
            this.CmbIP = new System.Windows.Forms.ComboBox();
            this.TxtPort = new System.Windows.Forms.TextBox();
            this.LblPort = new System.Windows.Forms.Label();
            this.LblCallNumber = new System.Windows.Forms.Label();
            this.TxtCallNumber = new System.Windows.Forms.TextBox();
            this.BtnTest = new System.Windows.Forms.Button();
            this.TxtTestContent = new System.Windows.Forms.TextBox();
            this.BtnSave = new System.Windows.Forms.Button();
            this.LblVolum = new System.Windows.Forms.Label();
            this.TxtVolum = new System.Windows.Forms.TextBox();
            this.LblSpeed = new System.Windows.Forms.Label();
            this.TxtSpeed = new System.Windows.Forms.TextBox();
            this.LblDevName = new System.Windows.Forms.Label();
            this.TxtDevName = new System.Windows.Forms.TextBox();
            this.TlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpMain
            // 
            this.TlpMain.ColumnCount = 4;
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpMain.Controls.Add(this.ChkEnable, 1, 0);
            this.TlpMain.Controls.Add(this.CmbDevType, 3, 0);
            this.TlpMain.Controls.Add(this.LblDevicType, 2, 0);
            this.TlpMain.Controls.Add(this.CmbPassage, 1, 2);
            this.TlpMain.Controls.Add(this.LblGroupId, 0, 2);
            this.TlpMain.Controls.Add(this.CmbDirection, 3, 2);
            this.TlpMain.Controls.Add(this.LblDirection, 2, 2);
            this.TlpMain.Controls.Add(this.LblIP, 0, 3);
            this.TlpMain.Controls.Add(this.CmbIP, 1, 3);
            this.TlpMain.Controls.Add(this.TxtPort, 3, 3);
            this.TlpMain.Controls.Add(this.LblPort, 2, 3);
            this.TlpMain.Controls.Add(this.LblCallNumber, 0, 5);
            this.TlpMain.Controls.Add(this.TxtCallNumber, 1, 5);
            this.TlpMain.Controls.Add(this.BtnTest, 3, 6);
            this.TlpMain.Controls.Add(this.TxtTestContent, 0, 6);
            this.TlpMain.Controls.Add(this.BtnSave, 1, 7);
            this.TlpMain.Controls.Add(this.LblVolum, 0, 4);
            this.TlpMain.Controls.Add(this.TxtVolum, 1, 4);
            this.TlpMain.Controls.Add(this.LblSpeed, 2, 4);
            this.TlpMain.Controls.Add(this.TxtSpeed, 3, 4);
            this.TlpMain.Controls.Add(this.LblDevName, 0, 1);
            this.TlpMain.Controls.Add(this.TxtDevName, 1, 1);
            this.TlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpMain.Location = new System.Drawing.Point(5, 0);
            this.TlpMain.Name = "TlpMain";
            this.TlpMain.RowCount = 9;
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpMain.Size = new System.Drawing.Size(361, 288);
            this.TlpMain.TabIndex = 0;
            // 
            // ChkEnable
            // 
            this.ChkEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkEnable.AutoSize = true;
            this.ChkEnable.Location = new System.Drawing.Point(63, 8);
            this.ChkEnable.Name = "ChkEnable";
            this.ChkEnable.Size = new System.Drawing.Size(48, 16);
            this.ChkEnable.TabIndex = 42;
            this.ChkEnable.Text = "启用";
            this.ChkEnable.UseVisualStyleBackColor = true;
            // 
            // CmbDevType
            // 
            this.CmbDevType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDevType.FormattingEnabled = true;
            this.CmbDevType.Location = new System.Drawing.Point(243, 6);
            this.CmbDevType.Name = "CmbDevType";
            this.CmbDevType.Size = new System.Drawing.Size(115, 20);
            this.CmbDevType.TabIndex = 44;
            // 
            // LblDevicType
            // 
            this.LblDevicType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevicType.AutoSize = true;
            this.LblDevicType.Location = new System.Drawing.Point(184, 10);
            this.LblDevicType.Name = "LblDevicType";
            this.LblDevicType.Size = new System.Drawing.Size(53, 12);
            this.LblDevicType.TabIndex = 43;
            this.LblDevicType.Text = "设备类型";
            // 
            // CmbPassage
            // 
            this.CmbPassage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbPassage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPassage.FormattingEnabled = true;
            this.CmbPassage.Location = new System.Drawing.Point(63, 70);
            this.CmbPassage.Name = "CmbPassage";
            this.CmbPassage.Size = new System.Drawing.Size(114, 20);
            this.CmbPassage.TabIndex = 50;
            // 
            // LblGroupId
            // 
            this.LblGroupId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblGroupId.AutoSize = true;
            this.LblGroupId.Location = new System.Drawing.Point(4, 74);
            this.LblGroupId.Name = "LblGroupId";
            this.LblGroupId.Size = new System.Drawing.Size(53, 12);
            this.LblGroupId.TabIndex = 49;
            this.LblGroupId.Text = "通道编号";
            // 
            // CmbDirection
            // 
            this.CmbDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDirection.FormattingEnabled = true;
            this.CmbDirection.Location = new System.Drawing.Point(243, 70);
            this.CmbDirection.Name = "CmbDirection";
            this.CmbDirection.Size = new System.Drawing.Size(115, 20);
            this.CmbDirection.TabIndex = 52;
            // 
            // LblDirection
            // 
            this.LblDirection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDirection.AutoSize = true;
            this.LblDirection.Location = new System.Drawing.Point(208, 74);
            this.LblDirection.Name = "LblDirection";
            this.LblDirection.Size = new System.Drawing.Size(29, 12);
            this.LblDirection.TabIndex = 51;
            this.LblDirection.Text = "方向";
            // 
            // LblIP
            // 
            this.LblIP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblIP.AutoSize = true;
            this.LblIP.Location = new System.Drawing.Point(40, 106);
            this.LblIP.Name = "LblIP";
            this.LblIP.Size = new System.Drawing.Size(17, 12);
            this.LblIP.TabIndex = 53;
            this.LblIP.Text = "IP";
            // 
            // CmbIP
            // 
            this.CmbIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbIP.FormattingEnabled = true;
            this.CmbIP.Location = new System.Drawing.Point(63, 102);
            this.CmbIP.Name = "CmbIP";
            this.CmbIP.Size = new System.Drawing.Size(114, 20);
            this.CmbIP.TabIndex = 54;
            // 
            // TxtPort
            // 
            this.TxtPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPort.Location = new System.Drawing.Point(243, 101);
            this.TxtPort.Name = "TxtPort";
            this.TxtPort.Size = new System.Drawing.Size(115, 21);
            this.TxtPort.TabIndex = 56;
            this.TxtPort.Text = "51201";
            // 
            // LblPort
            // 
            this.LblPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPort.AutoSize = true;
            this.LblPort.Location = new System.Drawing.Point(208, 106);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new System.Drawing.Size(29, 12);
            this.LblPort.TabIndex = 55;
            this.LblPort.Text = "端口";
            // 
            // LblCallNumber
            // 
            this.LblCallNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblCallNumber.AutoSize = true;
            this.LblCallNumber.Location = new System.Drawing.Point(16, 170);
            this.LblCallNumber.Name = "LblCallNumber";
            this.LblCallNumber.Size = new System.Drawing.Size(41, 12);
            this.LblCallNumber.TabIndex = 57;
            this.LblCallNumber.Text = "呼叫号";
            // 
            // TxtCallNumber
            // 
            this.TxtCallNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtCallNumber.Location = new System.Drawing.Point(63, 165);
            this.TxtCallNumber.Name = "TxtCallNumber";
            this.TxtCallNumber.Size = new System.Drawing.Size(114, 21);
            this.TxtCallNumber.TabIndex = 58;
            // 
            // BtnTest
            // 
            this.BtnTest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BtnTest.Location = new System.Drawing.Point(243, 195);
            this.BtnTest.Name = "BtnTest";
            this.BtnTest.Size = new System.Drawing.Size(90, 25);
            this.BtnTest.TabIndex = 59;
            this.BtnTest.Text = "测试";
            this.BtnTest.UseVisualStyleBackColor = true;
            this.BtnTest.Click += new System.EventHandler(this.BtnTest_Click);
            // 
            // TxtTestContent
            // 
            this.TxtTestContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TlpMain.SetColumnSpan(this.TxtTestContent, 3);
            this.TxtTestContent.Location = new System.Drawing.Point(3, 197);
            this.TxtTestContent.Name = "TxtTestContent";
            this.TxtTestContent.Size = new System.Drawing.Size(234, 21);
            this.TxtTestContent.TabIndex = 60;
            this.TxtTestContent.Text = "语音播报测试";
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(60, 224);
            this.BtnSave.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(90, 32);
            this.BtnSave.TabIndex = 61;
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // LblVolum
            // 
            this.LblVolum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblVolum.AutoSize = true;
            this.LblVolum.Location = new System.Drawing.Point(28, 138);
            this.LblVolum.Name = "LblVolum";
            this.LblVolum.Size = new System.Drawing.Size(29, 12);
            this.LblVolum.TabIndex = 62;
            this.LblVolum.Text = "音量";
            // 
            // TxtVolum
            // 
            this.TxtVolum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtVolum.Location = new System.Drawing.Point(63, 133);
            this.TxtVolum.Name = "TxtVolum";
            this.TxtVolum.Size = new System.Drawing.Size(114, 21);
            this.TxtVolum.TabIndex = 63;
            // 
            // LblSpeed
            // 
            this.LblSpeed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblSpeed.AutoSize = true;
            this.LblSpeed.Location = new System.Drawing.Point(208, 138);
            this.LblSpeed.Name = "LblSpeed";
            this.LblSpeed.Size = new System.Drawing.Size(29, 12);
            this.LblSpeed.TabIndex = 64;
            this.LblSpeed.Text = "语速";
            // 
            // TxtSpeed
            // 
            this.TxtSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSpeed.Location = new System.Drawing.Point(243, 133);
            this.TxtSpeed.Name = "TxtSpeed";
            this.TxtSpeed.Size = new System.Drawing.Size(115, 21);
            this.TxtSpeed.TabIndex = 65;
            // 
            // LblDevName
            // 
            this.LblDevName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevName.AutoSize = true;
            this.LblDevName.Location = new System.Drawing.Point(28, 42);
            this.LblDevName.Name = "LblDevName";
            this.LblDevName.Size = new System.Drawing.Size(29, 12);
            this.LblDevName.TabIndex = 47;
            this.LblDevName.Text = "名称";
            // 
            // TxtDevName
            // 
            this.TxtDevName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDevName.Location = new System.Drawing.Point(63, 37);
            this.TxtDevName.Name = "TxtDevName";
            this.TxtDevName.Size = new System.Drawing.Size(114, 21);
            this.TxtDevName.TabIndex = 48;
            // 
            // UcSpeaker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TlpMain);
            this.Name = "UcSpeaker";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Size = new System.Drawing.Size(371, 288);
            this.Load += new System.EventHandler(this.UcSpeaker_Load);
            this.TlpMain.ResumeLayout(false);
            this.TlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TlpMain;
        private System.Windows.Forms.CheckBox ChkEnable;
        private System.Windows.Forms.ComboBox CmbDevType;
        private System.Windows.Forms.Label LblDevicType;
        private System.Windows.Forms.TextBox TxtDevName;
        private System.Windows.Forms.Label LblDevName;
        private System.Windows.Forms.ComboBox CmbPassage;
        private System.Windows.Forms.Label LblGroupId;
        private System.Windows.Forms.ComboBox CmbDirection;
        private System.Windows.Forms.Label LblDirection;
        private System.Windows.Forms.Label LblIP;
        private System.Windows.Forms.ComboBox CmbIP;
        private System.Windows.Forms.TextBox TxtPort;
        private System.Windows.Forms.Label LblPort;
        private System.Windows.Forms.Label LblCallNumber;
        private System.Windows.Forms.TextBox TxtCallNumber;
        private System.Windows.Forms.Button BtnTest;
        private System.Windows.Forms.TextBox TxtTestContent;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Label LblVolum;
        private System.Windows.Forms.TextBox TxtVolum;
        private System.Windows.Forms.Label LblSpeed;
        private System.Windows.Forms.TextBox TxtSpeed;
    }
}
