using Alvimex.Controls;
using System;

namespace Alvimex.Devices.Controls
{
    partial class UcUnkownDeviceOption
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public event EventHandler SaveClick;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp = new MyTableLayoutPanel();
            this.chkDevEnable = new System.Windows.Forms.CheckBox();
            this.txtDevName = new System.Windows.Forms.TextBox();
            this.lblDevName = new System.Windows.Forms.Label();
            this.lblDevicType = new System.Windows.Forms.Label();
            this.cmbDevType = new System.Windows.Forms.ComboBox();
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.cmbPassage = new System.Windows.Forms.ComboBox();
            this.lblPassage = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 5;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.Controls.Add(this.chkDevEnable, 1, 0);
            this.tlp.Controls.Add(this.txtDevName, 3, 1);
            this.tlp.Controls.Add(this.lblDevName, 2, 1);
            this.tlp.Controls.Add(this.lblDevicType, 0, 1);
            this.tlp.Controls.Add(this.cmbDevType, 1, 1);
            this.tlp.Controls.Add(this.cmbDirection, 3, 2);
            this.tlp.Controls.Add(this.lblDirection, 2, 2);
            this.tlp.Controls.Add(this.cmbPassage, 1, 2);
            this.tlp.Controls.Add(this.lblPassage, 0, 2);
            this.tlp.Controls.Add(this.btnSave, 2, 5);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 7;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp.Size = new System.Drawing.Size(332, 280);
            this.tlp.TabIndex = 0;
            // 
            // chkDevEnable
            // 
            this.chkDevEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDevEnable.AutoSize = true;
            this.chkDevEnable.Location = new System.Drawing.Point(81, 12);
            this.chkDevEnable.Name = "chkDevEnable";
            this.chkDevEnable.Size = new System.Drawing.Size(48, 16);
            this.chkDevEnable.TabIndex = 13;
            this.chkDevEnable.Text = "启用";
            this.chkDevEnable.UseVisualStyleBackColor = true;
            // 
            // txtDevName
            // 
            this.txtDevName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDevName.Location = new System.Drawing.Point(237, 49);
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.Size = new System.Drawing.Size(72, 21);
            this.txtDevName.TabIndex = 15;
            // 
            // lblDevName
            // 
            this.lblDevName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(178, 54);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(53, 12);
            this.lblDevName.TabIndex = 1;
            this.lblDevName.Text = "设备名称";
            // 
            // lblDevicType
            // 
            this.lblDevicType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDevicType.AutoSize = true;
            this.lblDevicType.Location = new System.Drawing.Point(22, 54);
            this.lblDevicType.Name = "lblDevicType";
            this.lblDevicType.Size = new System.Drawing.Size(53, 12);
            this.lblDevicType.TabIndex = 16;
            this.lblDevicType.Text = "设备类型";
            // 
            // cmbDevType
            // 
            this.cmbDevType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevType.FormattingEnabled = true;
            this.cmbDevType.Location = new System.Drawing.Point(81, 50);
            this.cmbDevType.Name = "cmbDevType";
            this.cmbDevType.Size = new System.Drawing.Size(72, 20);
            this.cmbDevType.TabIndex = 18;
            // 
            // cmbDirection
            // 
            this.cmbDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirection.FormattingEnabled = true;
            this.cmbDirection.Location = new System.Drawing.Point(237, 90);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(72, 20);
            this.cmbDirection.TabIndex = 21;
            // 
            // lblDirection
            // 
            this.lblDirection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDirection.AutoSize = true;
            this.lblDirection.Location = new System.Drawing.Point(202, 94);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(29, 12);
            this.lblDirection.TabIndex = 20;
            this.lblDirection.Text = "方向";
            // 
            // cmbPassage
            // 
            this.cmbPassage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPassage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPassage.FormattingEnabled = true;
            this.cmbPassage.Location = new System.Drawing.Point(81, 90);
            this.cmbPassage.Name = "cmbPassage";
            this.cmbPassage.Size = new System.Drawing.Size(72, 20);
            this.cmbPassage.TabIndex = 23;
            // 
            // lblPassage
            // 
            this.lblPassage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPassage.AutoSize = true;
            this.lblPassage.Location = new System.Drawing.Point(46, 94);
            this.lblPassage.Name = "lblPassage";
            this.lblPassage.Size = new System.Drawing.Size(29, 12);
            this.lblPassage.TabIndex = 22;
            this.lblPassage.Text = "车道";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(159, 203);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 34);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // UcUnkownDeviceOption
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlp);
            this.Name = "UcUnkownDeviceOption";
            this.Size = new System.Drawing.Size(332, 280);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.CheckBox chkDevEnable;
        private System.Windows.Forms.TextBox txtDevName;
        private System.Windows.Forms.Label lblDevicType;
        private System.Windows.Forms.ComboBox cmbDevType;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbDirection;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.ComboBox cmbPassage;
        private System.Windows.Forms.Label lblPassage;
        private MyTableLayoutPanel tlp;
    }
}
