partial class LogForm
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
        var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(LogForm));
        backgroundPanel = new System.Windows.Forms.Panel();
        passageFormCtrl = new CredentialInputControl();
        backgroundSplitter = new System.Windows.Forms.Splitter();
        leftPanel = new System.Windows.Forms.Panel();
        passageView = new System.Windows.Forms.DataGridView();
        guardEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        passageId = new System.Windows.Forms.DataGridViewTextBoxColumn();
        passageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        leftButtonsPanel = new System.Windows.Forms.TableLayoutPanel();
        deletePassageBtn = new System.Windows.Forms.Button();
        refreshPassageBtn = new System.Windows.Forms.Button();
        addPassageBtn = new System.Windows.Forms.Button();
        backgroundPanel.SuspendLayout();
        leftPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)passageView).BeginInit();
        leftButtonsPanel.SuspendLayout();
        SuspendLayout();
        // 
        // backgroundPanel
        // 
        backgroundPanel.Controls.Add(passageFormCtrl);
        backgroundPanel.Controls.Add(backgroundSplitter);
        backgroundPanel.Controls.Add(leftPanel);
        backgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        backgroundPanel.Location = new System.Drawing.Point(0, 0);
        backgroundPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        backgroundPanel.Name = "backgroundPanel";
        backgroundPanel.Size = new System.Drawing.Size(884, 561);
        backgroundPanel.TabIndex = 5;
        // 
        // passageFormCtrl
        // 
        passageFormCtrl.Anchor = System.Windows.Forms.AnchorStyles.None;
        passageFormCtrl.Location = new System.Drawing.Point(341, 83);
        passageFormCtrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        passageFormCtrl.Name = "passageFormCtrl";
        passageFormCtrl.SetRemember(false);
        passageFormCtrl.SetUserName(string.Empty);
        passageFormCtrl.SetPassword(string.Empty);
        passageFormCtrl.Size = new System.Drawing.Size(433, 350);
        passageFormCtrl.TabIndex = 6;
        passageFormCtrl.AddSubmitted(OnPassageFormEntityChanged);
        // 
        // backgroundSplitter
        // 
        backgroundSplitter.BackColor = System.Drawing.Color.Silver;
        backgroundSplitter.Location = new System.Drawing.Point(266, 0);
        backgroundSplitter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        backgroundSplitter.Name = "backgroundSplitter";
        backgroundSplitter.Size = new System.Drawing.Size(3, 561);
        backgroundSplitter.TabIndex = 5;
        backgroundSplitter.TabStop = false;
        // 
        // leftPanel
        // 
        leftPanel.Controls.Add(passageView);
        leftPanel.Controls.Add(leftButtonsPanel);
        leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
        leftPanel.Location = new System.Drawing.Point(0, 0);
        leftPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        leftPanel.Name = "leftPanel";
        leftPanel.Size = new System.Drawing.Size(266, 561);
        leftPanel.TabIndex = 2;
        // 
        // passageView
        // 
        passageView.AllowUserToAddRows = false;
        passageView.AllowUserToDeleteRows = false;
        passageView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
        passageView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        passageView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        passageView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { guardEnable, passageId, passageName });
        passageView.Dock = System.Windows.Forms.DockStyle.Fill;
        passageView.Location = new System.Drawing.Point(0, 50);
        passageView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        passageView.Name = "passageView";
        passageView.RowHeadersVisible = false;
        passageView.RowTemplate.Height = 23;
        passageView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        passageView.Size = new System.Drawing.Size(266, 511);
        passageView.TabIndex = 1;
        passageView.CurrentCellChanged += OnPassageViewCurrentCellChanged;
        // 
        // guardEnable
        // 
        guardEnable.DataPropertyName = "Enable";
        guardEnable.HeaderText = "启用";
        guardEnable.Name = "Enable";
        guardEnable.ReadOnly = true;
        guardEnable.Width = 41;
        // 
        // passageId
        // 
        passageId.DataPropertyName = "PassageId";
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        passageId.DefaultCellStyle = dataGridViewCellStyle1;
        passageId.HeaderText = "通道号";
        passageId.Name = "PassageId";
        passageId.ReadOnly = true;
        passageId.Width = 60;
        // 
        // passageName
        // 
        passageName.DataPropertyName = "PassageName";
        passageName.HeaderText = "通道名称";
        passageName.Name = "PassageName";
        passageName.ReadOnly = true;
        passageName.Width = 86;
        // 
        // leftButtonsPanel
        // 
        leftButtonsPanel.ColumnCount = 3;
        leftButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        leftButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        leftButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        leftButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        leftButtonsPanel.Controls.Add(deletePassageBtn, 2, 0);
        leftButtonsPanel.Controls.Add(refreshPassageBtn, 1, 0);
        leftButtonsPanel.Controls.Add(addPassageBtn, 0, 0);
        leftButtonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
        leftButtonsPanel.Location = new System.Drawing.Point(0, 0);
        leftButtonsPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        leftButtonsPanel.Name = "leftButtonsPanel";
        leftButtonsPanel.RowCount = 1;
        leftButtonsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        leftButtonsPanel.Size = new System.Drawing.Size(266, 50);
        leftButtonsPanel.TabIndex = 4;
        // 
        // deletePassageBtn
        // 
        deletePassageBtn.Location = new System.Drawing.Point(179, 4);
        deletePassageBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        deletePassageBtn.Name = "deletePassageBtn";
        deletePassageBtn.Size = new System.Drawing.Size(81, 39);
        deletePassageBtn.TabIndex = 1;
        deletePassageBtn.Text = "删除";
        deletePassageBtn.UseVisualStyleBackColor = true;
        deletePassageBtn.Click += OnDeletePassageBtnClick;
        // 
        // refreshPassageBtn
        // 
        refreshPassageBtn.Location = new System.Drawing.Point(91, 4);
        refreshPassageBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        refreshPassageBtn.Name = "refreshPassageBtn";
        refreshPassageBtn.Size = new System.Drawing.Size(80, 39);
        refreshPassageBtn.TabIndex = 0;
        refreshPassageBtn.Text = "刷新";
        refreshPassageBtn.UseVisualStyleBackColor = true;
        refreshPassageBtn.Click += OnRefreshPassageBtnClick;
        // 
        // addPassageBtn
        // 
        addPassageBtn.Location = new System.Drawing.Point(3, 4);
        addPassageBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        addPassageBtn.Name = "addPassageBtn";
        addPassageBtn.Size = new System.Drawing.Size(80, 39);
        addPassageBtn.TabIndex = 2;
        addPassageBtn.Text = "新增通道";
        addPassageBtn.UseVisualStyleBackColor = true;
        addPassageBtn.Click += OnAddPassageBtnClick;
        // 
        // LogForm
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        ClientSize = new System.Drawing.Size(884, 561);
        Controls.Add(backgroundPanel);
        Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        Name = "PassageDialog";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "通道管理";
        Load += OnThisLoad;
        Shown += OnThisShown;
        backgroundPanel.ResumeLayout(false);
        leftPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)passageView).EndInit();
        leftButtonsPanel.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel backgroundPanel;
    private System.Windows.Forms.Panel leftPanel;
    private System.Windows.Forms.DataGridView passageView;
    private System.Windows.Forms.DataGridViewCheckBoxColumn guardEnable;
    private System.Windows.Forms.DataGridViewTextBoxColumn passageId;
    private System.Windows.Forms.DataGridViewTextBoxColumn passageName;
    private System.Windows.Forms.TableLayoutPanel leftButtonsPanel;
    private System.Windows.Forms.Button deletePassageBtn;
    private System.Windows.Forms.Button refreshPassageBtn;
    private System.Windows.Forms.Button addPassageBtn;
    private System.Windows.Forms.Splitter backgroundSplitter;
    private CredentialInputControl passageFormCtrl;
}
