using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

sealed partial class DeviceManagerForm
{
    /// <summary>
          /// 设计器必需的变量。
          /// </summary>
    private IContainer components = null;

    private TreeView deviceTree;
    private ImageList deviceImageList;
    private Panel leftPanel;
    private TableLayoutPanel toolLayoutPanel;
    private Splitter splitter;
    private CheckBox groupByPassageCheckBox;
    private GroupBox detailGroupBox;
    private ToolStrip toolStrip;
    private ToolStripButton refreshButton;
    private ToolStripButton addButton;
    private ToolStripButton deleteButton;
    private ToolStripDropDownButton moreDropDownButton;
    private ToolStripMenuItem cardWriterMenuItem;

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

    /// <summary>
    /// 设计器支持所需的方法
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceManagerForm));
        this.deviceTree = new TreeView();
        this.deviceImageList = new ImageList(this.components);
        this.leftPanel = new Panel();
        this.toolLayoutPanel = new TableLayoutPanel();
        this.toolStrip = new ToolStrip();
        this.refreshButton = new ToolStripButton();
        this.addButton = new ToolStripButton();
        this.deleteButton = new ToolStripButton();
        this.moreDropDownButton = new ToolStripDropDownButton();
        this.cardWriterMenuItem = new ToolStripMenuItem();
        this.groupByPassageCheckBox = new CheckBox();
        this.splitter = new Splitter();
        this.detailGroupBox = new GroupBox();
        this.leftPanel.SuspendLayout();
        this.toolLayoutPanel.SuspendLayout();
        this.toolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // deviceTree
        // 
        this.deviceTree.BorderStyle = BorderStyle.None;
        this.deviceTree.Dock = DockStyle.Fill;
        this.deviceTree.ImageIndex = 0;
        this.deviceTree.ImageList = this.deviceImageList;
        this.deviceTree.Location = new Point(0, 72);
        this.deviceTree.Margin = new Padding(4);
        this.deviceTree.Name = IntegrityChecker.auu(1244173373);
        this.deviceTree.SelectedImageIndex = 0;
        this.deviceTree.Size = new Size(309, 494);
        this.deviceTree.TabIndex = 2;
        this.deviceTree.AfterSelect += new TreeViewEventHandler(this.DeviceTree_AfterSelect);
        // 
        // deviceImageList
        // 
        this.deviceImageList.ImageStream = (ImageListStreamer)resources.GetObject(IntegrityChecker.auu(1244173517));
        this.deviceImageList.TransparentColor = Color.Transparent;
        this.deviceImageList.Images.SetKeyName(0, IntegrityChecker.auu(1244173544));
        this.deviceImageList.Images.SetKeyName(1, IntegrityChecker.auu(1244173542));
        this.deviceImageList.Images.SetKeyName(2, IntegrityChecker.auu(1244173448));
        this.deviceImageList.Images.SetKeyName(3, IntegrityChecker.auu(1244173445));
        this.deviceImageList.Images.SetKeyName(4, IntegrityChecker.auu(1244173471));
        this.deviceImageList.Images.SetKeyName(5, IntegrityChecker.auu(1244173312));
        this.deviceImageList.Images.SetKeyName(6, IntegrityChecker.auu(1244173486));
        this.deviceImageList.Images.SetKeyName(7, IntegrityChecker.auu(1244173496));
        this.deviceImageList.Images.SetKeyName(8, IntegrityChecker.auu(1244173494));
        // 
        // leftPanel
        // 
        this.leftPanel.BackColor = Color.Transparent;
        this.leftPanel.Controls.Add(this.deviceTree);
        this.leftPanel.Controls.Add(this.toolLayoutPanel);
        this.leftPanel.Dock = DockStyle.Left;
        this.leftPanel.Location = new Point(7, 7);
        this.leftPanel.Margin = new Padding(4);
        this.leftPanel.Name = IntegrityChecker.auu(1244173657);
        this.leftPanel.Size = new Size(309, 566);
        this.leftPanel.TabIndex = 4;
        // 
        // toolLayoutPanel
        // 
        this.toolLayoutPanel.ColumnCount = 1;
        this.toolLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.toolLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.toolLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.toolLayoutPanel.Controls.Add(this.toolStrip, 0, 0);
        this.toolLayoutPanel.Controls.Add(this.groupByPassageCheckBox, 0, 1);
        this.toolLayoutPanel.Dock = DockStyle.Top;
        this.toolLayoutPanel.Location = new Point(0, 0);
        this.toolLayoutPanel.Margin = new Padding(4);
        this.toolLayoutPanel.Name = IntegrityChecker.auu(1244176149);
        this.toolLayoutPanel.RowCount = 2;
        this.toolLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.toolLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.toolLayoutPanel.Size = new Size(309, 72);
        this.toolLayoutPanel.TabIndex = 3;
        // 
        // toolStrip
        // 
        this.toolStrip.Dock = DockStyle.Fill;
        this.toolStrip.Font = new Font(IntegrityChecker.auu(1244173672), 10F);
        this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.refreshButton,
            this.addButton,
            this.deleteButton,
            this.moreDropDownButton});
        this.toolStrip.Location = new Point(0, 0);
        this.toolStrip.Name = IntegrityChecker.auu(1244172664);
        this.toolStrip.Size = new Size(309, 36);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = IntegrityChecker.auu(1244172664);
        // 
        // refreshButton
        // 
        this.refreshButton.Image = (Image)resources.GetObject(IntegrityChecker.auu(1244173683));
        this.refreshButton.ImageTransparentColor = Color.Magenta;
        this.refreshButton.Name = IntegrityChecker.auu(1244173592);
        this.refreshButton.Size = new Size(57, 33);
        this.refreshButton.Text = IntegrityChecker.auu(1244173611);
        this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
        // 
        // addButton
        // 
        this.addButton.Image = (Image)resources.GetObject(IntegrityChecker.auu(1244173604));
        this.addButton.ImageTransparentColor = Color.Magenta;
        this.addButton.Name = IntegrityChecker.auu(1244173769);
        this.addButton.Size = new Size(57, 33);
        this.addButton.Text = IntegrityChecker.auu(1244173764);
        this.addButton.Click += new System.EventHandler(this.AddButton_Click);
        // 
        // deleteButton
        // 
        this.deleteButton.Image = (Image)resources.GetObject(IntegrityChecker.auu(1244173777));
        this.deleteButton.ImageTransparentColor = Color.Magenta;
        this.deleteButton.Name = IntegrityChecker.auu(1244173799);
        this.deleteButton.Size = new Size(57, 33);
        this.deleteButton.Text = "删除";
        this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
        // 
        // moreDropDownButton
        // 
        this.moreDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.cardWriterMenuItem});
        this.moreDropDownButton.Image = (Image)resources.GetObject(IntegrityChecker.auu(1244173815));
        this.moreDropDownButton.ImageTransparentColor = Color.Magenta;
        this.moreDropDownButton.Name = IntegrityChecker.auu(1244173722);
        this.moreDropDownButton.Size = new Size(66, 33);
        this.moreDropDownButton.Text = IntegrityChecker.auu(1244173739);
        // 
        // cardWriterMenuItem
        // 
        this.cardWriterMenuItem.Name = IntegrityChecker.auu(1244173732);
        this.cardWriterMenuItem.Size = new Size(180, 24);
        this.cardWriterMenuItem.Text = IntegrityChecker.auu(1244176295);
        this.cardWriterMenuItem.Click += new System.EventHandler(this.CardWriterMenuItem_Click);
        // 
        // groupByPassageCheckBox
        // 
        this.groupByPassageCheckBox.Anchor = AnchorStyles.Left;
        this.groupByPassageCheckBox.AutoSize = true;
        this.groupByPassageCheckBox.Checked = true;
        this.groupByPassageCheckBox.CheckState = CheckState.Checked;
        this.groupByPassageCheckBox.Location = new Point(4, 42);
        this.groupByPassageCheckBox.Margin = new Padding(4);
        this.groupByPassageCheckBox.Name = IntegrityChecker.auu(1244173897);
        this.groupByPassageCheckBox.Size = new Size(93, 23);
        this.groupByPassageCheckBox.TabIndex = 3;
        this.groupByPassageCheckBox.Text = IntegrityChecker.auu(1244173905);
        this.groupByPassageCheckBox.UseVisualStyleBackColor = true;
        this.groupByPassageCheckBox.Click += new System.EventHandler(this.GroupByPassageCheckBox_Click);
        // 
        // splitter
        // 
        this.splitter.BackColor = Color.Silver;
        this.splitter.Location = new Point(316, 7);
        this.splitter.Margin = new Padding(4);
        this.splitter.Name = IntegrityChecker.auu(1244172901);
        this.splitter.Size = new Size(1, 566);
        this.splitter.TabIndex = 5;
        this.splitter.TabStop = false;
        // 
        // detailGroupBox
        // 
        this.detailGroupBox.BackColor = Color.Transparent;
        this.detailGroupBox.Dock = DockStyle.Fill;
        this.detailGroupBox.Location = new Point(317, 7);
        this.detailGroupBox.Name = IntegrityChecker.auu(1244173920);
        this.detailGroupBox.Size = new Size(488, 566);
        this.detailGroupBox.TabIndex = 6;
        this.detailGroupBox.TabStop = false;
        this.detailGroupBox.Text = IntegrityChecker.auu(1244173939);
        // 
        // DeviceManagerForm
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(812, 580);
        this.Controls.Add(this.detailGroupBox);
        this.Controls.Add(this.splitter);
        this.Controls.Add(this.leftPanel);
        this.DoubleBuffered = true;
        this.Font = new Font(IntegrityChecker.auu(1244183517), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.Icon = (Icon)resources.GetObject(IntegrityChecker.auu(1244175985));
        this.Margin = new Padding(4);
        this.Name = IntegrityChecker.auu(1244173824);
        this.Padding = new Padding(7);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = IntegrityChecker.auu(1244173864);
        this.FormClosing += new FormClosingEventHandler(this.DeviceManagerForm_FormClosing);
        this.Load += new System.EventHandler(this.DeviceTree_AfterSelect);
        this.Shown += new System.EventHandler(this.DeviceManagerForm_Shown);
        this.leftPanel.ResumeLayout(false);
        this.toolLayoutPanel.ResumeLayout(false);
        this.toolLayoutPanel.PerformLayout();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.ResumeLayout(false);
    }
}
