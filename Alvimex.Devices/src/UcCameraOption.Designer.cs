using Alvimex.Controls;
namespace Alvimex.Devices
{
    partial class UcCameraOption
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
            this.components = new System.ComponentModel.Container();
            this.TlpOptions = new MyTableLayoutPanel();
            this.LblDevName = new System.Windows.Forms.Label();
            this.LblModel = new System.Windows.Forms.Label();
            this.CmbModel = new System.Windows.Forms.ComboBox();
            this.LblIP = new System.Windows.Forms.Label();
            this.LblPort = new System.Windows.Forms.Label();
            this.TxtIP = new System.Windows.Forms.TextBox();
            this.TxtPort = new System.Windows.Forms.TextBox();
            this.TxtDevName = new System.Windows.Forms.TextBox();
            this.BtnPreview = new System.Windows.Forms.Button();
            this.BtnSave = new System.Windows.Forms.Button();
            this.LblUser = new System.Windows.Forms.Label();
            this.LblPassword = new System.Windows.Forms.Label();
            this.TxtUser = new System.Windows.Forms.TextBox();
            this.TxtPassword = new System.Windows.Forms.TextBox();
            this.ChkEnable = new System.Windows.Forms.CheckBox();
            this.LblPassage = new System.Windows.Forms.Label();
            this.LblDirection = new System.Windows.Forms.Label();
            this.CmbDirection = new System.Windows.Forms.ComboBox();
            this.CmbPassage = new System.Windows.Forms.ComboBox();
            this.CmbDevType = new System.Windows.Forms.ComboBox();
            this.LblDevicType = new System.Windows.Forms.Label();
            this.ChkDisablePlate = new System.Windows.Forms.CheckBox();
            this.PnlPreview = new System.Windows.Forms.Panel();
            this.BtnStopPreview = new System.Windows.Forms.Button();
            this.PbPreview = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TlpOptions.SuspendLayout();
            this.PnlPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // TlpOptions
            // 
            this.TlpOptions.ColumnCount = 4;
            this.TlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TlpOptions.Controls.Add(this.LblDevName, 0, 1);
            this.TlpOptions.Controls.Add(this.LblModel, 2, 1);
            this.TlpOptions.Controls.Add(this.CmbModel, 3, 1);
            this.TlpOptions.Controls.Add(this.LblIP, 0, 2);
            this.TlpOptions.Controls.Add(this.LblPort, 2, 2);
            this.TlpOptions.Controls.Add(this.TxtIP, 1, 2);
            this.TlpOptions.Controls.Add(this.TxtPort, 3, 2);
            this.TlpOptions.Controls.Add(this.TxtDevName, 1, 1);
            this.TlpOptions.Controls.Add(this.BtnPreview, 1, 7);
            this.TlpOptions.Controls.Add(this.BtnSave, 3, 7);
            this.TlpOptions.Controls.Add(this.LblUser, 0, 3);
            this.TlpOptions.Controls.Add(this.LblPassword, 2, 3);
            this.TlpOptions.Controls.Add(this.TxtUser, 1, 3);
            this.TlpOptions.Controls.Add(this.TxtPassword, 3, 3);
            this.TlpOptions.Controls.Add(this.ChkEnable, 1, 0);
            this.TlpOptions.Controls.Add(this.LblPassage, 0, 4);
            this.TlpOptions.Controls.Add(this.LblDirection, 2, 4);
            this.TlpOptions.Controls.Add(this.CmbDirection, 3, 4);
            this.TlpOptions.Controls.Add(this.CmbPassage, 1, 4);
            this.TlpOptions.Controls.Add(this.CmbDevType, 3, 0);
            this.TlpOptions.Controls.Add(this.LblDevicType, 2, 0);
            this.TlpOptions.Controls.Add(this.ChkDisablePlate, 1, 5);
            this.TlpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpOptions.Location = new System.Drawing.Point(0, 0);
            this.TlpOptions.Name = "TlpOptions";
            this.TlpOptions.RowCount = 9;
            this.TlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.TlpOptions.Size = new System.Drawing.Size(362, 315);
            this.TlpOptions.TabIndex = 0;
            // 
            // LblDevName
            // 
            this.LblDevName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevName.AutoSize = true;
            this.LblDevName.Location = new System.Drawing.Point(28, 46);
            this.LblDevName.Name = "LblDevName";
            this.LblDevName.Size = new System.Drawing.Size(29, 12);
            this.LblDevName.TabIndex = 1;
            this.LblDevName.Text = "名称";
            // 
            // LblModel
            // 
            this.LblModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblModel.AutoSize = true;
            this.LblModel.Location = new System.Drawing.Point(208, 46);
            this.LblModel.Name = "LblModel";
            this.LblModel.Size = new System.Drawing.Size(29, 12);
            this.LblModel.TabIndex = 2;
            this.LblModel.Text = "型号";
            // 
            // CmbModel
            // 
            this.CmbModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbModel.FormattingEnabled = true;
            this.CmbModel.Location = new System.Drawing.Point(243, 42);
            this.CmbModel.Name = "CmbModel";
            this.CmbModel.Size = new System.Drawing.Size(116, 20);
            this.CmbModel.TabIndex = 3;
            // 
            // LblIP
            // 
            this.LblIP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblIP.AutoSize = true;
            this.LblIP.Location = new System.Drawing.Point(40, 81);
            this.LblIP.Name = "LblIP";
            this.LblIP.Size = new System.Drawing.Size(17, 12);
            this.LblIP.TabIndex = 4;
            this.LblIP.Text = "IP";
            // 
            // LblPort
            // 
            this.LblPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPort.AutoSize = true;
            this.LblPort.Location = new System.Drawing.Point(208, 81);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new System.Drawing.Size(29, 12);
            this.LblPort.TabIndex = 5;
            this.LblPort.Text = "端口";
            // 
            // TxtIP
            // 
            this.TxtIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtIP.Location = new System.Drawing.Point(63, 77);
            this.TxtIP.Name = "TxtIP";
            this.TxtIP.Size = new System.Drawing.Size(114, 21);
            this.TxtIP.TabIndex = 6;
            // 
            // TxtPort
            // 
            this.TxtPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPort.Location = new System.Drawing.Point(243, 77);
            this.TxtPort.Name = "TxtPort";
            this.TxtPort.Size = new System.Drawing.Size(116, 21);
            this.TxtPort.TabIndex = 7;
            // 
            // TxtDevName
            // 
            this.TxtDevName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDevName.Location = new System.Drawing.Point(63, 42);
            this.TxtDevName.Name = "TxtDevName";
            this.TxtDevName.Size = new System.Drawing.Size(114, 21);
            this.TxtDevName.TabIndex = 10;
            // 
            // BtnPreview
            // 
            this.BtnPreview.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnPreview.Location = new System.Drawing.Point(77, 246);
            this.BtnPreview.Margin = new System.Windows.Forms.Padding(0);
            this.BtnPreview.Name = "BtnPreview";
            this.BtnPreview.Size = new System.Drawing.Size(85, 33);
            this.BtnPreview.TabIndex = 8;
            this.BtnPreview.Text = "预览";
            this.BtnPreview.UseVisualStyleBackColor = true;
            this.BtnPreview.Click += new System.EventHandler(this.BtnPreview_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnSave.Location = new System.Drawing.Point(258, 246);
            this.BtnSave.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(85, 33);
            this.BtnSave.TabIndex = 9;
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // LblUser
            // 
            this.LblUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblUser.AutoSize = true;
            this.LblUser.Location = new System.Drawing.Point(16, 116);
            this.LblUser.Name = "LblUser";
            this.LblUser.Size = new System.Drawing.Size(41, 12);
            this.LblUser.TabIndex = 11;
            this.LblUser.Text = "用户名";
            // 
            // LblPassword
            // 
            this.LblPassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPassword.AutoSize = true;
            this.LblPassword.Location = new System.Drawing.Point(208, 116);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new System.Drawing.Size(29, 12);
            this.LblPassword.TabIndex = 12;
            this.LblPassword.Text = "密码";
            // 
            // TxtUser
            // 
            this.TxtUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtUser.Location = new System.Drawing.Point(63, 112);
            this.TxtUser.Name = "TxtUser";
            this.TxtUser.Size = new System.Drawing.Size(114, 21);
            this.TxtUser.TabIndex = 13;
            // 
            // TxtPassword
            // 
            this.TxtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPassword.Location = new System.Drawing.Point(243, 112);
            this.TxtPassword.Name = "TxtPassword";
            this.TxtPassword.PasswordChar = '*';
            this.TxtPassword.Size = new System.Drawing.Size(116, 21);
            this.TxtPassword.TabIndex = 14;
            // 
            // ChkEnable
            // 
            this.ChkEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkEnable.AutoSize = true;
            this.ChkEnable.Location = new System.Drawing.Point(63, 9);
            this.ChkEnable.Name = "ChkEnable";
            this.ChkEnable.Size = new System.Drawing.Size(48, 16);
            this.ChkEnable.TabIndex = 0;
            this.ChkEnable.Text = "启用";
            this.ChkEnable.UseVisualStyleBackColor = true;
            // 
            // LblPassage
            // 
            this.LblPassage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPassage.AutoSize = true;
            this.LblPassage.Location = new System.Drawing.Point(28, 151);
            this.LblPassage.Name = "LblPassage";
            this.LblPassage.Size = new System.Drawing.Size(29, 12);
            this.LblPassage.TabIndex = 15;
            this.LblPassage.Text = "车道";
            // 
            // LblDirection
            // 
            this.LblDirection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDirection.AutoSize = true;
            this.LblDirection.Location = new System.Drawing.Point(208, 151);
            this.LblDirection.Name = "LblDirection";
            this.LblDirection.Size = new System.Drawing.Size(29, 12);
            this.LblDirection.TabIndex = 16;
            this.LblDirection.Text = "方向";
            // 
            // CmbDirection
            // 
            this.CmbDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDirection.FormattingEnabled = true;
            this.CmbDirection.Location = new System.Drawing.Point(243, 147);
            this.CmbDirection.Name = "CmbDirection";
            this.CmbDirection.Size = new System.Drawing.Size(116, 20);
            this.CmbDirection.TabIndex = 19;
            // 
            // CmbPassage
            // 
            this.CmbPassage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbPassage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPassage.FormattingEnabled = true;
            this.CmbPassage.Location = new System.Drawing.Point(63, 147);
            this.CmbPassage.Name = "CmbPassage";
            this.CmbPassage.Size = new System.Drawing.Size(114, 20);
            this.CmbPassage.TabIndex = 20;
            // 
            // CmbDevType
            // 
            this.CmbDevType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDevType.FormattingEnabled = true;
            this.CmbDevType.Location = new System.Drawing.Point(243, 7);
            this.CmbDevType.Name = "CmbDevType";
            this.CmbDevType.Size = new System.Drawing.Size(116, 20);
            this.CmbDevType.TabIndex = 22;
            // 
            // LblDevicType
            // 
            this.LblDevicType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevicType.AutoSize = true;
            this.LblDevicType.Location = new System.Drawing.Point(184, 11);
            this.LblDevicType.Name = "LblDevicType";
            this.LblDevicType.Size = new System.Drawing.Size(53, 12);
            this.LblDevicType.TabIndex = 21;
            this.LblDevicType.Text = "设备类型";
            // 
            // ChkDisablePlate
            // 
            this.ChkDisablePlate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ChkDisablePlate.AutoSize = true;
            this.ChkDisablePlate.Location = new System.Drawing.Point(72, 184);
            this.ChkDisablePlate.Name = "ChkDisablePlate";
            this.ChkDisablePlate.Size = new System.Drawing.Size(96, 16);
            this.ChkDisablePlate.TabIndex = 23;
            this.ChkDisablePlate.Text = "禁用识别功能";
            this.ChkDisablePlate.UseVisualStyleBackColor = true;
            // 
            // PnlPreview
            // 
            this.PnlPreview.Controls.Add(this.BtnStopPreview);
            this.PnlPreview.Controls.Add(this.PbPreview);
            this.PnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlPreview.Location = new System.Drawing.Point(0, 0);
            this.PnlPreview.Name = "PnlPreview";
            this.PnlPreview.Size = new System.Drawing.Size(362, 315);
            this.PnlPreview.TabIndex = 2;
            this.PnlPreview.Visible = false;
            this.PnlPreview.SizeChanged += new System.EventHandler(this.PnlPreview_SizeChanged);
            // 
            // BtnStopPreview
            // 
            this.BtnStopPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnStopPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.BtnStopPreview.BackgroundImage = global::Alvimex.Devices.Properties.Resources.BntReturn;
            this.BtnStopPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnStopPreview.FlatAppearance.BorderSize = 0;
            this.BtnStopPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnStopPreview.Location = new System.Drawing.Point(336, 3);
            this.BtnStopPreview.Name = "BtnStopPreview";
            this.BtnStopPreview.Size = new System.Drawing.Size(24, 24);
            this.BtnStopPreview.TabIndex = 2;
            this.BtnStopPreview.UseVisualStyleBackColor = false;
            this.BtnStopPreview.SizeChanged += new System.EventHandler(this.BtnStopPreview_SizeChanged);
            this.BtnStopPreview.Click += new System.EventHandler(this.BtnStopPreview_Click);
            this.BtnStopPreview.MouseEnter += new System.EventHandler(this.BtnStopPreview_MouseEnter);
            this.BtnStopPreview.MouseLeave += new System.EventHandler(this.BtnStopPreview_MouseLeave);
            // 
            // PbPreview
            // 
            this.PbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PbPreview.Location = new System.Drawing.Point(0, 0);
            this.PbPreview.Margin = new System.Windows.Forms.Padding(0);
            this.PbPreview.Name = "PbPreview";
            this.PbPreview.Size = new System.Drawing.Size(362, 315);
            this.PbPreview.TabIndex = 1;
            this.PbPreview.TabStop = false;
            // 
            // UcCameraOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TlpOptions);
            this.Controls.Add(this.PnlPreview);
            this.Name = "UcCameraOption";
            this.Size = new System.Drawing.Size(362, 315);
            this.toolTip1.SetToolTip(this, "禁用识别功能,保留外设控制功能");
            this.TlpOptions.ResumeLayout(false);
            this.TlpOptions.PerformLayout();
            this.PnlPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel TlpOptions;
        private System.Windows.Forms.CheckBox ChkEnable;
        private System.Windows.Forms.Label LblDevName;
        private System.Windows.Forms.Label LblModel;
        private System.Windows.Forms.ComboBox CmbModel;
        private System.Windows.Forms.Label LblIP;
        private System.Windows.Forms.Label LblPort;
        private System.Windows.Forms.TextBox TxtIP;
        private System.Windows.Forms.TextBox TxtPort;
        private System.Windows.Forms.Button BtnPreview;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.TextBox TxtDevName;
        private System.Windows.Forms.Label LblUser;
        private System.Windows.Forms.Label LblPassword;
        private System.Windows.Forms.TextBox TxtUser;
        private System.Windows.Forms.TextBox TxtPassword;
        private System.Windows.Forms.Panel PnlPreview;
        private System.Windows.Forms.PictureBox PbPreview;
        private System.Windows.Forms.Button BtnStopPreview;
        private System.Windows.Forms.Label LblPassage;
        private System.Windows.Forms.Label LblDirection;
        private System.Windows.Forms.ComboBox CmbDirection;
        private System.Windows.Forms.ComboBox CmbPassage;
        private System.Windows.Forms.ComboBox CmbDevType;
        private System.Windows.Forms.Label LblDevicType;
        private System.Windows.Forms.CheckBox ChkDisablePlate;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
