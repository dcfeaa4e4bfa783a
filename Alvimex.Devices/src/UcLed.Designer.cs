using Alvimex.Controls;

namespace Alvimex.Devices
{
    partial class UcLed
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
            this.LblWidth = new System.Windows.Forms.Label();
            this.NumWidth = new System.Windows.Forms.NumericUpDown();
            this.LblHeight = new System.Windows.Forms.Label();
            this.NumHeight = new System.Windows.Forms.NumericUpDown();
            this.LblColorType = new System.Windows.Forms.Label();
            this.CmbColorType = new System.Windows.Forms.ComboBox();
            this.LblTotalLines = new System.Windows.Forms.Label();
            this.NumTotalLines = new System.Windows.Forms.NumericUpDown();
            this.LblFontSize = new System.Windows.Forms.Label();
            this.NumFontSize = new System.Windows.Forms.NumericUpDown();
            this.ChkSpecialVer = new System.Windows.Forms.CheckBox();
            this.TxtTestContent = new System.Windows.Forms.TextBox();
            this.BtnTest = new System.Windows.Forms.Button();
            this.BtnSpeechTest = new System.Windows.Forms.Button();
            this.BtnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NumWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumTotalLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumFontSize)).BeginInit();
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
            this.TlpMain.Controls.Add(this.LblWidth, 0, 4);
            this.TlpMain.Controls.Add(this.NumWidth, 1, 4);
            this.TlpMain.Controls.Add(this.LblHeight, 2, 4);
            this.TlpMain.Controls.Add(this.NumHeight, 3, 4);
            this.TlpMain.Controls.Add(this.LblColorType, 0, 5);
            this.TlpMain.Controls.Add(this.CmbColorType, 1, 5);
            this.TlpMain.Controls.Add(this.LblTotalLines, 2, 5);
            this.TlpMain.Controls.Add(this.NumTotalLines, 3, 5);
            this.TlpMain.Controls.Add(this.LblFontSize, 0, 6);
            this.TlpMain.Controls.Add(this.NumFontSize, 1, 6);
            this.TlpMain.Controls.Add(this.ChkSpecialVer, 3, 6);
            this.TlpMain.Controls.Add(this.TxtTestContent, 0, 7);
            this.TlpMain.Controls.Add(this.BtnTest, 1, 8);
            this.TlpMain.Controls.Add(this.BtnSpeechTest, 2, 8);
            this.TlpMain.Controls.Add(this.BtnSave, 3, 8);
            this.TlpMain.SetColumnSpan(this.UcPort, 4);
            this.TlpMain.SetColumnSpan(this.TxtTestContent, 4);
            this.TlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpMain.Name = "TlpMain";
            this.TlpMain.RowCount = 9;
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // ChkEnable
            // 
            this.ChkEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkEnable.AutoSize = true;
            this.ChkEnable.Name = "ChkEnable";
            this.ChkEnable.Text = "启用";
            // 
            // ChkSpecialVer
            // 
            this.ChkSpecialVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkSpecialVer.AutoSize = true;
            this.ChkSpecialVer.Name = "ChkSpecialVer";
            this.ChkSpecialVer.Text = "特殊版本";
            // 
            // LblDevicType
            // 
            this.LblDevicType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevicType.AutoSize = true;
            this.LblDevicType.Name = "LblDevicType";
            this.LblDevicType.Text = "类型";
            // 
            // LblModel
            // 
            this.LblModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblModel.AutoSize = true;
            this.LblModel.Name = "LblModel";
            this.LblModel.Text = "型号";
            // 
            // LblDevName
            // 
            this.LblDevName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDevName.AutoSize = true;
            this.LblDevName.Name = "LblDevName";
            this.LblDevName.Text = "名称";
            // 
            // LblGroupId
            // 
            this.LblGroupId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblGroupId.AutoSize = true;
            this.LblGroupId.Name = "LblGroupId";
            this.LblGroupId.Text = "通道";
            // 
            // LblDirection
            // 
            this.LblDirection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDirection.AutoSize = true;
            this.LblDirection.Name = "LblDirection";
            this.LblDirection.Text = "方向";
            // 
            // LblWidth
            // 
            this.LblWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblWidth.AutoSize = true;
            this.LblWidth.Name = "LblWidth";
            this.LblWidth.Text = "宽度";
            // 
            // LblHeight
            // 
            this.LblHeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblHeight.AutoSize = true;
            this.LblHeight.Name = "LblHeight";
            this.LblHeight.Text = "高度";
            // 
            // LblColorType
            // 
            this.LblColorType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblColorType.AutoSize = true;
            this.LblColorType.Name = "LblColorType";
            this.LblColorType.Text = "颜色";
            // 
            // LblTotalLines
            // 
            this.LblTotalLines.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblTotalLines.AutoSize = true;
            this.LblTotalLines.Name = "LblTotalLines";
            this.LblTotalLines.Text = "行数";
            // 
            // LblFontSize
            // 
            this.LblFontSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblFontSize.AutoSize = true;
            this.LblFontSize.Name = "LblFontSize";
            this.LblFontSize.Text = "字号";
            // 
            // CmbDevType
            // 
            this.CmbDevType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDevType.Name = "CmbDevType";
            // 
            // CmbModel
            // 
            this.CmbModel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbModel.Items.AddRange(new object[] { "科达8000", "灵信", "龙旗", "海康" });
            this.CmbModel.Name = "CmbModel";
            // 
            // CmbPassage
            // 
            this.CmbPassage.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbPassage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPassage.Name = "CmbPassage";
            // 
            // CmbDirection
            // 
            this.CmbDirection.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDirection.Name = "CmbDirection";
            // 
            // CmbColorType
            // 
            this.CmbColorType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbColorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbColorType.Name = "CmbColorType";
            // 
            // NumWidth
            // 
            this.NumWidth.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumWidth.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.NumWidth.Name = "NumWidth";
            this.NumWidth.Value = new decimal(new int[] { 96, 0, 0, 0 });
            // 
            // NumHeight
            // 
            this.NumHeight.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumHeight.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.NumHeight.Name = "NumHeight";
            this.NumHeight.Value = new decimal(new int[] { 48, 0, 0, 0 });
            // 
            // NumTotalLines
            // 
            this.NumTotalLines.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumTotalLines.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.NumTotalLines.Name = "NumTotalLines";
            this.NumTotalLines.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // NumFontSize
            // 
            this.NumFontSize.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NumFontSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.NumFontSize.Name = "NumFontSize";
            this.NumFontSize.Value = new decimal(new int[] { 9, 0, 0, 0 });
            // 
            // TxtDevName
            // 
            this.TxtDevName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtDevName.Name = "TxtDevName";
            // 
            // TxtTestContent
            // 
            this.TxtTestContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtTestContent.Multiline = true;
            this.TxtTestContent.Name = "TxtTestContent";
            // 
            // UcPort
            // 
            this.UcPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UcPort.Name = "UcPort";
            // 
            // BtnTest
            // 
            this.BtnTest.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnTest.Name = "BtnTest";
            this.BtnTest.Size = new System.Drawing.Size(86, 32);
            this.BtnTest.Text = "显示测试";
            this.BtnTest.UseVisualStyleBackColor = true;
            this.BtnTest.Click += new System.EventHandler(this.BtnTest_Click);
            // 
            // BtnSpeechTest
            // 
            this.BtnSpeechTest.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnSpeechTest.Name = "BtnSpeechTest";
            this.BtnSpeechTest.Size = new System.Drawing.Size(86, 32);
            this.BtnSpeechTest.Text = "语音测试";
            this.BtnSpeechTest.UseVisualStyleBackColor = true;
            this.BtnSpeechTest.Click += new System.EventHandler(this.BtnSpeechTest_Click);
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
            // UcLed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TlpMain);
            this.Name = "UcLed";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(468, 430);
            ((System.ComponentModel.ISupportInitialize)(this.NumWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumTotalLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumFontSize)).EndInit();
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
        private System.Windows.Forms.Label LblWidth;
        private System.Windows.Forms.NumericUpDown NumWidth;
        private System.Windows.Forms.Label LblHeight;
        private System.Windows.Forms.NumericUpDown NumHeight;
        private System.Windows.Forms.Label LblColorType;
        private System.Windows.Forms.ComboBox CmbColorType;
        private System.Windows.Forms.Label LblTotalLines;
        private System.Windows.Forms.NumericUpDown NumTotalLines;
        private System.Windows.Forms.Label LblFontSize;
        private System.Windows.Forms.NumericUpDown NumFontSize;
        private System.Windows.Forms.CheckBox ChkSpecialVer;
        private System.Windows.Forms.TextBox TxtTestContent;
        private System.Windows.Forms.Button BtnTest;
        private System.Windows.Forms.Button BtnSpeechTest;
        private System.Windows.Forms.Button BtnSave;
    }
}
