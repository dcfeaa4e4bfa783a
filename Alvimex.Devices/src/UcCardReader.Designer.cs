using Alvimex.Controls;

namespace Alvimex.Devices
{
    partial class UcCardReader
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
            this.TlpMain = new MyTableLayoutPanel();
            this.ChkEnable = new System.Windows.Forms.CheckBox();
            this.LblDevicType = new System.Windows.Forms.Label();
            this.CmbDevType = new System.Windows.Forms.ComboBox();
            this.LblModel = new System.Windows.Forms.Label();
            this.CmbModel = new System.Windows.Forms.ComboBox();
            this.LblDevName = new System.Windows.Forms.Label();
            this.TxtDevName = new System.Windows.Forms.TextBox();
            this.LblGroupId = new System.Windows.Forms.Label();
            this.CmbPassage = new System.Windows.Forms.ComboBox();
            this.LblDirection = new System.Windows.Forms.Label();
            this.CmbDirection = new System.Windows.Forms.ComboBox();
            this.UcPort = new UcPortOption();
            this.ChkReverse = new System.Windows.Forms.CheckBox();
            this.BtnSave = new System.Windows.Forms.Button();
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
            this.TlpMain.Controls.Add(this.LblDevicType, 2, 0);
            this.TlpMain.Controls.Add(this.CmbDevType, 3, 0);
            this.TlpMain.Controls.Add(this.LblModel, 0, 1);
            this.TlpMain.Controls.Add(this.CmbModel, 1, 1);
            this.TlpMain.Controls.Add(this.LblDevName, 2, 1);
            this.TlpMain.Controls.Add(this.TxtDevName, 3, 1);
            this.TlpMain.Controls.Add(this.LblGroupId, 0, 2);
            this.TlpMain.Controls.Add(this.CmbPassage, 1, 2);
            this.TlpMain.Controls.Add(this.LblDirection, 2, 2);
            this.TlpMain.Controls.Add(this.CmbDirection, 3, 2);
            this.TlpMain.Controls.Add(this.UcPort, 0, 3);
            this.TlpMain.SetColumnSpan(this.UcPort, 4);
            this.TlpMain.Controls.Add(this.ChkReverse, 1, 4);
            this.TlpMain.Controls.Add(this.BtnSave, 3, 5);
            this.TlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpMain.Name = "TlpMain";
            this.TlpMain.RowCount = 6;
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // ChkEnable
            // 
            this.ChkEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkEnable.AutoSize = true;
            this.ChkEnable.Name = "ChkEnable";
            this.ChkEnable.Text = "启用";
            // 
            // LblDevicType
            // 
            this.LblDevicType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevicType.AutoSize = true;
            this.LblDevicType.Name = "LblDevicType";
            this.LblDevicType.Text = "类型";
            // 
            // CmbDevType
            // 
            this.CmbDevType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDevType.Name = "CmbDevType";
            // 
            // LblModel
            // 
            this.LblModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblModel.AutoSize = true;
            this.LblModel.Name = "LblModel";
            this.LblModel.Text = "型号";
            // 
            // CmbModel
            // 
            this.CmbModel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbModel.Items.AddRange(new object[] { "KDSERVER", "KDJT", "KDKL", "KDLTX" });
            this.CmbModel.Name = "CmbModel";
            // 
            // LblDevName
            // 
            this.LblDevName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevName.AutoSize = true;
            this.LblDevName.Name = "LblDevName";
            this.LblDevName.Text = "名称";
            // 
            // TxtDevName
            // 
            this.TxtDevName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtDevName.Name = "TxtDevName";
            // 
            // LblGroupId
            // 
            this.LblGroupId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblGroupId.AutoSize = true;
            this.LblGroupId.Name = "LblGroupId";
            this.LblGroupId.Text = "通道";
            // 
            // CmbPassage
            // 
            this.CmbPassage.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbPassage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPassage.Name = "CmbPassage";
            // 
            // LblDirection
            // 
            this.LblDirection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDirection.AutoSize = true;
            this.LblDirection.Name = "LblDirection";
            this.LblDirection.Text = "方向";
            // 
            // CmbDirection
            // 
            this.CmbDirection.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDirection.Name = "CmbDirection";
            // 
            // UcPort
            // 
            this.UcPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UcPort.Name = "UcPort";
            // 
            // ChkReverse
            // 
            this.ChkReverse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkReverse.AutoSize = true;
            this.TlpMain.SetColumnSpan(this.ChkReverse, 2);
            this.ChkReverse.Name = "ChkReverse";
            this.ChkReverse.Text = "卡号反序";
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(86, 32);
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // UcCardReader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TlpMain);
            this.Name = "UcCardReader";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(468, 290);
            this.TlpMain.ResumeLayout(false);
            this.TlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private MyTableLayoutPanel TlpMain;
        private System.Windows.Forms.CheckBox ChkEnable;
        private System.Windows.Forms.Label LblDevicType;
        private System.Windows.Forms.ComboBox CmbDevType;
        private System.Windows.Forms.Label LblModel;
        private System.Windows.Forms.ComboBox CmbModel;
        private System.Windows.Forms.Label LblDevName;
        private System.Windows.Forms.TextBox TxtDevName;
        private System.Windows.Forms.Label LblGroupId;
        private System.Windows.Forms.ComboBox CmbPassage;
        private System.Windows.Forms.Label LblDirection;
        private System.Windows.Forms.ComboBox CmbDirection;
        private UcPortOption UcPort;
        private System.Windows.Forms.CheckBox ChkReverse;
        private System.Windows.Forms.Button BtnSave;
    }
}
