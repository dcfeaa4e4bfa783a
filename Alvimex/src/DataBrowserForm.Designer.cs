partial class DataBrowserForm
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

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        this.tvTitle = new System.Windows.Forms.TreeView();
        this.splitter1 = new System.Windows.Forms.Splitter();
        this.pnlCtrl = new System.Windows.Forms.Panel();
        this.pnlToolBar = new System.Windows.Forms.Panel();
        this.lblTableTitle = new System.Windows.Forms.Label();
        this.btnAdd = new System.Windows.Forms.Button();
        this.btnModify = new System.Windows.Forms.Button();
        this.btnDelete = new System.Windows.Forms.Button();
        this.btnRefresh = new System.Windows.Forms.Button();
        this.tBoxColValue = new System.Windows.Forms.TextBox();
        this.cbbColName = new System.Windows.Forms.ComboBox();
        this.dgvTable = new System.Windows.Forms.DataGridView();
        this.ContextMenu_DataGridView = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItem_ChangeHeadTitle = new System.Windows.Forms.ToolStripMenuItem();
        this.ContextMenuStrip_Form = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItem_ChangeNodeName = new System.Windows.Forms.ToolStripMenuItem();
        this.toolTip_Mana = new System.Windows.Forms.ToolTip(this.components);
        this.pnlCtrl.SuspendLayout();
        this.pnlToolBar.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
        this.ContextMenu_DataGridView.SuspendLayout();
        this.ContextMenuStrip_Form.SuspendLayout();
        this.SuspendLayout();
        // 
        // tvTitle
        // 
        this.tvTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.tvTitle.Dock = System.Windows.Forms.DockStyle.Left;
        this.tvTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.tvTitle.ForeColor = System.Drawing.Color.White;
        this.tvTitle.ItemHeight = 20;
        this.tvTitle.Location = new System.Drawing.Point(0, 0);
        this.tvTitle.Name = "tvTitle";
        this.tvTitle.Size = new System.Drawing.Size(215, 608);
        this.tvTitle.TabIndex = 39;
        this.toolTip_Mana.SetToolTip(this.tvTitle, "集合涉及各阈值及工具项的名称集合");
        this.tvTitle.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTitle_NodeMouseClick);
        // 
        // splitter1
        // 
        this.splitter1.Location = new System.Drawing.Point(215, 0);
        this.splitter1.Name = "splitter1";
        this.splitter1.Size = new System.Drawing.Size(3, 608);
        this.splitter1.TabIndex = 42;
        this.splitter1.TabStop = false;
        // 
        // pnlCtrl
        // 
        this.pnlCtrl.Controls.Add(this.pnlToolBar);
        this.pnlCtrl.Controls.Add(this.dgvTable);
        this.pnlCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlCtrl.Location = new System.Drawing.Point(218, 0);
        this.pnlCtrl.Name = "pnlCtrl";
        this.pnlCtrl.Size = new System.Drawing.Size(792, 608);
        this.pnlCtrl.TabIndex = 43;
        // 
        // pnlToolBar
        // 
        this.pnlToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlToolBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.pnlToolBar.Controls.Add(this.lblTableTitle);
        this.pnlToolBar.Controls.Add(this.btnAdd);
        this.pnlToolBar.Controls.Add(this.btnModify);
        this.pnlToolBar.Controls.Add(this.btnDelete);
        this.pnlToolBar.Controls.Add(this.btnRefresh);
        this.pnlToolBar.Controls.Add(this.tBoxColValue);
        this.pnlToolBar.Controls.Add(this.cbbColName);
        this.pnlToolBar.Location = new System.Drawing.Point(0, 0);
        this.pnlToolBar.Name = "pnlToolBar";
        this.pnlToolBar.Size = new System.Drawing.Size(780, 79);
        this.pnlToolBar.TabIndex = 44;
        // 
        // lblTableTitle
        // 
        this.lblTableTitle.AutoSize = true;
        this.lblTableTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(31)))), ((int)(((byte)(76)))));
        this.lblTableTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblTableTitle.ForeColor = System.Drawing.Color.White;
        this.lblTableTitle.Location = new System.Drawing.Point(7, 9);
        this.lblTableTitle.Name = "lblTableTitle";
        this.lblTableTitle.Size = new System.Drawing.Size(40, 16);
        this.lblTableTitle.TabIndex = 52;
        this.lblTableTitle.Text = "SysX";
        // 
        // btnAdd
        // 
        this.btnAdd.Location = new System.Drawing.Point(481, 33);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(87, 30);
        this.btnAdd.TabIndex = 49;
        this.btnAdd.Text = "添加节点";
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // btnModify
        // 
        this.btnModify.Location = new System.Drawing.Point(388, 33);
        this.btnModify.Name = "btnModify";
        this.btnModify.Size = new System.Drawing.Size(87, 30);
        this.btnModify.TabIndex = 48;
        this.btnModify.Text = "确认修改";
        this.btnModify.UseVisualStyleBackColor = true;
        this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
        // 
        // btnDelete
        // 
        this.btnDelete.Location = new System.Drawing.Point(295, 33);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(87, 30);
        this.btnDelete.TabIndex = 47;
        this.btnDelete.Text = "删除";
        this.btnDelete.UseVisualStyleBackColor = true;
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // btnRefresh
        // 
        this.btnRefresh.Location = new System.Drawing.Point(202, 33);
        this.btnRefresh.Name = "btnRefresh";
        this.btnRefresh.Size = new System.Drawing.Size(87, 30);
        this.btnRefresh.TabIndex = 46;
        this.btnRefresh.Text = "刷新";
        this.btnRefresh.UseVisualStyleBackColor = true;
        this.btnRefresh.Click += new System.EventHandler(this.btnSearch_Click);
        // 
        // tBoxColValue
        // 
        this.tBoxColValue.Location = new System.Drawing.Point(106, 38);
        this.tBoxColValue.Name = "tBoxColValue";
        this.tBoxColValue.Size = new System.Drawing.Size(91, 21);
        this.tBoxColValue.TabIndex = 45;
        this.toolTip_Mana.SetToolTip(this.tBoxColValue, "输入被搜索的关键字");
        this.tBoxColValue.TextChanged += new System.EventHandler(this.tBoxColValue_TextChanged);
        this.tBoxColValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBoxColValue_KeyDown);
        // 
        // cbbColName
        // 
        this.cbbColName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbbColName.FormattingEnabled = true;
        this.cbbColName.Location = new System.Drawing.Point(9, 38);
        this.cbbColName.Name = "cbbColName";
        this.cbbColName.Size = new System.Drawing.Size(91, 20);
        this.cbbColName.TabIndex = 44;
        // 
        // dgvTable
        // 
        this.dgvTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvTable.DefaultCellStyle = dataGridViewCellStyle2;
        this.dgvTable.Location = new System.Drawing.Point(9, 97);
        this.dgvTable.Name = "dgvTable";
        this.dgvTable.RowTemplate.Height = 23;
        this.dgvTable.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvTable.Size = new System.Drawing.Size(305, 61);
        this.dgvTable.TabIndex = 43;
        this.toolTip_Mana.SetToolTip(this.dgvTable, "表头表格项，右键更改项");
        this.dgvTable.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_HeaderCell_MouseClick);
        this.dgvTable.DoubleClick += new System.EventHandler(this.listBoxTable_DoubleClick);
        // 
        // ContextMenu_DataGridView
        // 
        this.ContextMenu_DataGridView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem_ChangeHeadTitle});
        this.ContextMenu_DataGridView.Name = "contextMenuStrip_DataGridView";
        this.ContextMenu_DataGridView.Size = new System.Drawing.Size(137, 26);
        // 
        // toolStripMenuItem_ChangeHeadTitle
        // 
        this.toolStripMenuItem_ChangeHeadTitle.Name = "toolStripMenuItem_ChangeHeadTitle";
        this.toolStripMenuItem_ChangeHeadTitle.Size = new System.Drawing.Size(136, 22);
        this.toolStripMenuItem_ChangeHeadTitle.Text = "词条名称注释";
        this.toolStripMenuItem_ChangeHeadTitle.Click += new System.EventHandler(this.toolStripMenuItem_ChangeHeadTitle_Click);
        // 
        // ContextMenuStrip_Form
        // 
        this.ContextMenuStrip_Form.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem_ChangeNodeName});
        this.ContextMenuStrip_Form.Name = "contextMenuStrip_DataGridView";
        this.ContextMenuStrip_Form.Size = new System.Drawing.Size(137, 26);
        // 
        // toolStripMenuItem_ChangeNodeName
        // 
        this.toolStripMenuItem_ChangeNodeName.Name = "toolStripMenuItem_ChangeNodeName";
        this.toolStripMenuItem_ChangeNodeName.Size = new System.Drawing.Size(136, 22);
        this.toolStripMenuItem_ChangeNodeName.Text = "树节点名称注释";
        this.toolStripMenuItem_ChangeNodeName.Click += new System.EventHandler(this.toolStripMenuItem_ChangeNodeName_Click);
        // 
        // DataBrowserForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.ClientSize = new System.Drawing.Size(1010, 608);
        this.Controls.Add(this.pnlCtrl);
        this.Controls.Add(this.splitter1);
        this.Controls.Add(this.tvTitle);
        this.KeyPreview = true;
        this.Name = "ShareManaForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "数据集合管理器";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataBrowserForm_FormClosing);
        this.Load += new System.EventHandler(this.DataBrowserForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataBrowserForm_KeyDown);
        this.pnlCtrl.ResumeLayout(false);
        this.pnlToolBar.ResumeLayout(false);
        this.pnlToolBar.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
        this.ContextMenu_DataGridView.ResumeLayout(false);
        this.ContextMenuStrip_Form.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
    private System.Windows.Forms.TreeView tvTitle;
    private System.Windows.Forms.Splitter splitter1;
    private System.Windows.Forms.Panel pnlCtrl;
    private System.Windows.Forms.Panel pnlToolBar;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnModify;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.Button btnRefresh;
    private System.Windows.Forms.TextBox tBoxColValue;
    private System.Windows.Forms.ComboBox cbbColName;
    private System.Windows.Forms.DataGridView dgvTable;
    private System.Windows.Forms.Label lblTableTitle;
    private System.Windows.Forms.ContextMenuStrip ContextMenu_DataGridView;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ChangeHeadTitle;
    private System.Windows.Forms.ContextMenuStrip ContextMenuStrip_Form;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ChangeNodeName;
    private System.Windows.Forms.ToolTip toolTip_Mana;
}
