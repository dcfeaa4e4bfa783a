partial class PreviewForm
{
    /// <summary>
    ///     必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.ContextMenuStrip previewMenu;
    private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem topmostToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

    /// <summary>
    ///     清理所有正在使用的资源。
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

    /// <summary>
    ///     设计器支持所需的方法。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
        this.previewMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.topmostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.previewMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // previewMenu
        // 
        this.previewMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topmostToolStripMenuItem,
            this.toolStripSeparator1,
            this.settingToolStripMenuItem});
        this.previewMenu.Name = "previewMenu";
        this.previewMenu.Size = new System.Drawing.Size(181, 76);
        this.previewMenu.Opening += new System.ComponentModel.CancelEventHandler(this.PreviewMenu_Opening);
        // 
        // settingToolStripMenuItem
        // 
        this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
        this.settingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
        this.settingToolStripMenuItem.Text = "设置";
        this.settingToolStripMenuItem.Click += new System.EventHandler(this.SettingToolStripMenuItem_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
        // 
        // topmostToolStripMenuItem
        // 
        this.topmostToolStripMenuItem.Name = "topmostToolStripMenuItem";
        this.topmostToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
        this.topmostToolStripMenuItem.Text = "最前显示";
        this.topmostToolStripMenuItem.Click += new System.EventHandler(this.TopmostToolStripMenuItem_Click);
        // 
        // PreviewForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(784, 561);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "PreviewForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "卡口抓拍服务";
        this.Activated += new System.EventHandler(this.PreviewForm_Activated);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PreviewForm_FormClosing);
        this.Load += new System.EventHandler(this.PreviewForm_Load);
        this.Shown += new System.EventHandler(this.PreviewForm_Shown);
        this.previewMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
