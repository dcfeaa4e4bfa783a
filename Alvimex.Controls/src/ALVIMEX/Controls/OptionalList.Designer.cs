namespace ALVIMEX.Controls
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
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.lstRight = new System.Windows.Forms.ListBox();
            this.lblRight = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lstLeft = new System.Windows.Forms.ListBox();
            this.lblLeft = new System.Windows.Forms.Label();
            this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnMoveToLeft = new System.Windows.Forms.Button();
            this.btnMoveToRight = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnClearRight = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tlp.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.tlpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 3;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp.Controls.Add(this.pnlRight, 2, 0);
            this.tlp.Controls.Add(this.pnlLeft, 0, 0);
            this.tlp.Controls.Add(this.tlpButtons, 1, 0);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 1;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Size = new System.Drawing.Size(500, 400);
            this.tlp.TabIndex = 0;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.lstRight);
            this.pnlRight.Controls.Add(this.lblRight);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(303, 3);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(194, 394);
            this.pnlRight.TabIndex = 2;
            // 
            // lstRight
            // 
            this.lstRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstRight.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstRight.FormattingEnabled = true;
            this.lstRight.ItemHeight = 12;
            this.lstRight.Location = new System.Drawing.Point(5, 31);
            this.lstRight.Name = "lstRight";
            this.lstRight.ScrollAlwaysVisible = true;
            this.lstRight.Size = new System.Drawing.Size(186, 364);
            this.lstRight.TabIndex = 2;
            this.lstRight.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBox_DrawItem);
            // 
            // lblRight
            // 
            this.lblRight.AutoSize = true;
            this.lblRight.Location = new System.Drawing.Point(7, 12);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(77, 12);
            this.lblRight.TabIndex = 1;
            this.lblRight.Text = "已存在的项目";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.lstLeft);
            this.pnlLeft.Controls.Add(this.lblLeft);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(194, 394);
            this.pnlLeft.TabIndex = 4;
            // 
            // lstLeft
            // 
            this.lstLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLeft.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstLeft.FormattingEnabled = true;
            this.lstLeft.ItemHeight = 12;
            this.lstLeft.Location = new System.Drawing.Point(5, 31);
            this.lstLeft.Name = "lstLeft";
            this.lstLeft.ScrollAlwaysVisible = true;
            this.lstLeft.Size = new System.Drawing.Size(186, 364);
            this.lstLeft.TabIndex = 4;
            this.lstLeft.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBox_DrawItem);
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Location = new System.Drawing.Point(12, 12);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(77, 12);
            this.lblLeft.TabIndex = 3;
            this.lblLeft.Text = "可添加的项目";
            // 
            // tlpButtons
            // 
            this.tlpButtons.ColumnCount = 1;
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpButtons.Controls.Add(this.btnMoveToLeft, 0, 1);
            this.tlpButtons.Controls.Add(this.btnMoveToRight, 0, 2);
            this.tlpButtons.Controls.Add(this.btnMoveUp, 0, 3);
            this.tlpButtons.Controls.Add(this.btnMoveDown, 0, 4);
            this.tlpButtons.Controls.Add(this.btnClearRight, 0, 5);
            this.tlpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpButtons.Location = new System.Drawing.Point(203, 3);
            this.tlpButtons.Name = "tlpButtons";
            this.tlpButtons.RowCount = 8;
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpButtons.Size = new System.Drawing.Size(94, 394);
            this.tlpButtons.TabIndex = 5;
            // 
            // btnMoveToLeft
            // 
            this.btnMoveToLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMoveToLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveToLeft.Image")));
            this.btnMoveToLeft.Location = new System.Drawing.Point(17, 58);
            this.btnMoveToLeft.Name = "btnMoveToLeft";
            this.btnMoveToLeft.Size = new System.Drawing.Size(60, 30);
            this.btnMoveToLeft.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnMoveToLeft, "把右边的项目添加到左边");
            this.btnMoveToLeft.UseVisualStyleBackColor = true;
            this.btnMoveToLeft.Click += new System.EventHandler(this.btnMoveToLeft_Click);
            // 
            // btnMoveToRight
            // 
            this.btnMoveToRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMoveToRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveToRight.Image")));
            this.btnMoveToRight.Location = new System.Drawing.Point(17, 107);
            this.btnMoveToRight.Name = "btnMoveToRight";
            this.btnMoveToRight.Size = new System.Drawing.Size(60, 30);
            this.btnMoveToRight.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnMoveToRight, "把左边的项目添加到右边");
            this.btnMoveToRight.UseVisualStyleBackColor = true;
            this.btnMoveToRight.Click += new System.EventHandler(this.btnMoveToRight_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.Location = new System.Drawing.Point(17, 156);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(60, 30);
            this.btnMoveUp.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnMoveUp, "向上移动右边的元素");
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.BtnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.Location = new System.Drawing.Point(17, 205);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(60, 30);
            this.btnMoveDown.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnMoveDown, "向下移动右边的元素");
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnClearRight
            // 
            this.btnClearRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClearRight.Image = ((System.Drawing.Image)(resources.GetObject("btnClearRight.Image")));
            this.btnClearRight.Location = new System.Drawing.Point(17, 254);
            this.btnClearRight.Name = "btnClearRight";
            this.btnClearRight.Size = new System.Drawing.Size(60, 30);
            this.btnClearRight.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnClearRight, "清空右边的元素");
            this.btnClearRight.UseVisualStyleBackColor = true;
            this.btnClearRight.Click += new System.EventHandler(this.btnClearRight_Click);
            // 
            // OptionalList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp);
            this.Name = "OptionalList";
            this.Size = new System.Drawing.Size(500, 400);
            this.tlp.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.tlpButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlp;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.ListBox lstRight;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnClearRight;
        private System.Windows.Forms.Button btnMoveToRight;
        private System.Windows.Forms.Button btnMoveToLeft;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.ListBox lstLeft;
        private System.Windows.Forms.TableLayoutPanel tlpButtons;
    }
}
