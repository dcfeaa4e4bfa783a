namespace ALVIMEX.Controls
{
    partial class UcNetPortOptions
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.TlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.LblIP = new System.Windows.Forms.Label();
            this.BtnSave = new System.Windows.Forms.Button();
            this.CmbIP = new System.Windows.Forms.ComboBox();
            this.LblPort = new System.Windows.Forms.Label();
            this.TxtPort = new System.Windows.Forms.TextBox();
            this.LblModel = new System.Windows.Forms.Label();
            this.CmbModel = new System.Windows.Forms.ComboBox();
            this.LblDeviceId = new System.Windows.Forms.Label();
            this.TxtDeviceId = new System.Windows.Forms.TextBox();
            this.LblDeviceName = new System.Windows.Forms.Label();
            this.TxtDeviceName = new System.Windows.Forms.TextBox();
            this.BtnTest = new System.Windows.Forms.Button();
            this.ChkEnable = new System.Windows.Forms.CheckBox();
            this.GrpMain = new System.Windows.Forms.GroupBox();
            this.TlpMain.SuspendLayout();
            this.GrpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpMain
            // 
            this.TlpMain.ColumnCount = 4;
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpMain.Controls.Add(this.LblIP, 0, 2);
            this.TlpMain.Controls.Add(this.BtnSave, 3, 3);
            this.TlpMain.Controls.Add(this.CmbIP, 1, 2);
            this.TlpMain.Controls.Add(this.LblPort, 2, 2);
            this.TlpMain.Controls.Add(this.TxtPort, 3, 2);
            this.TlpMain.Controls.Add(this.LblModel, 2, 1);
            this.TlpMain.Controls.Add(this.CmbModel, 3, 1);
            this.TlpMain.Controls.Add(this.LblDeviceId, 0, 1);
            this.TlpMain.Controls.Add(this.TxtDeviceId, 1, 1);
            this.TlpMain.Controls.Add(this.LblDeviceName, 0, 0);
            this.TlpMain.Controls.Add(this.TxtDeviceName, 1, 0);
            this.TlpMain.Controls.Add(this.BtnTest, 1, 3);
            this.TlpMain.Controls.Add(this.ChkEnable, 3, 0);
            this.TlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpMain.Location = new System.Drawing.Point(3, 17);
            this.TlpMain.Name = "TlpMain";
            this.TlpMain.RowCount = 4;
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpMain.Size = new System.Drawing.Size(357, 160);
            this.TlpMain.TabIndex = 0;
            // 
            // LblIP
            // 
            this.LblIP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblIP.AutoSize = true;
            this.LblIP.Location = new System.Drawing.Point(56, 94);
            this.LblIP.Name = "LblIP";
            this.LblIP.Size = new System.Drawing.Size(0, 12);
            this.LblIP.TabIndex = 0;
            this.LblIP.Text = "IP地址";
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BtnSave.FlatAppearance.BorderSize = 0;
            this.BtnSave.Location = new System.Drawing.Point(239, 125);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(70, 30);
            this.BtnSave.TabIndex = 9;
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // CmbIP
            // 
            this.CmbIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbIP.FormattingEnabled = true;
            this.CmbIP.Location = new System.Drawing.Point(62, 90);
            this.CmbIP.Name = "CmbIP";
            this.CmbIP.Size = new System.Drawing.Size(112, 20);
            this.CmbIP.TabIndex = 4;
            // 
            // LblPort
            // 
            this.LblPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPort.AutoSize = true;
            this.LblPort.Location = new System.Drawing.Point(233, 94);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new System.Drawing.Size(0, 12);
            this.LblPort.TabIndex = 2;
            this.LblPort.Text = "端口";
            // 
            // TxtPort
            // 
            this.TxtPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPort.Location = new System.Drawing.Point(239, 89);
            this.TxtPort.Name = "TxtPort";
            this.TxtPort.Size = new System.Drawing.Size(115, 21);
            this.TxtPort.TabIndex = 3;
            // 
            // LblModel
            // 
            this.LblModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblModel.AutoSize = true;
            this.LblModel.Location = new System.Drawing.Point(233, 54);
            this.LblModel.Name = "LblModel";
            this.LblModel.Size = new System.Drawing.Size(0, 12);
            this.LblModel.TabIndex = 7;
            this.LblModel.Text = "型号";
            // 
            // CmbModel
            // 
            this.CmbModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbModel.FormattingEnabled = true;
            this.CmbModel.Location = new System.Drawing.Point(239, 50);
            this.CmbModel.Name = "CmbModel";
            this.CmbModel.Size = new System.Drawing.Size(115, 20);
            this.CmbModel.TabIndex = 8;
            this.CmbModel.SelectedIndexChanged += new System.EventHandler(this.CmbModel_SelectedIndexChanged);
            // 
            // LblDeviceId
            // 
            this.LblDeviceId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDeviceId.AutoSize = true;
            this.LblDeviceId.Location = new System.Drawing.Point(56, 54);
            this.LblDeviceId.Name = "LblDeviceId";
            this.LblDeviceId.Size = new System.Drawing.Size(0, 12);
            this.LblDeviceId.TabIndex = 11;
            this.LblDeviceId.Text = "设备ID";
            // 
            // TxtDeviceId
            // 
            this.TxtDeviceId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDeviceId.Location = new System.Drawing.Point(62, 49);
            this.TxtDeviceId.Name = "TxtDeviceId";
            this.TxtDeviceId.ReadOnly = true;
            this.TxtDeviceId.Size = new System.Drawing.Size(112, 21);
            this.TxtDeviceId.TabIndex = 12;
            // 
            // LblDeviceName
            // 
            this.LblDeviceName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDeviceName.AutoSize = true;
            this.LblDeviceName.Location = new System.Drawing.Point(56, 14);
            this.LblDeviceName.Name = "LblDeviceName";
            this.LblDeviceName.Size = new System.Drawing.Size(0, 12);
            this.LblDeviceName.TabIndex = 5;
            this.LblDeviceName.Text = "名称";
            // 
            // TxtDeviceName
            // 
            this.TxtDeviceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDeviceName.Location = new System.Drawing.Point(62, 9);
            this.TxtDeviceName.Name = "TxtDeviceName";
            this.TxtDeviceName.Size = new System.Drawing.Size(112, 21);
            this.TxtDeviceName.TabIndex = 6;
            // 
            // BtnTest
            // 
            this.BtnTest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.BtnTest.FlatAppearance.BorderSize = 0;
            this.BtnTest.Location = new System.Drawing.Point(104, 125);
            this.BtnTest.Name = "BtnTest";
            this.BtnTest.Size = new System.Drawing.Size(70, 30);
            this.BtnTest.TabIndex = 10;
            this.BtnTest.Text = "测试";
            this.BtnTest.UseVisualStyleBackColor = true;
            this.BtnTest.Click += new System.EventHandler(this.BtnTest_Click);
            // 
            // ChkEnable
            // 
            this.ChkEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkEnable.AutoSize = true;
            this.ChkEnable.Location = new System.Drawing.Point(239, 13);
            this.ChkEnable.Name = "ChkEnable";
            this.ChkEnable.Size = new System.Drawing.Size(15, 14);
            this.ChkEnable.TabIndex = 1;
            this.ChkEnable.Text = "启用";
            this.ChkEnable.UseVisualStyleBackColor = true;
            // 
            // GrpMain
            // 
            this.GrpMain.AutoSize = true;
            this.GrpMain.Controls.Add(this.TlpMain);
            this.GrpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrpMain.Location = new System.Drawing.Point(0, 0);
            this.GrpMain.Margin = new System.Windows.Forms.Padding(10);
            this.GrpMain.Name = "GrpMain";
            this.GrpMain.Size = new System.Drawing.Size(363, 180);
            this.GrpMain.TabIndex = 1;
            this.GrpMain.TabStop = false;
            this.GrpMain.Text = "网口设备参数";
            // 
            // UcNetPortOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GrpMain);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "UcNetPortOptions";
            this.Size = new System.Drawing.Size(363, 180);
            this.Load += new System.EventHandler(this.UcNetPortOptions_Load);
            this.TlpMain.ResumeLayout(false);
            this.TlpMain.PerformLayout();
            this.GrpMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox GrpMain;
        private System.Windows.Forms.TableLayoutPanel TlpMain;
        private System.Windows.Forms.CheckBox ChkEnable;
        private System.Windows.Forms.Label LblIP;
        private System.Windows.Forms.ComboBox CmbIP;
        private System.Windows.Forms.Label LblPort;
        private System.Windows.Forms.TextBox TxtPort;
        private System.Windows.Forms.Label LblDeviceName;
        private System.Windows.Forms.TextBox TxtDeviceName;
        private System.Windows.Forms.Label LblModel;
        private System.Windows.Forms.ComboBox CmbModel;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Button BtnTest;
        private System.Windows.Forms.Label LblDeviceId;
        private System.Windows.Forms.TextBox TxtDeviceId;
    }
}
