/*
 * Queries gate log records for a time window and optional filters, lists them in the grid, and
 * shows details and up to two pictures for the selected row. Each date preset handler sets both
 * pickers and then calls QueryData. QueryData checks the window with IsRangeValid, builds the
 * argument with GetQueryArg, passes it to GateLogService and binds the result. Changing the
 * current cell rebuilds the detail text and loads pictures found by the row's serial_number.
 * Right-click or double-click leads to tsmiRefresh_Click, which opens that row's pictures folder.
 * txtHistoryDetail holds both row details and the range error message.
 */
using Alvimex.Guard.Properties;
using Alvimex.BLL;
using Alvimex.Comm;
using Alvimex.Entity;
using Alvimex.Guard;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

public sealed partial class GateLogForm : Form
{
    public GateLogForm()
    {
        InitializeComponent();
        // These helpers run after InitializeComponent because they take the form and dgvHistory,
        // which must already exist.
        FormHelper.EscapeToQuit(this); FormHelper.ConfigSizeByIni(this); FormExtensions.ApplyStyle(this); GridStyler.ApplyDarkThemeFixedColumns(dgvHistory);
    }
    private void GateLogForm_Load(object sender, EventArgs e)
    {
        // The detail box copies the form colors at load, after the constructor's styling has run.
        txtHistoryDetail.BackColor = this.BackColor;
        txtHistoryDetail.ForeColor = this.ForeColor;
    }
    private void GateLogForm_Shown(object sender, EventArgs e)
    {
        // The first query runs from Shown rather than Load. The sender and args are null because
        // the handler ignores them.
        btnToday_Click(null, null);
    }
    private void btnYesterday_Click(object sender, EventArgs e)
    {
        // The day steps from the current begin date, not from today, so repeated calls keep moving
        // back. For example, begin 2020-05-14 15:00 becomes 2020-05-13 00:00, and the end becomes
        // 2020-05-13 23:59:59.
        dtpBeginTime.Value = dtpBeginTime.Value.Date.AddDays(-1);
        dtpEndTime.Value = dtpBeginTime.Value.AddDays(1).AddSeconds(-1);
        QueryData();
    }
    private void btnToday_Click(object sender, EventArgs e)
    {
        dtpBeginTime.Value = DateTime.Today;
        // The end is one second before the next midnight, which gives a whole-day window.
        dtpEndTime.Value = dtpBeginTime.Value.AddDays(1).AddSeconds(-1);
        QueryData();
    }
    private void btnTomorrow_Click(object sender, EventArgs e)
    {
        dtpBeginTime.Value = dtpBeginTime.Value.Date.AddDays(1); dtpEndTime.Value = dtpBeginTime.Value.AddDays(1).AddSeconds(-1);
        QueryData();
    }
    private void btnLastHour_Click(object sender, EventArgs e)
    {
        var n = DateTime.Now;
        // Both ends come from one Now snapshot. For example, at 10:30:00 the window is 09:30:00 to
        // 10:30:01.
        dtpBeginTime.Value = n.AddHours(-1);
        dtpEndTime.Value = n.AddSeconds(1);
        QueryData();
    }

    private void btnQuery_Click(object sender, EventArgs e)
    {
        QueryData();
    }

    private void dgvHistory_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
        var grid = sender as DataGridView;
        if (e.Button == MouseButtons.Right)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
            // The menu opens even on headers, where an index is -1. Only a cell click moves the
            // current row first, so refresh acts on the clicked row.
            dgvContextMenuStrip.Show(Cursor.Position);
        }
    }

    private void dgvHistory_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        tsmiRefresh_Click(null, null);
    }

    private void dgvHistory_CurrentCellChanged(object sender, EventArgs e)
    {
        try
        {
            var row = dgvHistory.CurrentRow;
            // Everything is reset before the row check, so an empty grid leaves no old details or
            // pictures. The picture table stays hidden until a file is found.
            txtHistoryDetail.Clear();
            tblPicture.Visible = false;
            var picBeforeCapture = pbxBeforeCapture;
            var picAfterCapture = pbxAfterCapture;
            picAfterCapture.BackgroundImage = picBeforeCapture.BackgroundImage = null;
            if (row != null)
            {
                var sbDetailInfo = new StringBuilder();
                foreach (DataGridViewCell item in row.Cells)
                {
                    var caption = dgvHistory.Columns[item.ColumnIndex].HeaderText;
                    var val = item.Value?.ToString();
                    // Blank cells add no line, including those in the unnamed columns.
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        var info = $"{caption}：{val}\r\n";
                        sbDetailInfo.Append(info);
                    }
                }
                txtHistoryDetail.Text = sbDetailInfo.ToString();
                {
                    // This is null when the row is not bound to a GatesLogEntity, and it is still
                    // passed to the lookup.
                    var serial_number = (row.DataBoundItem as GatesLogEntity)?.serial_number;
                    var list = PictureFiles.Instance.FindPictureFiles(serial_number, AppOption.Instance.GateLogPictureDir);
                    if (list.Count() > 0)
                    {
                        // With one file, only the before box is filled. With more, the first file
                        // goes here, the last goes to the after box, and any in between are not
                        // shown.
                        var dic = list.FirstOrDefault();
                        var pic = picBeforeCapture;
                        pic.BackgroundImage = KDImage.DecodeToImage(dic);
                        pic.BackgroundImageLayout = ImageLayout.Stretch;
                        pic.Visible = true;
                        tblPicture.Visible = true;
                    }
                    if (list.Count() > 1)
                    {
                        var dic = list.LastOrDefault();
                        var pic = picAfterCapture;
                        pic.BackgroundImage = KDImage.DecodeToImage(dic);
                        pic.BackgroundImageLayout = ImageLayout.Stretch;
                        pic.Visible = true;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure, such as an image decode, is reported here, and the details may already
            // be partly filled.
            TimeoutMessageBox.Show(ex.Message);
        }
    }

    private void tsmiRefresh_Click(object sender, EventArgs e)
    {
        var serial_number = (dgvHistory.CurrentRow?.DataBoundItem as GatesLogEntity)?.serial_number;
        if (!string.IsNullOrWhiteSpace(serial_number))
        {
            PictureFiles.Instance.ShowPicturesInFolder(serial_number, AppOption.Instance.GateLogPictureDir);
        }
    }

    private void QueryData()
    {
        // On an invalid range the grid keeps its previous data.
        if (IsRangeValid())
        {
            var arg = GetQueryArg();
            var list = GateLogService.Instance.Query(arg);
            // A null result sets DataSource to null, which empties the grid.
            var data = list == null ? null : IEnumerableExt.ToBindingCollection(list);
            dgvHistory.DataSource = data;
        }
    }

    public bool IsRangeValid()
    {
        var resut = true;
        // Equal begin and end times pass.
        if (dtpBeginTime.Value > dtpEndTime.Value)
        {
            txtHistoryDetail.Text = Language.Query_StartTime_Must_Smaller;
            resut = false;
        }
        return resut;
    }
    private GateLogQueryModel GetQueryArg()
    {
        var arg = new GateLogQueryModel();
        try
        {
            arg.StartTime = dtpBeginTime.Value;
            arg.EndTime = dtpEndTime.Value;
            // Blank filter boxes leave their argument fields at their defaults, and other filter
            // values are trimmed.
            if (!string.IsNullOrWhiteSpace(txtDevice.Text)) arg.LaneName = txtDevice.Text.Trim();
            if (!string.IsNullOrWhiteSpace(txtCreateBy.Text)) arg.CreateBy = txtCreateBy.Text.Trim();
            if (!string.IsNullOrWhiteSpace(txtContent.Text)) arg.Content = txtContent.Text.Trim();
        }
        catch (Exception ex)
        {
            // After a failure the argument is still returned, with only the fields set before the
            // error.
            TimeoutMessageBox.Show("" + ex.Message);
        }
        return arg;
    }
}
