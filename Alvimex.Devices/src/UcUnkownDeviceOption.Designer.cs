namespace Alvimex.Devices
{
    partial class UcUnkownDeviceOption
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
            this.Tlp = new MyTableLayoutPanel();
            this.ChkDevEnable = new System.Windows.Forms.CheckBox();
            this.LblDevName = new System.Windows.Forms.Label();
            this.TxtDevName = new System.Windows.Forms.TextBox();
            this.LblDevicType = new System.Windows.Forms.Label();
            this.CmbDevType = new System.Windows.Forms.ComboBox();
            this.BtnSave = new System.Windows.Forms.Button();
            this.LblDirection = new System.Windows.Forms.Label();
            this.CmbDirection = new System.Windows.Forms.ComboBox();
            this.LblPassage = new System.Windows.Forms.Label();
            this.CmbPassage = new System.Windows.Forms.ComboBox();
            this.Tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tlp
            // 
            this.Tlp.ColumnCount = 5;
            this.Tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Tlp.Controls.Add(this.ChkDevEnable, 1, 0);
            this.Tlp.Controls.Add(this.TxtDevName, 3, 1);
            this.Tlp.Controls.Add(this.LblDevName, 2, 1);
            this.Tlp.Controls.Add(this.LblDevicType, 0, 1);
            this.Tlp.Controls.Add(this.CmbDevType, 1, 1);
            this.Tlp.Controls.Add(this.CmbDirection, 3, 2);
            this.Tlp.Controls.Add(this.LblDirection, 2, 2);
            this.Tlp.Controls.Add(this.CmbPassage, 1, 2);
            this.Tlp.Controls.Add(this.LblPassage, 0, 2);
            this.Tlp.Controls.Add(this.BtnSave, 2, 5);
            this.Tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tlp.Location = new System.Drawing.Point(0, 0);
            this.Tlp.Name = "Tlp";
            this.Tlp.RowCount = 7;
            this.Tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Tlp.Size = new System.Drawing.Size(332, 280);
            this.Tlp.TabIndex = 0;
            // 
            // ChkDevEnable
            // 
            this.ChkDevEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkDevEnable.AutoSize = true;
            this.ChkDevEnable.Location = new System.Drawing.Point(81, 12);
            this.ChkDevEnable.Name = "ChkDevEnable";
            this.ChkDevEnable.Size = new System.Drawing.Size(48, 16);
            this.ChkDevEnable.TabIndex = 13;
            this.ChkDevEnable.Text = "启用";
            this.ChkDevEnable.UseVisualStyleBackColor = true;
            // 
            // LblDevName
            // 
            this.LblDevName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevName.AutoSize = true;
            this.LblDevName.Location = new System.Drawing.Point(178, 54);
            this.LblDevName.Name = "LblDevName";
            this.LblDevName.Size = new System.Drawing.Size(53, 12);
            this.LblDevName.TabIndex = 1;
            this.LblDevName.Text = "设备名称";
            // 
            // TxtDevName
            // 
            this.TxtDevName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDevName.Location = new System.Drawing.Point(237, 49);
            this.TxtDevName.Name = "TxtDevName";
            this.TxtDevName.Size = new System.Drawing.Size(72, 21);
            this.TxtDevName.TabIndex = 15;
            // 
            // LblDevicType
            // 
            this.LblDevicType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevicType.AutoSize = true;
            this.LblDevicType.Location = new System.Drawing.Point(22, 54);
            this.LblDevicType.Name = "LblDevicType";
            this.LblDevicType.Size = new System.Drawing.Size(53, 12);
            this.LblDevicType.TabIndex = 16;
            this.LblDevicType.Text = "设备类型";
            // 
            // CmbDevType
            // 
            this.CmbDevType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDevType.FormattingEnabled = true;
            this.CmbDevType.Location = new System.Drawing.Point(81, 50);
            this.CmbDevType.Name = "CmbDevType";
            this.CmbDevType.Size = new System.Drawing.Size(72, 20);
            this.CmbDevType.TabIndex = 18;
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnSave.Location = new System.Drawing.Point(159, 203);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(72, 34);
            this.BtnSave.TabIndex = 19;
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // LblDirection
            // 
            this.LblDirection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDirection.AutoSize = true;
            this.LblDirection.Location = new System.Drawing.Point(202, 94);
            this.LblDirection.Name = "LblDirection";
            this.LblDirection.Size = new System.Drawing.Size(29, 12);
            this.LblDirection.TabIndex = 20;
            this.LblDirection.Text = "方向";
            // 
            // CmbDirection
            // 
            this.CmbDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDirection.FormattingEnabled = true;
            this.CmbDirection.Location = new System.Drawing.Point(237, 90);
            this.CmbDirection.Name = "CmbDirection";
            this.CmbDirection.Size = new System.Drawing.Size(72, 20);
            this.CmbDirection.TabIndex = 21;
            // 
            // LblPassage
            // 
            this.LblPassage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPassage.AutoSize = true;
            this.LblPassage.Location = new System.Drawing.Point(46, 94);
            this.LblPassage.Name = "LblPassage";
            this.LblPassage.Size = new System.Drawing.Size(29, 12);
            this.LblPassage.TabIndex = 22;
            this.LblPassage.Text = "车道";
            // 
            // CmbPassage
            // 
            this.CmbPassage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbPassage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPassage.FormattingEnabled = true;
            this.CmbPassage.Location = new System.Drawing.Point(81, 90);
            this.CmbPassage.Name = "CmbPassage";
            this.CmbPassage.Size = new System.Drawing.Size(72, 20);
            this.CmbPassage.TabIndex = 23;
            // 
            // UcUnkownDeviceOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Tlp);
            this.Name = "UcUnkownDeviceOption";
            this.Size = new System.Drawing.Size(332, 280);
            this.Tlp.ResumeLayout(false);
            this.Tlp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel Tlp;
        private System.Windows.Forms.Label LblDevName;
        private System.Windows.Forms.CheckBox ChkDevEnable;
        private System.Windows.Forms.TextBox TxtDevName;
        private System.Windows.Forms.Label LblDevicType;
        private System.Windows.Forms.ComboBox CmbDevType;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.ComboBox CmbDirection;
        private System.Windows.Forms.Label LblDirection;
        private System.Windows.Forms.ComboBox CmbPassage;
        private System.Windows.Forms.Label LblPassage;
    }
}
