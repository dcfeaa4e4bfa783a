namespace ALVIMEX.Controls
{
    partial class UcSerialScannerOption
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.GrpMain = new System.Windows.Forms.GroupBox();
            this.TlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.BtnSave = new System.Windows.Forms.Button();
            this.ChkEnable = new System.Windows.Forms.CheckBox();
            this.BtnOpen = new System.Windows.Forms.Button();
            this.LblPortName = new System.Windows.Forms.Label();
            this.CmbPortName = new System.Windows.Forms.ComboBox();
            this.LblBaudrate = new System.Windows.Forms.Label();
            this.CmbBaudrate = new System.Windows.Forms.ComboBox();
            this.LblDataBits = new System.Windows.Forms.Label();
            this.CmbDataBits = new System.Windows.Forms.ComboBox();
            this.LblParity = new System.Windows.Forms.Label();
            this.CmbParity = new System.Windows.Forms.ComboBox();
            this.LblStopBits = new System.Windows.Forms.Label();
            this.CmbStopBits = new System.Windows.Forms.ComboBox();
            this.GrpMain.SuspendLayout();
            this.TlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpMain
            // 
            this.GrpMain.Controls.Add(this.TlpMain);
            this.GrpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrpMain.Location = new System.Drawing.Point(0, 0);
            this.GrpMain.Name = "GrpMain";
            this.GrpMain.Size = new System.Drawing.Size(326, 173);
            this.GrpMain.TabIndex = 10;
            this.GrpMain.TabStop = false;
            this.GrpMain.Text = "串口扫码器";
            // 
            // TlpMain
            // 
            this.TlpMain.ColumnCount = 5;
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpMain.Controls.Add(this.BtnSave, 3, 3);
            this.TlpMain.Controls.Add(this.ChkEnable, 1, 0);
            this.TlpMain.Controls.Add(this.BtnOpen, 1, 3);
            this.TlpMain.Controls.Add(this.LblPortName, 2, 0);
            this.TlpMain.Controls.Add(this.CmbPortName, 3, 0);
            this.TlpMain.Controls.Add(this.LblBaudrate, 0, 1);
            this.TlpMain.Controls.Add(this.CmbBaudrate, 1, 1);
            this.TlpMain.Controls.Add(this.LblDataBits, 2, 1);
            this.TlpMain.Controls.Add(this.CmbDataBits, 3, 1);
            this.TlpMain.Controls.Add(this.LblParity, 0, 2);
            this.TlpMain.Controls.Add(this.CmbParity, 1, 2);
            this.TlpMain.Controls.Add(this.LblStopBits, 2, 2);
            this.TlpMain.Controls.Add(this.CmbStopBits, 3, 2);
            this.TlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpMain.Location = new System.Drawing.Point(3, 17);
            this.TlpMain.Name = "TlpMain";
            this.TlpMain.RowCount = 4;
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpMain.Size = new System.Drawing.Size(320, 153);
            this.TlpMain.TabIndex = 11;
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnSave.FlatAppearance.BorderSize = 0;
            this.BtnSave.Location = new System.Drawing.Point(228, 119);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(75, 28);
            this.BtnSave.TabIndex = 61;
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // ChkEnable
            // 
            this.ChkEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkEnable.AutoSize = true;
            this.ChkEnable.Location = new System.Drawing.Point(56, 12);
            this.ChkEnable.Name = "ChkEnable";
            this.ChkEnable.Size = new System.Drawing.Size(15, 14);
            this.ChkEnable.TabIndex = 31;
            this.ChkEnable.Text = "启用";
            this.ChkEnable.UseVisualStyleBackColor = true;
            // 
            // BtnOpen
            // 
            this.BtnOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnOpen.FlatAppearance.BorderSize = 0;
            this.BtnOpen.Location = new System.Drawing.Point(68, 119);
            this.BtnOpen.Name = "BtnOpen";
            this.BtnOpen.Size = new System.Drawing.Size(75, 28);
            this.BtnOpen.TabIndex = 72;
            this.BtnOpen.Text = "打开";
            this.BtnOpen.UseVisualStyleBackColor = true;
            this.BtnOpen.Click += new System.EventHandler(this.BtnOpen_Click);
            // 
            // LblPortName
            // 
            this.LblPortName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPortName.AutoSize = true;
            this.LblPortName.Location = new System.Drawing.Point(209, 13);
            this.LblPortName.Name = "LblPortName";
            this.LblPortName.Size = new System.Drawing.Size(0, 12);
            this.LblPortName.TabIndex = 62;
            this.LblPortName.Text = "串口";
            // 
            // CmbPortName
            // 
            this.CmbPortName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPortName.FormattingEnabled = true;
            this.CmbPortName.Location = new System.Drawing.Point(215, 9);
            this.CmbPortName.Name = "CmbPortName";
            this.CmbPortName.Size = new System.Drawing.Size(100, 20);
            this.CmbPortName.TabIndex = 63;
            // 
            // LblBaudrate
            // 
            this.LblBaudrate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblBaudrate.AutoSize = true;
            this.LblBaudrate.Location = new System.Drawing.Point(50, 51);
            this.LblBaudrate.Name = "LblBaudrate";
            this.LblBaudrate.Size = new System.Drawing.Size(0, 12);
            this.LblBaudrate.TabIndex = 64;
            this.LblBaudrate.Text = "波特率";
            // 
            // CmbBaudrate
            // 
            this.CmbBaudrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBaudrate.FormattingEnabled = true;
            this.CmbBaudrate.Items.AddRange(new object[] {
            "110",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "28800",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.CmbBaudrate.Location = new System.Drawing.Point(56, 47);
            this.CmbBaudrate.Name = "CmbBaudrate";
            this.CmbBaudrate.Size = new System.Drawing.Size(91, 20);
            this.CmbBaudrate.TabIndex = 65;
            // 
            // LblDataBits
            // 
            this.LblDataBits.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDataBits.AutoSize = true;
            this.LblDataBits.Location = new System.Drawing.Point(209, 51);
            this.LblDataBits.Name = "LblDataBits";
            this.LblDataBits.Size = new System.Drawing.Size(0, 12);
            this.LblDataBits.TabIndex = 66;
            this.LblDataBits.Text = "数据位";
            // 
            // CmbDataBits
            // 
            this.CmbDataBits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDataBits.FormattingEnabled = true;
            this.CmbDataBits.Items.AddRange(new object[] {
            "8",
            "7",
            "6",
            "5"});
            this.CmbDataBits.Location = new System.Drawing.Point(215, 47);
            this.CmbDataBits.Name = "CmbDataBits";
            this.CmbDataBits.Size = new System.Drawing.Size(100, 20);
            this.CmbDataBits.TabIndex = 67;
            // 
            // LblParity
            // 
            this.LblParity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblParity.AutoSize = true;
            this.LblParity.Location = new System.Drawing.Point(50, 89);
            this.LblParity.Name = "LblParity";
            this.LblParity.Size = new System.Drawing.Size(0, 12);
            this.LblParity.TabIndex = 68;
            this.LblParity.Text = "校验位";
            // 
            // CmbParity
            // 
            this.CmbParity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbParity.FormattingEnabled = true;
            this.CmbParity.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.CmbParity.Location = new System.Drawing.Point(56, 85);
            this.CmbParity.Name = "CmbParity";
            this.CmbParity.Size = new System.Drawing.Size(91, 20);
            this.CmbParity.TabIndex = 69;
            // 
            // LblStopBits
            // 
            this.LblStopBits.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblStopBits.AutoSize = true;
            this.LblStopBits.Location = new System.Drawing.Point(209, 89);
            this.LblStopBits.Name = "LblStopBits";
            this.LblStopBits.Size = new System.Drawing.Size(0, 12);
            this.LblStopBits.TabIndex = 70;
            this.LblStopBits.Text = "停止位";
            // 
            // CmbStopBits
            // 
            this.CmbStopBits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbStopBits.FormattingEnabled = true;
            this.CmbStopBits.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.CmbStopBits.Location = new System.Drawing.Point(215, 85);
            this.CmbStopBits.Name = "CmbStopBits";
            this.CmbStopBits.Size = new System.Drawing.Size(100, 20);
            this.CmbStopBits.TabIndex = 71;
            // 
            // UcSerialScannerOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GrpMain);
            this.Name = "UcSerialScannerOption";
            this.Size = new System.Drawing.Size(326, 173);
            this.Load += new System.EventHandler(this.UserControl_Load);
            this.GrpMain.ResumeLayout(false);
            this.TlpMain.ResumeLayout(false);
            this.TlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GrpMain;
        private System.Windows.Forms.Button BtnOpen;
        private System.Windows.Forms.ComboBox CmbStopBits;
        private System.Windows.Forms.Label LblStopBits;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.ComboBox CmbParity;
        private System.Windows.Forms.Label LblParity;
        private System.Windows.Forms.ComboBox CmbDataBits;
        private System.Windows.Forms.Label LblDataBits;
        private System.Windows.Forms.ComboBox CmbBaudrate;
        private System.Windows.Forms.Label LblBaudrate;
        private System.Windows.Forms.ComboBox CmbPortName;
        private System.Windows.Forms.Label LblPortName;
        private System.Windows.Forms.CheckBox ChkEnable;
        private System.Windows.Forms.TableLayoutPanel TlpMain;
    }
}
