using Alvimex.Controls;
namespace Alvimex.Devices
{
    partial class UcPortOption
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TlpMain = new MyTableLayoutPanel();
            this.PnlPortParam = new System.Windows.Forms.Panel();
            this.TlpSerialPort = new MyTableLayoutPanel();
            this.CmbPortName = new System.Windows.Forms.ComboBox();
            this.LblPortName = new System.Windows.Forms.Label();
            this.CmbBaudrate = new System.Windows.Forms.ComboBox();
            this.LblBaudrate = new System.Windows.Forms.Label();
            this.LblDataBits = new System.Windows.Forms.Label();
            this.CmbDataBits = new System.Windows.Forms.ComboBox();
            this.CmbParity = new System.Windows.Forms.ComboBox();
            this.LblParity = new System.Windows.Forms.Label();
            this.LblStopBits = new System.Windows.Forms.Label();
            this.CmbStopBits = new System.Windows.Forms.ComboBox();
            this.TlpNetPort = new MyTableLayoutPanel();
            this.LblIP = new System.Windows.Forms.Label();
            this.CmbIP = new System.Windows.Forms.ComboBox();
            this.TxtPort = new System.Windows.Forms.TextBox();
            this.LblPort = new System.Windows.Forms.Label();
            this.ChkIsServer = new System.Windows.Forms.CheckBox();
            this.CmbPortType = new System.Windows.Forms.ComboBox();
            this.LblPortType = new System.Windows.Forms.Label();
            this.TlpMain.SuspendLayout();
            this.PnlPortParam.SuspendLayout();
            this.TlpSerialPort.SuspendLayout();
            this.TlpNetPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpMain
            // 
            this.TlpMain.ColumnCount = 4;
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpMain.Controls.Add(this.PnlPortParam, 0, 1);
            this.TlpMain.Controls.Add(this.CmbPortType, 1, 0);
            this.TlpMain.Controls.Add(this.LblPortType, 0, 0);
            this.TlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpMain.Location = new System.Drawing.Point(0, 0);
            this.TlpMain.Name = "TlpMain";
            this.TlpMain.Padding = new System.Windows.Forms.Padding(5);
            this.TlpMain.RowCount = 2;
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.TlpMain.Size = new System.Drawing.Size(378, 142);
            this.TlpMain.TabIndex = 0;
            // 
            // PnlPortParam
            // 
            this.TlpMain.SetColumnSpan(this.PnlPortParam, 4);
            this.PnlPortParam.Controls.Add(this.TlpNetPort);
            this.PnlPortParam.Controls.Add(this.TlpSerialPort);
            this.PnlPortParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlPortParam.Location = new System.Drawing.Point(8, 41);
            this.PnlPortParam.Name = "PnlPortParam";
            this.PnlPortParam.Size = new System.Drawing.Size(362, 93);
            this.PnlPortParam.TabIndex = 4;
            // 
            // TlpSerialPort
            // 
            this.TlpSerialPort.ColumnCount = 4;
            this.TlpSerialPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpSerialPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpSerialPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpSerialPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpSerialPort.Controls.Add(this.CmbPortName, 1, 0);
            this.TlpSerialPort.Controls.Add(this.LblPortName, 0, 0);
            this.TlpSerialPort.Controls.Add(this.CmbBaudrate, 3, 0);
            this.TlpSerialPort.Controls.Add(this.LblBaudrate, 2, 0);
            this.TlpSerialPort.Controls.Add(this.LblDataBits, 0, 1);
            this.TlpSerialPort.Controls.Add(this.CmbDataBits, 1, 1);
            this.TlpSerialPort.Controls.Add(this.CmbParity, 3, 1);
            this.TlpSerialPort.Controls.Add(this.LblParity, 2, 1);
            this.TlpSerialPort.Controls.Add(this.LblStopBits, 0, 2);
            this.TlpSerialPort.Controls.Add(this.CmbStopBits, 1, 2);
            this.TlpSerialPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpSerialPort.Location = new System.Drawing.Point(0, 0);
            this.TlpSerialPort.Name = "TlpSerialPort";
            this.TlpSerialPort.RowCount = 3;
            this.TlpSerialPort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TlpSerialPort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TlpSerialPort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TlpSerialPort.Size = new System.Drawing.Size(362, 93);
            this.TlpSerialPort.TabIndex = 3;
            // 
            // CmbPortName
            // 
            this.CmbPortName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbPortName.FormattingEnabled = true;
            this.CmbPortName.Location = new System.Drawing.Point(63, 5);
            this.CmbPortName.Name = "CmbPortName";
            this.CmbPortName.Size = new System.Drawing.Size(114, 20);
            this.CmbPortName.TabIndex = 2;
            // 
            // LblPortName
            // 
            this.LblPortName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPortName.AutoSize = true;
            this.LblPortName.Location = new System.Drawing.Point(28, 9);
            this.LblPortName.Name = "LblPortName";
            this.LblPortName.Size = new System.Drawing.Size(29, 12);
            this.LblPortName.TabIndex = 5;
            this.LblPortName.Text = "串口";
            // 
            // CmbBaudrate
            // 
            this.CmbBaudrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBaudrate.FormattingEnabled = true;
            this.CmbBaudrate.Items.AddRange(new object[] {
            "9600",
            "110",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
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
            this.CmbBaudrate.Location = new System.Drawing.Point(243, 5);
            this.CmbBaudrate.Name = "CmbBaudrate";
            this.CmbBaudrate.Size = new System.Drawing.Size(116, 20);
            this.CmbBaudrate.TabIndex = 3;
            // 
            // LblBaudrate
            // 
            this.LblBaudrate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblBaudrate.AutoSize = true;
            this.LblBaudrate.Location = new System.Drawing.Point(196, 9);
            this.LblBaudrate.Name = "LblBaudrate";
            this.LblBaudrate.Size = new System.Drawing.Size(41, 12);
            this.LblBaudrate.TabIndex = 6;
            this.LblBaudrate.Text = "波特率";
            // 
            // LblDataBits
            // 
            this.LblDataBits.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDataBits.AutoSize = true;
            this.LblDataBits.Location = new System.Drawing.Point(16, 40);
            this.LblDataBits.Name = "LblDataBits";
            this.LblDataBits.Size = new System.Drawing.Size(41, 12);
            this.LblDataBits.TabIndex = 7;
            this.LblDataBits.Text = "数据位";
            // 
            // CmbDataBits
            // 
            this.CmbDataBits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDataBits.FormattingEnabled = true;
            this.CmbDataBits.Items.AddRange(new object[] {
            "8",
            "7",
            "6",
            "5"});
            this.CmbDataBits.Location = new System.Drawing.Point(63, 36);
            this.CmbDataBits.Name = "CmbDataBits";
            this.CmbDataBits.Size = new System.Drawing.Size(114, 20);
            this.CmbDataBits.TabIndex = 4;
            // 
            // CmbParity
            // 
            this.CmbParity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbParity.FormattingEnabled = true;
            this.CmbParity.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.CmbParity.Location = new System.Drawing.Point(243, 36);
            this.CmbParity.Name = "CmbParity";
            this.CmbParity.Size = new System.Drawing.Size(116, 20);
            this.CmbParity.TabIndex = 10;
            // 
            // LblParity
            // 
            this.LblParity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblParity.AutoSize = true;
            this.LblParity.Location = new System.Drawing.Point(196, 40);
            this.LblParity.Name = "LblParity";
            this.LblParity.Size = new System.Drawing.Size(41, 12);
            this.LblParity.TabIndex = 8;
            this.LblParity.Text = "校验位";
            // 
            // LblStopBits
            // 
            this.LblStopBits.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblStopBits.AutoSize = true;
            this.LblStopBits.Location = new System.Drawing.Point(16, 71);
            this.LblStopBits.Name = "LblStopBits";
            this.LblStopBits.Size = new System.Drawing.Size(41, 12);
            this.LblStopBits.TabIndex = 9;
            this.LblStopBits.Text = "停止位";
            // 
            // CmbStopBits
            // 
            this.CmbStopBits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbStopBits.FormattingEnabled = true;
            this.CmbStopBits.Location = new System.Drawing.Point(63, 67);
            this.CmbStopBits.Name = "CmbStopBits";
            this.CmbStopBits.Size = new System.Drawing.Size(114, 20);
            this.CmbStopBits.TabIndex = 11;
            // 
            // TlpNetPort
            // 
            this.TlpNetPort.ColumnCount = 4;
            this.TlpNetPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpNetPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpNetPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpNetPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpNetPort.Controls.Add(this.LblIP, 0, 0);
            this.TlpNetPort.Controls.Add(this.CmbIP, 1, 0);
            this.TlpNetPort.Controls.Add(this.TxtPort, 3, 0);
            this.TlpNetPort.Controls.Add(this.LblPort, 2, 0);
            this.TlpNetPort.Controls.Add(this.ChkIsServer, 1, 1);
            this.TlpNetPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpNetPort.Location = new System.Drawing.Point(0, 0);
            this.TlpNetPort.Name = "TlpNetPort";
            this.TlpNetPort.RowCount = 3;
            this.TlpNetPort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpNetPort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpNetPort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpNetPort.Size = new System.Drawing.Size(362, 93);
            this.TlpNetPort.TabIndex = 4;
            // 
            // LblIP
            // 
            this.LblIP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblIP.AutoSize = true;
            this.LblIP.Location = new System.Drawing.Point(40, 9);
            this.LblIP.Name = "LblIP";
            this.LblIP.Size = new System.Drawing.Size(17, 12);
            this.LblIP.TabIndex = 0;
            this.LblIP.Text = "IP";
            // 
            // CmbIP
            // 
            this.CmbIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbIP.FormattingEnabled = true;
            this.CmbIP.Location = new System.Drawing.Point(63, 5);
            this.CmbIP.Name = "CmbIP";
            this.CmbIP.Size = new System.Drawing.Size(114, 20);
            this.CmbIP.TabIndex = 2;
            // 
            // TxtPort
            // 
            this.TxtPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPort.Location = new System.Drawing.Point(243, 5);
            this.TxtPort.Name = "TxtPort";
            this.TxtPort.Size = new System.Drawing.Size(116, 21);
            this.TxtPort.TabIndex = 3;
            // 
            // LblPort
            // 
            this.LblPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPort.AutoSize = true;
            this.LblPort.Location = new System.Drawing.Point(208, 9);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new System.Drawing.Size(29, 12);
            this.LblPort.TabIndex = 1;
            this.LblPort.Text = "端口";
            // 
            // ChkIsServer
            // 
            this.ChkIsServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkIsServer.AutoSize = true;
            this.ChkIsServer.Location = new System.Drawing.Point(63, 38);
            this.ChkIsServer.Name = "ChkIsServer";
            this.ChkIsServer.Size = new System.Drawing.Size(60, 16);
            this.ChkIsServer.TabIndex = 15;
            this.ChkIsServer.Text = "服务端";
            this.ChkIsServer.UseVisualStyleBackColor = true;
            // 
            // CmbPortType
            // 
            this.CmbPortType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPortType.FormattingEnabled = true;
            this.CmbPortType.Location = new System.Drawing.Point(69, 11);
            this.CmbPortType.Name = "CmbPortType";
            this.CmbPortType.Size = new System.Drawing.Size(116, 20);
            this.CmbPortType.TabIndex = 3;
            this.CmbPortType.SelectedIndexChanged += new System.EventHandler(this.CmbPortType_SelectedIndexChanged);
            // 
            // LblPortType
            // 
            this.LblPortType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPortType.AutoSize = true;
            this.LblPortType.Location = new System.Drawing.Point(10, 15);
            this.LblPortType.Name = "LblPortType";
            this.LblPortType.Size = new System.Drawing.Size(53, 12);
            this.LblPortType.TabIndex = 2;
            this.LblPortType.Text = "端口类型";
            // 
            // UcPortOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TlpMain);
            this.Name = "UcPortOption";
            this.Size = new System.Drawing.Size(378, 142);
            this.TlpMain.ResumeLayout(false);
            this.TlpMain.PerformLayout();
            this.PnlPortParam.ResumeLayout(false);
            this.TlpSerialPort.ResumeLayout(false);
            this.TlpSerialPort.PerformLayout();
            this.TlpNetPort.ResumeLayout(false);
            this.TlpNetPort.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TlpMain;
        private System.Windows.Forms.Label LblPortType;
        private System.Windows.Forms.ComboBox CmbPortType;
        private System.Windows.Forms.Panel PnlPortParam;
        private System.Windows.Forms.TableLayoutPanel TlpSerialPort;
        private System.Windows.Forms.ComboBox CmbPortName;
        private System.Windows.Forms.ComboBox CmbBaudrate;
        private System.Windows.Forms.ComboBox CmbDataBits;
        private System.Windows.Forms.Label LblPortName;
        private System.Windows.Forms.Label LblBaudrate;
        private System.Windows.Forms.Label LblDataBits;
        private System.Windows.Forms.Label LblParity;
        private System.Windows.Forms.Label LblStopBits;
        private System.Windows.Forms.ComboBox CmbParity;
        private System.Windows.Forms.ComboBox CmbStopBits;
        private System.Windows.Forms.TableLayoutPanel TlpNetPort;
        private System.Windows.Forms.Label LblIP;
        private System.Windows.Forms.Label LblPort;
        private System.Windows.Forms.ComboBox CmbIP;
        private System.Windows.Forms.TextBox TxtPort;
        private System.Windows.Forms.CheckBox ChkIsServer;
    }
}
