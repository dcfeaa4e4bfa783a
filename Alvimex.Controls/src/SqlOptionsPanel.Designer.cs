namespace Alvimex.Controls
{
    partial class SqlOptionsPanel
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
            this.tbpBox = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tbpBox
            // 
            this.tbpBox.BackColor = System.Drawing.Color.Transparent;
            this.tbpBox.ColumnCount = 2;
            this.tbpBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpBox.Location = new System.Drawing.Point(0, 0);
            this.tbpBox.Name = "tbpBox";
            this.tbpBox.RowCount = 1;
            this.tbpBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpBox.Size = new System.Drawing.Size(420, 67);
            this.tbpBox.TabIndex = 0;
            // 
            // SqlOptionsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbpBox);
            this.Name = "SqlOptionsPanel";
            this.Size = new System.Drawing.Size(420, 67);
            this.Text = "SqlOptionsPanel";
            this.Load += new System.EventHandler(this.加载);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tbpBox;
    }
}
