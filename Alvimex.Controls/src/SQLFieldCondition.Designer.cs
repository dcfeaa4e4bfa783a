namespace Alvimex.Controls
{
    partial class SQLFieldCondition
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FieldList = new System.Windows.Forms.ComboBox();
            this.OpeList = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.47572F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.76214F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.76214F));
            this.tableLayoutPanel1.Controls.Add(this.FieldList, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.OpeList, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 25);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // FieldList
            // 
            this.FieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FieldList.FormattingEnabled = true;
            this.FieldList.Location = new System.Drawing.Point(3, 3);
            this.FieldList.Name = "FieldList";
            this.FieldList.Size = new System.Drawing.Size(79, 20);
            this.FieldList.TabIndex = 0;
            this.FieldList.SelectedValueChanged += new System.EventHandler(this.onFieldChanged);
            // 
            // OpeList
            // 
            this.OpeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OpeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OpeList.FormattingEnabled = true;
            this.OpeList.Location = new System.Drawing.Point(88, 3);
            this.OpeList.Name = "OpeList";
            this.OpeList.Size = new System.Drawing.Size(94, 20);
            this.OpeList.TabIndex = 1;
            this.OpeList.SelectedIndexChanged += new System.EventHandler(this.onOpeChanged);
            // 
            // SQLFieldCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(400, 25);
            this.Name = "SQLFieldCondition";
            this.Size = new System.Drawing.Size(400, 25);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox FieldList;
        private System.Windows.Forms.ComboBox OpeList;
    }
}
