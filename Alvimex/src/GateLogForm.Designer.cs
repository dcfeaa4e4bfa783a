partial class GateLogForm
{
    /// <summary>
    /// 设计器所需的成员变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ToolStripMenuItem tsmiRefresh;
    private System.Windows.Forms.Label lblFromTime;
    private System.Windows.Forms.Button btnQuery;
    private System.Windows.Forms.TableLayoutPanel panel;
    private System.Windows.Forms.DateTimePicker dtpBeginTime;
    private System.Windows.Forms.TableLayoutPanel tblDatetime;
    private System.Windows.Forms.Button btnToday;
    private System.Windows.Forms.Button btnTomorrow;
    private System.Windows.Forms.Button btnLastHour;
    private System.Windows.Forms.Button btnYesterday;
    private System.Windows.Forms.Label lblType;
    private System.Windows.Forms.DateTimePicker dtpEndTime;
    private System.Windows.Forms.Label lblToTime;
    private System.Windows.Forms.TextBox txtCreateBy;
    private System.Windows.Forms.Label lblCreateBy;
    private System.Windows.Forms.TextBox txtDevice;
    private System.Windows.Forms.ContextMenuStrip dgvContextMenuStrip;
    private System.Windows.Forms.DataGridView dgvHistory;
    private System.Windows.Forms.TextBox txtHistoryDetail;
    private System.Windows.Forms.TextBox txtContent;
    private System.Windows.Forms.Label lblContent;
    private System.Windows.Forms.PictureBox pbxBeforeCapture;
    private System.Windows.Forms.TableLayoutPanel tblPicture;
    private System.Windows.Forms.PictureBox pbxAfterCapture;
    private System.Windows.Forms.TableLayoutPanel tblData;
    private System.Windows.Forms.DataGridViewTextBoxColumn colName;
    private System.Windows.Forms.DataGridViewTextBoxColumn LaneName;
    private System.Windows.Forms.DataGridViewTextBoxColumn Content;
    private System.Windows.Forms.DataGridViewTextBoxColumn Memo;
    private System.Windows.Forms.DataGridViewTextBoxColumn CreateTime;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
    private System.Windows.Forms.DataGridViewTextBoxColumn CreateBy;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column9;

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
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        this.tsmiRefresh = new System.Windows.Forms.ToolStripMenuItem();
        this.lblFromTime = new System.Windows.Forms.Label();
        this.btnQuery = new System.Windows.Forms.Button();
        this.dtpBeginTime = new System.Windows.Forms.DateTimePicker();
        this.dgvContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tblDatetime = new System.Windows.Forms.TableLayoutPanel();
        this.btnToday = new System.Windows.Forms.Button();
        this.btnTomorrow = new System.Windows.Forms.Button();
        this.btnYesterday = new System.Windows.Forms.Button();
        this.btnLastHour = new System.Windows.Forms.Button();
        this.dgvHistory = new System.Windows.Forms.DataGridView();
        this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.LaneName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Memo = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.CreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.CreateBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.lblType = new System.Windows.Forms.Label();
        this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
        this.lblToTime = new System.Windows.Forms.Label();
        this.txtCreateBy = new System.Windows.Forms.TextBox();
        this.lblCreateBy = new System.Windows.Forms.Label();
        this.txtDevice = new System.Windows.Forms.TextBox();
        this.panel = new System.Windows.Forms.TableLayoutPanel();
        this.txtContent = new System.Windows.Forms.TextBox();
        this.lblContent = new System.Windows.Forms.Label();
        this.txtHistoryDetail = new System.Windows.Forms.TextBox();
        this.pbxBeforeCapture = new System.Windows.Forms.PictureBox();
        this.tblPicture = new System.Windows.Forms.TableLayoutPanel();
        this.pbxAfterCapture = new System.Windows.Forms.PictureBox();
        this.tblData = new System.Windows.Forms.TableLayoutPanel();
        this.dgvContextMenuStrip.SuspendLayout();
        this.tblDatetime.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
        this.panel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbxBeforeCapture)).BeginInit();
        this.tblPicture.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbxAfterCapture)).BeginInit();
        this.tblData.SuspendLayout();
        this.SuspendLayout();
        // 
        // tsmiRefresh
        // 
        this.tsmiRefresh.Name = "tsmiRefresh";
        this.tsmiRefresh.Size = new System.Drawing.Size(124, 22);
        this.tsmiRefresh.Text = "刷新(&F)";
        this.tsmiRefresh.Click += new System.EventHandler(this.tsmiRefresh_Click);
        // 
        // lblFromTime
        // 
        this.lblFromTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblFromTime.AutoSize = true;
        this.lblFromTime.Location = new System.Drawing.Point(3, 9);
        this.lblFromTime.Name = "lblFromTime";
        this.lblFromTime.Size = new System.Drawing.Size(65, 20);
        this.lblFromTime.TabIndex = 42;
        this.lblFromTime.Text = "开始时间";
        // 
        // btnQuery
        // 
        this.btnQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnQuery.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnQuery.FlatAppearance.BorderSize = 0;
        this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnQuery.Location = new System.Drawing.Point(736, 3);
        this.btnQuery.Name = "btnQuery";
        this.panel.SetRowSpan(this.btnQuery, 2);
        this.btnQuery.Size = new System.Drawing.Size(90, 70);
        this.btnQuery.TabIndex = 41;
        this.btnQuery.Text = "查询";
        this.btnQuery.UseVisualStyleBackColor = true;
        this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
        // 
        // dtpBeginTime
        // 
        this.dtpBeginTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.dtpBeginTime.CustomFormat = "yyyy-MM-d HH:mm:ss";
        this.dtpBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpBeginTime.Location = new System.Drawing.Point(74, 6);
        this.dtpBeginTime.Name = "dtpBeginTime";
        this.dtpBeginTime.Size = new System.Drawing.Size(174, 25);
        this.dtpBeginTime.TabIndex = 39;
        this.dtpBeginTime.Value = new System.DateTime(2020, 5, 14, 0, 0, 0, 0);
        // 
        // dgvContextMenuStrip
        // 
        this.dgvContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsmiRefresh});
        this.dgvContextMenuStrip.Name = "dgvContextMenuStrip";
        this.dgvContextMenuStrip.Size = new System.Drawing.Size(125, 26);
        // 
        // tblDatetime
        // 
        this.tblDatetime.ColumnCount = 4;
        this.panel.SetColumnSpan(this.tblDatetime, 2);
        this.tblDatetime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tblDatetime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tblDatetime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tblDatetime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tblDatetime.Controls.Add(this.btnToday, 1, 0);
        this.tblDatetime.Controls.Add(this.btnTomorrow, 0, 0);
        this.tblDatetime.Controls.Add(this.btnYesterday, 3, 0);
        this.tblDatetime.Controls.Add(this.btnLastHour, 1, 0);
        this.tblDatetime.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblDatetime.Location = new System.Drawing.Point(488, 0);
        this.tblDatetime.Margin = new System.Windows.Forms.Padding(0);
        this.tblDatetime.Name = "tblDatetime";
        this.tblDatetime.RowCount = 1;
        this.tblDatetime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblDatetime.Size = new System.Drawing.Size(243, 38);
        this.tblDatetime.TabIndex = 56;
        // 
        // btnToday
        // 
        this.btnToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.btnToday.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.btnToday.Location = new System.Drawing.Point(120, 5);
        this.btnToday.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
        this.btnToday.Name = "btnToday";
        this.btnToday.Size = new System.Drawing.Size(60, 28);
        this.btnToday.TabIndex = 1;
        this.btnToday.Text = "今天";
        this.btnToday.UseVisualStyleBackColor = true;
        this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
        // 
        // btnTomorrow
        // 
        this.btnTomorrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.btnTomorrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.btnTomorrow.Location = new System.Drawing.Point(0, 5);
        this.btnTomorrow.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
        this.btnTomorrow.Name = "btnTomorrow";
        this.btnTomorrow.Size = new System.Drawing.Size(60, 28);
        this.btnTomorrow.TabIndex = 0;
        this.btnTomorrow.Text = "昨天";
        this.btnTomorrow.UseVisualStyleBackColor = true;
        this.btnTomorrow.Click += new System.EventHandler(this.btnYesterday_Click);
        // 
        // btnYesterday
        // 
        this.btnYesterday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.btnYesterday.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.btnYesterday.Location = new System.Drawing.Point(180, 5);
        this.btnYesterday.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
        this.btnYesterday.Name = "btnYesterday";
        this.btnYesterday.Size = new System.Drawing.Size(63, 28);
        this.btnYesterday.TabIndex = 3;
        this.btnYesterday.Text = "上一小时";
        this.btnYesterday.UseVisualStyleBackColor = true;
        this.btnYesterday.Click += new System.EventHandler(this.btnLastHour_Click);
        // 
        // btnLastHour
        // 
        this.btnLastHour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.btnLastHour.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.btnLastHour.Location = new System.Drawing.Point(60, 5);
        this.btnLastHour.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
        this.btnLastHour.Name = "btnLastHour";
        this.btnLastHour.Size = new System.Drawing.Size(60, 28);
        this.btnLastHour.TabIndex = 2;
        this.btnLastHour.Text = "明天";
        this.btnLastHour.UseVisualStyleBackColor = true;
        this.btnLastHour.Click += new System.EventHandler(this.btnTomorrow_Click);
        // 
        // dgvHistory
        // 
        this.dgvHistory.AllowUserToAddRows = false;
        this.dgvHistory.AllowUserToDeleteRows = false;
        this.dgvHistory.AllowUserToOrderColumns = true;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        this.dgvHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
        this.dgvHistory.BackgroundColor = System.Drawing.Color.White;
        this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.colName,
        this.LaneName,
        this.Content,
        this.Memo,
        this.CreateTime,
        this.Column6,
        this.Column7,
        this.CreateBy,
        this.Column9});
        this.dgvHistory.ContextMenuStrip = this.dgvContextMenuStrip;
        this.dgvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvHistory.Location = new System.Drawing.Point(3, 3);
        this.dgvHistory.Name = "dgvHistory";
        this.dgvHistory.ReadOnly = true;
        this.dgvHistory.RowTemplate.Height = 23;
        this.dgvHistory.Size = new System.Drawing.Size(572, 304);
        this.dgvHistory.TabIndex = 4;
        this.dgvHistory.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHistory_CellMouseDoubleClick);
        this.dgvHistory.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHistory_CellMouseDown);
        this.dgvHistory.CurrentCellChanged += new System.EventHandler(this.dgvHistory_CurrentCellChanged);
        // 
        // colName
        // 
        this.colName.DataPropertyName = "gate_name";
        this.colName.HeaderText = "名称";
        this.colName.Name = "Name";
        this.colName.ReadOnly = true;
        // 
        // LaneName
        // 
        this.LaneName.DataPropertyName = "lane_name";
        dataGridViewCellStyle2.Format = "yyyy-MM-d HH:mm:ss";
        dataGridViewCellStyle2.NullValue = null;
        this.LaneName.DefaultCellStyle = dataGridViewCellStyle2;
        this.LaneName.HeaderText = "通道名称";
        this.LaneName.Name = "LaneName";
        this.LaneName.ReadOnly = true;
        // 
        // Content
        // 
        this.Content.DataPropertyName = "message";
        this.Content.HeaderText = "日志内容";
        this.Content.Name = "Content";
        this.Content.ReadOnly = true;
        // 
        // Memo
        // 
        this.Memo.DataPropertyName = "remarks";
        this.Memo.HeaderText = "备注";
        this.Memo.Name = "Memo";
        this.Memo.ReadOnly = true;
        // 
        // CreateTime
        // 
        this.CreateTime.DataPropertyName = "created_at";
        this.CreateTime.HeaderText = "时间";
        this.CreateTime.Name = "CreateTime";
        this.CreateTime.ReadOnly = true;
        // 
        // Column6
        // 
        this.Column6.DataPropertyName = "";
        this.Column6.HeaderText = "";
        this.Column6.Name = "";
        this.Column6.ReadOnly = true;
        // 
        // Column7
        // 
        this.Column7.DataPropertyName = "";
        this.Column7.HeaderText = "";
        this.Column7.Name = "";
        this.Column7.ReadOnly = true;
        // 
        // CreateBy
        // 
        this.CreateBy.DataPropertyName = "created_by";
        this.CreateBy.HeaderText = "创建人";
        this.CreateBy.Name = "CreateBy";
        this.CreateBy.ReadOnly = true;
        // 
        // Column9
        // 
        this.Column9.DataPropertyName = "";
        this.Column9.HeaderText = "";
        this.Column9.Name = "";
        this.Column9.ReadOnly = true;
        // 
        // lblType
        // 
        this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblType.AutoSize = true;
        this.lblType.Location = new System.Drawing.Point(3, 47);
        this.lblType.Name = "lblType";
        this.lblType.Size = new System.Drawing.Size(65, 20);
        this.lblType.TabIndex = 44;
        this.lblType.Text = "结束时间";
        // 
        // dtpEndTime
        // 
        this.dtpEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.dtpEndTime.CustomFormat = "yyyy-MM-d HH:mm:ss";
        this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpEndTime.Location = new System.Drawing.Point(74, 44);
        this.dtpEndTime.Name = "dtpEndTime";
        this.dtpEndTime.Size = new System.Drawing.Size(174, 25);
        this.dtpEndTime.TabIndex = 40;
        this.dtpEndTime.Value = new System.DateTime(2020, 5, 14, 15, 32, 11, 0);
        // 
        // lblToTime
        // 
        this.lblToTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblToTime.AutoSize = true;
        this.lblToTime.Location = new System.Drawing.Point(254, 9);
        this.lblToTime.Name = "lblToTime";
        this.lblToTime.Size = new System.Drawing.Size(51, 20);
        this.lblToTime.TabIndex = 54;
        this.lblToTime.Text = "创建人";
        // 
        // txtCreateBy
        // 
        this.txtCreateBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtCreateBy.Location = new System.Drawing.Point(311, 6);
        this.txtCreateBy.Name = "txtCreateBy";
        this.txtCreateBy.Size = new System.Drawing.Size(174, 25);
        this.txtCreateBy.TabIndex = 55;
        // 
        // lblCreateBy
        // 
        this.lblCreateBy.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblCreateBy.AutoSize = true;
        this.lblCreateBy.Location = new System.Drawing.Point(268, 47);
        this.lblCreateBy.Name = "lblCreateBy";
        this.lblCreateBy.Size = new System.Drawing.Size(37, 20);
        this.lblCreateBy.TabIndex = 52;
        this.lblCreateBy.Text = "入口";
        // 
        // txtDevice
        // 
        this.txtDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtDevice.Location = new System.Drawing.Point(311, 44);
        this.txtDevice.Name = "txtDevice";
        this.txtDevice.Size = new System.Drawing.Size(174, 25);
        this.txtDevice.TabIndex = 53;
        // 
        // panel
        // 
        this.panel.ColumnCount = 8;
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
        this.panel.Controls.Add(this.lblFromTime, 0, 0);
        this.panel.Controls.Add(this.dtpBeginTime, 1, 0);
        this.panel.Controls.Add(this.btnQuery, 6, 0);
        this.panel.Controls.Add(this.txtContent, 5, 1);
        this.panel.Controls.Add(this.lblContent, 4, 1);
        this.panel.Controls.Add(this.tblDatetime, 4, 0);
        this.panel.Controls.Add(this.lblType, 0, 1);
        this.panel.Controls.Add(this.dtpEndTime, 1, 1);
        this.panel.Controls.Add(this.lblToTime, 2, 0);
        this.panel.Controls.Add(this.txtCreateBy, 3, 0);
        this.panel.Controls.Add(this.lblCreateBy, 2, 1);
        this.panel.Controls.Add(this.txtDevice, 3, 1);
        this.panel.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel.Location = new System.Drawing.Point(0, 0);
        this.panel.Name = "panel";
        this.panel.RowCount = 3;
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.panel.Size = new System.Drawing.Size(867, 96);
        this.panel.TabIndex = 5;
        // 
        // txtContent
        // 
        this.txtContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtContent.Location = new System.Drawing.Point(534, 44);
        this.txtContent.Name = "txtContent";
        this.txtContent.Size = new System.Drawing.Size(194, 25);
        this.txtContent.TabIndex = 50;
        // 
        // lblContent
        // 
        this.lblContent.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblContent.AutoSize = true;
        this.lblContent.Location = new System.Drawing.Point(491, 47);
        this.lblContent.Name = "lblContent";
        this.lblContent.Size = new System.Drawing.Size(37, 20);
        this.lblContent.TabIndex = 51;
        this.lblContent.Text = "明细";
        // 
        // txtHistoryDetail
        // 
        this.txtHistoryDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtHistoryDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.txtHistoryDetail.Location = new System.Drawing.Point(0, 406);
        this.txtHistoryDetail.Multiline = true;
        this.txtHistoryDetail.Name = "txtHistoryDetail";
        this.txtHistoryDetail.ReadOnly = true;
        this.txtHistoryDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtHistoryDetail.Size = new System.Drawing.Size(867, 85);
        this.txtHistoryDetail.TabIndex = 6;
        // 
        // pbxBeforeCapture
        // 
        this.pbxBeforeCapture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.pbxBeforeCapture.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pbxBeforeCapture.Location = new System.Drawing.Point(3, 3);
        this.pbxBeforeCapture.Name = "pbxBeforeCapture";
        this.pbxBeforeCapture.Size = new System.Drawing.Size(283, 149);
        this.pbxBeforeCapture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbxBeforeCapture.TabIndex = 7;
        this.pbxBeforeCapture.TabStop = false;
        // 
        // tblPicture
        // 
        this.tblPicture.ColumnCount = 1;
        this.tblPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblPicture.Controls.Add(this.pbxAfterCapture, 0, 1);
        this.tblPicture.Controls.Add(this.pbxBeforeCapture, 0, 0);
        this.tblPicture.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblPicture.Location = new System.Drawing.Point(578, 0);
        this.tblPicture.Margin = new System.Windows.Forms.Padding(0);
        this.tblPicture.Name = "tblPicture";
        this.tblPicture.RowCount = 2;
        this.tblPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tblPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tblPicture.Size = new System.Drawing.Size(289, 310);
        this.tblPicture.TabIndex = 8;
        // 
        // pbxAfterCapture
        // 
        this.pbxAfterCapture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.pbxAfterCapture.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pbxAfterCapture.Location = new System.Drawing.Point(3, 158);
        this.pbxAfterCapture.Name = "pbxAfterCapture";
        this.pbxAfterCapture.Size = new System.Drawing.Size(283, 149);
        this.pbxAfterCapture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbxAfterCapture.TabIndex = 8;
        this.pbxAfterCapture.TabStop = false;
        // 
        // tblData
        // 
        this.tblData.ColumnCount = 2;
        this.tblData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
        this.tblData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tblData.Controls.Add(this.dgvHistory, 0, 0);
        this.tblData.Controls.Add(this.tblPicture, 1, 0);
        this.tblData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblData.Location = new System.Drawing.Point(0, 96);
        this.tblData.Name = "tblData";
        this.tblData.RowCount = 1;
        this.tblData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblData.Size = new System.Drawing.Size(867, 310);
        this.tblData.TabIndex = 10;
        // 
        // GateLogForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(867, 491);
        this.Controls.Add(this.tblData);
        this.Controls.Add(this.txtHistoryDetail);
        this.Controls.Add(this.panel);
        this.Font = new System.Drawing.Font("微软雅黑", 10F);
        this.Name = "LogsForm";
        this.Text = "闸口日志";
        this.Load += new System.EventHandler(this.GateLogForm_Load);
        this.Shown += new System.EventHandler(this.GateLogForm_Shown);
        this.dgvContextMenuStrip.ResumeLayout(false);
        this.tblDatetime.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
        this.panel.ResumeLayout(false);
        this.panel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbxBeforeCapture)).EndInit();
        this.tblPicture.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbxAfterCapture)).EndInit();
        this.tblData.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
