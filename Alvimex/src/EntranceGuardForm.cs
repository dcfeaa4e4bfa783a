/*
 * Provides a searchable grid of access records. On load it builds filter panels from the public
 * properties of EntranceGuardInfoEntity, with date/time properties in one time panel and all other
 * properties in three field panels. On search it ANDs the panels' SQL fragments, wraps the outer
 * query supplied by FieldRepository.DataFolderProvider as a subquery, and binds the result to
 * dgvMain with translated headers and status values. The chosen field and operator indices are
 * read from the config "Monitor" section when the form is shown, and written back when it closes.
 */
using Alvimex.Comm;
using Alvimex.Controls;
using Alvimex.Entity;
using Alvimex.Guard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


/// <summary>
/// The only state shared across handlers is the designer controls plus the ml and svc singletons;
/// no query results are cached between searches.
/// </summary>
public sealed class EntranceGuardForm : Form
{
    private ToolStrip toolStrip1;
    private Panel panelMain;
    private StatusStrip statusStrip1;
    private DataGridView dgvMain;
    private Panel panelQuery;
    private Button btnSearch;
    private TableLayoutPanel tableLayoutPanel1;
    private ToolStripButton btnDetail;
    private SqlTimePanel timePanel;
    private SqlFieldPanel firstPanel;
    private SqlFieldPanel secondPanel;
    private SqlFieldPanel thirdPanel;
    private ToolStripStatusLabel LabRecords;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem markObsoleteToolStripMenuItem;
    private ToolStripButton toolStripButton2;
    private SqlOptionsPanel sqlOptionsPanel;
    private Splitter splitter1;
    private ToolStripDropDownButton toolStripDropDownButton1;
    private ToolStripMenuItem resetSchemaToolStripMenuItem;
    /// <summary>
    /// Owns the context menu, so Dispose releases it together with the form.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// InitializeComponent must run first because every following call touches controls it creates.
    /// </summary>
    public EntranceGuardForm() {
        InitializeComponent();
        FormHelper.EscapeToQuit(this);
        FormHelper.ConfigSizeByIni(this);
        MonitorDataGridViewStyle();
        FormExtensions.ApplyStyle(this);
    }

    #region manual

    /// <summary>
    /// Translates column names, status values and property names; the second argument is passed as
    /// string.Empty everywhere in this form.
    /// </summary>
    readonly MultiLanguage ml = MultiLanguage.Instance;
    readonly EntranceGuardInfoRepository svc = EntranceGuardInfoRepository.Instance;

    /// <summary>
    /// Order matters twice: GetSqlCondition ANDs fragments in this order, and
    /// Load/StoreMonitorConfig use the array position as the config key suffix, so reordering
    /// shifts the saved settings. A new array is built on every call.
    /// </summary>
    private ISqlQuery[] GetSqlQueries() {
        ISqlQuery[] items = new ISqlQuery[] {
            sqlOptionsPanel,
            timePanel,
            firstPanel,
            secondPanel,
            thirdPanel
        };
        return items;
    }

    /// <summary>
    /// Returns null when no row is current or the Rfid cell holds null.
    /// </summary>
    public string GetSelectedId() {
        return dgvMain.CurrentRow?.Cells["Rfid"]?.Value?.ToString();
    }

    #endregion manual


    #region form event

    /// <summary>
    /// Load fills the field lists before Shown restores FieldIndex/OperatorIndex, so the restored
    /// indices point into populated lists.
    /// </summary>
    private void EntranceGuardForm_Load(object sender, EventArgs e) {
        BindingSqlProperties();
    }

    private void EntranceGuardForm_Shown(object sender, EventArgs e) {
        LoadMonitorConfig();
    }

    private void EntranceGuardForm_FormClosing(object sender, FormClosingEventArgs e) {
        StoreMonitorConfig();
    }

    /// <summary>
    /// BeginInvoke only queues the search onto the UI thread so it runs after the click finishes;
    /// the search itself runs synchronously.
    /// </summary>
    private void btnSearch_Click(object sender, EventArgs e) {
        this.BeginInvoke(new Action(SearchDataSourceAsync));
    }

    private void dgvMain_BindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
    }

    /// <summary>
    /// Fires when a new DataTable is bound; every column's header is replaced by the translation of
    /// its column name. Failures are only logged, so the grid still shows the data.
    /// </summary>
    private void dgvMain_DataSourceChanged(object sender, EventArgs e) {
        try {
            bool hasDt = dgvMain.Columns?.Count > 0;
            if(hasDt) {
                foreach(DataGridViewColumn col in dgvMain.Columns) {
                    col.HeaderText = ml.Trans(col.Name, string.Empty);
                }
            }
        } catch(Exception ex) {
            LogHelper.Error(ex.Message);
        }
    }

    /// <summary>
    /// Opens the detail view for the current row; errors are shown to the user rather than thrown.
    /// </summary>
    private void dgvMain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
        try {
            DetailForm.ShowGridRow(dgvMain.CurrentRow);
        } catch(Exception ex) {
            TipMessages.ShowError(ex.Message);
        }
    }

    private void btnDetail_Click(object sender, EventArgs e) {
        try {
            string rfid = GetSelectedId();
            PictureFiles.Instance.ShowPictures(rfid);
        } catch(Exception ex) {
            MessageBox.Show(ex.Message);
        }
    }

    private void toolStripButton2_Click(object sender, EventArgs e) {
        FormHelper.ActivateOrCreateForm<FieldsViewForm>(false);
    }

    /// <summary>
    /// The default button is No, and both No and Cancel do nothing. On Yes the record's status
    /// becomes obsolete, and a positive returned count triggers a fresh search so the grid shows
    /// the change.
    /// </summary>
    private void markObsoleteToolStripButton_Click(object sender, EventArgs e) {
        try {
            string rfid = GetSelectedId();
            var selRes = MessageBox.Show(rfid ?? string.Empty, "标记为废弃？", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if(selRes == System.Windows.Forms.DialogResult.Yes) {
                int num = svc.UpdateDataStatus(rfid, DataStatus.obsolete);
                if(num > 0) {
                    TipMessages.ShowSuccess("标记为废弃" + rfid + " 成功");
                    SearchDataSourceAsync();
                } else {
                    TipMessages.ShowError("标记为废弃" + rfid + " 失败");
                }
            }
        } catch(Exception ex) {
            TipMessages.ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Subscribed to each field panel's FieldChanged, so sender is the panel whose field changed.
    /// The lower-cased field name picks the value list: status offers translated labels backed by
    /// enum names, the passage fields offer passage names, and any other field (or a null name)
    /// clears the list.
    /// </summary>
    private void bindBtn_Click(object sender, EventArgs e) {
        try {
            SqlFieldPanel sFieldPanel = sender as SqlFieldPanel;
            if(sFieldPanel != null) {
                string fieldName = sFieldPanel.FieldName?.ToLower();
                switch(fieldName) {
                    case "status":
                        var list = new DataStatus[] { DataStatus.undone, DataStatus.completed, DataStatus.obsolete }
                            .Select(ds => new BindingItem(ml.Trans(ds.ToString(), string.Empty), ds.ToString()));
                        sFieldPanel.SetValueList(list);
                        break;
                    case "passagealias":
                    case "passagcode":
                        var names = PassageRepository.Instance.GetList().Select(p => p.PassageName);
                        sFieldPanel.SetValueList(names);
                        break;
                    default:
                        sFieldPanel.SetValueList((IEnumerable<string>)null);
                        break;
                }
            }
        } catch(Exception ex) {
            TipMessages.ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Enter in a panel's value box starts the search directly, without the BeginInvoke deferral
    /// used by the button.
    /// </summary>
    private void sqlFieldEvent_KeyDown(object sender, KeyEventArgs e) {
        try {
            bool isEnter = e.KeyCode == Keys.Enter;
            if(isEnter) {
                SearchDataSourceAsync();
            }
        } catch(Exception ex) {
            TipMessages.ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Calls ResetSchema with true, then shows a completion tip.
    /// </summary>
    private void resetSchemaToolStripMenuItem_Click(object sender, EventArgs e) {
        EntranceInfoTable.Instance.ResetSchema(true);
        TipMessages.ShowSuccess("操作完成，请查阅。");
    }

    #endregion form event


    /// <summary>
    /// Disables the search button for the duration; the finally block re-enables it even when the
    /// query or binding throws.
    /// </summary>
    private void SearchDataSourceAsync() {
        try {
            btnSearch.Enabled = false;

            //外部查询参数
            string whereExt = FieldRepository.DataFolderProvider.GetWhereExt();
            // Example: an outer query without "where" becomes "... where 1=1 ", and with a panel
            // condition "b = @p" the final text is "select * from (... where 1=1 ) tmp where b =
            // @p". The check is case-sensitive.
            if(!whereExt.Contains("where")) {
                whereExt += " where 1=1 ";
            }

            var table = EntranceInfoTable.Instance;
            var whereSelf = GetSqlCondition();
            string sql = $"select * from ({whereExt}) tmp";
            // A blank combined condition adds no outer where, so every row of the subquery is
            // returned.
            if(!string.IsNullOrWhiteSpace(whereSelf.Sql)) {
                sql += " where " + whereSelf.Sql;
            }
            var dt = table.CreateConnection()
                .QueryDataTable(sql, whereSelf.Parameters, null, null, null);

            //状态列翻译
            bool hasStatus = dt != null && dt.Rows?.Count > 0 && dt.Columns.Contains("status");
            if(hasStatus) {
                int iStatus = dt.Columns["status"].Ordinal;
                foreach(DataRow row in dt.Rows) {
                    row[iStatus] = ml.Trans(row[iStatus]?.ToString(), string.Empty);
                }
            }

            dgvMain.DataSource = dt;
            // Shows 0 when the query returned no table.
            LabRecords.Text = string.Format("当前记录 {0} 条", dt?.Rows?.Count ?? 0);
        } catch(Exception ex) {
            TipMessages.ShowError(ex.Message);
        } finally {
            btnSearch.Enabled = true;
        }
    }

    private SqlCondition GetSqlCondition() {
        SqlCondition result = new SqlCondition(null, null);
        var sqlList = new List<string>();
        var dicParameters = new Dictionary<string, object>();
        foreach(var query in GetSqlQueries()) {
            var qResult = query.Result;
            if(!string.IsNullOrWhiteSpace(qResult?.Sql)) {
                sqlList.Add(qResult.Sql);
                if(qResult.Parameters?.Count() > 0) {
                    foreach(var par in qResult.Parameters) {
                        dicParameters[par.Key] = par.Value;
                    }
                }
            }
        }
        result.Sql = string.Join(" and ", sqlList);
        result.Parameters = dicParameters;
        return result;
    }

    /// <summary>
    /// Runs once from Load, so each panel's FieldChanged and ValueKeyDown handlers are attached
    /// exactly once.
    /// </summary>
    private void BindingSqlProperties() {
        try {
            var optionList = new List<SqlOptionItem>() {
                new SqlOptionItem("QUERY", () => SqlCondition.Empty),
                new SqlOptionItem("操作完成，请查阅。", () => SqlCondition.Empty),
                new SqlOptionItem("EXPORT", () => SqlCondition.Empty),
                new SqlOptionItem("标记为废弃", () => SqlCondition.Empty)
            };
            sqlOptionsPanel.OptionList = optionList;

            sqlOptionsPanel.IsLableStyle = false;
            sqlOptionsPanel.ForeColor = Color.White;

            var props = typeof(EntranceGuardInfoEntity).GetProperties();
            // Properties are split by type name: a name containing "DateTime" goes to the time
            // panel, and the rest fill all three field panels with the same list.
            var pTime = props.Where(p => p.PropertyType.Name.Contains("DateTime"));
            var pOther = props.Except(pTime);

            timePanel.FieldList = pTime.Select(p => new SqlFieldItem(p.Name, ml.Trans(p.Name, string.Empty), p.PropertyType));
            firstPanel.FieldList = secondPanel.FieldList = thirdPanel.FieldList = pOther.Select(p => new SqlFieldItem(p.Name, ml.Trans(p.Name, string.Empty), p.PropertyType));

            // Sets the time range for today: for day D, FirstValue is D 00:00:00 and SecondValue
            // is D 23:59:59. FieldType Date replaces the designer's DayTime.
            var dtVal = DateTime.Today;
            timePanel.FieldType = DateTimeFieldType.Date;
            timePanel.DateFormat = "2006-01-02";
            timePanel.FirstValue = dtVal;
            timePanel.SecondValue = dtVal.AddDays(1).AddSeconds(-1);

            foreach(var query in GetSqlQueries()) {
                if(query is SqlFieldPanel sqlField) {
                    sqlField.FieldChanged += bindBtn_Click;
                    sqlField.ValueKeyDown += sqlFieldEvent_KeyDown;
                }
            }
        } catch(Exception ex) {
            TipMessages.ShowError(ex.Message);
        }
    }

    private void MonitorDataGridViewStyle() {
        DataGridView dgv = dgvMain;

        //行前端序号
        dgv.ShowRowNumber();
        dgv.SetManualScrollMode();

        //表外观设置
        dgv.EnableHeadersVisualStyles = false;
        dgv.Font = new Font("微软雅黑", 12F, FontStyle.Regular);

        dgv.AllowUserToAddRows = false;
        dgv.AllowUserToDeleteRows = false;
        // The grid is view-only; changes go through the mark-obsolete action instead.
        dgv.ReadOnly = true;
        dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgv.BorderStyle = BorderStyle.None;
        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        dgv.BackgroundColor = Color.FromArgb(5, 31, 76);
        dgv.ForeColor = Color.FromArgb(0, 255, 255);
        dgv.RowsDefaultCellStyle.BackColor = Color.FromArgb(24, 70, 132);
        dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(5, 31, 76);
        dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
        dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);
        dgv.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);
        dgv.RowHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
        dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dgv.GridColor = Color.FromArgb(27, 64, 148);
    }

    /// <summary>
    /// The key number is the array position, including entries that are not ISqlFieldQuery and are
    /// skipped. A missing key reads as 0.
    /// </summary>
    private void LoadMonitorConfig() {
        try {
            var inifile = AppRuntime.GetConfig();
            for(int i = 0; i < GetSqlQueries().Length; i++) {
                var query = GetSqlQueries()[i];
                if(query is ISqlFieldQuery sqlField) {
                    sqlField.FieldIndex = inifile.Read<int>("Monitor", $"Field{i}", 0);
                    sqlField.OperatorIndex = inifile.Read<int>("Monitor", $"Operator{i}", 0);
                }
            }
        } catch(Exception ex) {
            TipMessages.ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Mirrors LoadMonitorConfig's keys. It runs without a try block, so a write error surfaces
    /// while the form is closing.
    /// </summary>
    private void StoreMonitorConfig() {
        var inifile = AppRuntime.GetConfig();
        for(int i = 0; i < GetSqlQueries().Length; i++) {
            var query = GetSqlQueries()[i];
            if(query is ISqlFieldQuery sqlField) {
                inifile.Write("Monitor", $"Field{i}", sqlField.FieldIndex);
                inifile.Write("Monitor", $"Operator{i}", sqlField.OperatorIndex);
            }
        }
    }

    protected override void Dispose(bool disposing) {
        if(disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// In tableLayoutPanel1, row 0 holds the options panel and rows 1–4 hold the time and field
    /// panels, each row 20%. btnSearch spans rows 1–4 in column 1, and the grid's context menu
    /// carries the mark-obsolete item.
    /// </summary>
    private void InitializeComponent() {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(EntranceGuardForm));
        this.toolStrip1 = new ToolStrip();
        this.btnDetail = new ToolStripButton();
        this.toolStripButton2 = new ToolStripButton();
        this.panelMain = new Panel();
        this.dgvMain = new DataGridView();
        this.contextMenuStrip1 = new ContextMenuStrip(this.components);
        this.markObsoleteToolStripMenuItem = new ToolStripMenuItem();
        this.statusStrip1 = new StatusStrip();
        this.LabRecords = new ToolStripStatusLabel();
        this.panelQuery = new Panel();
        this.splitter1 = new Splitter();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.timePanel = new SqlTimePanel();
        this.firstPanel = new SqlFieldPanel();
        this.secondPanel = new SqlFieldPanel();
        this.thirdPanel = new SqlFieldPanel();
        this.btnSearch = new Button();
        this.sqlOptionsPanel = new SqlOptionsPanel();
        this.toolStripDropDownButton1 = new ToolStripDropDownButton();
        this.resetSchemaToolStripMenuItem = new ToolStripMenuItem();
        this.toolStrip1.SuspendLayout();
        this.panelMain.SuspendLayout();
        ((ISupportInitialize)(this.dgvMain)).BeginInit();
        this.contextMenuStrip1.SuspendLayout();
        this.statusStrip1.SuspendLayout();
        this.panelQuery.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip1
        // 
        this.toolStrip1.AutoSize = false;
        this.toolStrip1.Font = new Font("微软雅黑", 10F);
        this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.btnDetail,
            this.toolStripButton2,
            this.toolStripDropDownButton1});
        this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        this.toolStrip1.Location = new Point(0, 0);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new Size(1019, 45);
        this.toolStrip1.TabIndex = 0;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // btnDetail
        // 
        this.btnDetail.Image = ((Image)(resources.GetObject("btnDetail.Image")));
        this.btnDetail.ImageTransparentColor = Color.Magenta;
        this.btnDetail.Name = "btnDetail";
        this.btnDetail.Size = new Size(85, 42);
        this.btnDetail.Text = "图片";
        this.btnDetail.Click += new EventHandler(this.btnDetail_Click);
        // 
        // toolStripButton2
        // 
        this.toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
        this.toolStripButton2.ImageTransparentColor = Color.Magenta;
        this.toolStripButton2.Name = "toolStripButton2";
        this.toolStripButton2.Size = new Size(85, 42);
        this.toolStripButton2.Text = "字段";
        this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
        // 
        // panelMain
        // 
        this.panelMain.Controls.Add(this.dgvMain);
        this.panelMain.Controls.Add(this.statusStrip1);
        this.panelMain.Controls.Add(this.panelQuery);
        this.panelMain.Dock = DockStyle.Fill;
        this.panelMain.Location = new Point(0, 45);
        this.panelMain.Margin = new Padding(4);
        this.panelMain.Name = "panelMain";
        this.panelMain.Size = new Size(1019, 427);
        this.panelMain.TabIndex = 1;
        // 
        // dgvMain
        // 
        this.dgvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvMain.ContextMenuStrip = this.contextMenuStrip1;
        this.dgvMain.Dock = DockStyle.Fill;
        this.dgvMain.Location = new Point(0, 176);
        this.dgvMain.Margin = new Padding(4);
        this.dgvMain.Name = "dgvMain";
        this.dgvMain.RowTemplate.Height = 23;
        this.dgvMain.Size = new Size(1019, 229);
        this.dgvMain.TabIndex = 1;
        this.dgvMain.DataSourceChanged += new EventHandler(this.dgvMain_DataSourceChanged);
        this.dgvMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvMain_CellMouseDoubleClick);
        this.dgvMain.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvMain_BindingComplete);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.markObsoleteToolStripMenuItem});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new Size(101, 26);
        // 
        // markObsoleteToolStripMenuItem
        // 
        this.markObsoleteToolStripMenuItem.Name = "markObsoleteToolStripMenuItem";
        this.markObsoleteToolStripMenuItem.Size = new Size(100, 22);
        this.markObsoleteToolStripMenuItem.Text = "标记为废弃";
        this.markObsoleteToolStripMenuItem.Click += new EventHandler(this.markObsoleteToolStripButton_Click);
        // 
        // statusStrip1
        // 
        this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.LabRecords});
        this.statusStrip1.Location = new Point(0, 405);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.Padding = new Padding(1, 0, 17, 0);
        this.statusStrip1.Size = new Size(1019, 22);
        this.statusStrip1.TabIndex = 2;
        this.statusStrip1.Text = "statusStrip1";
        // 
        // LabRecords
        // 
        this.LabRecords.Name = "LabRecords";
        this.LabRecords.Size = new Size(40, 17);
        this.LabRecords.Text = "就绪";
        // 
        // panelQuery
        // 
        this.panelQuery.Controls.Add(this.splitter1);
        this.panelQuery.Controls.Add(this.tableLayoutPanel1);
        this.panelQuery.Dock = DockStyle.Top;
        this.panelQuery.Location = new Point(0, 0);
        this.panelQuery.Margin = new Padding(4);
        this.panelQuery.Name = "panelQuery";
        this.panelQuery.Size = new Size(1019, 176);
        this.panelQuery.TabIndex = 0;
        // 
        // splitter1
        // 
        this.splitter1.Dock = DockStyle.Bottom;
        this.splitter1.Location = new Point(0, 173);
        this.splitter1.Name = "splitter1";
        this.splitter1.Size = new Size(1019, 3);
        this.splitter1.TabIndex = 1;
        this.splitter1.TabStop = false;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 3;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 364F));
        this.tableLayoutPanel1.Controls.Add(this.timePanel, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.firstPanel, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.secondPanel, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.thirdPanel, 0, 4);
        this.tableLayoutPanel1.Controls.Add(this.btnSearch, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.sqlOptionsPanel, 0, 0);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Margin = new Padding(4);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 5;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.tableLayoutPanel1.Size = new Size(1019, 176);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // timePanel
        // 
        this.timePanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.timePanel.AutoSize = true;
        this.timePanel.DateFormat = "2006-01-02";
        this.timePanel.FieldType = DateTimeFieldType.DayTime;
        this.timePanel.FieldWidth = 140;
        this.timePanel.Location = new Point(0, 37);
        this.timePanel.Margin = new Padding(0);
        this.timePanel.Name = "timePanel";
        this.timePanel.OperatorWidth = 72;
        this.timePanel.Size = new Size(600, 31);
        this.timePanel.TabIndex = 0;
        this.timePanel.ValueWidth = 160;
        // 
        // firstPanel
        // 
        this.firstPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.firstPanel.AutoSize = true;
        this.firstPanel.FieldWidth = 142;
        this.firstPanel.FirstValue = string.Empty;
        this.firstPanel.Location = new Point(0, 72);
        this.firstPanel.Margin = new Padding(0);
        this.firstPanel.Name = "firstPanel";
        this.firstPanel.OperatorWidth = 72;
        this.firstPanel.SecondValue = string.Empty;
        this.firstPanel.Size = new Size(600, 31);
        this.firstPanel.TabIndex = 1;
        this.firstPanel.ValueWidth = 160;
        // 
        // secondPanel
        // 
        this.secondPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.secondPanel.AutoSize = true;
        this.secondPanel.FieldWidth = 142;
        this.secondPanel.FirstValue = string.Empty;
        this.secondPanel.Location = new Point(0, 107);
        this.secondPanel.Margin = new Padding(0);
        this.secondPanel.Name = "secondPanel";
        this.secondPanel.OperatorWidth = 72;
        this.secondPanel.SecondValue = string.Empty;
        this.secondPanel.Size = new Size(600, 31);
        this.secondPanel.TabIndex = 2;
        this.secondPanel.ValueWidth = 160;
        // 
        // thirdPanel
        // 
        this.thirdPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.thirdPanel.AutoSize = true;
        this.thirdPanel.FieldWidth = 142;
        this.thirdPanel.FirstValue = string.Empty;
        this.thirdPanel.Location = new Point(0, 142);
        this.thirdPanel.Margin = new Padding(0);
        this.thirdPanel.Name = "thirdPanel";
        this.thirdPanel.OperatorWidth = 72;
        this.thirdPanel.SecondValue = string.Empty;
        this.thirdPanel.Size = new Size(600, 31);
        this.thirdPanel.TabIndex = 3;
        this.thirdPanel.ValueWidth = 160;
        // 
        // btnSearch
        // 
        this.btnSearch.Dock = DockStyle.Fill;
        this.btnSearch.Font = new Font("微软雅黑", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.btnSearch.Location = new Point(603, 38);
        this.btnSearch.Name = "btnSearch";
        this.tableLayoutPanel1.SetRowSpan(this.btnSearch, 4);
        this.btnSearch.Size = new Size(129, 135);
        this.btnSearch.TabIndex = 1;
        this.btnSearch.Text = "查询";
        this.btnSearch.UseVisualStyleBackColor = true;
        this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
        // 
        // sqlOptionsPanel
        // 
        this.sqlOptionsPanel.ButtonColor = Color.FromArgb(80, 160, 255);
        this.sqlOptionsPanel.IsLableStyle = false;
        this.sqlOptionsPanel.Location = new Point(3, 3);
        this.sqlOptionsPanel.Name = "sqlOptionsPanel";
        this.sqlOptionsPanel.Size = new Size(419, 29);
        this.sqlOptionsPanel.TabIndex = 4;
        // 
        // toolStripDropDownButton1
        // 
        this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.resetSchemaToolStripMenuItem});
        this.toolStripDropDownButton1.Image = ((Image)(resources.GetObject("toolStripDropDownButton1.Image")));
        this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
        this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
        this.toolStripDropDownButton1.Size = new Size(80, 42);
        this.toolStripDropDownButton1.Text = "工具";
        // 
        // resetSchemaToolStripMenuItem
        // 
        this.resetSchemaToolStripMenuItem.Name = "resetSchemaToolStripMenuItem";
        this.resetSchemaToolStripMenuItem.Size = new Size(180, 24);
        this.resetSchemaToolStripMenuItem.Text = "重置表结构";
        this.resetSchemaToolStripMenuItem.Click += new EventHandler(this.resetSchemaToolStripMenuItem_Click);
        // 
        // EntranceGuardForm
        // 
        this.AutoScaleDimensions = new SizeF(7F, 17F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1019, 472);
        this.Controls.Add(this.panelMain);
        this.Controls.Add(this.toolStrip1);
        this.Font = new Font("微软雅黑", 9F);
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.Margin = new Padding(4);
        this.Name = "EntranceGuardForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "门禁记录";
        this.FormClosing += new FormClosingEventHandler(this.EntranceGuardForm_FormClosing);
        this.Load += new EventHandler(this.EntranceGuardForm_Load);
        this.Shown += new EventHandler(this.EntranceGuardForm_Shown);
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.panelMain.ResumeLayout(false);
        this.panelMain.PerformLayout();
        ((ISupportInitialize)(this.dgvMain)).EndInit();
        this.contextMenuStrip1.ResumeLayout(false);
        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        this.panelQuery.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
    }

}
