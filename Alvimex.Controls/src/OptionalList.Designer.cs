namespace Alvimex.Controls
{
    partial class OptionalList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionalList));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rightList = new System.Windows.Forms.ListBox();
            this.rightTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.leftList = new System.Windows.Forms.ListBox();
            this.leftTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddChecked = new System.Windows.Forms.Button();
            this.btnRemoveChecked = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnRemoveDown = new System.Windows.Forms.Button();
            this.btnRemoveUp = new System.Windows.Forms.Button();
            this.toolTipControl1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(500, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rightList);
            this.panel1.Controls.Add(this.rightTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(303, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 394);
            this.panel1.TabIndex = 2;
            // 
            // rightList
            // 
            this.rightList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rightList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.rightList.FormattingEnabled = true;
            this.rightList.ItemHeight = 12;
            this.rightList.Location = new System.Drawing.Point(5, 31);
            this.rightList.Name = "rightList";
            this.rightList.ScrollAlwaysVisible = true;
            this.rightList.Size = new System.Drawing.Size(186, 364);
            this.rightList.TabIndex = 2;
            this.rightList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.list_DrawItem);
            // 
            // rightTitle
            // 
            this.rightTitle.AutoSize = true;
            this.rightTitle.Location = new System.Drawing.Point(7, 12);
            this.rightTitle.Name = "rightTitle";
            this.rightTitle.Size = new System.Drawing.Size(77, 12);
            this.rightTitle.TabIndex = 1;
            this.rightTitle.Text = "已选";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.leftList);
            this.panel2.Controls.Add(this.leftTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(194, 394);
            this.panel2.TabIndex = 4;
            // 
            // leftList
            // 
            this.leftList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.leftList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.leftList.FormattingEnabled = true;
            this.leftList.ItemHeight = 12;
            this.leftList.Location = new System.Drawing.Point(5, 31);
            this.leftList.Name = "leftList";
            this.leftList.ScrollAlwaysVisible = true;
            this.leftList.Size = new System.Drawing.Size(186, 364);
            this.leftList.TabIndex = 4;
            this.leftList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.list_DrawItem);
            // 
            // leftTitle
            // 
            this.leftTitle.AutoSize = true;
            this.leftTitle.Location = new System.Drawing.Point(12, 12);
            this.leftTitle.Name = "leftTitle";
            this.leftTitle.Size = new System.Drawing.Size(77, 12);
            this.leftTitle.TabIndex = 3;
            this.leftTitle.Text = "可选";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btnAddChecked, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnRemoveChecked, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnRemoveAll, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.btnRemoveDown, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.btnRemoveUp, 0, 5);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(203, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(94, 394);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // btnAddChecked
            // 
            this.btnAddChecked.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddChecked.Image = ((System.Drawing.Image)(resources.GetObject("btnAddChecked.Image")));
            this.btnAddChecked.Location = new System.Drawing.Point(17, 58);
            this.btnAddChecked.Name = "btnAddChecked";
            this.btnAddChecked.Size = new System.Drawing.Size(60, 30);
            this.btnAddChecked.TabIndex = 0;
            this.toolTipControl1.SetToolTip(this.btnAddChecked, "增加已勾选");
            this.btnAddChecked.UseVisualStyleBackColor = true;
            this.btnAddChecked.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemoveChecked
            // 
            this.btnRemoveChecked.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemoveChecked.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveChecked.Image")));
            this.btnRemoveChecked.Location = new System.Drawing.Point(17, 107);
            this.btnRemoveChecked.Name = "btnRemoveChecked";
            this.btnRemoveChecked.Size = new System.Drawing.Size(60, 30);
            this.btnRemoveChecked.TabIndex = 1;
            this.toolTipControl1.SetToolTip(this.btnRemoveChecked, "移除已勾选");
            this.btnRemoveChecked.UseVisualStyleBackColor = true;
            this.btnRemoveChecked.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemoveAll.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAll.Image")));
            this.btnRemoveAll.Location = new System.Drawing.Point(17, 156);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(60, 30);
            this.btnRemoveAll.TabIndex = 4;
            this.toolTipControl1.SetToolTip(this.btnRemoveAll, "清除所有已选项目");
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveUp_Click);
            // 
            // btnRemoveDown
            // 
            this.btnRemoveDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveDown.Image")));
            this.btnRemoveDown.Location = new System.Drawing.Point(17, 205);
            this.btnRemoveDown.Name = "btnRemoveDown";
            this.btnRemoveDown.Size = new System.Drawing.Size(60, 30);
            this.btnRemoveDown.TabIndex = 5;
            this.toolTipControl1.SetToolTip(this.btnRemoveDown, "下移已选项目");
            this.btnRemoveDown.UseVisualStyleBackColor = true;
            this.btnRemoveDown.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnRemoveUp
            // 
            this.btnRemoveUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveUp.Image")));
            this.btnRemoveUp.Location = new System.Drawing.Point(17, 254);
            this.btnRemoveUp.Name = "btnRemoveUp";
            this.btnRemoveUp.Size = new System.Drawing.Size(60, 30);
            this.btnRemoveUp.TabIndex = 3;
            this.toolTipControl1.SetToolTip(this.btnRemoveUp, "上移已选项目");
            this.btnRemoveUp.UseVisualStyleBackColor = true;
            this.btnRemoveUp.Click += new System.EventHandler(this.btnAddAtOnce_Click);
            // 
            // OptionalList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OptionalList";
            this.Size = new System.Drawing.Size(500, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolTip toolTipControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox rightList;
        private System.Windows.Forms.Label rightTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListBox leftList;
        private System.Windows.Forms.Label leftTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnAddChecked;
        private System.Windows.Forms.Button btnRemoveChecked;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Button btnRemoveDown;
        private System.Windows.Forms.Button btnRemoveUp;
    }
}
