/*
 * Shows live camera previews in a grid on a window that runs its own message loop. ShowPreview
 * either starts the form on a new STA background thread or asks an already open one to refresh.
 * The private Show rebuilds everything: Clear stops the previews listed in activePreviews, then
 * each enabled camera matching the configured preview id gets a PictureBox cell and a preview
 * handle recorded in activePreviews for the next Clear. Clear also runs when the form closes, and
 * the context menu toggles TopMost or refreshes after the settings dialog returns OK.
 */
using Forms = System.Windows.Forms;
using Collections = System.Collections.Generic;
using Threading = System.Threading;

using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Guard;

using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using ActionResult = Alvimex.Devices.ActionResult;

/// <summary>
///     卡口抓拍预览窗体。
/// </summary>
public sealed partial class PreviewForm : Forms.Form
{
    /// <summary>
    ///     设备管理器。
    /// </summary>
    private readonly DeviceManager deviceManager = DeviceManager.Instance;

    /// <summary>
    ///     运行参数。
    /// </summary>
    private readonly AppOption appOption = AppOption.Instance;

    /// <summary>
    ///     预览信息缓存。
    /// </summary>
    public readonly Collections.List<PreviewInfo> activePreviews = new Collections.List<PreviewInfo>();

    /// <summary>
    ///     初始化 <see cref="PreviewForm"/> 类的新实例。
    /// </summary>
    public PreviewForm()
    {
        InitializeComponent();

        FormHelper.ConfigSizeByIni(this);
        FormExtensions.ApplyStyle(this);
    }

    /// <summary>
    ///     窗体即将初始化时执行。
    /// </summary>
    private void PreviewForm_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    ///     窗口初始化完成将执行。
    /// </summary>
    private void PreviewForm_Shown(object sender, EventArgs e)
    {
        this.BringToFront();
        // Inside this class Show binds to the private refresh method below, which hides Form.Show,
        // so showing the window triggers the first preview build.
        Show();
    }

    /// <summary>
    ///     窗体即将关闭时执行。
    /// </summary>
    private void PreviewForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        Clear();
    }

    /// <summary>
    ///     每次激活时执行。
    /// </summary>
    private void PreviewForm_Activated(object sender, EventArgs e)
    {
    }

    /// <summary>
    ///     右键菜单即将打开时执行。
    /// </summary>
    private void PreviewMenu_Opening(object sender, CancelEventArgs e)
    {
        // The checkmark is read from TopMost each time the menu opens so it reflects the window's
        // current state.
        topmostToolStripMenuItem.Checked = this.TopMost;
    }

    /// <summary>
    ///     单击菜单：最前显示。
    /// </summary>
    private void TopmostToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var value = this.TopMost;
        this.TopMost = topmostToolStripMenuItem.Checked = !value;
    }

    /// <summary>
    ///     单击菜单：设置。
    /// </summary>
    private void SettingToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        // The dialog is disposed when the block ends; the grid is rebuilt only on OK so changed
        // device settings take effect.
        using (DeviceSelectionForm form = new DeviceSelectionForm())
        {
            var ok = form.ShowDialog() == DialogResult.OK;
            if (ok)
            {
                this.Show();
            }
        }
    }

    /// <summary>
    ///     显示预览。
    /// </summary>
    public static void ShowPreview()
    {
        try
        {
            PreviewForm dlg = FormHelper.FindOpenedForm<PreviewForm>();
            if (dlg == null)
            {
                dlg = new PreviewForm();

                // Windows Forms needs an STA thread, and a background thread does not keep the
                // process alive once foreground threads exit; Application.Run then gives the form
                // its own message loop there.
                var thread = new Threading.Thread(ShowForm);
                thread.IsBackground = true;
                thread.SetApartmentState(Threading.ApartmentState.STA);
                thread.Start(dlg);
            }
            else
            {
                // The form lives on another thread, so the refresh is queued to that thread with
                // BeginInvoke; dlg.Show here is the private refresh, not Form.Show.
                dlg.BeginInvoke(new Action(delegate { dlg.Show(); }));
            }
        }
        catch (Exception error)
        {
            TipMessages.ShowError(error.Message);
        }

        void ShowForm(object o)
        {
            var form = o as Form;
            Application.Run(form);
        }
    }

    /// <summary>
    ///     显示/刷新界面。
    /// </summary>
    private void Show()
    {
        try
        {
            this.Clear();

            var preview = AppConfig.LoadFromFile("preview.config") ?? new AppConfig();
            // The query is lazy and is enumerated twice, once by Count and again by the foreach
            // below.
            var items = this.deviceManager.GetAllDevices()
                                          .Where(v => v.Enable)
                                          .Select(v => v.Device as Camera)
                                          .Where(v => v.DeviceId == preview.PreviewId);

            var count = items.Count();
            var column = preview.MaxItems();
            // Rows are the ceiling of count over columns: 5 cameras with 4 columns give 5 / 4 = 1
            // plus 1 for the remainder, so 2 rows. A column count of zero throws
            // DivideByZeroException, which the outer catch reports.
            var rows = count / column;
            var hasRemainder = count % column != 0;
            if (hasRemainder)
            {
                ++rows;
            }

            var panel = this.SetTable(column, rows);
            this.Controls.Add(panel);

            var pre = appOption.PreviewBySubStream;
            foreach (var item in items)
            {
                var camera = item;
                try
                {
                    var box = new PictureBox() { Dock = DockStyle.Fill, ContextMenuStrip = previewMenu };
                    panel.Controls.Add(box);

                    int index = 0;
                    ActionResult result = null;
                    // Single-preview cameras get a copy of their public properties with a fresh
                    // GUID as DeviceId and their own connection; Clear disconnects and disposes
                    // these copies.
                    var plays = camera.IsSinglePreview;
                    if (plays)
                    {
                        camera = ReflectionHelper.Clone(camera, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty) as Camera;
                        camera.DeviceId = Guid.NewGuid().ToString();
                        camera.Connect();
                    }
                    // Up to three attempts are made, index taking 0, 1 and 2, stopping at the
                    // first result whose Data is not null.
                    while (index++ < 3 && result?.Data == null)
                    {
                        result = camera.Preview(box.GetHandle(), pre);
                    }

                    // The entry is recorded even when every attempt failed, so Clear still calls
                    // StopPreview, with a null handle, and releases any copied camera.
                    var preInfo = new PreviewInfo { Camera = camera, Hnd = result?.Data };
                    this.activePreviews.Add(preInfo);

                    if (result?.Data == null)
                    {
                        TipMessages.ShowError($"{camera.DeviceName}：{result?.Message}");
                    }
                }
                catch (Exception error)
                {
                    // Errors are caught per camera so one failing device does not stop the others
                    // from being shown.
                    TipMessages.ShowError($"{camera.DeviceName} 处理预览出错。{error.Message}");
                }
            }

            this.Text = string.Format("卡口抓拍服务[共{0}路]", count);
        }
        catch (Exception error)
        {
            TipMessages.ShowError(error.Message);
            LogHelper.Error("显示预览失败。" + error.Message);
        }
    }

    /// <summary>
    ///     清空预览通道窗口。
    /// </summary>
    private void Clear()
    {
        try
        {
            // Each preview is stopped by the handle saved in Show; only copied single-preview
            // cameras are disconnected and disposed, since only those were created there.
            foreach (var item in this.activePreviews)
            {
                var camera = item.Camera;
                camera.StopPreview(item.Hnd);
                if (camera.IsSinglePreview)
                {
                    camera.Disconnect();
                    camera.Dispose();
                }
            }
            this.activePreviews.Clear();

            this.Controls.Clear();
        }
        catch (Exception error)
        {
            TipMessages.ShowError(error.Message);
        }
    }

    /// <summary>
    ///     动态生成表格布局。
    /// </summary>
    /// <param name="columns">表格列数量。</param>
    /// <param name="rows">表格行数量。</param>
    private TableLayoutPanel SetTable(int columns, int rows)
    {
        var grid = new TableLayoutPanel()
        {
            ColumnCount = columns,
            RowCount = rows,
            Dock = DockStyle.Fill,
        };

        // 行列表格先平分

        for (int i = 0; i < columns; i++)
        {
            // Every row and column gets the same 100 percent weight, so space is split evenly,
            // e.g. three columns each take a third of the width.
            var column = new ColumnStyle(SizeType.Percent, 100);
            grid.ColumnStyles.Add(column);
        }

        for (int i = 0; i < rows; i++)
        {
            var row = new RowStyle(SizeType.Percent, 100);
            grid.RowStyles.Add(row);
        }

        return grid;
    }
}
