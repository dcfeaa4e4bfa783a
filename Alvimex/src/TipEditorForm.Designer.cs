partial class TipEditorForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 设计器生成的方法存根
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.tabPageTips = new System.Windows.Forms.TabPage();
        this.panelTips = new System.Windows.Forms.Panel();
        this.flowTips = new System.Windows.Forms.FlowLayoutPanel();
        this.tabPageMessages = new System.Windows.Forms.TabPage();
        this.panelMessages = new System.Windows.Forms.Panel();
        this.flowMessages = new System.Windows.Forms.FlowLayoutPanel();
        this.tableLayoutButtons = new System.Windows.Forms.TableLayoutPanel();
        this.buttonExit = new System.Windows.Forms.Button();
        this.buttonSave = new System.Windows.Forms.Button();
        this.buttonReset = new System.Windows.Forms.Button();
        this.tableLayoutTags = new System.Windows.Forms.TableLayoutPanel();
        this.labelTags = new System.Windows.Forms.Label();
        this.gridTags = new System.Windows.Forms.DataGridView();
        this.columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.splitter = new System.Windows.Forms.Splitter();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.buttonRestart = new System.Windows.Forms.Button();
        this.tabControl.SuspendLayout();
        this.tabPageTips.SuspendLayout();
        this.panelTips.SuspendLayout();
        this.tabPageMessages.SuspendLayout();
        this.panelMessages.SuspendLayout();
        this.tableLayoutButtons.SuspendLayout();
        this.tableLayoutTags.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridTags)).BeginInit();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.tabPageTips);
        this.tabControl.Controls.Add(this.tabPageMessages);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.ItemSize = new System.Drawing.Size(60, 24);
        this.tabControl.Location = new System.Drawing.Point(0, 0);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(595, 474);
        this.tabControl.TabIndex = 0;
        this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectedIndexChanged);
        // 
        // tabPageTips
        // 
        this.tabPageTips.Controls.Add(this.panelTips);
        this.tabPageTips.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.tabPageTips.Location = new System.Drawing.Point(4, 28);
        this.tabPageTips.Name = "tabPageTips";
        this.tabPageTips.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageTips.Size = new System.Drawing.Size(587, 442);
        this.tabPageTips.TabIndex = 0;
        this.tabPageTips.Text = "常规";
        this.tabPageTips.UseVisualStyleBackColor = true;
        // 
        // panelTips
        // 
        this.panelTips.Controls.Add(this.flowTips);
        this.panelTips.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelTips.Location = new System.Drawing.Point(3, 3);
        this.panelTips.Name = "panelTips";
        this.panelTips.Size = new System.Drawing.Size(581, 436);
        this.panelTips.TabIndex = 0;
        // 
        // flowTips
        // 
        this.flowTips.AutoScroll = true;
        this.flowTips.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowTips.Location = new System.Drawing.Point(0, 0);
        this.flowTips.Name = "flowTips";
        this.flowTips.Size = new System.Drawing.Size(581, 436);
        this.flowTips.TabIndex = 0;
        // 
        // tabPageMessages
        // 
        this.tabPageMessages.Controls.Add(this.panelMessages);
        this.tabPageMessages.Location = new System.Drawing.Point(4, 28);
        this.tabPageMessages.Name = "tabPageMessages";
        this.tabPageMessages.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageMessages.Size = new System.Drawing.Size(587, 442);
        this.tabPageMessages.TabIndex = 1;
        this.tabPageMessages.Text = "发卡器配置";
        this.tabPageMessages.UseVisualStyleBackColor = true;
        // 
        // panelMessages
        // 
        this.panelMessages.Controls.Add(this.flowMessages);
        this.panelMessages.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelMessages.Location = new System.Drawing.Point(3, 3);
        this.panelMessages.Name = "panelMessages";
        this.panelMessages.Size = new System.Drawing.Size(581, 436);
        this.panelMessages.TabIndex = 0;
        // 
        // flowMessages
        // 
        this.flowMessages.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowMessages.Location = new System.Drawing.Point(0, 0);
        this.flowMessages.Name = "flowMessages";
        this.flowMessages.Size = new System.Drawing.Size(581, 436);
        this.flowMessages.TabIndex = 1;
        // 
        // tableLayoutButtons
        // 
        this.tableLayoutButtons.ColumnCount = 4;
        this.tableLayoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutButtons.Controls.Add(this.buttonRestart, 0, 0);
        this.tableLayoutButtons.Controls.Add(this.buttonExit, 3, 0);
        this.tableLayoutButtons.Controls.Add(this.buttonSave, 2, 0);
        this.tableLayoutButtons.Controls.Add(this.buttonReset, 1, 0);
        this.tableLayoutButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.tableLayoutButtons.Location = new System.Drawing.Point(0, 474);
        this.tableLayoutButtons.Name = "tableLayoutButtons";
        this.tableLayoutButtons.RowCount = 1;
        this.tableLayoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutButtons.Size = new System.Drawing.Size(598, 59);
        this.tableLayoutButtons.TabIndex = 1;
        // 
        // buttonExit
        // 
        this.buttonExit.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.buttonExit.Location = new System.Drawing.Point(473, 10);
        this.buttonExit.Name = "buttonExit";
        this.buttonExit.Size = new System.Drawing.Size(98, 38);
        this.buttonExit.TabIndex = 1;
        this.buttonExit.Text = "退出";
        this.buttonExit.UseVisualStyleBackColor = true;
        this.buttonExit.Click += new System.EventHandler(this.OnExitClick);
        // 
        // buttonSave
        // 
        this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.buttonSave.Location = new System.Drawing.Point(323, 10);
        this.buttonSave.Name = "buttonSave";
        this.buttonSave.Size = new System.Drawing.Size(98, 38);
        this.buttonSave.TabIndex = 0;
        this.buttonSave.Text = "保存(F2)";
        this.buttonSave.UseVisualStyleBackColor = true;
        this.buttonSave.Click += new System.EventHandler(this.OnSaveClick);
        // 
        // buttonReset
        // 
        this.buttonReset.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.buttonReset.Location = new System.Drawing.Point(174, 10);
        this.buttonReset.Name = "buttonReset";
        this.buttonReset.Size = new System.Drawing.Size(98, 38);
        this.buttonReset.TabIndex = 2;
        this.buttonReset.Text = "重置";
        this.buttonReset.UseVisualStyleBackColor = true;
        this.buttonReset.Click += new System.EventHandler(this.OnResetClick);
        // 
        // tableLayoutTags
        // 
        this.tableLayoutTags.ColumnCount = 1;
        this.tableLayoutTags.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutTags.Controls.Add(this.labelTags, 0, 0);
        this.tableLayoutTags.Controls.Add(this.gridTags, 0, 1);
        this.tableLayoutTags.Dock = System.Windows.Forms.DockStyle.Right;
        this.tableLayoutTags.Location = new System.Drawing.Point(598, 0);
        this.tableLayoutTags.Name = "tableLayoutTags";
        this.tableLayoutTags.RowCount = 2;
        this.tableLayoutTags.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        this.tableLayoutTags.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutTags.Size = new System.Drawing.Size(228, 533);
        this.tableLayoutTags.TabIndex = 1;
        // 
        // labelTags
        // 
        this.labelTags.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.labelTags.AutoSize = true;
        this.labelTags.Location = new System.Drawing.Point(3, 5);
        this.labelTags.Name = "labelTags";
        this.labelTags.Size = new System.Drawing.Size(48, 19);
        this.labelTags.TabIndex = 0;
        this.labelTags.Text = "标签集";
        // 
        // gridTags
        // 
        this.gridTags.AllowUserToAddRows = false;
        this.gridTags.AllowUserToDeleteRows = false;
        this.gridTags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.gridTags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.columnValue,
        this.columnName});
        this.gridTags.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridTags.Location = new System.Drawing.Point(3, 33);
        this.gridTags.Name = "gridTags";
        this.gridTags.RowHeadersVisible = false;
        this.gridTags.RowTemplate.Height = 23;
        this.gridTags.Size = new System.Drawing.Size(222, 497);
        this.gridTags.TabIndex = 1;
        this.gridTags.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnGridCellDoubleClick);
        // 
        // columnValue
        // 
        this.columnValue.DataPropertyName = "Value";
        this.columnValue.HeaderText = "参数";
        this.columnValue.Name = "columnValue";
        this.columnValue.ReadOnly = true;
        // 
        // columnName
        // 
        this.columnName.DataPropertyName = "Name";
        this.columnName.HeaderText = "含义";
        this.columnName.Name = "columnName";
        this.columnName.ReadOnly = true;
        // 
        // splitter
        // 
        this.splitter.Dock = System.Windows.Forms.DockStyle.Right;
        this.splitter.Location = new System.Drawing.Point(595, 0);
        this.splitter.Name = "splitter";
        this.splitter.Size = new System.Drawing.Size(3, 474);
        this.splitter.TabIndex = 2;
        this.splitter.TabStop = false;
        // 
        // buttonRestart
        // 
        this.buttonRestart.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.buttonRestart.Location = new System.Drawing.Point(25, 10);
        this.buttonRestart.Name = "buttonRestart";
        this.buttonRestart.Size = new System.Drawing.Size(98, 38);
        this.buttonRestart.TabIndex = 3;
        this.buttonRestart.Text = "重启设备(F4)";
        this.buttonRestart.UseVisualStyleBackColor = true;
        // 
        // TipEditorForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(826, 533);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.splitter);
        this.Controls.Add(this.tableLayoutButtons);
        this.Controls.Add(this.tableLayoutTags);
        this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.Name = "TipEditorForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "软件配置";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.Shown += new System.EventHandler(this.OnFormShown);
        this.tabControl.ResumeLayout(false);
        this.tabPageTips.ResumeLayout(false);
        this.panelTips.ResumeLayout(false);
        this.tabPageMessages.ResumeLayout(false);
        this.panelMessages.ResumeLayout(false);
        this.tableLayoutButtons.ResumeLayout(false);
        this.tableLayoutTags.ResumeLayout(false);
        this.tableLayoutTags.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridTags)).EndInit();
        this.ResumeLayout(false);

    }
}
