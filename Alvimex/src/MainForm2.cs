/*
 * Runs the main window of a vehicle entry and exit control program: a grid of recent passage
 * records with their entry and exit pictures, a summary chart, one monitor panel per lane, an
 * on-screen log, a navigation bar, a banner and a tray icon. The constructor builds the layout and
 * grid. Load subscribes to device events and builds the navigation bar. Shown loads the records
 * and starts device loading on a worker thread, which hands back to the UI thread to build the
 * monitor panels. Each device status change reloads the grid, and each reload refreshes the chart.
 * A manual gate opening writes a gate log and captures camera images, and it can wait for a cloud
 * permission that GatePermission_Received acts on.
 */
using Alvimex.Comm;
using Alvimex.Controls;
using Alvimex.Devices;
using Alvimex.Entity;
using Alvimex.Guard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

public sealed partial class MainForm2 : Form
{
    /// <summary>
    /// Designer controls, created and wired in InitializeComponent. ConfigureDoubleBuffer,
    /// InitializeLayout and InitializeGrid all touch them, so InitializeComponent has to run first.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip mainMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem menuExit;
    private System.Windows.Forms.NotifyIcon notifyIcon;
    private System.Windows.Forms.TextBox uiLog;
    private System.Windows.Forms.ToolStripMenuItem menuLog;
    private System.Windows.Forms.ToolStripMenuItem menuDeviceManager;
    private System.Windows.Forms.ToolStripMenuItem menuGuardSettings;
    private System.Windows.Forms.ToolStripMenuItem menuSettings;
    private System.Windows.Forms.ContextMenuStrip gridContextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem menuRefresh;
    private System.Windows.Forms.Panel pnlContainer;
    private System.Windows.Forms.ToolStripMenuItem menuEntranceGuard;
    private System.Windows.Forms.ToolStripMenuItem menuReport;
    private System.Windows.Forms.ToolStripMenuItem menuShowPictures;
    private System.Windows.Forms.ToolStripMenuItem menuFields;
    private System.Windows.Forms.DataGridView devicesDataGridView;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripNotify;
    private System.Windows.Forms.ToolStripMenuItem menuNotifyExit;
    private System.Windows.Forms.Panel pnlChartUc;
    private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
    private System.Windows.Forms.ToolStripMenuItem menuLogs;
    private System.Windows.Forms.ToolStripMenuItem menuGateLog;
    private System.Windows.Forms.ToolStripMenuItem menuDayLog;
    private System.Windows.Forms.ToolStripMenuItem menuHelp;
    private System.Windows.Forms.ToolStripMenuItem menuReserved;
    private System.Windows.Forms.ToolStripMenuItem menuReservedOne;
    private System.Windows.Forms.ToolStripMenuItem menuReservedTwo;
    private System.Windows.Forms.ToolStripMenuItem menuData;
    private System.Windows.Forms.ToolStripMenuItem menuDataBrowser;
    private System.Windows.Forms.ToolStripMenuItem menuDataBrowser2;
    private System.Windows.Forms.ToolStripMenuItem menuMainForm;
    private System.Windows.Forms.ToolStripMenuItem menuSystem;
    private System.Windows.Forms.ToolStripMenuItem menuConnectionSettings;
    private System.Windows.Forms.ToolStripMenuItem menuSettings2;
    private Alvimex.Controls.DordadorMainFrame katMainFrame;
    private System.Windows.Forms.ToolStripMenuItem menuDbSettings;
    private System.Windows.Forms.ToolStripMenuItem csbHide;
    private System.Windows.Forms.ToolStripMenuItem menuAbout;
    private System.Windows.Forms.Timer etDogCheckingTimer;
    private Alvimex.Controls.MyTableLayoutPanel buttonsTableLayoutPanel;
    private Sunny.UI.UIButton btnAddDevice;
    private Sunny.UI.UIButton btnPreview;
    private Sunny.UI.UIButton btnDayLog;
    private Sunny.UI.UIButton btnEntranceGuard;
    private System.Windows.Forms.ContextMenuStrip chartContextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem tscToggleSummaryByPeriod;
    private System.Windows.Forms.ToolStripSeparator chartSeparator2;
    private System.Windows.Forms.ToolStripMenuItem menuRemoveDuplicates;
    private System.Windows.Forms.ToolStripMenuItem menuChartRefresh;
    private System.Windows.Forms.ToolStripSeparator chartSeparator1;
    private Sunny.UI.UIButton btnGuardSettings;
    private Sunny.UI.UIButton btnExit;
    private System.Windows.Forms.ToolStripMenuItem menuTipEditor;
    private Alvimex.Controls.UcPassingPicture ucPassingPicture;
    private Alvimex.Controls.MyTableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Panel pnlMonitors;
    private Alvimex.Controls.MyTableLayoutPanel tableLayoutPanelDynamic;
    private System.Windows.Forms.TableLayoutPanel gridLogTableLayoutPanel;

    private System.Windows.Forms.Button btnEnglish = new System.Windows.Forms.Button();
    /// <summary>
    /// These two are built in code, not by the designer. InitializeLayout docks the nav bar left
    /// and the banner on top inside katMainFrame, and BuildNavMenu fills the nav bar from
    /// mainMenuStrip.
    /// </summary>
    private readonly Alvimex.Controls.UcNavBar navBar = new Alvimex.Controls.UcNavBar();
    private readonly Alvimex.Controls.DordadorBanner banner = new Alvimex.Controls.DordadorBanner();
    /// <summary>
    /// Shared singletons. The form only keeps references to them; Dispose releases only the
    /// designer components.
    /// </summary>
    readonly Alvimex.Comm.MultiLanguage multiLanguage = Alvimex.Comm.MultiLanguage.Instance;
    readonly DeviceManager deviceManager = DeviceManager.Instance;
    readonly AppOption appOption = AppOption.Instance;
    readonly EntranceGuardInfoRepository guardInfoRepository = EntranceGuardInfoRepository.Instance;
    readonly GuardSyncService syncService = GuardSyncService.Instance;

    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Order matters: InitializeComponent creates the controls that ConfigureDoubleBuffer,
    /// InitializeLayout and InitializeGrid use, and BindFormEvents must be in place before the form
    /// is shown so Load, Shown, Activated and FormClosing fire.
    /// </summary>
    public MainForm2()
    {
        InitializeComponent();
        ConfigureDoubleBuffer();

        //最大化
        WindowState = FormWindowState.Maximized;
        AppRuntime.SetMainWindow(this);
        this.Icon = AppRuntime.GetIcon();
        //初始化设置
        InitializeLayout();
        InitializeGrid();
        BindFormEvents();

        // Cloud permission replies for gates held back in Monitor_GateOpening come in through this
        // handler.
        syncService.AddPermissionHandler(new System.EventHandler<GuardSyncService.GatePermissionEventArgs>(GatePermission_Received));
    }

    /// <summary>
    /// Sizes the monitor strip, hooks device events and builds the nav bar. It runs after the
    /// constructor, so mainMenuStrip is already populated when BuildNavMenu copies it.
    /// </summary>
    private void MainForm2_Load(object sender, EventArgs e)
    {
        this.Icon = AppRuntime.GetIcon();
        // The monitor strip takes 30% of the form height. For a 1000-pixel-tall form, pnlMonitors
        // is 300 pixels high, and row 0 of tableLayoutPanel1 (the buttons row, 200 in the
        // designer) is set to the same 300.
        pnlMonitors.Height = (int)(this.Height * 0.3);
        tableLayoutPanel1.RowStyles[0].Height = pnlMonitors.Height;

        // Two handlers: MQTT messages become log lines, and plain status changes reload the grid
        // through OnDeviceStatusChanged.
        deviceManager.AddDeviceStatusChanged(new System.EventHandler<MqttMessageEventArgs>(Lane_MessageReceived));
        deviceManager.AddDeviceStatusChanged(new System.EventHandler(OnDeviceStatusChanged));

        BuildNavMenu();
    }

    private void MainForm2_Activated(object sender, EventArgs e)
    {
        // The XOR is true only when the setting and the log box disagree, so Visible is written
        // only when it actually changes. Settings changed in other windows are picked up the next
        // time this form is activated.
        if (appOption.ShowUILog ^ uiLog.Visible)
        {
            uiLog.Visible = appOption.ShowUILog;
        }

        //1、根据appsetting取得配置的title
        string title = appOption.AppTitle;
        // The fallback applies only to the window caption. The banner below still gets the raw
        // AppTitle, which may be blank.
        if (string.IsNullOrWhiteSpace(title))
        {
            title = "车辆出入控制系统";
        }

        // The caption is the title, an underscore, then the application's product version.
        this.Text = title + "_" + Application.ProductVersion;

        banner.Title = appOption.AppTitle;
        banner.LogoPath = appOption.CompanyLogo;
        var menusLabels = banner.MenusLabels;
        if (menusLabels != null)
        {
            // Each banner menu label is run through the translator on every activation, using its
            // current text as the key.
            menusLabels.ToList().ForEach(ApplyBannerMenuLabel);
        }
    }

    private void MainForm2_Shown(object sender, EventArgs e)
    {
        // LoadRecords runs first so the grid and chart show before device loading starts.
        // InitDevices then runs on a worker thread, so the window stays responsive while monitors
        // load.
        LoadRecords();
        navBar.ShowMenus = false;
        AppendLog("系统启动");
        Task.Run(new Action(InitDevices));
        this.BringToFront();
    }

    private void MainForm2_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            // While the active flag is false, closing only hides the window to the tray icon.
            // ExitToolStripMenuItem_Click, csbRestart_Click and the licence timer set the flag
            // first so that the form really closes.
            if (!AppRuntime.GetIsActive())
            {
                e.Cancel = true;
                this.Hide();
                return;
            }
            // The SDK is released only on a real close, not when the window is merely hidden.
            Sdk.SDKManager.Instance.Release();
        }
        catch (Exception ex)
        {
            LogHelper.Error("关闭程序：" + ex.Message);
        }
    }

    private void btnPreview_Click(object sender, EventArgs e)
    {
        try
        {
            PreviewForm.ShowPreview();
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    private void btnAddDevice_Click(object sender, EventArgs e)
    {
        try
        {
            // The dialog is disposed after use. The grid is reloaded only when it returns OK, so a
            // cancelled dialog leaves the current records in place.
            using (DeviceEditForm form = new DeviceEditForm())
            {
                if (DialogResult.OK == form.ShowDialog())
                {
                    LoadRecords();
                }
            }
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    private void MenuButton_MouseClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            Button button = sender as Button;
            // Opens the main menu just under the clicked button, for left clicks only.
            mainMenuStrip.Show(button, new Point(button.Left, button.Top + button.Height));
        }
    }

    private void menuEntranceGuard_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<EntranceGuardForm>(false);
    }

    private void menuGuardSettings_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<GuardSettingsForm>(false);
    }

    private void menuSettings_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<SettingsForm>(false);
    }

    private void menuTipEditor_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<TipEditorForm>(false);
    }

    private void menuLog_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<LogForm>(false);
    }

    private void menuDeviceManager_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<DeviceManagerForm>(false);
    }

    private void menuConnectionSettings_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<MqttSettingsForm>(false);
    }

    private void menuMainForm_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<MainForm>(false);
    }

    private void menuDataBrowser_Click(object sender, EventArgs e)
    {
        ShowDataBrowser("entrance_guard_info", "entrance_guard_pass");
    }

    private void menuDataBrowser2_Click(object sender, EventArgs e)
    {
        ShowDataBrowser("gates_log");
    }

    /// <summary>
    /// Each data browser menu brings back the open browser of its own tables (kept in Tag), or
    /// opens one, so 出入记录 and 开闸记录 never stand for each other.
    /// </summary>
    private static void ShowDataBrowser(params string[] tables)
    {
        // The key is the comma-joined table list. For example, 出入记录 gives
        // "entrance_guard_info,entrance_guard_pass" and 开闸记录 gives "gates_log", so each menu finds
        // only a browser opened with exactly its own tables.
        string key = string.Join(",", tables);
        DataBrowserForm form = Application.OpenForms.OfType<DataBrowserForm>().FirstOrDefault(f => key.Equals(f.Tag));
        if (form != null)
        {
            form.Activate();
            return;
        }
        form = new DataBrowserForm(tables) { Tag = key };
        form.Show();
    }

    private void menuReservedOne_Click(object sender, EventArgs e)
    {
    }

    private void menuReservedTwo_Click(object sender, EventArgs e)
    {
    }

    private void menuSettings2_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<SettingsForm2>(false);
    }

    private void menuGateLog_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<GateLogForm>(false);
    }

    private void menuDayLog_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<DayLogForm>(false);
    }

    private void menuFields_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<FieldsViewForm>(true);
    }

    private void menuReport_Click(object sender, EventArgs e)
    {
        ReportPreviewForm form = new ReportPreviewForm();
        // Modal with this form as owner, so the main window stays blocked until the report preview
        // closes.
        form.ShowDialog(this);
    }

    private void menuHelp_Click(object sender, EventArgs e)
    {
        try
        {
            // The relative path is resolved against the current working directory. Any failure is
            // shown in a message box that closes itself after 5000 ms.
            Process.Start("help.chm");
        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }

    /// <summary>
    /// Handles a manual gate opening from a monitor panel. It writes a gate log record marked 手动开闸,
    /// captures the lane's camera images into a folder derived from the new serial number and, when
    /// cloud permission is required, cancels the immediate opening and waits for
    /// GatePermission_Received. Any exception is shown in a message box.
    /// </summary>
    private void Monitor_GateOpening(object sender, DeviceMonitorPanel.GateOpeningEventArgs e)
    {
        try
        {
            string serialNo;
            Gate gate = e.GetGate();
            LaneDevice lane;
            InOutDirection direction = gate.Direction;
            GatesLogEntity gatesLog = new GatesLogEntity() { lane_id = gate.PassageId, direction = (int)gate.Direction, message = "手动开闸" };
            // A blank serial means the log was not written. In that case nothing is captured and
            // only a trace line is written.
            serialNo = GateLogService.Instance.AddLog(gatesLog, appOption.InsertPassageIdIntoSerialNumber, UserSession.UserName());
            if (!string.IsNullOrWhiteSpace(serialNo))
            {
                // Finds the lane whose devices include one with the gate's passage id. The first
                // match is used.
                lane = deviceManager.GetMonitors().FirstOrDefault(_ => _.GetDevices().OfType<Device>().Any(d => d.PassageId.Equals(gate.PassageId)));
                // Picture folders nest by serial prefix and need a serial of at least eight
                // characters. For example, serial "ABCDEFGH12" gives "ABCD\ABCDEF\ABCDEFGH" under
                // GateLogPictureDir.
                string folder = serialNo.Substring(0, 4) + "\\" + serialNo.Substring(0, 6) + "\\" + serialNo.Substring(0, 8);
                string picturePath = Path.GetFullPath(appOption.GateLogPictureDir + "\\" + folder);
                lane.CaptureCameraImages(direction, picturePath, serialNo);
                // With cloud permission on, setting Cancel holds the opening. The serial is
                // uploaded and registered against the passage id, and the opening is finished
                // later by GatePermission_Received calling OpenGates.
                if (appOption.NeedCloudPermisionToOpenGate)
                {
                    e.Cancel = true;
                    var service = GuardSyncService.Instance;
                    service.UploadGateLog(serialNo);
                    service.RegisterPermissionKey(gate.PassageId, serialNo);
                    OperationLogger.Log("手动开闸：" + serialNo, lane?.GetPassageName());
                    string message = "等待云端授权开闸";
                    LogHelper.Trace(message);
                    AppendLog(message);
                }
            }
            else
            {
                LogHelper.Trace("生成开闸流水号失败");
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Mirrors mainMenuStrip into the nav bar: one node for each enabled top item, with child nodes
    /// for its enabled sub-items. Double-clicking a node performs the matching menu item's click,
    /// so both share the same handlers.
    /// </summary>
    private void BuildNavMenu()
    {
        navBar.RowHeight = 50;
        navBar.Width = 150;
        if (mainMenuStrip.ImageList != null)
        {
            navBar.ImageList = mainMenuStrip.ImageList;
        }

        // Every item in mainMenuStrip is a ToolStripMenuItem, so this cast holds. Disabled items
        // such as 扩展功能, together with their sub-items, are left out.
        foreach (ToolStripMenuItem topItem in mainMenuStrip.Items)
        {
            if (topItem.Enabled)
            {
                var node = new NavMenuNode() { Text = topItem.Text, Image = topItem.Image, ImageIndex = topItem.ImageIndex };
                // Each lambda captures its own loop item, so each node triggers its own menu
                // entry.
                node.DoubleClick += (s, args) => topItem.PerformClick();
                foreach (ToolStripMenuItem subItem in topItem.DropDownItems)
                {
                    if (subItem.Enabled)
                    {
                        var subNode = new NavMenuNode() { Text = subItem.Text, Image = subItem.Image, ImageIndex = subItem.ImageIndex };
                        node.Nodes.Add(subNode);
                        subNode.DoubleClick += (s, args) => subItem.PerformClick();
                    }
                }
                navBar.AddNode(node);
            }
        }
    }

    private void menuRefresh_Click(object sender, EventArgs e)
    {
        LoadRecords();
    }

    private void menuShowPictures_Click(object sender, EventArgs e)
    {
        try
        {
            // If no row is current, or the row has no serialno cell, a null serial is passed to
            // ShowPictures.
            string serialNo = devicesDataGridView.CurrentRow?.Cells["serialno"]?.Value?.ToString();
            PictureFiles.Instance.ShowPictures(serialNo);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Clears the preview pictures, then loads the entry and exit snapshots of the selected
    /// record's serial from PicturePath. Errors are only logged, so a bad file never interrupts
    /// selection.
    /// </summary>
    private void DevicesDataGridView_SelectionChanged(object sender, EventArgs e)
    {
        try
        {
            string picturePath;
            var picture = ucPassingPicture;
            var currentRow = devicesDataGridView.CurrentRow;
            ucPassingPicture.ClearPictures();
            if (currentRow != null)
            {
                string serialNo = devicesDataGridView.CurrentRow?.Cells["serialno"]?.Value?.ToString();
                if (!string.IsNullOrWhiteSpace(serialNo))
                {
                    var files = PictureFiles.Instance.FindPictureFiles(serialNo, appOption.PicturePath);
                    // Among the entry pictures, takes the first one whose name also carries the 抓拍
                    // key. When none match, the result is null.
                    picturePath = files.Where(IsEntryPicture).FirstOrDefault(IsEntrySnapshot);
                    picture.EntryImage = KDImage.DecodeToImage(picturePath);
                    picturePath = files.Where(IsExitPicture).FirstOrDefault(IsExitSnapshot);
                    picture.ExitImage = KDImage.DecodeToImage(picturePath);
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(ex.Message);
        }
    }

    private void DevicesDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            DetailForm.ShowGridRow(devicesDataGridView.CurrentRow);
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    private void DevicesDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
        try
        {
            // Colors rows by the untranslated status kept in id2. Matching ignores case: completed
            // is green, obsolete is red and deleted is yellow. Any other status keeps the default
            // color.
            DataGridView dataGridView = devicesDataGridView;
            string statusColumn = "id2";
            if (dataGridView.Columns.Contains(statusColumn))
            {
                var statusColors = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase);
                statusColors[DataStatus.completed.ToString()] = Color.Green;
                statusColors[DataStatus.obsolete.ToString()] = Color.Red;
                statusColors[DataStatus.deleted.ToString()] = Color.Yellow;

                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    // A null cell becomes an empty string, which matches no status, so that row is
                    // left uncolored.
                    string status = row?.Cells[statusColumn]?.Value?.ToString() ?? string.Empty;
                    if (statusColors.TryGetValue(status, out Color color))
                    {
                        row.DefaultCellStyle.ForeColor = color;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// 初始化界面布局
    /// </summary>
    private void InitializeLayout()
    {
        // btnEnglish gets the application icon as its background here.
        btnEnglish.BackgroundImage = AppRuntime.GetIcon().ToBitmap();

        notifyIcon.Icon = AppRuntime.GetIcon();

        uiLog.Visible = appOption.ShowUILog;

        navBar.Dock = DockStyle.Left;
        navBar.BackColor = Color.Transparent;
        // The nav menu uses the same dark blue as the grid background and the log box.
        navBar.Menu.BackColor = Color.FromArgb(5, 31, 76);
        navBar.Menu.FillColor = Color.FromArgb(5, 31, 76);
        navBar.Menu.SelectedColor = Color.FromArgb(6, 40, 80);
        katMainFrame.Controls.Add(navBar);

        banner.Title = appOption.AppTitle;
        banner.LogoPath = appOption.CompanyLogo;
        banner.Height = 100;
        banner.Dock = DockStyle.Top;
        katMainFrame.Controls.Add(banner);

        InitializeChart();
    }

    private void InitializeGrid()
    {
        //设备列表显示行号
        DataGridView dataGridView = this.devicesDataGridView;
        // Turns on row numbering in the row headers.
        dataGridView.ShowRowNumber();
        //显示右键菜单
        dataGridView.ContextMenuStrip = this.gridContextMenuStrip;
        //切换设备选择项目后，下载相应的照片
        dataGridView.SelectionChanged += new EventHandler(DevicesDataGridView_SelectionChanged);

        dataGridView.EnableHeadersVisualStyles = false;
        // This font replaces the designer's 9-point font for the whole grid.
        dataGridView.Font = new Font("微软雅黑", 12F, FontStyle.Regular);

        dataGridView.AllowUserToAddRows = false;
        dataGridView.AllowUserToDeleteRows = false;
        dataGridView.ReadOnly = true;
        dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dataGridView.BorderStyle = BorderStyle.None;
        // Only displayed cells are measured for column widths, which keeps large result sets fast
        // to bind.
        dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

        //列头、行头、行背景
        dataGridView.BackgroundColor = Color.FromArgb(5, 31, 76);
        dataGridView.ForeColor = Color.FromArgb(0, 255, 255);
        dataGridView.RowsDefaultCellStyle.BackColor = Color.FromArgb(24, 70, 132);
        dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(5, 31, 76);

        dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
        dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);
        dataGridView.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);
        dataGridView.RowHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
        dataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dataGridView.GridColor = Color.FromArgb(27, 64, 148);
    }

    /// <summary>
    /// 初始化汇总图表
    /// </summary>
    private void InitializeChart()
    {
        // Builds the single series that RefreshChart fills. RefreshChart finds it as the chart's
        // first series, so any other series added later must come after it.
        var series = new Series("Summary");
        series.XValueType = ChartValueType.String;
        // Each bar shows its Y value as a label. The tooltip shows "category: value".
        series.Label = "#VALY";
        series.LabelForeColor = Color.Blue;
        series.ToolTip = "#VALX: #VALY";
        series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
        series.LabelForeColor = Color.White;
        series.Palette = ChartColorPalette.Bright;

        this.chart1.Series.Clear();
        this.chart1.Series.Add(series);

        //横向隐藏网格线
        chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
        chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;

        chart1.BackColor = Color.Transparent;

        chart1.ForeColor = Color.White;
        chart1.ChartAreas[0].BackColor = Color.Transparent;
        chart1.ChartAreas[0].BorderColor = Color.Transparent;
        chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.White;
        chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;
        //纵向隐藏
        chart1.ChartAreas[0].AxisY.Enabled = AxisEnabled.False;
        chart1.ContextMenuStrip = chartContextMenuStrip;
        // Double-clicking the chart reloads the counts, like the 刷新 menu item.
        chart1.MouseDoubleClick += new MouseEventHandler(Chart1_MouseDoubleClick);
    }

    /// <summary>
    /// 初始化摄像机预览Panel控件
    /// </summary>
    private void CreateMonitorPanels()
    {
        // Builds one DeviceMonitorPanel for each lane in a row of square columns, each as wide as
        // the strip is high. It runs on the UI thread after InitDevices has loaded the monitors.
        // Each panel's gate requests are routed to Monitor_GateOpening.
        DeviceMonitorPanel passingPicture;
        int statusWidth = 0; int statusHeight = 0;
        try
        {
            // Undocking lets the table grow wider than its parent, so pnlMonitors, which has
            // AutoScroll on, can scroll across the lanes.
            tableLayoutPanelDynamic.Dock = DockStyle.None;
            tableLayoutPanelDynamic.Height = tableLayoutPanelDynamic.Parent.Height;
            tableLayoutPanelDynamic.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

            statusHeight = tableLayoutPanelDynamic.Height;
            var columnStyle = tableLayoutPanelDynamic.ColumnStyles[0];
            columnStyle.SizeType = SizeType.Absolute;
            columnStyle.Width = statusHeight;

            var passingsCount = deviceManager.GetMonitors().Count();

            if (passingsCount > 0)
            {
                tableLayoutPanelDynamic.ColumnCount = passingsCount;
                // With a 300-pixel-high strip and 3 lanes, the table becomes 900 pixels wide with
                // three 300-pixel columns.
                tableLayoutPanelDynamic.Width = tableLayoutPanelDynamic.Height * passingsCount;
            }

            foreach (var passage in DeviceManager.Instance.GetMonitors())
            {
                // statusWidth counts lanes. The first lane reuses the designer's column style,
                // which is now absolute; each further lane adds another column of the same width.
                statusWidth++;
                if (statusWidth > 1)
                {
                    var columnStyle2 = new ColumnStyle(columnStyle.SizeType, statusHeight);
                    tableLayoutPanelDynamic.ColumnStyles.Add(columnStyle2);
                }
                passingPicture = new DeviceMonitorPanel();
                passingPicture.SetActive(appOption.PreviewBySubStream);
                passingPicture.ForeColor = Color.White;
                passingPicture.Dock = DockStyle.Fill;
                tableLayoutPanelDynamic.Controls.Add(passingPicture);

                passingPicture.SetLane(passage);

                //判断是不是一进一出
                var directionsCount = passage.GetDevices().Select(_ => _.Direction).Distinct().Where(_ => _ != InOutDirection.None).Count();
                var one_in_one_out = directionsCount > 1;
                if (one_in_one_out)
                {
                    passingPicture.Width = statusHeight * 2;
                }

                passingPicture.AddGateHandler(new EventHandler<DeviceMonitorPanel.GateOpeningEventArgs>(Monitor_GateOpening));

                // Rebuilt after SetLane and the gate handler are in place, so the panel's controls
                // reflect the assigned lane.
                passingPicture.RebuildControls();
            }
        }
        catch (Exception ex)
        {
            string message = "生成日志控件失败！" + ex.Message;
            LogHelper.Error(message);
            AppendLog(message);
        }
    }

    /// <summary>
    /// 接收日志
    /// </summary>
    private void Lane_MessageReceived(object sender, MqttMessageEventArgs e)
    {
        // A payload without a passage name gives a line that starts with ":" and then the topic.
        string strMessage = e.Payload?.GetPassageName() + ":" + e.Topic;
        AppendLog(strMessage);
    }

    public void AppendLog(String s)
    {
        try
        {
            // Lines are written only while ShowUILog is on. Each line is the local time as
            // yyyy-MM-dd HH:mm:ss, an underscore and the text, inserted at position 0.
            if (appOption.ShowUILog)
            {
                uiLog.InsertLine(string.Format("{0:yyyy-MM-dd HH:mm:ss}_{1}", System.DateTime.Now, s), 0, false);
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(ex.Message);
        }
    }

    private void OnDeviceStatusChanged(object sender, EventArgs e)
    {
        try
        {
            // Status changes may be raised off the UI thread. BeginInvoke queues LoadRecords on
            // the UI thread without blocking the sender.
            if (this.InvokeRequired)
            {
                Action action = LoadRecords;
                this.BeginInvoke(action);
            }
            else
            {
                LoadRecords();
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(ex.Message);
        }
    }

    /// <summary>
    /// 刷新汇总图表
    /// </summary>
    private void RefreshChart()
    {
        try
        {
            // If the series has been removed, there is nothing to refresh.
            if (chart1.Series.FirstOrDefault() is Series series)
            {
                // The stored option is an int and is cast to SummaryPeriod for the three
                // repository counts.
                var summaryPeriod = (Alvimex.Comm.SummaryPeriod)appOption.ChartSummaryPeriod;
                Dictionary<string, int> summary = new Dictionary<string, int>
                {
                    {"进入", guardInfoRepository.CountAlarmsByPeriod(summaryPeriod)},
                    {"离开", guardInfoRepository.CountOpenedByPeriod(summaryPeriod)},
                    {"车辆在区域", guardInfoRepository.CountPassagesByPeriod(summaryPeriod)}
                };

                // Binds the dictionary's keys as category labels and its values as bar heights,
                // giving three bars in insertion order.
                series.Points.DataBind(summary, "Key", "Value", null);
            }
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
            LogHelper.Error("显示统计汇总图表" + ex.Message);
        }
    }

    /// <summary>
    /// Reloads the grid with recent records, translates the status values and column headers, and
    /// then queues a chart refresh. Failures are logged, and the grid keeps its previous data.
    /// </summary>
    private void LoadRecords()
    {
        try
        {
            System.Data.DataTable dataTable;

            string dataFolder = FieldRepository.DataFolderProvider.GetWhereExt();
            var _table = EntranceInfoTable.Instance;

            // With EntryExpireHours at 0, the grid shows rows from midnight today. With 12, it
            // shows rows from the last 12 hours.
            DateTime recentHours = System.DateTime.Today;
            if (appOption.EntryExpireHours != 0)
            {
                recentHours = System.DateTime.Now.AddHours(-(double)appOption.EntryExpireHours);
            }

            // Newest records come first. The cutoff time is formatted into the SQL as text.
            string _sql = string.Format("SELECT * from {1} where input_time>='{2}'  order by {3}", dataFolder, _table.TableName, recentHours, guardInfoRepository.Functions.FormatValue("input_time", "desc"));

            dataTable = _table.QueryTable(_sql);

            // id2 is added to every loaded table, before the status check, so the color handler
            // can look for it on every load. It keeps the untranslated status because the next
            // loop overwrites the status column with its translation.
            string _colNameToAdd = "id2";
            dataTable?.Columns.Add(_colNameToAdd);

            if (dataTable != null && dataTable.Rows?.Count > 0 && dataTable.Columns.Contains("status"))
            {
                var colIndex = dataTable.Columns["status"].Ordinal;

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    dataRow[_colNameToAdd] = dataRow[colIndex];
                    // The status column is replaced by its translation, and the raw value has been
                    // saved in id2 first.
                    dataRow[colIndex] = multiLanguage.Trans(dataRow[colIndex]?.ToString(), string.Empty);
                }
            }

            this.devicesDataGridView.DataSource = dataTable;
            //翻译表头
            foreach (DataGridViewColumn dataGridViewColumn in devicesDataGridView.Columns)
            {
                // Headers are translated from each column's name, so headers change language while
                // the data column names stay fixed.
                dataGridViewColumn.HeaderText = multiLanguage.Trans(dataGridViewColumn.Name, string.Empty);
            }

            // Queued with BeginInvoke, so the chart updates after the grid has finished binding.
            this.BeginInvoke(new Action(RefreshChart), null);
        }
        catch (Exception ex)
        {
            LogHelper.Error("显示数据：" + ex.Message);
        }
    }

    private void BindFormEvents()
    {
        // Removing each handler before adding it keeps exactly one subscription, even if
        // BindFormEvents runs more than once.
        this.Load -= new System.EventHandler(MainForm2_Load);
        this.Load += new System.EventHandler(MainForm2_Load);

        this.Shown -= new System.EventHandler(MainForm2_Shown);
        this.Shown += new System.EventHandler(MainForm2_Shown);

        this.Activated -= new System.EventHandler(MainForm2_Activated);
        this.Activated += new System.EventHandler(MainForm2_Activated);

        this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(MainForm2_FormClosing);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(MainForm2_FormClosing);
    }

    /// <summary>
    /// Acts on a cloud permission reply. The reply's carNumber is used to look up a gate log
    /// record. A granted reply opens the gates of the lane holding that record's passage id, in the
    /// recorded direction. A refused reply is logged as an error. A missing record, or any
    /// exception, is reported in the log.
    /// </summary>
    private void GatePermission_Received(object sender, GuardSyncService.GatePermissionEventArgs e)
    {
        var printMessage = string.Empty;
        try
        {
            var _ = e.carNumber;
            var printEntity = GateLogService.Instance.GetModel(_);
            var dir = e.isInCar ? "成功" : "失败";
            OperationLogger.Log("返单到" + _ + "," + dir, printEntity?.lane_name);
            if (printEntity == null)
            {
                printMessage = $"无打印任务{_}";
                LogHelper.Trace(printMessage);
                AppendLog(printMessage);
            }
            else
            {
                if (e.isInCar)
                {
                    var _direction = (InOutDirection)printEntity.direction;
                    // If no loaded lane has a device with the record's passage id, a granted reply
                    // opens nothing and logs nothing beyond the operation log entry.
                    var gate = deviceManager.GetMonitors().FirstOrDefault(lane => lane.GetDevices().OfType<Device>().Any(d => d.PassageId.Equals(printEntity.lane_id)));

                    if (gate != null)
                    {
                        gate.OpenGates(_direction, "云端授权开闸");
                        printMessage = $"通道收到出条返单{printEntity.lane_name},{_}";
                        LogHelper.Trace(printMessage);
                        AppendLog(printMessage);
                    }
                }
                else
                {
                    printMessage = $"打印{_},{printEntity.lane_name}";
                    LogHelper.Error(printMessage);
                    AppendLog(printMessage);
                }
            }
        }
        catch (Exception ex)
        {
            printMessage = $"无打印任务" + ex.Message;
            LogHelper.Error(printMessage);
            AppendLog(printMessage);
        }
    }

    private void onStatusPictureDoubleClick(object sender, EventArgs e)
    {
        // The picture control stores the picture path in Tag. Blank or missing tags are ignored.
        string path = (sender as System.Windows.Forms.Control)?.Tag?.ToString();
        if (!string.IsNullOrWhiteSpace(path))
        {
            PictureFiles.Instance.ShowPictures(path);
        }
    }

    private void ApplyBannerMenuLabel(Label label)
    {
        label.Text = multiLanguage.Trans(label.Text, string.Empty);
    }

    /// <summary>
    /// Saved pictures are named serial-direction-key.jpg; snapshots have keys starting with 抓拍.
    /// </summary>
    private static bool IsEntryPicture(string file)
    {
        // Example: "S1-Entry-抓拍1.jpg" passes both IsEntryPicture and IsEntrySnapshot, while
        // "S1-Entry-x.jpg" passes only IsEntryPicture. The exit checks work the same way with
        // Exit.
        return Path.GetFileName(file).Contains("-" + InOutDirection.Entry + "-");
    }

    private static bool IsEntrySnapshot(string file)
    {
        return Path.GetFileName(file).Contains("-" + InOutDirection.Entry + "-抓拍");
    }

    private static bool IsExitPicture(string file)
    {
        return Path.GetFileName(file).Contains("-" + InOutDirection.Exit + "-");
    }

    private static bool IsExitSnapshot(string file)
    {
        return Path.GetFileName(file).Contains("-" + InOutDirection.Exit + "-抓拍");
    }

    private void SummaryPeriodMenuItem_Click(object sender, EventArgs e)
    {
        // Each period item stores its enum key in Tag. The choice is saved to the options and the
        // chart is redrawn at once.
        appOption.SetOptionValue(o => o.ChartSummaryPeriod, (int)((ToolStripMenuItem)sender).Tag);
        RefreshChart();
    }

    /// <summary>
    /// 防治表格闪烁
    /// </summary>
    public void ConfigureDoubleBuffer()
    {
        // Double buffering on these containers reduces flicker while the monitor panels and the
        // chart redraw.
        pnlContainer.SetDoubleBuffer();
        pnlChartUc.SetDoubleBuffer();
        tableLayoutPanelDynamic.SetDoubleBuffer();
        pnlMonitors.SetDoubleBuffer();
    }

    private void menuDbSettings_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<DbSettingsForm>(true);
    }

    private void onDogCheckingTimerTick(object sender, EventArgs e)
    {
        // The timer is stopped during the check, so a slow check or an open message box cannot
        // cause overlapping ticks every 5000 ms. finally restarts it.
        etDogCheckingTimer.Enabled = false;
        try
        {
            bool dogValid = LicenseCheck.dum();
            var notLicensed = !dogValid;
            if (notLicensed)
            {
                var mes = "未授权，无法交学交通设备执行卡功能";
                MessageBox.Show(mes);
                LogHelper.Error(mes);

                //关闭程序
                // The flag lets FormClosing close the program instead of hiding it to the tray.
                AppRuntime.SetIsActive(true);
                Application.Exit();
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("校验加密锁" + ex.Message);
        }
        finally
        {
            etDogCheckingTimer.Enabled = true;
        }
    }

    private void contextMenuStripNotify_MouseClick(object sender, MouseEventArgs e)
    {
        // Wired to the tray icon. A left click toggles the main window; a right click opens the
        // tray menu instead.
        var leftClicked = e.Button == MouseButtons.Left;
        if (leftClicked)
        {
            this.Visible = !this.Visible;
        }
    }

    private void contextMenuStripNotify_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        var isVisible = this.Visible;
        if (isVisible)
        {
            // The toggle item's text follows the window's current visibility each time the tray
            // menu opens.
            csbHide.Text = "隐藏主界面";
        }
        else
        {
            csbHide.Text = "显示主界面";
        }
    }

    private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The flag has to be set before Close; otherwise FormClosing would only hide the window.
        AppRuntime.SetIsActive(true);
        this.Close();
    }

    private void csbRestart_Click(object sender, EventArgs e)
    {
        // Set for the same reason as exit, so the closing that Restart triggers is not turned into
        // a hide.
        AppRuntime.SetIsActive(true);
        Application.Restart();
    }

    private void menuAbout_Click(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<AboutForm>(true);
    }

    private void toolStripMenuItemShowForm_Click(object sender, EventArgs e)
    {
        this.Visible = !this.Visible;
    }

    private void contextMenuStripMain_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            // The period items are built once, on the first opening, from the SummaryPeriod value
            // and description pairs. Later openings only update the check marks.
            if (tscToggleSummaryByPeriod.DropDownItems.Count < 1)
            {
                //添加
                var dic = EnumHelper.GetValueDescriptionPairs<SummaryPeriod>();
                foreach (var k in dic)
                {
                    var item = new ToolStripMenuItem { Text = k.Value, Tag = k.Key };
                    item.Click += new EventHandler(SummaryPeriodMenuItem_Click);
                    tscToggleSummaryByPeriod.DropDownItems.Add(item);
                }
            }
            foreach (ToolStripMenuItem item in tscToggleSummaryByPeriod.DropDownItems)
            {
                // Only the item whose key equals the saved period is checked.
                item.Checked = ((int)item.Tag == appOption.ChartSummaryPeriod);
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(ex.Message);
        }
    }

    private void menuChartRefresh_Click(object sender, EventArgs e)
    {
        RefreshChart();
    }

    private void menuRemoveDuplicates_Click(object sender, EventArgs e)
    {
        var item = sender as ToolStripMenuItem;
        try
        {
            // The item is hidden while the removal runs, so it cannot be started twice, and
            // finally shows it again even on failure.
            item.Visible = false;
            var count = guardInfoRepository.RemoveDuplicateRecords();

            TipMessages.ShowSuccess(string.Format("更新{0}条记录成功", count));
            this.BeginInvoke(new Action(RefreshChart), null);
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
        finally
        {
            item.Visible = true;
        }
    }

    private void Chart1_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        RefreshChart();
    }

    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here. It holds the menus, the tray icon and the
        // timer created with it.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. It wires the menu, button, grid, tray and chart handlers, sharing
    /// ExitToolStripMenuItem_Click between 退出, 退出系统 and btnExit. It also starts the licence timer
    /// at a 5000 ms interval. Row heights and fonts set here are later overridden by Load and
    /// InitializeGrid.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
        this.mainMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuEntranceGuard = new System.Windows.Forms.ToolStripMenuItem();
        this.menuGuardSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.menuDbSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.menuTipEditor = new System.Windows.Forms.ToolStripMenuItem();
        this.menuLog = new System.Windows.Forms.ToolStripMenuItem();
        this.menuDeviceManager = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSystem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuConnectionSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSettings2 = new System.Windows.Forms.ToolStripMenuItem();
        this.menuReserved = new System.Windows.Forms.ToolStripMenuItem();
        this.menuReservedOne = new System.Windows.Forms.ToolStripMenuItem();
        this.menuReservedTwo = new System.Windows.Forms.ToolStripMenuItem();
        this.menuData = new System.Windows.Forms.ToolStripMenuItem();
        this.menuDataBrowser = new System.Windows.Forms.ToolStripMenuItem();
        this.menuDataBrowser2 = new System.Windows.Forms.ToolStripMenuItem();
        this.menuMainForm = new System.Windows.Forms.ToolStripMenuItem();
        this.menuReport = new System.Windows.Forms.ToolStripMenuItem();
        this.menuFields = new System.Windows.Forms.ToolStripMenuItem();
        this.menuLogs = new System.Windows.Forms.ToolStripMenuItem();
        this.menuDayLog = new System.Windows.Forms.ToolStripMenuItem();
        this.menuGateLog = new System.Windows.Forms.ToolStripMenuItem();
        this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
        this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
        this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
        this.contextMenuStripNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.csbHide = new System.Windows.Forms.ToolStripMenuItem();
        this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
        this.menuNotifyExit = new System.Windows.Forms.ToolStripMenuItem();
        this.gridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuRefresh = new System.Windows.Forms.ToolStripMenuItem();
        this.menuShowPictures = new System.Windows.Forms.ToolStripMenuItem();
        this.etDogCheckingTimer = new System.Windows.Forms.Timer(this.components);
        this.chartContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuChartRefresh = new System.Windows.Forms.ToolStripMenuItem();
        this.chartSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tscToggleSummaryByPeriod = new System.Windows.Forms.ToolStripMenuItem();
        this.chartSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.menuRemoveDuplicates = new System.Windows.Forms.ToolStripMenuItem();
        this.katMainFrame = new Alvimex.Controls.DordadorMainFrame();
        this.pnlContainer = new System.Windows.Forms.Panel();
        this.gridLogTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.devicesDataGridView = new System.Windows.Forms.DataGridView();
        this.uiLog = new System.Windows.Forms.TextBox();
        this.pnlMonitors = new System.Windows.Forms.Panel();
        this.tableLayoutPanelDynamic = new Alvimex.Controls.MyTableLayoutPanel();
        this.tableLayoutPanel1 = new Alvimex.Controls.MyTableLayoutPanel();
        this.ucPassingPicture = new Alvimex.Controls.UcPassingPicture();
        this.pnlChartUc = new System.Windows.Forms.Panel();
        this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
        this.buttonsTableLayoutPanel = new Alvimex.Controls.MyTableLayoutPanel();
        this.btnGuardSettings = new Sunny.UI.UIButton();
        this.btnExit = new Sunny.UI.UIButton();
        this.btnDayLog = new Sunny.UI.UIButton();
        this.btnEntranceGuard = new Sunny.UI.UIButton();
        this.btnAddDevice = new Sunny.UI.UIButton();
        this.btnPreview = new Sunny.UI.UIButton();
        this.mainMenuStrip.SuspendLayout();
        this.contextMenuStripNotify.SuspendLayout();
        this.gridContextMenuStrip.SuspendLayout();
        this.chartContextMenuStrip.SuspendLayout();
        this.katMainFrame.SuspendLayout();
        this.pnlContainer.SuspendLayout();
        this.gridLogTableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.devicesDataGridView)).BeginInit();
        this.pnlMonitors.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.pnlChartUc.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
        this.buttonsTableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainMenuStrip
        // 
        this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuEntranceGuard,
        this.menuGuardSettings,
        this.menuDbSettings,
        this.menuSettings,
        this.menuTipEditor,
        this.menuLog,
        this.menuDeviceManager,
        this.menuSystem,
        this.menuReserved,
        this.menuData,
        this.menuReport,
        this.menuFields,
        this.menuLogs,
        this.menuExit});
        this.mainMenuStrip.Name = "mainMenuStrip";
        this.mainMenuStrip.Size = new System.Drawing.Size(181, 334);
        // 
        // menuEntranceGuard
        // 
        this.menuEntranceGuard.Image = ((System.Drawing.Image)(resources.GetObject("menuEntranceGuard.Image")));
        this.menuEntranceGuard.Name = "menuEntranceGuard";
        this.menuEntranceGuard.Size = new System.Drawing.Size(180, 22);
        this.menuEntranceGuard.Text = "出入口管理";
        this.menuEntranceGuard.Click += new System.EventHandler(this.menuEntranceGuard_Click);
        // 
        // menuGuardSettings
        // 
        this.menuGuardSettings.Image = ((System.Drawing.Image)(resources.GetObject("menuGuardSettings.Image")));
        this.menuGuardSettings.Name = "menuGuardSettings";
        this.menuGuardSettings.Size = new System.Drawing.Size(180, 22);
        this.menuGuardSettings.Text = "门岗设置";
        this.menuGuardSettings.Click += new System.EventHandler(this.menuGuardSettings_Click);
        // 
        // menuDbSettings
        // 
        this.menuDbSettings.Image = ((System.Drawing.Image)(resources.GetObject("menuDbSettings.Image")));
        this.menuDbSettings.Name = "menuDbSettings";
        this.menuDbSettings.Size = new System.Drawing.Size(180, 22);
        this.menuDbSettings.Text = "数据库设置";
        this.menuDbSettings.Click += new System.EventHandler(this.menuDbSettings_Click);
        // 
        // menuSettings
        // 
        this.menuSettings.Image = ((System.Drawing.Image)(resources.GetObject("menuSettings.Image")));
        this.menuSettings.Name = "menuSettings";
        this.menuSettings.Size = new System.Drawing.Size(180, 22);
        this.menuSettings.Text = "系统设置";
        this.menuSettings.Click += new System.EventHandler(this.menuSettings_Click);
        // 
        // menuTipEditor
        // 
        this.menuTipEditor.Image = ((System.Drawing.Image)(resources.GetObject("menuTipEditor.Image")));
        this.menuTipEditor.Name = "menuTipEditor";
        this.menuTipEditor.Size = new System.Drawing.Size(180, 22);
        this.menuTipEditor.Text = "提示语设置";
        this.menuTipEditor.Click += new System.EventHandler(this.menuTipEditor_Click);
        // 
        // menuLog
        // 
        this.menuLog.Image = ((System.Drawing.Image)(resources.GetObject("menuLog.Image")));
        this.menuLog.Name = "menuLog";
        this.menuLog.Size = new System.Drawing.Size(180, 22);
        this.menuLog.Text = "运行日志";
        this.menuLog.Click += new System.EventHandler(this.menuLog_Click);
        // 
        // menuDeviceManager
        // 
        this.menuDeviceManager.Image = ((System.Drawing.Image)(resources.GetObject("menuDeviceManager.Image")));
        this.menuDeviceManager.Name = "menuDeviceManager";
        this.menuDeviceManager.Size = new System.Drawing.Size(180, 22);
        this.menuDeviceManager.Text = "设备管理";
        this.menuDeviceManager.Click += new System.EventHandler(this.menuDeviceManager_Click);
        // 
        // menuSystem
        // 
        this.menuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuConnectionSettings,
        this.menuSettings2});
        this.menuSystem.Image = ((System.Drawing.Image)(resources.GetObject("menuSystem.Image")));
        this.menuSystem.Name = "menuSystem";
        this.menuSystem.Size = new System.Drawing.Size(180, 22);
        this.menuSystem.Text = "高级设置";
        // 
        // menuConnectionSettings
        // 
        this.menuConnectionSettings.Image = ((System.Drawing.Image)(resources.GetObject("menuConnectionSettings.Image")));
        this.menuConnectionSettings.Name = "menuConnectionSettings";
        this.menuConnectionSettings.Size = new System.Drawing.Size(136, 22);
        this.menuConnectionSettings.Text = "连接设置";
        this.menuConnectionSettings.Click += new System.EventHandler(this.menuConnectionSettings_Click);
        // 
        // menuSettings2
        // 
        this.menuSettings2.Image = ((System.Drawing.Image)(resources.GetObject("menuSettings2.Image")));
        this.menuSettings2.Name = "menuSettings2";
        this.menuSettings2.Size = new System.Drawing.Size(136, 22);
        this.menuSettings2.Text = "参数设置";
        this.menuSettings2.Click += new System.EventHandler(this.menuSettings2_Click);
        // 
        // menuReserved
        // 
        this.menuReserved.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuReservedOne,
        this.menuReservedTwo});
        this.menuReserved.Enabled = false;
        this.menuReserved.Image = ((System.Drawing.Image)(resources.GetObject("menuReserved.Image")));
        this.menuReserved.Name = "menuReserved";
        this.menuReserved.Size = new System.Drawing.Size(180, 22);
        this.menuReserved.Text = "扩展功能";
        // 
        // menuReservedOne
        // 
        this.menuReservedOne.Image = ((System.Drawing.Image)(resources.GetObject("menuReservedOne.Image")));
        this.menuReservedOne.Name = "menuReservedOne";
        this.menuReservedOne.Size = new System.Drawing.Size(124, 22);
        this.menuReservedOne.Text = "功能一";
        this.menuReservedOne.Click += new System.EventHandler(this.menuReservedOne_Click);
        // 
        // menuReservedTwo
        // 
        this.menuReservedTwo.Image = ((System.Drawing.Image)(resources.GetObject("menuReservedTwo.Image")));
        this.menuReservedTwo.Name = "menuReservedTwo";
        this.menuReservedTwo.Size = new System.Drawing.Size(124, 22);
        this.menuReservedTwo.Text = "功能二";
        this.menuReservedTwo.Click += new System.EventHandler(this.menuReservedTwo_Click);
        // 
        // menuData
        // 
        this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuDataBrowser,
        this.menuDataBrowser2,
        this.menuMainForm});
        this.menuData.Image = ((System.Drawing.Image)(resources.GetObject("menuData.Image")));
        this.menuData.Name = "menuData";
        this.menuData.Size = new System.Drawing.Size(180, 22);
        this.menuData.Text = "数据浏览";
        // 
        // menuDataBrowser
        // 
        this.menuDataBrowser.Image = ((System.Drawing.Image)(resources.GetObject("menuDataBrowser.Image")));
        this.menuDataBrowser.Name = "menuDataBrowser";
        this.menuDataBrowser.Size = new System.Drawing.Size(124, 22);
        this.menuDataBrowser.Text = "出入记录";
        this.menuDataBrowser.Click += new System.EventHandler(this.menuDataBrowser_Click);
        // 
        // menuDataBrowser2
        // 
        this.menuDataBrowser2.Image = ((System.Drawing.Image)(resources.GetObject("menuDataBrowser2.Image")));
        this.menuDataBrowser2.Name = "menuDataBrowser2";
        this.menuDataBrowser2.Size = new System.Drawing.Size(124, 22);
        this.menuDataBrowser2.Text = "开闸记录";
        this.menuDataBrowser2.Click += new System.EventHandler(this.menuDataBrowser2_Click);
        // 
        // menuMainForm
        // 
        this.menuMainForm.Image = ((System.Drawing.Image)(resources.GetObject("menuMainForm.Image")));
        this.menuMainForm.Name = "menuMainForm";
        this.menuMainForm.Size = new System.Drawing.Size(124, 22);
        this.menuMainForm.Text = "综合查询";
        this.menuMainForm.Click += new System.EventHandler(this.menuMainForm_Click);
        // 
        // menuReport
        // 
        this.menuReport.Image = ((System.Drawing.Image)(resources.GetObject("menuReport.Image")));
        this.menuReport.Name = "menuReport";
        this.menuReport.Size = new System.Drawing.Size(180, 22);
        this.menuReport.Text = "报表";
        this.menuReport.Click += new System.EventHandler(this.menuReport_Click);
        // 
        // menuFields
        // 
        this.menuFields.Image = ((System.Drawing.Image)(resources.GetObject("menuFields.Image")));
        this.menuFields.Name = "menuFields";
        this.menuFields.Size = new System.Drawing.Size(180, 22);
        this.menuFields.Text = "字段设置";
        this.menuFields.Click += new System.EventHandler(this.menuFields_Click);
        // 
        // menuLogs
        // 
        this.menuLogs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuDayLog,
        this.menuGateLog,
        this.menuHelp});
        this.menuLogs.Image = ((System.Drawing.Image)(resources.GetObject("menuLogs.Image")));
        this.menuLogs.Name = "menuLogs";
        this.menuLogs.Size = new System.Drawing.Size(180, 22);
        this.menuLogs.Text = "日志查询";
        // 
        // menuDayLog
        // 
        this.menuDayLog.Image = ((System.Drawing.Image)(resources.GetObject("menuDayLog.Image")));
        this.menuDayLog.Name = "menuDayLog";
        this.menuDayLog.Size = new System.Drawing.Size(124, 22);
        this.menuDayLog.Text = "日报";
        this.menuDayLog.Click += new System.EventHandler(this.menuDayLog_Click);
        // 
        // menuGateLog
        // 
        this.menuGateLog.Image = ((System.Drawing.Image)(resources.GetObject("menuGateLog.Image")));
        this.menuGateLog.Name = "menuGateLog";
        this.menuGateLog.Size = new System.Drawing.Size(124, 22);
        this.menuGateLog.Text = "开闸日志";
        this.menuGateLog.Click += new System.EventHandler(this.menuGateLog_Click);
        // 
        // menuHelp
        // 
        this.menuHelp.Image = ((System.Drawing.Image)(resources.GetObject("menuHelp.Image")));
        this.menuHelp.Name = "menuHelp";
        this.menuHelp.Size = new System.Drawing.Size(124, 22);
        this.menuHelp.Text = "帮助";
        this.menuHelp.Click += new System.EventHandler(this.menuHelp_Click);
        // 
        // menuExit
        // 
        this.menuExit.Image = ((System.Drawing.Image)(resources.GetObject("menuExit.Image")));
        this.menuExit.Name = "menuExit";
        this.menuExit.Size = new System.Drawing.Size(180, 22);
        this.menuExit.Text = "退出";
        this.menuExit.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
        // 
        // notifyIcon
        // 
        this.notifyIcon.ContextMenuStrip = this.contextMenuStripNotify;
        this.notifyIcon.Text = "车辆出入控制系统";
        this.notifyIcon.Visible = true;
        this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.contextMenuStripNotify_MouseClick);
        // 
        // contextMenuStripNotify
        // 
        this.contextMenuStripNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.csbHide,
        this.menuAbout,
        this.menuNotifyExit});
        this.contextMenuStripNotify.Name = "contextMenuStripNotify";
        this.contextMenuStripNotify.Size = new System.Drawing.Size(177, 70);
        this.contextMenuStripNotify.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripNotify_Opening);
        // 
        // csbHide
        // 
        this.csbHide.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.csbHide.Name = "csbHide";
        this.csbHide.Size = new System.Drawing.Size(176, 22);
        this.csbHide.Text = "隐藏主界面";
        this.csbHide.Click += new System.EventHandler(this.toolStripMenuItemShowForm_Click);
        // 
        // menuAbout
        // 
        this.menuAbout.Name = "menuAbout";
        this.menuAbout.Size = new System.Drawing.Size(176, 22);
        this.menuAbout.Text = "关于";
        this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
        // 
        // menuNotifyExit
        // 
        this.menuNotifyExit.Name = "menuNotifyExit";
        this.menuNotifyExit.Size = new System.Drawing.Size(176, 22);
        this.menuNotifyExit.Text = "退出系统";
        this.menuNotifyExit.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
        // 
        // gridContextMenuStrip
        // 
        this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuRefresh,
        this.menuShowPictures});
        this.gridContextMenuStrip.Name = "gridContextMenuStrip";
        this.gridContextMenuStrip.Size = new System.Drawing.Size(125, 48);
        // 
        // menuRefresh
        // 
        this.menuRefresh.Name = "menuRefresh";
        this.menuRefresh.Size = new System.Drawing.Size(124, 22);
        this.menuRefresh.Text = "刷新";
        this.menuRefresh.Click += new System.EventHandler(this.menuRefresh_Click);
        // 
        // menuShowPictures
        // 
        this.menuShowPictures.Name = "menuShowPictures";
        this.menuShowPictures.Size = new System.Drawing.Size(124, 22);
        this.menuShowPictures.Text = "查看图片";
        this.menuShowPictures.Click += new System.EventHandler(this.menuShowPictures_Click);
        // 
        // etDogCheckingTimer
        // 
        this.etDogCheckingTimer.Enabled = true;
        this.etDogCheckingTimer.Interval = 5000;
        this.etDogCheckingTimer.Tick += new System.EventHandler(this.onDogCheckingTimerTick);
        // 
        // chartContextMenuStrip
        // 
        this.chartContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuChartRefresh,
        this.chartSeparator1,
        this.tscToggleSummaryByPeriod,
        this.chartSeparator2,
        this.menuRemoveDuplicates});
        this.chartContextMenuStrip.Name = "chartContextMenuStrip";
        this.chartContextMenuStrip.Size = new System.Drawing.Size(185, 82);
        this.chartContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMain_Opening);
        // 
        // menuChartRefresh
        // 
        this.menuChartRefresh.Name = "menuChartRefresh";
        this.menuChartRefresh.Size = new System.Drawing.Size(184, 22);
        this.menuChartRefresh.Text = "刷新";
        this.menuChartRefresh.Click += new System.EventHandler(this.menuChartRefresh_Click);
        // 
        // chartSeparator1
        // 
        this.chartSeparator1.Name = "chartSeparator1";
        this.chartSeparator1.Size = new System.Drawing.Size(181, 6);
        // 
        // tscToggleSummaryByPeriod
        // 
        this.tscToggleSummaryByPeriod.Name = "tscToggleSummaryByPeriod";
        this.tscToggleSummaryByPeriod.Size = new System.Drawing.Size(184, 22);
        this.tscToggleSummaryByPeriod.Text = "统计周期";
        // 
        // chartSeparator2
        // 
        this.chartSeparator2.Name = "chartSeparator2";
        this.chartSeparator2.Size = new System.Drawing.Size(181, 6);
        // 
        // menuRemoveDuplicates
        // 
        this.menuRemoveDuplicates.Name = "menuRemoveDuplicates";
        this.menuRemoveDuplicates.Size = new System.Drawing.Size(184, 22);
        this.menuRemoveDuplicates.Text = "清理重复记录";
        this.menuRemoveDuplicates.Click += new System.EventHandler(this.menuRemoveDuplicates_Click);
        // 
        // katMainFrame
        // 
        this.katMainFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("katMainFrame.BackgroundImage")));
        this.katMainFrame.Controls.Add(this.pnlContainer);
        this.katMainFrame.Controls.Add(this.tableLayoutPanel1);
        this.katMainFrame.Dock = System.Windows.Forms.DockStyle.Fill;
        this.katMainFrame.Location = new System.Drawing.Point(0, 0);
        this.katMainFrame.Name = "katMainFrame";
        this.katMainFrame.Size = new System.Drawing.Size(802, 504);
        this.katMainFrame.TabIndex = 4;
        // 
        // pnlContainer
        // 
        this.pnlContainer.BackColor = System.Drawing.Color.Transparent;
        this.pnlContainer.Controls.Add(this.gridLogTableLayoutPanel);
        this.pnlContainer.Controls.Add(this.pnlMonitors);
        this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlContainer.Location = new System.Drawing.Point(230, 0);
        this.pnlContainer.Name = "pnlContainer";
        this.pnlContainer.Size = new System.Drawing.Size(572, 504);
        this.pnlContainer.TabIndex = 3;
        // 
        // gridLogTableLayoutPanel
        // 
        this.gridLogTableLayoutPanel.ColumnCount = 2;
        this.gridLogTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
        this.gridLogTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
        this.gridLogTableLayoutPanel.Controls.Add(this.devicesDataGridView, 0, 0);
        this.gridLogTableLayoutPanel.Controls.Add(this.uiLog, 1, 0);
        this.gridLogTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridLogTableLayoutPanel.Location = new System.Drawing.Point(0, 222);
        this.gridLogTableLayoutPanel.Name = "gridLogTableLayoutPanel";
        this.gridLogTableLayoutPanel.RowCount = 1;
        this.gridLogTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.gridLogTableLayoutPanel.Size = new System.Drawing.Size(572, 282);
        this.gridLogTableLayoutPanel.TabIndex = 5;
        // 
        // devicesDataGridView
        // 
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.devicesDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.devicesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.devicesDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
        this.devicesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.devicesDataGridView.Location = new System.Drawing.Point(3, 3);
        this.devicesDataGridView.Name = "devicesDataGridView";
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.devicesDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        this.devicesDataGridView.RowTemplate.Height = 23;
        this.devicesDataGridView.Size = new System.Drawing.Size(394, 276);
        this.devicesDataGridView.TabIndex = 4;
        this.devicesDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DevicesDataGridView_CellDoubleClick);
        this.devicesDataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.DevicesDataGridView_DataBindingComplete);
        // 
        // uiLog
        // 
        this.uiLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(31)))), ((int)(((byte)(76)))));
        this.uiLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.uiLog.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uiLog.Font = new System.Drawing.Font("Consolas", 10F);
        this.uiLog.ForeColor = System.Drawing.Color.White;
        this.uiLog.Location = new System.Drawing.Point(403, 2);
        this.uiLog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.uiLog.Multiline = true;
        this.uiLog.Name = "uiLog";
        this.uiLog.ReadOnly = true;
        this.uiLog.Size = new System.Drawing.Size(166, 278);
        this.uiLog.TabIndex = 1;
        // 
        // pnlMonitors
        // 
        this.pnlMonitors.AutoScroll = true;
        this.pnlMonitors.Controls.Add(this.tableLayoutPanelDynamic);
        this.pnlMonitors.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlMonitors.Location = new System.Drawing.Point(0, 0);
        this.pnlMonitors.Name = "pnlMonitors";
        this.pnlMonitors.Size = new System.Drawing.Size(572, 222);
        this.pnlMonitors.TabIndex = 3;
        // 
        // tableLayoutPanelDynamic
        // 
        this.tableLayoutPanelDynamic.ColumnCount = 1;
        this.tableLayoutPanelDynamic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanelDynamic.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanelDynamic.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanelDynamic.Name = "tableLayoutPanelDynamic";
        this.tableLayoutPanelDynamic.RowCount = 1;
        this.tableLayoutPanelDynamic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanelDynamic.Size = new System.Drawing.Size(572, 222);
        this.tableLayoutPanelDynamic.TabIndex = 0;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.ucPassingPicture, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.pnlChartUc, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.buttonsTableLayoutPanel, 0, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 3;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(230, 504);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // ucPassingPicture
        // 
        this.ucPassingPicture.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ucPassingPicture.EntryImage = null;
        this.ucPassingPicture.ExitImage = null;
        this.ucPassingPicture.Location = new System.Drawing.Point(0, 200);
        this.ucPassingPicture.Margin = new System.Windows.Forms.Padding(0);
        this.ucPassingPicture.Name = "ucPassingPicture";
        this.ucPassingPicture.Size = new System.Drawing.Size(230, 184);
        this.ucPassingPicture.TabIndex = 5;
        this.ucPassingPicture.PictureDoubleClick += new System.EventHandler(this.onStatusPictureDoubleClick);
        // 
        // pnlChartUc
        // 
        this.pnlChartUc.BackColor = System.Drawing.Color.Transparent;
        this.pnlChartUc.Controls.Add(this.chart1);
        this.pnlChartUc.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlChartUc.Location = new System.Drawing.Point(3, 387);
        this.pnlChartUc.Name = "pnlChartUc";
        this.pnlChartUc.Size = new System.Drawing.Size(224, 114);
        this.pnlChartUc.TabIndex = 1;
        // 
        // chart1
        // 
        this.chart1.BackColor = System.Drawing.Color.Transparent;
        chartArea1.Name = "ChartArea1";
        this.chart1.ChartAreas.Add(chartArea1);
        this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.chart1.Location = new System.Drawing.Point(0, 0);
        this.chart1.Name = "chart1";
        this.chart1.Size = new System.Drawing.Size(224, 114);
        this.chart1.TabIndex = 0;
        this.chart1.Text = "chart1";
        // 
        // buttonsTableLayoutPanel
        // 
        this.buttonsTableLayoutPanel.ColumnCount = 2;
        this.buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.buttonsTableLayoutPanel.Controls.Add(this.btnGuardSettings, 0, 2);
        this.buttonsTableLayoutPanel.Controls.Add(this.btnExit, 0, 2);
        this.buttonsTableLayoutPanel.Controls.Add(this.btnDayLog, 1, 1);
        this.buttonsTableLayoutPanel.Controls.Add(this.btnEntranceGuard, 0, 0);
        this.buttonsTableLayoutPanel.Controls.Add(this.btnAddDevice, 0, 1);
        this.buttonsTableLayoutPanel.Controls.Add(this.btnPreview, 1, 0);
        this.buttonsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.buttonsTableLayoutPanel.Font = new System.Drawing.Font("微软雅黑", 12F);
        this.buttonsTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
        this.buttonsTableLayoutPanel.Name = "buttonsTableLayoutPanel";
        this.buttonsTableLayoutPanel.RowCount = 3;
        this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.buttonsTableLayoutPanel.Size = new System.Drawing.Size(224, 194);
        this.buttonsTableLayoutPanel.TabIndex = 1;
        // 
        // btnGuardSettings
        // 
        this.btnGuardSettings.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnGuardSettings.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnGuardSettings.Font = new System.Drawing.Font("微软雅黑", 13F);
        this.btnGuardSettings.Location = new System.Drawing.Point(3, 131);
        this.btnGuardSettings.MinimumSize = new System.Drawing.Size(1, 1);
        this.btnGuardSettings.Name = "btnGuardSettings";
        this.btnGuardSettings.Size = new System.Drawing.Size(106, 60);
        this.btnGuardSettings.TabIndex = 5;
        this.btnGuardSettings.Text = "设置";
        this.btnGuardSettings.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnGuardSettings.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
        this.btnGuardSettings.Click += new System.EventHandler(this.menuGuardSettings_Click);
        // 
        // btnExit
        // 
        this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnExit.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnExit.Font = new System.Drawing.Font("微软雅黑", 13F);
        this.btnExit.Location = new System.Drawing.Point(115, 131);
        this.btnExit.MinimumSize = new System.Drawing.Size(1, 1);
        this.btnExit.Name = "btnExit";
        this.btnExit.Size = new System.Drawing.Size(106, 60);
        this.btnExit.TabIndex = 4;
        this.btnExit.Text = "退出";
        this.btnExit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnExit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
        this.btnExit.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
        // 
        // btnDayLog
        // 
        this.btnDayLog.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnDayLog.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnDayLog.Font = new System.Drawing.Font("微软雅黑", 13F);
        this.btnDayLog.Location = new System.Drawing.Point(115, 67);
        this.btnDayLog.MinimumSize = new System.Drawing.Size(1, 1);
        this.btnDayLog.Name = "btnDayLog";
        this.btnDayLog.Size = new System.Drawing.Size(106, 58);
        this.btnDayLog.TabIndex = 3;
        this.btnDayLog.Text = "日志查询";
        this.btnDayLog.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnDayLog.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
        this.btnDayLog.Click += new System.EventHandler(this.menuDayLog_Click);
        // 
        // btnEntranceGuard
        // 
        this.btnEntranceGuard.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnEntranceGuard.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnEntranceGuard.Font = new System.Drawing.Font("微软雅黑", 13F);
        this.btnEntranceGuard.Location = new System.Drawing.Point(3, 3);
        this.btnEntranceGuard.MinimumSize = new System.Drawing.Size(1, 1);
        this.btnEntranceGuard.Name = "btnEntranceGuard";
        this.btnEntranceGuard.Size = new System.Drawing.Size(106, 58);
        this.btnEntranceGuard.TabIndex = 2;
        this.btnEntranceGuard.Text = "出入口管理";
        this.btnEntranceGuard.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnEntranceGuard.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
        this.btnEntranceGuard.Click += new System.EventHandler(this.menuEntranceGuard_Click);
        // 
        // btnAddDevice
        // 
        this.btnAddDevice.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnAddDevice.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnAddDevice.Font = new System.Drawing.Font("微软雅黑", 13F);
        this.btnAddDevice.Location = new System.Drawing.Point(3, 67);
        this.btnAddDevice.MinimumSize = new System.Drawing.Size(1, 1);
        this.btnAddDevice.Name = "btnAddDevice";
        this.btnAddDevice.Size = new System.Drawing.Size(106, 58);
        this.btnAddDevice.TabIndex = 1;
        this.btnAddDevice.Text = "添加设备";
        this.btnAddDevice.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnAddDevice.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
        this.btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);
        // 
        // btnPreview
        // 
        this.btnPreview.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnPreview.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnPreview.Font = new System.Drawing.Font("微软雅黑", 13F);
        this.btnPreview.Location = new System.Drawing.Point(115, 3);
        this.btnPreview.MinimumSize = new System.Drawing.Size(1, 1);
        this.btnPreview.Name = "btnPreview";
        this.btnPreview.Size = new System.Drawing.Size(106, 58);
        this.btnPreview.TabIndex = 0;
        this.btnPreview.Text = "预览";
        this.btnPreview.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnPreview.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
        this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
        // 
        // MainForm2
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackgroundImage = StaticResource.Get_3811_32x();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(802, 504);
        this.Controls.Add(this.katMainFrame);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.Name = "MainForm2";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "车辆出入控制系统";
        this.mainMenuStrip.ResumeLayout(false);
        this.contextMenuStripNotify.ResumeLayout(false);
        this.gridContextMenuStrip.ResumeLayout(false);
        this.chartContextMenuStrip.ResumeLayout(false);
        this.katMainFrame.ResumeLayout(false);
        this.pnlContainer.ResumeLayout(false);
        this.gridLogTableLayoutPanel.ResumeLayout(false);
        this.gridLogTableLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.devicesDataGridView)).EndInit();
        this.pnlMonitors.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.pnlChartUc.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
        this.buttonsTableLayoutPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// 初始化物理设备
    /// </summary>
    void InitDevices()
    {
        // Runs on a worker thread. LoadMonitors must finish before CreateMonitorPanels reads the
        // monitors, so the panel build is queued to the UI thread afterwards with BeginInvoke.
        deviceManager.LoadMonitors();
        Action action = CreateMonitorPanels;
        this.BeginInvoke(action);
    }
}
