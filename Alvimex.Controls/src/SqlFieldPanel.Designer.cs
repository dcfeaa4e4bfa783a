namespace Alvimex.Controls
{
    partial class SqlFieldPanel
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
            this.cboField = new System.Windows.Forms.ComboBox();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.cboOperator = new System.Windows.Forms.ComboBox();
            this.cboValue1 = new System.Windows.Forms.ComboBox();
            this.cboValue2 = new System.Windows.Forms.ComboBox();
            this.flpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboField
            // 
            this.cboField.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboField.Location = new System.Drawing.Point(3, 3);
            this.cboField.MinimumSize = new System.Drawing.Size(63, 0);
            this.cboField.Name = "cboField";
            this.cboField.Size = new System.Drawing.Size(142, 20);
            this.cboField.TabIndex = 7;
            this.cboField.SelectedIndexChanged += new System.EventHandler(this.字段切换);
            // 
            // flpMain
            // 
            this.flpMain.AutoSize = true;
            this.flpMain.BackColor = System.Drawing.Color.Transparent;
            this.flpMain.Controls.Add(this.cboField);
            this.flpMain.Controls.Add(this.cboOperator);
            this.flpMain.Controls.Add(this.cboValue1);
            this.flpMain.Controls.Add(this.cboValue2);
            this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Margin = new System.Windows.Forms.Padding(0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(521, 27);
            this.flpMain.TabIndex = 2;
            // 
            // cboOperator
            // 
            this.cboOperator.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperator.Location = new System.Drawing.Point(151, 3);
            this.cboOperator.MinimumSize = new System.Drawing.Size(63, 0);
            this.cboOperator.Name = "cboOperator";
            this.cboOperator.Size = new System.Drawing.Size(70, 20);
            this.cboOperator.TabIndex = 1;
            // 
            // cboValue1
            // 
            this.cboValue1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboValue1.Location = new System.Drawing.Point(227, 3);
            this.cboValue1.MinimumSize = new System.Drawing.Size(63, 0);
            this.cboValue1.Name = "cboValue1";
            this.cboValue1.Size = new System.Drawing.Size(140, 20);
            this.cboValue1.TabIndex = 9;
            this.cboValue1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValueKeyDown_handler);
            // 
            // cboValue2
            // 
            this.cboValue2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboValue2.Location = new System.Drawing.Point(373, 3);
            this.cboValue2.MinimumSize = new System.Drawing.Size(63, 0);
            this.cboValue2.Name = "cboValue2";
            this.cboValue2.Size = new System.Drawing.Size(140, 20);
            this.cboValue2.TabIndex = 8;
            this.cboValue2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValueKeyDown_handler);
            // 
            // SqlFieldPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.flpMain);
            this.Name = "SqlFieldPanel";
            this.Size = new System.Drawing.Size(521, 27);
            this.Load += new System.EventHandler(this.加载);
            this.flpMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cboField;
        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private System.Windows.Forms.ComboBox cboOperator;
        private System.Windows.Forms.ComboBox cboValue1;
        private System.Windows.Forms.ComboBox cboValue2;
    }
}
