using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVIMEX.Controls
{
    partial class UcPlateCamera
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;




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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UcPlateCamera));
            grpCam = new GroupBox();
            tlpCamera = new TableLayoutPanel();
            cmbRS232 = new ComboBox();
            lblRS232 = new Label();
            cmbRS485 = new ComboBox();
            cmbDI1 = new ComboBox();
            lblRs485 = new Label();
            lblDI1 = new Label();
            cmbDO2 = new ComboBox();
            cmbDI2 = new ComboBox();
            lblDO2 = new Label();
            lblDI2 = new Label();
            cmbDO1 = new ComboBox();
            lblDO1 = new Label();
            BtnSave = new Button();
            cmbDirection = new ComboBox();
            chkEnabled = new CheckBox();
            lblDirection = new Label();
            lblDeviceID = new Label();
            txtDeviceId = new TextBox();
            lblModel = new Label();
            cmbBindingBridge = new ComboBox();
            lblBindingBridge = new Label();
            cmbModel = new ComboBox();
            lblIP = new Label();
            txtIP = new TextBox();
            lblPort = new Label();
            lblUserName = new Label();
            txtPassword = new TextBox();
            txtUserName = new TextBox();
            lblUserPassword = new Label();
            txtPort = new TextBox();
            lblExtDevice = new Label();
            cmbEncoding = new ComboBox();
            lblEncoding = new Label();
            chkDisablePlate = new CheckBox();
            btnPreview = new Button();
            pbReturn = new PictureBox();
            pbPreview = new PictureBox();
            pnlpreview = new Panel();
            grpCam.SuspendLayout();
            tlpCamera.SuspendLayout();
            ((ISupportInitialize)pbReturn).BeginInit();
            ((ISupportInitialize)pbPreview).BeginInit();
            pnlpreview.SuspendLayout();
            SuspendLayout();
            // 
            // grpCam
            // 
            grpCam.BackColor = Color.FromArgb(0, 9, 40);
            grpCam.Controls.Add(tlpCamera);
            grpCam.Dock = DockStyle.Fill;
            grpCam.ForeColor = Color.White;
            grpCam.Location = new Point(0, 0);
            grpCam.Name = "grpCam";
            grpCam.Size = new Size(400, 367);
            grpCam.TabIndex = 1;
            grpCam.TabStop = false;
            grpCam.Text = "相机信息";
            // 
            // tlpCamera
            // 
            tlpCamera.ColumnCount = 4;
            tlpCamera.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpCamera.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpCamera.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpCamera.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpCamera.Controls.Add(cmbRS232, 3, 9);
            tlpCamera.Controls.Add(lblRS232, 2, 9);
            tlpCamera.Controls.Add(cmbRS485, 1, 9);
            tlpCamera.Controls.Add(cmbDI1, 1, 7);
            tlpCamera.Controls.Add(lblRs485, 0, 9);
            tlpCamera.Controls.Add(lblDI1, 0, 7);
            tlpCamera.Controls.Add(cmbDO2, 3, 8);
            tlpCamera.Controls.Add(cmbDI2, 3, 7);
            tlpCamera.Controls.Add(lblDO2, 2, 8);
            tlpCamera.Controls.Add(lblDI2, 2, 7);
            tlpCamera.Controls.Add(cmbDO1, 1, 8);
            tlpCamera.Controls.Add(lblDO1, 0, 8);
            tlpCamera.Controls.Add(BtnSave, 3, 10);
            tlpCamera.Controls.Add(cmbDirection, 3, 5);
            tlpCamera.Controls.Add(chkEnabled, 0, 0);
            tlpCamera.Controls.Add(lblDirection, 2, 5);
            tlpCamera.Controls.Add(lblDeviceID, 0, 1);
            tlpCamera.Controls.Add(txtDeviceId, 1, 1);
            tlpCamera.Controls.Add(lblModel, 2, 1);
            tlpCamera.Controls.Add(cmbBindingBridge, 1, 5);
            tlpCamera.Controls.Add(lblBindingBridge, 0, 5);
            tlpCamera.Controls.Add(cmbModel, 3, 1);
            tlpCamera.Controls.Add(lblIP, 0, 2);
            tlpCamera.Controls.Add(txtIP, 1, 2);
            tlpCamera.Controls.Add(lblPort, 2, 2);
            tlpCamera.Controls.Add(lblUserName, 0, 3);
            tlpCamera.Controls.Add(txtPassword, 3, 3);
            tlpCamera.Controls.Add(txtUserName, 1, 3);
            tlpCamera.Controls.Add(lblUserPassword, 2, 3);
            tlpCamera.Controls.Add(txtPort, 3, 2);
            tlpCamera.Controls.Add(lblExtDevice, 0, 6);
            tlpCamera.Controls.Add(cmbEncoding, 3, 4);
            tlpCamera.Controls.Add(lblEncoding, 2, 4);
            tlpCamera.Controls.Add(chkDisablePlate, 1, 6);
            tlpCamera.Controls.Add(btnPreview, 1, 10);
            tlpCamera.Dock = DockStyle.Fill;
            tlpCamera.Location = new Point(3, 17);
            tlpCamera.Name = "tlpCamera";
            tlpCamera.RowCount = 11;
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCamera.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpCamera.Size = new Size(394, 347);
            tlpCamera.TabIndex = 38;
            // 
            // cmbRS232
            // 
            cmbRS232.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbRS232.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRS232.FormattingEnabled = true;
            cmbRS232.Items.AddRange(new object[] { "", "轮轴识别仪1", "读卡器1", "PLC1", "轮轴识别仪2", "读卡器2", "PLC2", "科达6000LED", "科达8000LED", "智嵌物联IO", "智嵌物联IO2", "扫码器1", "扫码器2" });
            cmbRS232.Location = new Point(300, 275);
            cmbRS232.Name = "cmbRS232";
            cmbRS232.Size = new Size(91, 20);
            cmbRS232.TabIndex = 33;
            // 
            // lblRS232
            // 
            lblRS232.Anchor = AnchorStyles.Right;
            lblRS232.AutoSize = true;
            lblRS232.Location = new Point(265, 279);
            lblRS232.Name = "lblRS232";
            lblRS232.Size = new Size(29, 12);
            lblRS232.TabIndex = 34;
            lblRS232.Text = "R232";
            // 
            // cmbRS485
            // 
            cmbRS485.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbRS485.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRS485.FormattingEnabled = true;
            cmbRS485.Items.AddRange(new object[] { "", "轮轴识别仪1", "读卡器1", "PLC1", "轮轴识别仪2", "读卡器2", "PLC2", "科达6000LED", "科达8000LED", "智嵌物联IO", "智嵌物联IO2", "扫码器1", "扫码器2" });
            cmbRS485.Location = new Point(103, 275);
            cmbRS485.Name = "cmbRS485";
            cmbRS485.Size = new Size(91, 20);
            cmbRS485.TabIndex = 31;
            // 
            // cmbDI1
            // 
            cmbDI1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbDI1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDI1.FormattingEnabled = true;
            cmbDI1.Items.AddRange(new object[] { "", "触发地感1", "触发地感2", "防砸地感1", "防砸地感2", "红外光栅1", "红外光栅2", "警报器", "皮重按钮" });
            cmbDI1.Location = new Point(103, 215);
            cmbDI1.Name = "cmbDI1";
            cmbDI1.Size = new Size(91, 20);
            cmbDI1.TabIndex = 18;
            // 
            // lblRs485
            // 
            lblRs485.Anchor = AnchorStyles.Right;
            lblRs485.AutoSize = true;
            lblRs485.Location = new Point(68, 279);
            lblRs485.Name = "lblRs485";
            lblRs485.Size = new Size(29, 12);
            lblRs485.TabIndex = 32;
            lblRs485.Text = "R485";
            // 
            // lblDI1
            // 
            lblDI1.Anchor = AnchorStyles.Right;
            lblDI1.AutoSize = true;
            lblDI1.Location = new Point(74, 219);
            lblDI1.Name = "lblDI1";
            lblDI1.Size = new Size(23, 12);
            lblDI1.TabIndex = 24;
            lblDI1.Text = "DI1";
            // 
            // cmbDO2
            // 
            cmbDO2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbDO2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDO2.FormattingEnabled = true;
            cmbDO2.Items.AddRange(new object[] { "", "道闸1开", "道闸1关", "红绿灯1开", "红绿灯1关", "道闸2开", "道闸2关", "红绿灯2开", "红绿灯2关", "警报开", "警报关" });
            cmbDO2.Location = new Point(300, 245);
            cmbDO2.Name = "cmbDO2";
            cmbDO2.Size = new Size(91, 20);
            cmbDO2.TabIndex = 29;
            // 
            // cmbDI2
            // 
            cmbDI2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbDI2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDI2.FormattingEnabled = true;
            cmbDI2.Items.AddRange(new object[] { "", "触发地感1", "触发地感2", "防砸地感1", "防砸地感2", "红外光栅1", "红外光栅2", "警报器", "毛重按钮" });
            cmbDI2.Location = new Point(300, 215);
            cmbDI2.Name = "cmbDI2";
            cmbDI2.Size = new Size(91, 20);
            cmbDI2.TabIndex = 25;
            // 
            // lblDO2
            // 
            lblDO2.Anchor = AnchorStyles.Right;
            lblDO2.AutoSize = true;
            lblDO2.Location = new Point(271, 249);
            lblDO2.Name = "lblDO2";
            lblDO2.Size = new Size(23, 12);
            lblDO2.TabIndex = 30;
            lblDO2.Text = "DO2";
            // 
            // lblDI2
            // 
            lblDI2.Anchor = AnchorStyles.Right;
            lblDI2.AutoSize = true;
            lblDI2.Location = new Point(271, 219);
            lblDI2.Name = "lblDI2";
            lblDI2.Size = new Size(23, 12);
            lblDI2.TabIndex = 26;
            lblDI2.Text = "DI2";
            // 
            // cmbDO1
            // 
            cmbDO1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbDO1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDO1.FormattingEnabled = true;
            cmbDO1.Items.AddRange(new object[] { "", "道闸1开", "道闸1关", "红绿灯1开", "红绿灯1关", "道闸2开", "道闸2关", "红绿灯2开", "红绿灯2关", "警报开", "警报关" });
            cmbDO1.Location = new Point(103, 245);
            cmbDO1.Name = "cmbDO1";
            cmbDO1.Size = new Size(91, 20);
            cmbDO1.TabIndex = 27;
            // 
            // lblDO1
            // 
            lblDO1.Anchor = AnchorStyles.Right;
            lblDO1.AutoSize = true;
            lblDO1.Location = new Point(74, 249);
            lblDO1.Name = "lblDO1";
            lblDO1.Size = new Size(23, 12);
            lblDO1.TabIndex = 28;
            lblDO1.Text = "DO1";
            // 
            // BtnSave
            // 
            BtnSave.Anchor = AnchorStyles.Left;
            BtnSave.BackColor = Color.FromArgb(24, 70, 132);
            BtnSave.FlatAppearance.BorderSize = 0;
            BtnSave.FlatStyle = FlatStyle.Flat;
            BtnSave.Location = new Point(300, 309);
            BtnSave.Name = "BtnSave";
            BtnSave.Size = new Size(75, 28);
            BtnSave.TabIndex = 18;
            BtnSave.Text = "保存";
            BtnSave.UseVisualStyleBackColor = false;
            BtnSave.Click += BtnSave_Click;
            // 
            // cmbDirection
            // 
            cmbDirection.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbDirection.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDirection.FormattingEnabled = true;
            cmbDirection.Items.AddRange(new object[] { "不分方向", "第一次过磅", "第二次过磅" });
            cmbDirection.Location = new Point(300, 155);
            cmbDirection.Name = "cmbDirection";
            cmbDirection.Size = new Size(91, 20);
            cmbDirection.TabIndex = 37;
            // 
            // chkEnabled
            // 
            chkEnabled.Anchor = AnchorStyles.Right;
            chkEnabled.AutoSize = true;
            chkEnabled.Location = new Point(49, 7);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(48, 16);
            chkEnabled.TabIndex = 19;
            chkEnabled.Text = "启用";
            chkEnabled.UseVisualStyleBackColor = true;
            // 
            // lblDirection
            // 
            lblDirection.Anchor = AnchorStyles.Right;
            lblDirection.AutoSize = true;
            lblDirection.Location = new Point(241, 159);
            lblDirection.Name = "lblDirection";
            lblDirection.Size = new Size(53, 12);
            lblDirection.TabIndex = 36;
            lblDirection.Text = "进出方向";
            // 
            // lblDeviceID
            // 
            lblDeviceID.Anchor = AnchorStyles.Right;
            lblDeviceID.AutoSize = true;
            lblDeviceID.Location = new Point(56, 39);
            lblDeviceID.Name = "lblDeviceID";
            lblDeviceID.Size = new Size(41, 12);
            lblDeviceID.TabIndex = 0;
            lblDeviceID.Text = "设备ID";
            // 
            // txtDeviceId
            // 
            txtDeviceId.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtDeviceId.Location = new Point(103, 34);
            txtDeviceId.Name = "txtDeviceId";
            txtDeviceId.Size = new Size(91, 21);
            txtDeviceId.TabIndex = 21;
            // 
            // lblModel
            // 
            lblModel.Anchor = AnchorStyles.Right;
            lblModel.AutoSize = true;
            lblModel.Location = new Point(265, 39);
            lblModel.Name = "lblModel";
            lblModel.Size = new Size(29, 12);
            lblModel.TabIndex = 2;
            lblModel.Text = "型号";
            // 
            // cmbBindingBridge
            // 
            cmbBindingBridge.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbBindingBridge.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBindingBridge.FormattingEnabled = true;
            cmbBindingBridge.Items.AddRange(new object[] { "1", "2", "3", "4" });
            cmbBindingBridge.Location = new Point(103, 155);
            cmbBindingBridge.Name = "cmbBindingBridge";
            cmbBindingBridge.Size = new Size(91, 20);
            cmbBindingBridge.TabIndex = 17;
            // 
            // lblBindingBridge
            // 
            lblBindingBridge.Anchor = AnchorStyles.Right;
            lblBindingBridge.AutoSize = true;
            lblBindingBridge.Location = new Point(44, 159);
            lblBindingBridge.Name = "lblBindingBridge";
            lblBindingBridge.Size = new Size(53, 12);
            lblBindingBridge.TabIndex = 16;
            lblBindingBridge.Text = "绑定称台";
            // 
            // cmbModel
            // 
            cmbModel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbModel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbModel.FormattingEnabled = true;
            cmbModel.Items.AddRange(new object[] { "海康威视", "brasatia", "KD436", "深睛", "海康威视终端", "芊熠" });
            cmbModel.Location = new Point(300, 35);
            cmbModel.Name = "cmbModel";
            cmbModel.Size = new Size(91, 20);
            cmbModel.TabIndex = 3;
            // 
            // lblIP
            // 
            lblIP.Anchor = AnchorStyles.Right;
            lblIP.AutoSize = true;
            lblIP.Location = new Point(80, 69);
            lblIP.Name = "lblIP";
            lblIP.Size = new Size(17, 12);
            lblIP.TabIndex = 4;
            lblIP.Text = "IP";
            // 
            // txtIP
            // 
            txtIP.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtIP.Location = new Point(103, 64);
            txtIP.Name = "txtIP";
            txtIP.Size = new Size(91, 21);
            txtIP.TabIndex = 22;
            // 
            // lblPort
            // 
            lblPort.Anchor = AnchorStyles.Right;
            lblPort.AutoSize = true;
            lblPort.Location = new Point(265, 69);
            lblPort.Name = "lblPort";
            lblPort.Size = new Size(29, 12);
            lblPort.TabIndex = 6;
            lblPort.Text = "端口";
            // 
            // lblUserName
            // 
            lblUserName.Anchor = AnchorStyles.Right;
            lblUserName.AutoSize = true;
            lblUserName.Location = new Point(56, 99);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new Size(41, 12);
            lblUserName.TabIndex = 8;
            lblUserName.Text = "用户名";
            // 
            // txtPassword
            // 
            txtPassword.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPassword.Location = new Point(300, 94);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '●';
            txtPassword.Size = new Size(91, 21);
            txtPassword.TabIndex = 26;
            // 
            // txtUserName
            // 
            txtUserName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtUserName.Location = new Point(103, 94);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new Size(91, 21);
            txtUserName.TabIndex = 23;
            // 
            // lblUserPassword
            // 
            lblUserPassword.Anchor = AnchorStyles.Right;
            lblUserPassword.AutoSize = true;
            lblUserPassword.Location = new Point(265, 99);
            lblUserPassword.Name = "lblUserPassword";
            lblUserPassword.Size = new Size(29, 12);
            lblUserPassword.TabIndex = 10;
            lblUserPassword.Text = "密码";
            // 
            // txtPort
            // 
            txtPort.Location = new Point(300, 63);
            txtPort.Name = "txtPort";
            txtPort.Size = new Size(86, 21);
            txtPort.TabIndex = 38;
            // 
            // lblExtDevice
            // 
            lblExtDevice.Anchor = AnchorStyles.Right;
            lblExtDevice.AutoSize = true;
            lblExtDevice.Location = new Point(44, 189);
            lblExtDevice.Name = "lblExtDevice";
            lblExtDevice.Size = new Size(53, 12);
            lblExtDevice.TabIndex = 39;
            lblExtDevice.Text = "控制外设";
            // 
            // cmbEncoding
            // 
            cmbEncoding.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEncoding.FormattingEnabled = true;
            cmbEncoding.Items.AddRange(new object[] { "GBK", "UTF8", "Unicode" });
            cmbEncoding.Location = new Point(299, 125);
            cmbEncoding.Margin = new Padding(2);
            cmbEncoding.Name = "cmbEncoding";
            cmbEncoding.Size = new Size(93, 20);
            cmbEncoding.TabIndex = 62;
            // 
            // lblEncoding
            // 
            lblEncoding.Anchor = AnchorStyles.Right;
            lblEncoding.AutoSize = true;
            lblEncoding.Location = new Point(265, 129);
            lblEncoding.Name = "lblEncoding";
            lblEncoding.Size = new Size(29, 12);
            lblEncoding.TabIndex = 63;
            lblEncoding.Text = "编码";
            // 
            // chkDisablePlate
            // 
            chkDisablePlate.Anchor = AnchorStyles.Left;
            chkDisablePlate.AutoSize = true;
            tlpCamera.SetColumnSpan(chkDisablePlate, 2);
            chkDisablePlate.Location = new Point(103, 187);
            chkDisablePlate.Name = "chkDisablePlate";
            chkDisablePlate.Size = new Size(96, 16);
            chkDisablePlate.TabIndex = 64;
            chkDisablePlate.Text = "禁用识别功能";
            chkDisablePlate.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            btnPreview.Anchor = AnchorStyles.Left;
            btnPreview.BackColor = Color.FromArgb(24, 70, 132);
            btnPreview.FlatAppearance.BorderSize = 0;
            btnPreview.FlatStyle = FlatStyle.Flat;
            btnPreview.Location = new Point(103, 309);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new Size(75, 28);
            btnPreview.TabIndex = 28;
            btnPreview.Text = "预览";
            btnPreview.UseVisualStyleBackColor = false;
            btnPreview.Click += BtnPreview_Click;
            // 
            // pbReturn
            // 
            pbReturn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pbReturn.Image = (Image)resources.GetObject("pbReturn.Image");
            pbReturn.Location = new Point(366, 0);
            pbReturn.Name = "pbReturn";
            pbReturn.Size = new Size(30, 30);
            pbReturn.SizeMode = PictureBoxSizeMode.StretchImage;
            pbReturn.TabIndex = 2;
            pbReturn.TabStop = false;
            pbReturn.SizeChanged += PbReturn_SizeChanged;
            pbReturn.Click += PbReturn_Click;
            pbReturn.MouseEnter += PbReturn_MouseEnter;
            pbReturn.MouseLeave += PbReturn_MouseLeave;
            // 
            // pbPreview
            // 
            pbPreview.BackColor = Color.Black;
            pbPreview.Dock = DockStyle.Fill;
            pbPreview.Location = new Point(0, 0);
            pbPreview.Name = "pbPreview";
            pbPreview.Size = new Size(400, 367);
            pbPreview.TabIndex = 3;
            pbPreview.TabStop = false;
            pbPreview.MouseDoubleClick += PbPreview_MouseDoubleClick;
            // 
            // pnlpreview
            // 
            pnlpreview.Controls.Add(pbReturn);
            pnlpreview.Controls.Add(pbPreview);
            pnlpreview.Dock = DockStyle.Fill;
            pnlpreview.Location = new Point(0, 0);
            pnlpreview.Name = "pnlpreview";
            pnlpreview.Size = new Size(400, 367);
            pnlpreview.TabIndex = 4;
            pnlpreview.SizeChanged += Pnlpreview_SizeChanged;
            // 
            // UcPlateCamera
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(grpCam);
            Controls.Add(pnlpreview);
            Name = "UcPlateCamera";
            Size = new Size(400, 367);
            Load += UserControl_Load;
            grpCam.ResumeLayout(false);
            tlpCamera.ResumeLayout(false);
            tlpCamera.PerformLayout();
            ((ISupportInitialize)pbReturn).EndInit();
            ((ISupportInitialize)pbPreview).EndInit();
            pnlpreview.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCam;
        private System.Windows.Forms.ComboBox cmbDirection;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.Label lblRS232;
        private System.Windows.Forms.ComboBox cmbRS232;
        private System.Windows.Forms.Label lblRs485;
        private System.Windows.Forms.ComboBox cmbRS485;
        private System.Windows.Forms.Label lblDO2;
        private System.Windows.Forms.ComboBox cmbDO2;
        private System.Windows.Forms.Label lblDO1;
        private System.Windows.Forms.ComboBox cmbDO1;
        private System.Windows.Forms.Label lblDI2;
        private System.Windows.Forms.ComboBox cmbDI2;
        private System.Windows.Forms.Label lblDI1;
        private System.Windows.Forms.ComboBox cmbDI1;
        private System.Windows.Forms.Button btnPreview;
        private TextBox txtPassword;
        private TextBox txtUserName;
        private TextBox txtIP;
        private TextBox txtDeviceId;
        private CheckBox chkEnabled;
        private Button BtnSave;
        private ComboBox cmbBindingBridge;
        private Label lblBindingBridge;
        private Label lblUserPassword;
        private Label lblUserName;
        private Label lblPort;
        private Label lblIP;
        private ComboBox cmbModel;
        private Label lblModel;
        private Label lblDeviceID;
        private PictureBox pbReturn;
        private TableLayoutPanel tlpCamera;
        private TextBox txtPort;
        private PictureBox pbPreview;
        private Panel pnlpreview;
        private Label lblExtDevice;
        private ComboBox cmbEncoding;
        private Label lblEncoding;
        private CheckBox chkDisablePlate;
    }
}
