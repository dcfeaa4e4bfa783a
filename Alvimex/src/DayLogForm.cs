/*
 * Log search window: each date shortcut, the search button and Enter in the wired text boxes set
 * the time range and then funnel into SearchData. SearchData checks the range, builds a
 * DayLogQueryModel from the filter boxes, asks DayLogStore.Instance for matches and binds them to
 * the grid. Selecting a row writes a readable copy of it into textView. The context menu is
 * relabelled on Opening from the current row, and its items either re-run a narrowed search or
 * pass a reference taken from the log text to PictureFiles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Alvimex.BLL;
using Alvimex.Comm;
using Alvimex.Entity;

public sealed class DayLogForm
: Form
{
    private DateTimePicker dtpTo;
    private DateTimePicker dtpFrom;
    private Label lblFrom;
    private Button btnSearch;
    private Label lblKeyword;
    private TextBox txtKeyword;
    private TableLayoutPanel tableLayoutPanel1;
    private Label lblTo;
    private DataGridView dataGridView1;
    private Label lblStation;
    private TextBox txtStation;
    private TextBox txtEditor;
    private Label lblEditor;
    private TextBox textView;
    private TableLayoutPanel tableLayoutPanel2;
    private Button btnTomorrow;
    private Button btnToday;
    private Button btnYesterday;
    private Button btnLast1hAndNow;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem tsmiCopy;
    /// <summary>
    /// Menu items whose text is rewritten in contextMenuStrip1_Opening with the current row's
    /// station; their click handlers re-run a search and do not remove anything.
    /// </summary>
    private ToolStripMenuItem txtDelSameStation;
    private ToolStripMenuItem txtDelAllStation;
    private DataGridViewTextBoxColumn colEditDate;
    private DataGridViewTextBoxColumn colStation;
    private DataGridViewTextBoxColumn colEditor;
    private DataGridViewTextBoxColumn colLogText;
    private DataGridViewTextBoxColumn colApp;
    private Label lblApp;
    private TextBox txtApp;
    private IContainer components = null;

    /// <summary>
    /// InitializeComponent must run first so that the controls exist before the extension helpers
    /// and GridStyler restyle them.
    /// </summary>
    public DayLogForm()
    {
        InitializeComponent();
        this.EscapeToQuit();
        this.ApplyStyle();
        this.ConfigSizeByIni();
        GridStyler.ApplyDarkThemeFixedColumns(this.dataGridView1);
    }        

    /// <summary>
    /// Copies the form colours onto the read-only detail box so it blends with the form after
    /// ApplyStyle has run in the constructor.
    /// </summary>
    private void DayLogForm_Load(object sender, EventArgs e)
    {
        textView.BackColor = this.BackColor;
        textView.ForeColor = this.ForeColor;
    }

    /// <summary>
    /// Runs a last-hour search once the window is visible; the handler ignores its arguments, so
    /// passing nulls is harmless.
    /// </summary>
    private void DayLogForm_Shown(object sender, EventArgs e)
    {
        btnLast1hAndNow_Click(null, null);
    }

    /// <summary>
    /// Steps back from the current From date, not from today, so repeated clicks keep moving back.
    /// From 2020-05-14 15:32 gives 2020-05-13 00:00:00 to 23:59:59.
    /// </summary>
    private void btnYesterday_Click(object sender, EventArgs e)
    {
        this.dtpFrom.Value = this.dtpFrom.Value.Date.AddDays(-1);
        this.dtpTo.Value = this.dtpFrom.Value.AddDays(1).AddSeconds(-1);
        SearchData();
    }

    private void btnToday_Click(object sender, EventArgs e)
    {
        this.dtpFrom.Value = DateTime.Today;
        this.dtpTo.Value = this.dtpFrom.Value.AddDays(1).AddSeconds(-1);
        SearchData();
    }

    /// <summary>
    /// Mirrors the Yesterday button one day forward from the current From date, covering midnight
    /// to 23:59:59.
    /// </summary>
    private void btnTomorrow_Click(object sender, EventArgs e)
    {
        this.dtpFrom.Value = this.dtpFrom.Value.Date.AddDays(1);
        this.dtpTo.Value = this.dtpFrom.Value.AddDays(1).AddSeconds(-1);
        SearchData();
    }

    /// <summary>
    /// Uses a single captured now for both ends. At 10:00:00 the range is 09:00:00 to 10:00:01.
    /// </summary>
    private void btnLast1hAndNow_Click(object sender, EventArgs e)
    {
        var now = DateTime.Now;
        this.dtpFrom.Value = now.AddHours(-1);
        this.dtpTo.Value = now.AddSeconds(1);     
        SearchData();
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
        SearchData();
    }

    /// <summary>
    /// Wired to the keyword, editor and station boxes only; Enter in txtApp does not search.
    /// </summary>
    private void txt_KeyDown(object sender, KeyEventArgs e)
    {
        bool isEnter = e.KeyCode == Keys.Return;
        if (isEnter)
        {
            SearchData();
        }
    }

    /// <summary>
    /// Replaces the box text with the clipboard text, but only when the clipboard holds non-blank
    /// text.
    /// </summary>
    private void txt_DoubleClick(object sender, EventArgs e)
    {
        TextBox textBox = sender as TextBox;
        string text = Clipboard.GetText();
        bool hasText = !string.IsNullOrWhiteSpace(text);
        if (hasText)
        {
            textBox.SetText(text);
        }
    }

    /// <summary>
    /// Moving the current cell on right-click makes CurrentRow, which the menu handlers read, point
    /// at the clicked row. A header click has a -1 index and leaves the current cell unchanged.
    /// </summary>
    private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
        DataGridView grid = sender as DataGridView;

        bool isRight = e.Button == MouseButtons.Right;
        if (isRight)
        {
            bool isCell = e.RowIndex > -1 && e.ColumnIndex > -1;
            if (isCell)
            {
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }

            contextMenuStrip1.Show(Cursor.Position);
        }
    }

    /// <summary>
    /// Writes one "header：value" line per non-blank cell and skips blank ones. With no current row
    /// the box is cleared.
    /// </summary>
    private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
    {
        try
        {
            DataGridViewRow row = dataGridView1.CurrentRow;

            bool hasRow = row != null;
            if (hasRow)
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataGridViewCell cell in row.Cells)
                {
                    string header = dataGridView1.Columns[cell.ColumnIndex].HeaderText;
                    string value = cell.Value?.ToString();

                    bool hasValue = !string.IsNullOrWhiteSpace(value);
                    if (hasValue)
                    {
                        string line = header + "：" + value + "\r\n";
                        sb.Append(line);
                    }
                }

                textView.Text = sb.ToString();
            }
            else
            {
                textView.Clear();
            }
        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }

    /// <summary>
    /// Labels change only when the row has a station, so a blank station keeps the previous texts.
    /// The regex is greedy: for "x&lt;a&gt;y&lt;b&gt;" it spans from the first &lt; to the last
    /// &gt;. When logtext is blank, tsmiCopy.Visible keeps its earlier value, while Tag is still
    /// reset.
    /// </summary>
    private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
        try
        {
            DayLogEntity entity = dataGridView1.CurrentRow?.DataBoundItem as DayLogEntity;

            string station = entity?.stationid;

            bool noStation = string.IsNullOrWhiteSpace(station);
            if (!noStation)
            {
                txtDelSameStation.Text = "删除来自" + station + "的所有日志";
                txtDelAllStation.Text = "删除来自" + station + "以外的所有日志";
            }

            string text = entity?.logtext;

            string logText = string.Empty;

            bool noText = string.IsNullOrWhiteSpace(text);
            if (!noText)
            {
                var matches = text.MatchAll(@"\<(?<v>.+)\>");
                logText = matches?.FirstOrDefault()?.Value;

                tsmiCopy.Visible = !string.IsNullOrWhiteSpace(logText);

                bool hasLogText = !string.IsNullOrWhiteSpace(logText);
                if (hasLogText)
                {
                    tsmiCopy.Text = "复制《" + logText + "》";
                }

            }

            tsmiCopy.Tag = logText;
        }
        catch(Exception ex)
        {                
            textView.Text = ex.Message;
        }            
    }

    /// <summary>
    /// Clears the text filters, then searches ±10 minutes around the row's time for its station
    /// only. An editdate of 12:00:00 gives 11:50:00 to 12:10:00.
    /// </summary>
    private void 删除来自这个主机的日志ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        DayLogEntity entity = dataGridView1.CurrentRow?.DataBoundItem as DayLogEntity;

        bool hasEntity = entity != null;
        if (hasEntity)
        {
            Reset();
            var t = entity.editdate;
            dtpFrom.Value = t.AddMinutes(-10);
            dtpTo.Value = t.AddMinutes(10);
            txtStation.Text = entity.stationid;
            txtKeyword.Text = string.Empty;
            SearchData();

        }
    }

    /// <summary>
    /// Like the handler above, but the window ends five seconds after the row: 12:00:00 gives
    /// 11:50:00 to 12:00:05.
    /// </summary>
    private void 保留来自这个主机的日志ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        DayLogEntity entity = dataGridView1.CurrentRow?.DataBoundItem as DayLogEntity;
        bool hasEntity = entity != null;
        if (hasEntity)
        {
            Reset();
            var t = entity.editdate;
            dtpFrom.Value = t.AddMinutes(-10);
            dtpTo.Value = t.AddSeconds(5);
            txtStation.Text = entity.stationid;
            txtKeyword.Text = string.Empty;
            SearchData();
        }
    }

    /// <summary>
    /// The reference was stored in Tag by contextMenuStrip1_Opening. A blank Tag does nothing.
    /// </summary>
    private void 复制这个引用ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        string reference = (sender as ToolStripItem)?.Tag?.ToString();

        bool hasReference = !string.IsNullOrWhiteSpace(reference);
        if (hasReference)
        {
            PictureFiles.Instance.ShowPictures(reference);
        }
    }

    /// <summary>
    /// Equal start and end times pass. Only From being later than To fails, and the message goes to
    /// textView, not to a dialog.
    /// </summary>
    public bool IsTimeRangeValid()
    {
        bool fieldsAreValid = true;

        bool startAfterEnd = dtpFrom.Value > dtpTo.Value;
        if (startAfterEnd)
        {
            textView.Text = "开始时间必须大于截至时间";
            fieldsAreValid = false;
        }

        bool aDecoveryHappenedOnSomeField = fieldsAreValid;
        return aDecoveryHappenedOnSomeField;
    }

    /// <summary>
    /// The app filter is not cleared, so it still limits searches started from the context menu.
    /// </summary>
    private void Reset()
    {
        txtEditor.Clear();
        txtStation.Clear();
        txtKeyword.Clear();
    }

    /// <summary>
    /// An invalid range leaves the grid as it was. A null result from SearchLogs binds a null
    /// DataSource.
    /// </summary>
    void SearchData()
    {
        bool valid = IsTimeRangeValid();

        if (valid)
        {
            DayLogQueryModel query = GetQueryParam();

            var list = DayLogStore.Instance.SearchLogs(query);

            var data = list?.ToBindingCollection();

            this.dataGridView1.DataSource = data;
        }
    }

    /// <summary>
    /// On an exception the message is shown and the partly filled query is still returned, so the
    /// search goes ahead with it.
    /// </summary>
    DayLogQueryModel GetQueryParam()
    {
        DayLogQueryModel query = new DayLogQueryModel();

        try
        {
            query.StartTime = this.dtpFrom.Value;
            query.EndTime = this.dtpTo.Value;
            query.App = this.txtApp.Text.Trim();
            query.Station = this.txtStation.Text.Trim();
            query.Editor = this.txtEditor.Text.Trim();
            query.Keyword = this.txtKeyword.Text.Trim();
        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show("获取查询条件失败：" + ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }

        DayLogQueryModel aReturnValue = query;
        return aReturnValue;
    }

    protected override void Dispose(bool disposing)
    {
        bool disposeComponents = disposing && components != null;
        if (disposeComponents)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Grid columns bind by DataPropertyName to the DayLogEntity members editdate, stationid,
    /// editor, logtext and app. The grid is read-only, and the date column uses the same format as
    /// the pickers.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle dateStyle = new DataGridViewCellStyle();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DayLogForm));
        this.lblKeyword = new Label();
        this.txtKeyword = new TextBox();
        this.lblFrom = new Label();
        this.btnSearch = new Button();
        this.dtpTo = new DateTimePicker();
        this.dtpFrom = new DateTimePicker();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.tableLayoutPanel2 = new TableLayoutPanel();
        this.btnYesterday = new Button();
        this.btnTomorrow = new Button();
        this.btnToday = new Button();
        this.btnLast1hAndNow = new Button();
        this.lblTo = new Label();
        this.lblEditor = new Label();
        this.txtEditor = new TextBox();
        this.lblApp = new Label();
        this.txtApp = new TextBox();
        this.lblStation = new Label();
        this.txtStation = new TextBox();
        this.dataGridView1 = new DataGridView();
        this.colEditDate = new DataGridViewTextBoxColumn();
        this.colStation = new DataGridViewTextBoxColumn();
        this.colEditor = new DataGridViewTextBoxColumn();
        this.colLogText = new DataGridViewTextBoxColumn();
        this.colApp = new DataGridViewTextBoxColumn();
        this.contextMenuStrip1 = new ContextMenuStrip(this.components);
        this.txtDelSameStation = new ToolStripMenuItem();
        this.txtDelAllStation = new ToolStripMenuItem();
        this.tsmiCopy = new ToolStripMenuItem();
        this.textView = new TextBox();
        this.tableLayoutPanel1.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        ((ISupportInitialize)this.dataGridView1).BeginInit();
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblKeyword
        // 
        this.lblKeyword.Anchor = AnchorStyles.Right;
        this.lblKeyword.AutoSize = true;
        this.lblKeyword.Location = new Point(268, 69);
        this.lblKeyword.Name = "lblKeyword";
        this.lblKeyword.Size = new Size(37, 20);
        this.lblKeyword.TabIndex = 51;
        this.lblKeyword.Text = "关键字";
        // 
        // txtKeyword
        // 
        this.txtKeyword.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtKeyword.Location = new Point(311, 66);
        this.txtKeyword.Name = "txtKeyword";
        this.txtKeyword.Size = new Size(174, 25);
        this.txtKeyword.TabIndex = 50;
        this.txtKeyword.DoubleClick += new EventHandler(this.txt_DoubleClick);
        this.txtKeyword.KeyDown += new KeyEventHandler(this.txt_KeyDown);
        // 
        // lblFrom
        // 
        this.lblFrom.Anchor = AnchorStyles.Right;
        this.lblFrom.AutoSize = true;
        this.lblFrom.Location = new Point(3, 5);
        this.lblFrom.Name = "lblFrom";
        this.lblFrom.Size = new Size(65, 20);
        this.lblFrom.TabIndex = 42;
        this.lblFrom.Text = "开始时间";
        // 
        // btnSearch
        // 
        this.btnSearch.Anchor = AnchorStyles.None;
        this.btnSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.btnSearch.FlatAppearance.BorderSize = 0;
        this.btnSearch.ImageAlign = ContentAlignment.MiddleLeft;
        this.btnSearch.Location = new Point(613, 6);
        this.btnSearch.Name = "btnSearch";
        this.tableLayoutPanel1.SetRowSpan(this.btnSearch, 3);
        this.btnSearch.Size = new Size(90, 84);
        this.btnSearch.TabIndex = 41;
        this.btnSearch.Text = "查询";
        this.btnSearch.UseVisualStyleBackColor = true;
        this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
        // 
        // dtpTo
        // 
        this.dtpTo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.dtpTo.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.dtpTo.Format = DateTimePickerFormat.Custom;
        this.dtpTo.Location = new Point(74, 34);
        this.dtpTo.Name = "dtpTo";
        this.dtpTo.Size = new Size(174, 25);
        this.dtpTo.TabIndex = 40;
        this.dtpTo.Value = new DateTime(2020, 5, 14, 15, 32, 11, 0);
        // 
        // dtpFrom
        // 
        this.dtpFrom.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.dtpFrom.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.dtpFrom.Format = DateTimePickerFormat.Custom;
        this.dtpFrom.Location = new Point(74, 3);
        this.dtpFrom.Name = "dtpFrom";
        this.dtpFrom.Size = new Size(174, 25);
        this.dtpFrom.TabIndex = 39;
        this.dtpFrom.Value = new DateTime(2020, 5, 14, 0, 0, 0, 0);
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.BackColor = Color.Transparent;
        this.tableLayoutPanel1.ColumnCount = 7;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        this.tableLayoutPanel1.Controls.Add(this.lblFrom, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.dtpFrom, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 4, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblTo, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.dtpTo, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.lblEditor, 2, 0);
        this.tableLayoutPanel1.Controls.Add(this.txtEditor, 3, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblApp, 2, 1);
        this.tableLayoutPanel1.Controls.Add(this.txtApp, 3, 1);
        this.tableLayoutPanel1.Controls.Add(this.lblKeyword, 2, 2);
        this.tableLayoutPanel1.Controls.Add(this.txtKeyword, 3, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblStation, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.txtStation, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.btnSearch, 5, 0);
        this.tableLayoutPanel1.Dock = DockStyle.Top;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 3;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
        this.tableLayoutPanel1.Size = new Size(870, 96);
        this.tableLayoutPanel1.TabIndex = 2;
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.ColumnCount = 2;
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        this.tableLayoutPanel2.Controls.Add(this.btnYesterday, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.btnTomorrow, 1, 0);
        this.tableLayoutPanel2.Controls.Add(this.btnToday, 0, 1);
        this.tableLayoutPanel2.Controls.Add(this.btnLast1hAndNow, 1, 1);
        this.tableLayoutPanel2.Dock = DockStyle.Fill;
        this.tableLayoutPanel2.Font = new Font("Microsoft YaHei", 9F);
        this.tableLayoutPanel2.Location = new Point(488, 0);
        this.tableLayoutPanel2.Margin = new Padding(0);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 2;
        this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 2);
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel2.Size = new Size(120, 62);
        this.tableLayoutPanel2.TabIndex = 56;
        // 
        // btnYesterday
        // 
        this.btnYesterday.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.btnYesterday.BackgroundImageLayout = ImageLayout.Zoom;
        this.btnYesterday.Location = new Point(1, 3);
        this.btnYesterday.Margin = new Padding(1, 3, 1, 3);
        this.btnYesterday.Name = "btnYesterday";
        this.btnYesterday.Size = new Size(58, 25);
        this.btnYesterday.TabIndex = 0;
        this.btnYesterday.Text = "昨天";
        this.btnYesterday.UseVisualStyleBackColor = true;
        this.btnYesterday.Click += new EventHandler(this.btnYesterday_Click);
        // 
        // btnTomorrow
        // 
        this.btnTomorrow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.btnTomorrow.BackgroundImageLayout = ImageLayout.Zoom;
        this.btnTomorrow.Location = new Point(61, 3);
        this.btnTomorrow.Margin = new Padding(1, 3, 1, 3);
        this.btnTomorrow.Name = "btnTomorrow";
        this.btnTomorrow.Size = new Size(58, 25);
        this.btnTomorrow.TabIndex = 2;
        this.btnTomorrow.Text = "明天";
        this.btnTomorrow.UseVisualStyleBackColor = true;
        this.btnTomorrow.Click += new EventHandler(this.btnTomorrow_Click);
        // 
        // btnToday
        // 
        this.btnToday.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.btnToday.BackgroundImageLayout = ImageLayout.Zoom;
        this.btnToday.Location = new Point(1, 34);
        this.btnToday.Margin = new Padding(1, 3, 1, 3);
        this.btnToday.Name = "btnToday";
        this.btnToday.Size = new Size(58, 25);
        this.btnToday.TabIndex = 1;
        this.btnToday.Text = "今天";
        this.btnToday.UseVisualStyleBackColor = true;
        this.btnToday.Click += new EventHandler(this.btnToday_Click);
        // 
        // btnLast1hAndNow
        // 
        this.btnLast1hAndNow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.btnLast1hAndNow.BackgroundImageLayout = ImageLayout.Zoom;
        this.btnLast1hAndNow.Location = new Point(61, 34);
        this.btnLast1hAndNow.Margin = new Padding(1, 3, 1, 3);
        this.btnLast1hAndNow.Name = "btnLast1hAndNow";
        this.btnLast1hAndNow.Size = new Size(58, 25);
        this.btnLast1hAndNow.TabIndex = 3;
        this.btnLast1hAndNow.Text = "近1小时";
        this.btnLast1hAndNow.UseVisualStyleBackColor = true;
        this.btnLast1hAndNow.Click += new EventHandler(this.btnLast1hAndNow_Click);
        // 
        // lblTo
        // 
        this.lblTo.Anchor = AnchorStyles.Right;
        this.lblTo.AutoSize = true;
        this.lblTo.Location = new Point(3, 36);
        this.lblTo.Name = "lblTo";
        this.lblTo.Size = new Size(65, 20);
        this.lblTo.TabIndex = 44;
        this.lblTo.Text = "截至时间";
        // 
        // lblEditor
        // 
        this.lblEditor.Anchor = AnchorStyles.Right;
        this.lblEditor.AutoSize = true;
        this.lblEditor.Location = new Point(254, 5);
        this.lblEditor.Name = "lblEditor";
        this.lblEditor.Size = new Size(51, 20);
        this.lblEditor.TabIndex = 54;
        this.lblEditor.Text = "操作员";
        // 
        // txtEditor
        // 
        this.txtEditor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtEditor.Location = new Point(311, 3);
        this.txtEditor.Name = "txtEditor";
        this.txtEditor.Size = new Size(174, 25);
        this.txtEditor.TabIndex = 55;
        this.txtEditor.DoubleClick += new EventHandler(this.txt_DoubleClick);
        this.txtEditor.KeyDown += new KeyEventHandler(this.txt_KeyDown);
        // 
        // lblApp
        // 
        this.lblApp.Anchor = AnchorStyles.Right;
        this.lblApp.AutoSize = true;
        this.lblApp.Location = new Point(254, 36);
        this.lblApp.Name = "lblApp";
        this.lblApp.Size = new Size(51, 20);
        this.lblApp.TabIndex = 57;
        this.lblApp.Text = "应用";
        // 
        // txtApp
        // 
        this.txtApp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtApp.Location = new Point(311, 34);
        this.txtApp.Name = "txtApp";
        this.txtApp.Size = new Size(174, 25);
        this.txtApp.TabIndex = 58;
        // 
        // lblStation
        // 
        this.lblStation.Anchor = AnchorStyles.Right;
        this.lblStation.AutoSize = true;
        this.lblStation.Location = new Point(31, 69);
        this.lblStation.Name = "lblStation";
        this.lblStation.Size = new Size(37, 20);
        this.lblStation.TabIndex = 52;
        this.lblStation.Text = "主机";
        // 
        // txtStation
        // 
        this.txtStation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtStation.Location = new Point(74, 66);
        this.txtStation.Name = "txtStation";
        this.txtStation.Size = new Size(174, 25);
        this.txtStation.TabIndex = 53;
        this.txtStation.DoubleClick += new EventHandler(this.txt_DoubleClick);
        this.txtStation.KeyDown += new KeyEventHandler(this.txt_KeyDown);
        // 
        // dataGridView1
        // 
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.AllowUserToDeleteRows = false;
        this.dataGridView1.AllowUserToOrderColumns = true;
        alternatingStyle.BackColor = Color.FromArgb(192, 255, 255);
        this.dataGridView1.AlternatingRowsDefaultCellStyle = alternatingStyle;
        this.dataGridView1.BackgroundColor = Color.White;
        this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colEditDate,
            this.colStation,
            this.colEditor,
            this.colLogText,
            this.colApp});
        this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
        this.dataGridView1.Dock = DockStyle.Fill;
        this.dataGridView1.Location = new Point(0, 96);
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.ReadOnly = true;
        this.dataGridView1.RowTemplate.Height = 23;
        this.dataGridView1.Size = new Size(870, 313);
        this.dataGridView1.TabIndex = 0;
        this.dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
        this.dataGridView1.CurrentCellChanged += new EventHandler(this.dataGridView1_CurrentCellChanged);
        // 
        // colEditDate
        // 
        this.colEditDate.DataPropertyName = "editdate";
        dateStyle.Format = "yyyy-MM-dd HH:mm:ss";
        dateStyle.NullValue = null;
        this.colEditDate.DefaultCellStyle = dateStyle;
        this.colEditDate.HeaderText = "时间";
        this.colEditDate.Name = "colEditDate";
        this.colEditDate.ReadOnly = true;
        // 
        // colStation
        // 
        this.colStation.DataPropertyName = "stationid";
        this.colStation.HeaderText = "主机";
        this.colStation.Name = "colStation";
        this.colStation.ReadOnly = true;
        // 
        // colEditor
        // 
        this.colEditor.DataPropertyName = "editor";
        this.colEditor.HeaderText = "操作员";
        this.colEditor.Name = "colEditor";
        this.colEditor.ReadOnly = true;
        // 
        // colLogText
        // 
        this.colLogText.DataPropertyName = "logtext";
        this.colLogText.HeaderText = "内容";
        this.colLogText.Name = "colLogText";
        this.colLogText.ReadOnly = true;
        // 
        // colApp
        // 
        this.colApp.DataPropertyName = "app";
        this.colApp.HeaderText = "应用";
        this.colApp.Name = "colApp";
        this.colApp.ReadOnly = true;
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.txtDelSameStation,
            this.txtDelAllStation,
            this.tsmiCopy});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new Size(211, 70);
        this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
        // 
        // txtDelSameStation
        // 
        this.txtDelSameStation.Name = "txtDelSameStation";
        this.txtDelSameStation.Size = new Size(210, 22);
        this.txtDelSameStation.Text = "删除来自这个主机的日志";
        this.txtDelSameStation.Click += new EventHandler(this.删除来自这个主机的日志ToolStripMenuItem_Click);
        // 
        // txtDelAllStation
        // 
        this.txtDelAllStation.Name = "txtDelAllStation";
        this.txtDelAllStation.Size = new Size(210, 22);
        this.txtDelAllStation.Text = "保留来自这个主机的日志";
        this.txtDelAllStation.Click += new EventHandler(this.保留来自这个主机的日志ToolStripMenuItem_Click);
        // 
        // tsmiCopy
        // 
        this.tsmiCopy.Name = "tsmiCopy";
        this.tsmiCopy.Size = new Size(210, 22);
        this.tsmiCopy.Text = "复制这个引用";
        this.tsmiCopy.Click += new EventHandler(this.复制这个引用ToolStripMenuItem_Click);
        // 
        // textView
        // 
        this.textView.BorderStyle = BorderStyle.FixedSingle;
        this.textView.Dock = DockStyle.Bottom;
        this.textView.Location = new Point(0, 409);
        this.textView.Multiline = true;
        this.textView.Name = "textView";
        this.textView.ReadOnly = true;
        this.textView.ScrollBars = ScrollBars.Vertical;
        this.textView.Size = new Size(870, 85);
        this.textView.TabIndex = 3;
        // 
        // DayLogForm
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(870, 494);
        this.Controls.Add(this.dataGridView1);
        this.Controls.Add(this.textView);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Font = new Font("Microsoft YaHei", 10F);
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.KeyPreview = true;
        this.MinimumSize = new Size(600, 450);
        this.Name = "DayLogForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "日志查询";
        this.Load += new EventHandler(this.DayLogForm_Load);
        this.Shown += new EventHandler(this.DayLogForm_Shown);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.tableLayoutPanel2.ResumeLayout(false);
        ((ISupportInitialize)this.dataGridView1).EndInit();
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
