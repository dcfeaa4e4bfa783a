namespace ALVIMEX.Controls
{
    partial class UcImagesViewer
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcImagesViewer));
            this.TlpList = new System.Windows.Forms.TableLayoutPanel();
            this.StsInfo = new System.Windows.Forms.StatusStrip();
            this.LblImageIndex = new System.Windows.Forms.ToolStripStatusLabel();
            this.LblImageSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.LblDisplayScale = new System.Windows.Forms.ToolStripStatusLabel();
            this.LblImageName = new System.Windows.Forms.ToolStripStatusLabel();
            this.LblOther = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PnlBigView = new System.Windows.Forms.Panel();
            this.CmsImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmiExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.TlpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.BtnRotate = new System.Windows.Forms.Button();
            this.BtnPre = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.PbBigView = new ALVIMEX.Controls.PictureZoomBox();
            this.TsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.StsInfo.SuspendLayout();
            this.PnlBigView.SuspendLayout();
            this.CmsImage.SuspendLayout();
            this.TlpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbBigView)).BeginInit();
            this.SuspendLayout();
            // 
            // TlpList
            // 
            this.TlpList.ColumnCount = 1;
            this.TlpList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpList.Location = new System.Drawing.Point(3, 3);
            this.TlpList.Name = "TlpList";
            this.TlpList.RowCount = 1;
            this.TlpList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpList.Size = new System.Drawing.Size(201, 110);
            this.TlpList.TabIndex = 0;
            // 
            // StsInfo
            // 
            this.StsInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblImageIndex,
            this.LblImageSize,
            this.LblDisplayScale,
            this.LblImageName,
            this.LblOther});
            this.StsInfo.Location = new System.Drawing.Point(0, 298);
            this.StsInfo.Name = "StsInfo";
            this.StsInfo.Size = new System.Drawing.Size(401, 22);
            this.StsInfo.TabIndex = 2;
            this.StsInfo.Text = "statusStrip1";
            // 
            // LblImageIndex
            // 
            this.LblImageIndex.Name = "LblImageIndex";
            this.LblImageIndex.Size = new System.Drawing.Size(56, 17);
            this.LblImageIndex.Text = "图片数量";
            // 
            // LblImageSize
            // 
            this.LblImageSize.Name = "LblImageSize";
            this.LblImageSize.Size = new System.Drawing.Size(56, 17);
            this.LblImageSize.Text = "图片尺寸";
            // 
            // LblDisplayScale
            // 
            this.LblDisplayScale.Name = "LblDisplayScale";
            this.LblDisplayScale.Size = new System.Drawing.Size(44, 17);
            this.LblDisplayScale.Text = "百分比";
            // 
            // LblImageName
            // 
            this.LblImageName.Name = "LblImageName";
            this.LblImageName.Size = new System.Drawing.Size(56, 17);
            this.LblImageName.Text = "图片名称";
            // 
            // LblOther
            // 
            this.LblOther.Name = "LblOther";
            this.LblOther.Size = new System.Drawing.Size(56, 17);
            this.LblOther.Text = "其他信息";
            // 
            // PnlBigView
            // 
            this.PnlBigView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBigView.ContextMenuStrip = this.CmsImage;
            this.PnlBigView.Controls.Add(this.TlpButtons);
            this.PnlBigView.Controls.Add(this.PbBigView);
            this.PnlBigView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlBigView.Location = new System.Drawing.Point(3, 142);
            this.PnlBigView.Name = "PnlBigView";
            this.PnlBigView.Size = new System.Drawing.Size(385, 110);
            this.PnlBigView.TabIndex = 3;
            this.toolTip1.SetToolTip(this.PnlBigView, "双击切换大图/小图,滚轮缩放当前图片");
            // 
            // CmsImage
            // 
            this.CmsImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmiCopy,
            this.TsmiSaveAs,
            this.toolStripSeparator1,
            this.TsmiExportAll});
            this.CmsImage.Name = "CmsImage";
            this.CmsImage.Size = new System.Drawing.Size(193, 98);
            this.CmsImage.Opening += new System.ComponentModel.CancelEventHandler(this.CmsImage_Opening);
            // 
            // TsmiSaveAs
            // 
            this.TsmiSaveAs.Name = "TsmiSaveAs";
            this.TsmiSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.TsmiSaveAs.Size = new System.Drawing.Size(180, 22);
            this.TsmiSaveAs.Text = "另存为";
            this.TsmiSaveAs.Click += new System.EventHandler(this.TsmiSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // TsmiExportAll
            // 
            this.TsmiExportAll.Name = "TsmiExportAll";
            this.TsmiExportAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.TsmiExportAll.Size = new System.Drawing.Size(192, 22);
            this.TsmiExportAll.Text = "导出所有图片";
            this.TsmiExportAll.Click += new System.EventHandler(this.TsmiExportAll_Click);
            // 
            // TlpButtons
            // 
            this.TlpButtons.BackColor = System.Drawing.Color.Transparent;
            this.TlpButtons.ColumnCount = 5;
            this.TlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpButtons.Controls.Add(this.BtnRotate, 2, 0);
            this.TlpButtons.Controls.Add(this.BtnPre, 1, 0);
            this.TlpButtons.Controls.Add(this.BtnNext, 3, 0);
            this.TlpButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TlpButtons.Location = new System.Drawing.Point(0, 72);
            this.TlpButtons.Name = "TlpButtons";
            this.TlpButtons.RowCount = 1;
            this.TlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpButtons.Size = new System.Drawing.Size(385, 38);
            this.TlpButtons.TabIndex = 2;
            // 
            // BtnRotate
            // 
            this.BtnRotate.BackColor = System.Drawing.Color.Transparent;
            this.BtnRotate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRotate.BackgroundImage")));
            this.BtnRotate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnRotate.FlatAppearance.BorderSize = 0;
            this.BtnRotate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRotate.Location = new System.Drawing.Point(165, 3);
            this.BtnRotate.Name = "BtnRotate";
            this.BtnRotate.Size = new System.Drawing.Size(54, 32);
            this.BtnRotate.TabIndex = 3;
            this.BtnRotate.TabStop = false;
            this.toolTip1.SetToolTip(this.BtnRotate, "Ctrl+R");
            this.BtnRotate.UseVisualStyleBackColor = false;
            this.BtnRotate.Click += new System.EventHandler(this.BtnRotate_Click);
            // 
            // BtnPre
            // 
            this.BtnPre.BackColor = System.Drawing.Color.Transparent;
            this.BtnPre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnPre.BackgroundImage")));
            this.BtnPre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnPre.FlatAppearance.BorderSize = 0;
            this.BtnPre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnPre.Location = new System.Drawing.Point(105, 3);
            this.BtnPre.Name = "BtnPre";
            this.BtnPre.Size = new System.Drawing.Size(54, 32);
            this.BtnPre.TabIndex = 4;
            this.BtnPre.TabStop = false;
            this.toolTip1.SetToolTip(this.BtnPre, "↑ ←");
            this.BtnPre.UseVisualStyleBackColor = false;
            this.BtnPre.Click += new System.EventHandler(this.BtnPre_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.BackColor = System.Drawing.Color.Transparent;
            this.BtnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnNext.BackgroundImage")));
            this.BtnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnNext.FlatAppearance.BorderSize = 0;
            this.BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNext.Location = new System.Drawing.Point(225, 3);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(54, 32);
            this.BtnNext.TabIndex = 5;
            this.BtnNext.TabStop = false;
            this.toolTip1.SetToolTip(this.BtnNext, "↓ →");
            this.BtnNext.UseVisualStyleBackColor = false;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // PbBigView
            // 
            this.PbBigView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PbBigView.Image = null;
            this.PbBigView.Location = new System.Drawing.Point(0, 0);
            this.PbBigView.Name = "PbBigView";
            this.PbBigView.Size = new System.Drawing.Size(385, 110);
            this.PbBigView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PbBigView.TabIndex = 3;
            this.PbBigView.TabStop = false;
            this.PbBigView.ImageZoomed += new System.EventHandler(this.PbBigView_ImageZoomed);
            this.PbBigView.DoubleClick += new System.EventHandler(this.PbBigView_DoubleClick);
            this.PbBigView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            // 
            // TsmiCopy
            // 
            this.TsmiCopy.Name = "TsmiCopy";
            this.TsmiCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.TsmiCopy.Size = new System.Drawing.Size(180, 22);
            this.TsmiCopy.Text = "复制";
            this.TsmiCopy.Click += new System.EventHandler(this.TsmiCopy_Click);
            // 
            // UcImagesViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.PnlBigView);
            this.Controls.Add(this.StsInfo);
            this.Controls.Add(this.TlpList);
            this.Name = "UcImagesViewer";
            this.Size = new System.Drawing.Size(401, 320);
            this.Load += new System.EventHandler(this.UcImagesViewer_Load);
            this.StsInfo.ResumeLayout(false);
            this.StsInfo.PerformLayout();
            this.PnlBigView.ResumeLayout(false);
            this.CmsImage.ResumeLayout(false);
            this.TlpButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbBigView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TlpList;
        private System.Windows.Forms.StatusStrip StsInfo;
        private System.Windows.Forms.ToolStripStatusLabel LblImageSize;
        private System.Windows.Forms.ToolStripStatusLabel LblImageName;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel PnlBigView;
        private System.Windows.Forms.TableLayoutPanel TlpButtons;
        private System.Windows.Forms.ToolStripStatusLabel LblImageIndex;
        private System.Windows.Forms.ContextMenuStrip CmsImage;
        private System.Windows.Forms.ToolStripMenuItem TsmiExportAll;
        private System.Windows.Forms.ToolStripMenuItem TsmiSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button BtnRotate;
        private System.Windows.Forms.Button BtnPre;
        private System.Windows.Forms.Button BtnNext;
        private PictureZoomBox PbBigView;
        private System.Windows.Forms.ToolStripStatusLabel LblDisplayScale;
        private System.Windows.Forms.ToolStripStatusLabel LblOther;
        private System.Windows.Forms.ToolStripMenuItem TsmiCopy;
    }
}
