using Alvimex.Controls;
namespace Alvimex.Devices.Controls
{
    partial class UcGate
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
            this.tlpMain = new MyTableLayoutPanel();
            this.chkDevEnable = new System.Windows.Forms.CheckBox();
            this.lblDevName = new System.Windows.Forms.Label();
            this.txtDevName = new System.Windows.Forms.TextBox();
            this.lblPassage = new System.Windows.Forms.Label();
            this.cmbPassage = new System.Windows.Forms.ComboBox();
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.lblOuputHost = new System.Windows.Forms.Label();
            this.cmbPortDevice = new System.Windows.Forms.ComboBox();
            this.lblOpenDOIndex = new System.Windows.Forms.Label();
            this.cmbOpenDOIndex = new System.Windows.Forms.ComboBox();
            this.cmbCloseDOIndex = new System.Windows.Forms.ComboBox();
            this.lblCloseDOIndex = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblTip = new System.Windows.Forms.Label();
            this.btnOpenGate = new System.Windows.Forms.Button();
            this.btnCloseGate = new System.Windows.Forms.Button();
            this.lblDevicType = new System.Windows.Forms.Label();
            this.cmbDevType = new System.Windows.Forms.ComboBox();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.Controls.Add(this.chkDevEnable, 1, 0);
            this.tlpMain.Controls.Add(this.lblDevName, 0, 1);
            this.tlpMain.Controls.Add(this.txtDevName, 1, 1);
            this.tlpMain.Controls.Add(this.lblPassage, 0, 2);
            this.tlpMain.Controls.Add(this.cmbPassage, 1, 2);
            this.tlpMain.Controls.Add(this.cmbDirection, 3, 2);
            this.tlpMain.Controls.Add(this.lblDirection, 2, 2);
            this.tlpMain.Controls.Add(this.lblOuputHost, 0, 3);
            this.tlpMain.Controls.Add(this.cmbPortDevice, 1, 3);
            this.tlpMain.Controls.Add(this.lblOpenDOIndex, 0, 4);
            this.tlpMain.Controls.Add(this.cmbOpenDOIndex, 1, 4);
            this.tlpMain.Controls.Add(this.cmbCloseDOIndex, 3, 4);
            this.tlpMain.Controls.Add(this.lblCloseDOIndex, 2, 4);
            this.tlpMain.Controls.Add(this.btnSave, 1, 7);
            this.tlpMain.Controls.Add(this.lblTip, 0, 6);
            this.tlpMain.Controls.Add(this.btnOpenGate, 1, 5);
            this.tlpMain.Controls.Add(this.btnCloseGate, 3, 5);
            this.tlpMain.Controls.Add(this.lblDevicType, 2, 0);
            this.tlpMain.Controls.Add(this.cmbDevType, 3, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(5, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 9;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.Size = new System.Drawing.Size(375, 340);
            this.tlpMain.TabIndex = 0;
            // 
            // chkDevEnable
            // 
            this.chkDevEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDevEnable.AutoSize = true;
            this.chkDevEnable.Location = new System.Drawing.Point(96, 12);
            this.chkDevEnable.Name = "chkDevEnable";
            this.chkDevEnable.Size = new System.Drawing.Size(48, 16);
            this.chkDevEnable.TabIndex = 12;
            this.chkDevEnable.Text = "启用";
            this.chkDevEnable.UseVisualStyleBackColor = true;
            // 
            // lblDevName
            // 
            this.lblDevName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(37, 54);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(53, 12);
            this.lblDevName.TabIndex = 13;
            this.lblDevName.Text = "设备名称";
            // 
            // txtDevName
            // 
            this.txtDevName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDevName.Location = new System.Drawing.Point(96, 49);
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.Size = new System.Drawing.Size(87, 21);
            this.txtDevName.TabIndex = 14;
            // 
            // lblPassage
            // 
            this.lblPassage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPassage.AutoSize = true;
            this.lblPassage.Location = new System.Drawing.Point(61, 94);
            this.lblPassage.Name = "lblPassage";
            this.lblPassage.Size = new System.Drawing.Size(29, 12);
            this.lblPassage.TabIndex = 8;
            this.lblPassage.Text = "车道";
            // 
            // cmbPassage
            // 
            this.cmbPassage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPassage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPassage.FormattingEnabled = true;
            this.cmbPassage.Location = new System.Drawing.Point(96, 90);
            this.cmbPassage.Name = "cmbPassage";
            this.cmbPassage.Size = new System.Drawing.Size(87, 20);
            this.cmbPassage.TabIndex = 10;
            // 
            // cmbDirection
            // 
            this.cmbDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirection.FormattingEnabled = true;
            this.cmbDirection.Location = new System.Drawing.Point(282, 90);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(90, 20);
            this.cmbDirection.TabIndex = 11;
            // 
            // lblDirection
            // 
            this.lblDirection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDirection.AutoSize = true;
            this.lblDirection.Location = new System.Drawing.Point(247, 94);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(29, 12);
            this.lblDirection.TabIndex = 9;
            this.lblDirection.Text = "方向";
            // 
            // lblOuputHost
            // 
            this.lblOuputHost.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOuputHost.AutoSize = true;
            this.lblOuputHost.Location = new System.Drawing.Point(37, 134);
            this.lblOuputHost.Name = "lblOuputHost";
            this.lblOuputHost.Size = new System.Drawing.Size(53, 12);
            this.lblOuputHost.TabIndex = 0;
            this.lblOuputHost.Text = "主控设备";
            // 
            // cmbPortDevice
            // 
            this.cmbPortDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPortDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortDevice.FormattingEnabled = true;
            this.cmbPortDevice.Location = new System.Drawing.Point(96, 130);
            this.cmbPortDevice.Name = "cmbPortDevice";
            this.cmbPortDevice.Size = new System.Drawing.Size(87, 20);
            this.cmbPortDevice.TabIndex = 1;
            // 
            // lblOpenDOIndex
            // 
            this.lblOpenDOIndex.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOpenDOIndex.AutoSize = true;
            this.lblOpenDOIndex.Location = new System.Drawing.Point(13, 174);
            this.lblOpenDOIndex.Name = "lblOpenDOIndex";
            this.lblOpenDOIndex.Size = new System.Drawing.Size(77, 12);
            this.lblOpenDOIndex.TabIndex = 2;
            this.lblOpenDOIndex.Text = "开闸信号端口";
            // 
            // cmbOpenDOIndex
            // 
            this.cmbOpenDOIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOpenDOIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpenDOIndex.FormattingEnabled = true;
            this.cmbOpenDOIndex.Location = new System.Drawing.Point(96, 170);
            this.cmbOpenDOIndex.Name = "cmbOpenDOIndex";
            this.cmbOpenDOIndex.Size = new System.Drawing.Size(87, 20);
            this.cmbOpenDOIndex.TabIndex = 4;
            // 
            // cmbCloseDOIndex
            // 
            this.cmbCloseDOIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCloseDOIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCloseDOIndex.FormattingEnabled = true;
            this.cmbCloseDOIndex.Location = new System.Drawing.Point(282, 170);
            this.cmbCloseDOIndex.Name = "cmbCloseDOIndex";
            this.cmbCloseDOIndex.Size = new System.Drawing.Size(90, 20);
            this.cmbCloseDOIndex.TabIndex = 5;
            // 
            // lblCloseDOIndex
            // 
            this.lblCloseDOIndex.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCloseDOIndex.AutoSize = true;
            this.lblCloseDOIndex.Location = new System.Drawing.Point(199, 174);
            this.lblCloseDOIndex.Name = "lblCloseDOIndex";
            this.lblCloseDOIndex.Size = new System.Drawing.Size(77, 12);
            this.lblCloseDOIndex.TabIndex = 3;
            this.lblCloseDOIndex.Text = "关闸信号端口";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(97, 283);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 34);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // lblTip
            // 
            this.lblTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTip.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lblTip, 2);
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblTip.Location = new System.Drawing.Point(15, 254);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(155, 12);
            this.lblTip.TabIndex = 6;
            this.lblTip.Text = "端口从0开始,小于0表示禁用";
            // 
            // btnOpenGate
            // 
            this.btnOpenGate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpenGate.ForeColor = System.Drawing.Color.Green;
            this.btnOpenGate.Location = new System.Drawing.Point(97, 203);
            this.btnOpenGate.Name = "btnOpenGate";
            this.btnOpenGate.Size = new System.Drawing.Size(85, 34);
            this.btnOpenGate.TabIndex = 21;
            this.btnOpenGate.Text = "开闸测试";
            this.btnOpenGate.UseVisualStyleBackColor = true;
            this.btnOpenGate.Click += new System.EventHandler(this.BtnOpenGate_Click);
            // 
            // btnCloseGate
            // 
            this.btnCloseGate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCloseGate.ForeColor = System.Drawing.Color.Red;
            this.btnCloseGate.Location = new System.Drawing.Point(284, 203);
            this.btnCloseGate.Name = "btnCloseGate";
            this.btnCloseGate.Size = new System.Drawing.Size(85, 34);
            this.btnCloseGate.TabIndex = 22;
            this.btnCloseGate.Text = "关闸测试";
            this.btnCloseGate.UseVisualStyleBackColor = true;
            this.btnCloseGate.Click += new System.EventHandler(this.BtnCloseGate_Click);
            // 
            // lblDevicType
            // 
            this.lblDevicType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDevicType.AutoSize = true;
            this.lblDevicType.Location = new System.Drawing.Point(223, 14);
            this.lblDevicType.Name = "lblDevicType";
            this.lblDevicType.Size = new System.Drawing.Size(53, 12);
            this.lblDevicType.TabIndex = 19;
            this.lblDevicType.Text = "设备类型";
            // 
            // cmbDevType
            // 
            this.cmbDevType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevType.FormattingEnabled = true;
            this.cmbDevType.Location = new System.Drawing.Point(282, 10);
            this.cmbDevType.Name = "cmbDevType";
            this.cmbDevType.Size = new System.Drawing.Size(90, 20);
            this.cmbDevType.TabIndex = 20;
            // 
            // UcGate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpMain);
            this.Name = "UcGateOption";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Size = new System.Drawing.Size(385, 340);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblOpenDOIndex;
        private System.Windows.Forms.Label lblOuputHost;
        private System.Windows.Forms.ComboBox cmbPortDevice;
        private System.Windows.Forms.Label lblCloseDOIndex;
        private System.Windows.Forms.ComboBox cmbOpenDOIndex;
        private System.Windows.Forms.ComboBox cmbCloseDOIndex;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblPassage;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.ComboBox cmbPassage;
        private System.Windows.Forms.ComboBox cmbDirection;
        private System.Windows.Forms.CheckBox chkDevEnable;
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.TextBox txtDevName;
        private System.Windows.Forms.Label lblDevicType;
        private System.Windows.Forms.ComboBox cmbDevType;
        private System.Windows.Forms.Button btnOpenGate;
        private System.Windows.Forms.Button btnCloseGate;
        private MyTableLayoutPanel tlpMain;
    }
}
