/*
 * A settings dialog that copies values from the AppOption instance and one config entry into check
 * boxes, text boxes and date pickers when it loads, and writes them back when Save is clicked.
 * OnFormLoad calls LoadSettings, and OnSaveClick calls SaveSettings, which assigns every control
 * value into the same options object and then asks OptionExtensions.SaveOptions how many items
 * changed. The form closes only when that count is positive. A search box at the bottom lists the
 * check boxes and labels on all tab pages whose caption contains the typed text. Picking one
 * switches to the page holding that control and outlines it in red.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Alvimex.Comm;

namespace Alvimex.Guard
{
    /// <summary>
    /// 门卫系统设置界面
    /// </summary>
    public sealed partial class GuardSettingsForm : Form
    {
        private CheckBox chkGuardInited;
        private Button btnSave;
        private TabControl tabSettings;
        private TabPage tabFunction;
        private TableLayoutPanel layoutFunction;
        private TabPage tabCapture;
        private TableLayoutPanel layoutCapture;
        private TabPage tabAdvanced;
        private TableLayoutPanel layoutAdvanced;
        private TabPage tabOther;
        private TableLayoutPanel layoutOther;
        private Button btnCancel;
        private TableLayoutPanel layoutButtons;
        private ComboBox cboSearch;
        private Button btnAddSetting;
        private CheckBox chkDrawRecognitionArea;
        private CheckBox chkBlackList;
        private CheckBox chkWhiteList;
        private CheckBox chkShowUILog;
        private CheckBox chkSimpleGuard;
        private CheckBox chkEntranceNeedPlan;
        private CheckBox chkPCSpeech;
        private CheckBox chkDeviceSpeech;
        private Label lblProcessReset;
        private TextBox txtProcessReset;
        private CheckBox chkNotAllowUndone;
        private Label lblLedReset;
        private TextBox txtLedReset;
        private CheckBox chkUnknownCarForbidden;
        private CheckBox chkDisableEveryday;
        private Label lblDisableBegin;
        private Label lblDisableEnd;
        private DateTimePicker dtpDisableBegin;
        private DateTimePicker dtpDisableEnd;
        private CheckBox chkNeedCloudPermission;
        private CheckBox chkPassageIdInSerial;
        private CheckBox chkCloudGateControl;
        private CheckBox chkObsoleteUndone;
        private CheckBox chkCheckMinBalance;
        private CheckBox chkSubStreamPreview;
        private CheckBox chkSaveDebugLog;
        private Label lblSamePlateInterval;
        private TextBox txtSamePlateInterval;
        private Label lblEntryExpire;
        private TextBox txtEntryExpire;
        private ToolTip toolTip;
        private CheckBox chkExitWithoutEntry;
        /// <summary>
        /// SaveSettings assigns control values straight into this instance before SaveOptions runs,
        /// so those assignments stay even when no change count is reported.
        /// </summary>
        private readonly AppOption options = AppOption.Instance;
        private readonly MultiLanguage multiLanguage = MultiLanguage.Instance;
        /// <summary>
        /// Owns the tool tip created in InitializeComponent, so Dispose releases it through this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public GuardSettingsForm()
        {
            InitializeComponent();//窗体初始化

            FormHelper.EscapeToQuit(this);//按ESC退出

            FormExtensions.ApplyStyle(this);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Always reopens on the first tab, whatever page was showing when the form was last
            // closed.
            tabSettings.SelectedIndex = 0;
            LoadSettings();

        }
        private void OnSaveClick(object sender, EventArgs e)
        {
            SaveSettings();
        }
        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        private sealed class ComboHolder
        {
            public ComboBox SelectionBox;
        }

        /// <summary>
        /// 简易门岗变化触发
        /// </summary>
        private void OnSimpleGuardClick(object sender, EventArgs e)
        {
            // Only shows a hint when the box becomes checked; the flag itself is saved with the
            // others in SaveSettings.
            if (chkSimpleGuard.Checked)
            {
                MessageBox.Show("简易模式下,暂时建议选此项!");
            }

        }
        private void OnAddSettingClick(object sender, EventArgs e)
        {
            FillSettingItems();
        }
        private void OnSearchSelectedIndexChanged(object sender, EventArgs e)
        {

            var comboBox = sender as ComboBox;
            // The list items are the controls added by FillSettingItems, so the selected item is a
            // Control; the cast gives null when nothing is selected, and LocateControl then does
            // nothing.
            var control = comboBox.SelectedItem as Control;

            LocateControl(control);
        }

        /// <summary>
        /// 快捷定位到控制
        /// </summary>
        /// <param name="control"></param>
        private void LocateControl(Control control)
        {
            if (control != null)
            {
                var tp = FindTabPage(control);
                if (tp != null)
                {
                    tabSettings.SelectedTab = tp;
                    // The page is repainted before drawing because the outline is drawn directly
                    // with CreateGraphics and is not kept; the next repaint of the parent erases
                    // it.
                    tp.Refresh();
                    using (var g = control.Parent.CreateGraphics())
                    {
                        // Offsets by one pixel so the outline sits just outside the control: a
                        // check box at (3,33) sized 210x23 gives (2,32,211,24), and DrawRectangle
                        // covers x 2 to 213 around the control's 3 to 212.
                        var re = new Rectangle(control.Left - 1, control.Top - 1, control.Width + 1, control.Height + 1);
                        g.DrawRectangle(System.Drawing.Pens.Red, re);
                    }
                }
                // Focus returns to the search box with its list open, so another match can be
                // picked at once.
                cboSearch.Focus();
                cboSearch.DroppedDown = true;
            }
        }


        private void OnSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as '\r' and runs the same search as the add button.
            if (e.KeyChar == '\r')
            {
                FillSettingItems();
            }
        }
        /// <summary>
        /// Walks up the parent chain and returns null when the control is not inside any tab page.
        /// </summary>
        private TabPage FindTabPage(Control control)
        {
            if (control == null)
            {
                return null;
            }
            var p = control.Parent;
            while (p != null && !(p is TabPage))
            {
                p = p.Parent;
            }
            return p as TabPage;
        }

        /// <summary>
        /// 按搜索框的文字查找各页上的设置项，填入搜索框的下拉列表
        /// </summary>
        private void FillSettingItems()
        {
            var text = cboSearch.Text;
            // Searches every page in tab order. Contains is case-sensitive, and empty text matches
            // every check box and label. Text boxes and date pickers are never listed.
            var items = tabSettings.TabPages.Cast<TabPage>().SelectMany(SettingItems).Where(x => x.Text.Contains(text)).ToArray();
            cboSearch.DisplayMember = "Text";
            cboSearch.Items.Clear();
            cboSearch.Items.AddRange(items);
            // Puts the typed text back after the list was rebuilt, in case clearing the items
            // reset it.
            cboSearch.Text = text;
            // The list opens only when at least one item matched.
            cboSearch.DroppedDown = items.Length > 0;
        }

        /// <summary>
        /// Recurses depth first, yielding a matching control before its descendants; containers
        /// such as the layout panels are not yielded but are still searched.
        /// </summary>
        private static IEnumerable<Control> SettingItems(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is CheckBox || c is Label)
                {
                    yield return c;
                }
                foreach (var child in SettingItems(c))
                {
                    yield return child;
                }
            }
        }



        /// <summary>
        /// 初始化选项设置.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                // Read with a default of false, so a missing entry shows the box unchecked.
                chkGuardInited.Checked = AppRuntime.GetConfig().Read<bool>("SysInited", "LprGuardInited", false);
                chkSimpleGuard.Checked = options.IsSimpleGuard;
                txtProcessReset.Text = options.ProcessResetSeconds.ToString();
                txtLedReset.Text = options.LedAndLightResetSeconds.ToString();
                txtEntryExpire.Text = options.EntryExpireHours.ToString();
                chkUnknownCarForbidden.Checked = options.UnknownCarForbidden;
                chkEntranceNeedPlan.Checked = options.EntranceNeedCarPlan;
                chkNotAllowUndone.Checked = options.NotAllowUndoneWeighing;
                chkObsoleteUndone.Checked = options.ObsoleteUndoneRecord;
                chkExitWithoutEntry.Checked = options.AllowExitWithoutEntryRecord;
                chkBlackList.Checked = options.BlackListEnable;
                chkWhiteList.Checked = options.WhiteListEnable;
                chkDisableEveryday.Checked = options.DisableEveryday;
                // DateTimePicker.Value throws if the stored time lies outside the picker's allowed
                // range; the catch then shows the message, and every control after this line keeps
                // its designer default.
                dtpDisableBegin.Value = options.DisableBeginTime;
                dtpDisableEnd.Value = options.DisableEndTime;
                chkCheckMinBalance.Checked = options.CheckMinBalance;
                chkSaveDebugLog.Checked = options.SaveDebugLog;
                chkPassageIdInSerial.Checked = options.InsertPassageIdIntoSerialNumber;
                chkShowUILog.Checked = options.ShowUILog;
                chkDrawRecognitionArea.Checked = options.DrawCameraRecognitionArea;
                chkPCSpeech.Checked = options.PCSpeechEnable;
                chkDeviceSpeech.Checked = options.DeviceSpeechEnable;
                chkSubStreamPreview.Checked = options.PreviewBySubStream;
                txtSamePlateInterval.Text = options.SamePlateInterval.ToString();

                chkNeedCloudPermission.Checked = options.NeedCloudPermisionToOpenGate;
                chkCloudGateControl.Checked = options.AllowGateControlFromCloud;

            }
            catch (Exception ex)
            {
                // A load failure only shows the message; controls filled before the failure keep
                // their loaded values.
                TipMessages.ShowError(ex.Message);
            }


        }
        /// <summary>
        /// 设置保存...
        /// </summary>
        private void SaveSettings()
        {
            try
            {

                // Written directly to the config store, outside SaveOptions, so this setting is
                // not counted in the result below.
                AppRuntime.GetConfig().Write("SysInited", "LprGuardInited", chkGuardInited.Checked);

                options.IsSimpleGuard = chkSimpleGuard.Checked;//是否简易门岗
                options.ProcessResetSeconds = txtProcessReset.Text.ToInt32(10);
                options.LedAndLightResetSeconds = txtLedReset.Text.ToInt32(3);
                options.EntryExpireHours = txtEntryExpire.Text.ToUInt32();
                options.UnknownCarForbidden = chkUnknownCarForbidden.Checked;//未知车辆禁入
                options.EntranceNeedCarPlan = chkEntranceNeedPlan.Checked;//入口需要车辆计划
                options.NotAllowUndoneWeighing = chkNotAllowUndone.Checked;//禁入未完成榜单
                options.ObsoleteUndoneRecord = chkObsoleteUndone.Checked;//	定时清除未完成的无效记录
                options.AllowExitWithoutEntryRecord = chkExitWithoutEntry.Checked;//允许无入场记录车辆出场
                options.BlackListEnable = chkBlackList.Checked;//启用黑名单功能
                options.WhiteListEnable = chkWhiteList.Checked;//启用白名单
                options.DisableEveryday = chkDisableEveryday.Checked;//禁用时间段功能
                // Parses the picker's displayed text in the format "yyyy-MM-dd HH:mm", so seconds
                // are dropped: a value of 08:30:45 is saved as 08:30:00.
                options.DisableBeginTime = DateTime.Parse(dtpDisableBegin.Text);//禁用开始时间
                options.DisableEndTime = DateTime.Parse(dtpDisableEnd.Text);//禁用结束时间
                options.InsertPassageIdIntoSerialNumber = chkPassageIdInSerial.Checked;//预约流水号中包含通道号
                options.CheckMinBalance = chkCheckMinBalance.Checked;//启动 余额不足检查
                options.SaveDebugLog = chkSaveDebugLog.Checked;//保存调试日志
                options.ShowUILog = chkShowUILog.Checked;//显示调试信息
                options.DrawCameraRecognitionArea = chkDrawRecognitionArea.Checked;//绘制摄像头识别范围
                options.PCSpeechEnable = chkPCSpeech.Checked;//启用PC端播报
                options.DeviceSpeechEnable = chkDeviceSpeech.Checked;//启用设备端播报
                options.PreviewBySubStream = chkSubStreamPreview.Checked;//采用摄像头子码流预览
                options.SamePlateInterval = txtSamePlateInterval.Text.ToUInt32();

                options.NeedCloudPermisionToOpenGate = chkNeedCloudPermission.Checked;
                options.AllowGateControlFromCloud = chkCloudGateControl.Checked;

                // The returned count decides the outcome: above zero shows the count, applies the
                // log flag and closes; zero or less keeps the form open with an error message.
                var result = OptionExtensions.SaveOptions(options);
                if (result > 0)
                {
                    TipMessages.ShowSuccess($"恭告:应用配置写入成功,有{result}项修改!");
                    // Pushes the newly saved debug-log flag into LogHelper so logging follows it
                    // at once.
                    UpdateLogSetting();
                    Close();
                }
                else
                {
                    TipMessages.ShowError("应用配置未发生变更!");
                }


            }
            catch (Exception ex)
            {
                // Errors are logged and shown, and the form stays open with the entered values.
                LogHelper.Error(ex.Message);
                TipMessages.ShowError(ex.Message);
            }


        }
        /// <summary>
        /// update log enable status
        /// </summary>
        private void UpdateLogSetting()
        {
            LogHelper.SaveDebugLog = options.SaveDebugLog;//update debug log enable seting.

        }


        /// <summary>
        /// Disposes the component container holding the tool tip, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tab pages, each filled by a TableLayoutPanel with 30-pixel rows, where the
        /// cell passed to Controls.Add decides a control's place rather than its Location. Layout
        /// is suspended on every container before setup and resumed at the end. It also wires the
        /// Save, Cancel and add buttons, the search box's selection and key handlers, the
        /// simple-guard click and the form's Load event.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            chkGuardInited = new CheckBox();
            btnSave = new Button();
            tabSettings = new TabControl();
            tabFunction = new TabPage();
            layoutFunction = new TableLayoutPanel();
            chkSimpleGuard = new CheckBox();
            lblProcessReset = new Label();
            txtProcessReset = new TextBox();
            lblLedReset = new Label();
            txtLedReset = new TextBox();
            chkWhiteList = new CheckBox();
            chkBlackList = new CheckBox();
            chkNotAllowUndone = new CheckBox();
            chkUnknownCarForbidden = new CheckBox();
            lblEntryExpire = new Label();
            txtEntryExpire = new TextBox();
            chkEntranceNeedPlan = new CheckBox();
            chkObsoleteUndone = new CheckBox();
            chkExitWithoutEntry = new CheckBox();
            chkCheckMinBalance = new CheckBox();
            chkSaveDebugLog = new CheckBox();
            chkPassageIdInSerial = new CheckBox();
            chkDisableEveryday = new CheckBox();
            lblDisableBegin = new Label();
            dtpDisableBegin = new DateTimePicker();
            lblDisableEnd = new Label();
            dtpDisableEnd = new DateTimePicker();
            tabCapture = new TabPage();
            layoutCapture = new TableLayoutPanel();
            chkDrawRecognitionArea = new CheckBox();
            chkPCSpeech = new CheckBox();
            chkDeviceSpeech = new CheckBox();
            chkSubStreamPreview = new CheckBox();
            lblSamePlateInterval = new Label();
            txtSamePlateInterval = new TextBox();
            tabAdvanced = new TabPage();
            layoutAdvanced = new TableLayoutPanel();
            chkShowUILog = new CheckBox();
            tabOther = new TabPage();
            layoutOther = new TableLayoutPanel();
            chkNeedCloudPermission = new CheckBox();
            chkCloudGateControl = new CheckBox();
            btnCancel = new Button();
            layoutButtons = new TableLayoutPanel();
            btnAddSetting = new Button();
            cboSearch = new ComboBox();
            toolTip = new ToolTip(components);
            tabSettings.SuspendLayout();
            tabFunction.SuspendLayout();
            layoutFunction.SuspendLayout();
            tabCapture.SuspendLayout();
            layoutCapture.SuspendLayout();
            tabAdvanced.SuspendLayout();
            layoutAdvanced.SuspendLayout();
            tabOther.SuspendLayout();
            layoutOther.SuspendLayout();
            layoutButtons.SuspendLayout();
            SuspendLayout();
            chkGuardInited.Anchor = AnchorStyles.Left;
            chkGuardInited.AutoSize = true;
            chkGuardInited.Location = new Point(3, 3);
            chkGuardInited.Name = "bsm";
            chkGuardInited.Size = new Size(140, 23);
            chkGuardInited.TabIndex = 7;
            chkGuardInited.Text = "启用恒岳系统门禁";
            chkGuardInited.UseVisualStyleBackColor = true;
            btnSave.Anchor = AnchorStyles.None;
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.Location = new Point(438, 15);
            btnSave.Name = "bsn";
            btnSave.Size = new Size(85, 38);
            btnSave.TabIndex = 138;
            btnSave.Text = "设置";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(OnSaveClick);
            tabSettings.Controls.Add(tabFunction);
            tabSettings.Controls.Add(tabCapture);
            tabSettings.Controls.Add(tabAdvanced);
            tabSettings.Controls.Add(tabOther);
            tabSettings.Dock = DockStyle.Fill;
            tabSettings.Location = new Point(0, 0);
            tabSettings.Margin = new Padding(0);
            tabSettings.Name = "bso";
            tabSettings.Padding = new Point(0, 0);
            tabSettings.SelectedIndex = 0;
            tabSettings.Size = new Size(736, 518);
            tabSettings.TabIndex = 157;
            tabFunction.Controls.Add(layoutFunction);
            tabFunction.Location = new Point(4, 28);
            tabFunction.Margin = new Padding(0);
            tabFunction.Name = "bsp";
            tabFunction.Size = new Size(728, 486);
            tabFunction.TabIndex = 0;
            tabFunction.Text = "功能设置";
            tabFunction.UseVisualStyleBackColor = true;
            layoutFunction.ColumnCount = 4;
            layoutFunction.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            layoutFunction.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
            layoutFunction.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            layoutFunction.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
            layoutFunction.Controls.Add(chkGuardInited, 0, 0);
            layoutFunction.Controls.Add(chkSimpleGuard, 0, 1);
            layoutFunction.Controls.Add(lblProcessReset, 0, 2);
            layoutFunction.Controls.Add(txtProcessReset, 1, 2);
            layoutFunction.Controls.Add(lblLedReset, 0, 3);
            layoutFunction.Controls.Add(txtLedReset, 1, 3);
            layoutFunction.Controls.Add(chkWhiteList, 0, 11);
            layoutFunction.Controls.Add(chkBlackList, 0, 10);
            layoutFunction.Controls.Add(chkNotAllowUndone, 0, 9);
            layoutFunction.Controls.Add(chkUnknownCarForbidden, 0, 5);
            layoutFunction.Controls.Add(lblEntryExpire, 0, 4);
            layoutFunction.Controls.Add(txtEntryExpire, 1, 4);
            layoutFunction.Controls.Add(chkEntranceNeedPlan, 0, 8);
            layoutFunction.Controls.Add(chkObsoleteUndone, 0, 6);
            layoutFunction.Controls.Add(chkExitWithoutEntry, 0, 7);
            layoutFunction.Controls.Add(chkCheckMinBalance, 2, 6);
            layoutFunction.Controls.Add(chkSaveDebugLog, 2, 5);
            layoutFunction.Controls.Add(chkPassageIdInSerial, 2, 4);
            layoutFunction.Controls.Add(chkDisableEveryday, 2, 0);
            layoutFunction.Controls.Add(lblDisableBegin, 2, 1);
            layoutFunction.Controls.Add(dtpDisableBegin, 3, 1);
            layoutFunction.Controls.Add(lblDisableEnd, 2, 2);
            layoutFunction.Controls.Add(dtpDisableEnd, 3, 2);
            layoutFunction.Dock = DockStyle.Fill;
            layoutFunction.Location = new Point(0, 0);
            layoutFunction.Name = "bsq";
            layoutFunction.RowCount = 16;
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutFunction.Size = new Size(728, 486);
            layoutFunction.TabIndex = 0;
            chkSimpleGuard.Anchor = AnchorStyles.Left;
            chkSimpleGuard.AutoSize = true;
            chkSimpleGuard.Location = new Point(3, 33);
            chkSimpleGuard.Name = "btf";
            chkSimpleGuard.Size = new Size(221, 23);
            chkSimpleGuard.TabIndex = 8;
            chkSimpleGuard.Text = "自用(简易)门岗专用模式(FAST)";
            chkSimpleGuard.UseVisualStyleBackColor = true;
            chkSimpleGuard.Click += new EventHandler(OnSimpleGuardClick);
            lblProcessReset.Anchor = AnchorStyles.Left;
            lblProcessReset.AutoSize = true;
            lblProcessReset.Location = new Point(3, 65);
            lblProcessReset.Name = "btj";
            lblProcessReset.Size = new Size(106, 19);
            lblProcessReset.TabIndex = 10;
            lblProcessReset.Text = "进程重启间隔";
            txtProcessReset.Anchor = AnchorStyles.Left;
            txtProcessReset.Location = new Point(245, 63);
            txtProcessReset.Name = "btk";
            txtProcessReset.Size = new Size(115, 25);
            txtProcessReset.TabIndex = 11;
            lblLedReset.Anchor = AnchorStyles.Left;
            lblLedReset.AutoSize = true;
            lblLedReset.Location = new Point(3, 95);
            lblLedReset.Name = "btm";
            lblLedReset.Size = new Size(154, 19);
            lblLedReset.TabIndex = 161;
            lblLedReset.Text = "灯和LED重置间隔";
            txtLedReset.Anchor = AnchorStyles.Left;
            txtLedReset.Location = new Point(245, 93);
            txtLedReset.Name = "btn";
            txtLedReset.Size = new Size(115, 25);
            txtLedReset.TabIndex = 162;
            chkWhiteList.Anchor = AnchorStyles.Left;
            chkWhiteList.AutoSize = true;
            chkWhiteList.Location = new Point(3, 333);
            chkWhiteList.Name = "btd";
            chkWhiteList.Size = new Size(119, 23);
            chkWhiteList.TabIndex = 159;
            chkWhiteList.Text = "启用白名单功能";
            chkWhiteList.UseVisualStyleBackColor = true;
            chkBlackList.Anchor = AnchorStyles.Left;
            chkBlackList.AutoSize = true;
            chkBlackList.Location = new Point(3, 303);
            chkBlackList.Name = "btc";
            chkBlackList.Size = new Size(119, 23);
            chkBlackList.TabIndex = 158;
            chkBlackList.Text = "启用黑名单功能";
            chkBlackList.UseVisualStyleBackColor = true;
            chkNotAllowUndone.Anchor = AnchorStyles.Left;
            chkNotAllowUndone.AutoSize = true;
            chkNotAllowUndone.Location = new Point(3, 273);
            chkNotAllowUndone.Name = "btl";
            chkNotAllowUndone.Size = new Size(158, 23);
            chkNotAllowUndone.TabIndex = 160;
            chkNotAllowUndone.Text = "禁入超重/未完成榜单";
            chkNotAllowUndone.UseVisualStyleBackColor = true;
            chkUnknownCarForbidden.Anchor = AnchorStyles.Left;
            chkUnknownCarForbidden.AutoSize = true;
            chkUnknownCarForbidden.Location = new Point(3, 153);
            chkUnknownCarForbidden.Name = "bto";
            chkUnknownCarForbidden.Size = new Size(119, 23);
            chkUnknownCarForbidden.TabIndex = 163;
            chkUnknownCarForbidden.Text = "启用未知车禁入";
            chkUnknownCarForbidden.UseVisualStyleBackColor = true;
            lblEntryExpire.Anchor = AnchorStyles.Left;
            lblEntryExpire.AutoSize = true;
            lblEntryExpire.Location = new Point(3, 125);
            lblEntryExpire.Name = "bud";
            lblEntryExpire.Size = new Size(132, 19);
            lblEntryExpire.TabIndex = 174;
            lblEntryExpire.Text = "识别有效小时数";
            txtEntryExpire.Anchor = AnchorStyles.Left;
            txtEntryExpire.Location = new Point(245, 123);
            txtEntryExpire.Name = "bue";
            txtEntryExpire.Size = new Size(115, 25);
            txtEntryExpire.TabIndex = 175;
            toolTip.SetToolTip(txtEntryExpire, "所有过期的表显记录都会被清理.");
            chkEntranceNeedPlan.Anchor = AnchorStyles.Left;
            chkEntranceNeedPlan.AutoSize = true;
            chkEntranceNeedPlan.Location = new Point(3, 243);
            chkEntranceNeedPlan.Name = "btg";
            chkEntranceNeedPlan.Size = new Size(119, 23);
            chkEntranceNeedPlan.TabIndex = 9;
            chkEntranceNeedPlan.Text = "入场检查计划";
            chkEntranceNeedPlan.UseVisualStyleBackColor = true;
            chkObsoleteUndone.Anchor = AnchorStyles.Left;
            chkObsoleteUndone.AutoSize = true;
            chkObsoleteUndone.Location = new Point(3, 183);
            chkObsoleteUndone.Name = "btx";
            chkObsoleteUndone.Size = new Size(171, 23);
            chkObsoleteUndone.TabIndex = 170;
            chkObsoleteUndone.Text = "定时清除未完成数据";
            chkObsoleteUndone.UseVisualStyleBackColor = true;
            chkExitWithoutEntry.Anchor = AnchorStyles.Left;
            chkExitWithoutEntry.AutoSize = true;
            chkExitWithoutEntry.Location = new Point(3, 213);
            chkExitWithoutEntry.Name = "bug";
            chkExitWithoutEntry.Size = new Size(171, 23);
            chkExitWithoutEntry.TabIndex = 176;
            chkExitWithoutEntry.Text = "无入场记录车辆可以出场";
            chkExitWithoutEntry.UseVisualStyleBackColor = true;
            chkCheckMinBalance.Anchor = AnchorStyles.Left;
            chkCheckMinBalance.AutoSize = true;
            chkCheckMinBalance.Location = new Point(366, 183);
            chkCheckMinBalance.Name = "bty";
            chkCheckMinBalance.Size = new Size(106, 23);
            chkCheckMinBalance.TabIndex = 171;
            chkCheckMinBalance.Text = "开启余额检查";
            chkCheckMinBalance.UseVisualStyleBackColor = true;
            chkSaveDebugLog.Anchor = AnchorStyles.Left;
            chkSaveDebugLog.AutoSize = true;
            chkSaveDebugLog.Location = new Point(366, 153);
            chkSaveDebugLog.Name = "bua";
            chkSaveDebugLog.Size = new Size(106, 23);
            chkSaveDebugLog.TabIndex = 173;
            chkSaveDebugLog.Text = "保存调试信息";
            chkSaveDebugLog.UseVisualStyleBackColor = true;
            chkPassageIdInSerial.Anchor = AnchorStyles.Left;
            chkPassageIdInSerial.AutoSize = true;
            chkPassageIdInSerial.Location = new Point(366, 123);
            chkPassageIdInSerial.Name = "btv";
            chkPassageIdInSerial.Size = new Size(171, 23);
            chkPassageIdInSerial.TabIndex = 169;
            chkPassageIdInSerial.Text = "预约单号中含通道号";
            chkPassageIdInSerial.UseVisualStyleBackColor = true;
            chkDisableEveryday.Anchor = AnchorStyles.Left;
            chkDisableEveryday.AutoSize = true;
            chkDisableEveryday.Location = new Point(366, 3);
            chkDisableEveryday.Name = "btp";
            chkDisableEveryday.Size = new Size(218, 23);
            chkDisableEveryday.TabIndex = 164;
            chkDisableEveryday.Text = "启用颁发卡(通行码)功能";
            chkDisableEveryday.UseVisualStyleBackColor = true;
            lblDisableBegin.Anchor = AnchorStyles.Left;
            lblDisableBegin.AutoSize = true;
            lblDisableBegin.Location = new Point(366, 35);
            lblDisableBegin.Name = "btq";
            lblDisableBegin.Size = new Size(87, 19);
            lblDisableBegin.TabIndex = 165;
            lblDisableBegin.Text = "起始时间";
            dtpDisableBegin.Anchor = AnchorStyles.Left;
            dtpDisableBegin.CustomFormat = "yyyy-MM-dd HH:mm";
            dtpDisableBegin.Format = DateTimePickerFormat.Custom;
            dtpDisableBegin.Location = new Point(608, 33);
            dtpDisableBegin.Name = "bts";
            dtpDisableBegin.Size = new Size(117, 25);
            dtpDisableBegin.TabIndex = 167;
            lblDisableEnd.Anchor = AnchorStyles.Left;
            lblDisableEnd.AutoSize = true;
            lblDisableEnd.Location = new Point(366, 65);
            lblDisableEnd.Name = "btr";
            lblDisableEnd.Size = new Size(87, 19);
            lblDisableEnd.TabIndex = 166;
            lblDisableEnd.Text = "终止时间";
            dtpDisableEnd.Anchor = AnchorStyles.Left;
            dtpDisableEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            dtpDisableEnd.Format = DateTimePickerFormat.Custom;
            dtpDisableEnd.Location = new Point(608, 63);
            dtpDisableEnd.Name = "btt";
            dtpDisableEnd.Size = new Size(117, 25);
            dtpDisableEnd.TabIndex = 168;
            tabCapture.Controls.Add(layoutCapture);
            tabCapture.Location = new Point(4, 22);
            tabCapture.Margin = new Padding(0);
            tabCapture.Name = "bsr";
            tabCapture.Size = new Size(728, 492);
            tabCapture.TabIndex = 2;
            tabCapture.Text = "拍摄设置";
            layoutCapture.ColumnCount = 4;
            layoutCapture.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            layoutCapture.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            layoutCapture.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            layoutCapture.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            layoutCapture.Controls.Add(chkDrawRecognitionArea, 0, 1);
            layoutCapture.Controls.Add(chkPCSpeech, 0, 2);
            layoutCapture.Controls.Add(chkDeviceSpeech, 0, 3);
            layoutCapture.Controls.Add(chkSubStreamPreview, 0, 4);
            layoutCapture.Controls.Add(lblSamePlateInterval, 0, 5);
            layoutCapture.Controls.Add(txtSamePlateInterval, 1, 5);
            layoutCapture.Dock = DockStyle.Fill;
            layoutCapture.Location = new Point(0, 0);
            layoutCapture.Margin = new Padding(0);
            layoutCapture.Name = "bss";
            layoutCapture.RowCount = 13;
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutCapture.Size = new Size(728, 492);
            layoutCapture.TabIndex = 0;
            chkDrawRecognitionArea.Anchor = AnchorStyles.Left;
            chkDrawRecognitionArea.AutoSize = true;
            chkDrawRecognitionArea.Location = new Point(3, 33);
            chkDrawRecognitionArea.Name = "btb";
            chkDrawRecognitionArea.Size = new Size(210, 23);
            chkDrawRecognitionArea.TabIndex = 157;
            chkDrawRecognitionArea.Text = "用辅助摄像头(双摄像头模式)";
            chkDrawRecognitionArea.UseVisualStyleBackColor = true;
            chkPCSpeech.Anchor = AnchorStyles.Left;
            chkPCSpeech.AutoSize = true;
            chkPCSpeech.Location = new Point(3, 63);
            chkPCSpeech.Name = "bth";
            chkPCSpeech.Size = new Size(132, 23);
            chkPCSpeech.TabIndex = 158;
            chkPCSpeech.Text = "启用PC端语音播报";
            chkPCSpeech.UseVisualStyleBackColor = true;
            chkDeviceSpeech.Anchor = AnchorStyles.Left;
            chkDeviceSpeech.AutoSize = true;
            chkDeviceSpeech.Location = new Point(3, 93);
            chkDeviceSpeech.Name = "bti";
            chkDeviceSpeech.Size = new Size(132, 23);
            chkDeviceSpeech.TabIndex = 159;
            chkDeviceSpeech.Text = "启用设备端语音播报";
            chkDeviceSpeech.UseVisualStyleBackColor = true;
            chkSubStreamPreview.Anchor = AnchorStyles.Left;
            chkSubStreamPreview.AutoSize = true;
            chkSubStreamPreview.Location = new Point(3, 123);
            chkSubStreamPreview.Name = "btz";
            chkSubStreamPreview.Size = new Size(119, 23);
            chkSubStreamPreview.TabIndex = 160;
            chkSubStreamPreview.Text = "子码流预览";
            chkSubStreamPreview.UseVisualStyleBackColor = true;
            lblSamePlateInterval.Anchor = AnchorStyles.Left;
            lblSamePlateInterval.AutoSize = true;
            lblSamePlateInterval.Location = new Point(3, 155);
            lblSamePlateInterval.Name = "bub";
            lblSamePlateInterval.Size = new Size(158, 19);
            lblSamePlateInterval.TabIndex = 161;
            lblSamePlateInterval.Text = "相同车牌拍摄间隔";
            txtSamePlateInterval.Location = new Point(221, 153);
            txtSamePlateInterval.Name = "buc";
            txtSamePlateInterval.Size = new Size(127, 25);
            txtSamePlateInterval.TabIndex = 162;
            tabAdvanced.Controls.Add(layoutAdvanced);
            tabAdvanced.Location = new Point(4, 22);
            tabAdvanced.Margin = new Padding(0);
            tabAdvanced.Name = "bst";
            tabAdvanced.Size = new Size(728, 492);
            tabAdvanced.TabIndex = 3;
            tabAdvanced.Text = "高级设置";
            layoutAdvanced.ColumnCount = 2;
            layoutAdvanced.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            layoutAdvanced.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            layoutAdvanced.Controls.Add(chkShowUILog, 0, 0);
            layoutAdvanced.Dock = DockStyle.Fill;
            layoutAdvanced.Location = new Point(0, 0);
            layoutAdvanced.Margin = new Padding(0);
            layoutAdvanced.Name = "bsu";
            layoutAdvanced.RowCount = 10;
            layoutAdvanced.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutAdvanced.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutAdvanced.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutAdvanced.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutAdvanced.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutAdvanced.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutAdvanced.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutAdvanced.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutAdvanced.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutAdvanced.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutAdvanced.Size = new Size(728, 492);
            layoutAdvanced.TabIndex = 0;
            chkShowUILog.Anchor = AnchorStyles.Left;
            chkShowUILog.AutoSize = true;
            chkShowUILog.Location = new Point(3, 3);
            chkShowUILog.Name = "bte";
            chkShowUILog.Size = new Size(119, 23);
            chkShowUILog.TabIndex = 25;
            chkShowUILog.Text = "显示调试信息";
            chkShowUILog.UseVisualStyleBackColor = true;
            tabOther.Controls.Add(layoutOther);
            tabOther.Location = new Point(4, 22);
            tabOther.Name = "bsv";
            tabOther.Padding = new Padding(3);
            tabOther.Size = new Size(728, 492);
            tabOther.TabIndex = 5;
            tabOther.Text = "其它设置";
            layoutOther.ColumnCount = 2;
            layoutOther.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            layoutOther.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            layoutOther.Controls.Add(chkNeedCloudPermission, 0, 0);
            layoutOther.Controls.Add(chkCloudGateControl, 0, 1);
            layoutOther.Dock = DockStyle.Fill;
            layoutOther.Location = new Point(3, 3);
            layoutOther.Margin = new Padding(0);
            layoutOther.Name = "bsw";
            layoutOther.RowCount = 12;
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            layoutOther.Size = new Size(722, 486);
            layoutOther.TabIndex = 0;
            chkNeedCloudPermission.Anchor = AnchorStyles.Left;
            chkNeedCloudPermission.AutoSize = true;
            chkNeedCloudPermission.Location = new Point(3, 3);
            chkNeedCloudPermission.Name = "btu";
            chkNeedCloudPermission.Size = new Size(158, 23);
            chkNeedCloudPermission.TabIndex = 8;
            chkNeedCloudPermission.Text = "允许远程摄像头开闸";
            chkNeedCloudPermission.UseVisualStyleBackColor = true;
            chkCloudGateControl.Anchor = AnchorStyles.Left;
            chkCloudGateControl.AutoSize = true;
            chkCloudGateControl.Location = new Point(3, 33);
            chkCloudGateControl.Name = "btw";
            chkCloudGateControl.Size = new Size(158, 23);
            chkCloudGateControl.TabIndex = 9;
            chkCloudGateControl.Text = "允许远程控制开闸";
            chkCloudGateControl.UseVisualStyleBackColor = true;
            btnCancel.Anchor = AnchorStyles.None;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.Location = new Point(582, 15);
            btnCancel.Name = "bsx";
            btnCancel.Size = new Size(85, 38);
            btnCancel.TabIndex = 139;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(OnCancelClick);
            layoutButtons.ColumnCount = 5;
            layoutButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 41.60207f));
            layoutButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.43669f));
            layoutButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.67183f));
            layoutButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.47545f));
            layoutButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5.684754f));
            layoutButtons.Controls.Add(btnAddSetting, 1, 0);
            layoutButtons.Controls.Add(btnSave, 2, 0);
            layoutButtons.Controls.Add(btnCancel, 3, 0);
            layoutButtons.Controls.Add(cboSearch, 0, 0);
            layoutButtons.Dock = DockStyle.Bottom;
            layoutButtons.Location = new Point(0, 518);
            layoutButtons.Name = "bsy";
            layoutButtons.RowCount = 1;
            layoutButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            layoutButtons.Size = new Size(736, 69);
            layoutButtons.TabIndex = 140;
            btnAddSetting.Anchor = AnchorStyles.Left;
            btnAddSetting.BackgroundImageLayout = ImageLayout.Zoom;
            btnAddSetting.FlatAppearance.BorderSize = 0;
            btnAddSetting.Location = new Point(309, 15);
            btnAddSetting.Name = "bta";
            btnAddSetting.Size = new Size(71, 38);
            btnAddSetting.TabIndex = 143;
            btnAddSetting.Text = "添加设置";
            btnAddSetting.UseVisualStyleBackColor = true;
            btnAddSetting.Click += new EventHandler(OnAddSettingClick);
            cboSearch.Anchor = AnchorStyles.Right;
            cboSearch.Font = new Font("Microsoft YaHei UI", 11f);
            cboSearch.FormattingEnabled = true;
            cboSearch.Location = new Point(3, 23);
            cboSearch.Name = "bsz";
            cboSearch.Size = new Size(300, 23);
            cboSearch.TabIndex = 141;
            cboSearch.SelectedIndexChanged += new EventHandler(OnSearchSelectedIndexChanged);
            cboSearch.KeyPress += new KeyPressEventHandler(OnSearchKeyPress);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(736, 587);
            Controls.Add(tabSettings);
            Controls.Add(layoutButtons);
            Font = new Font("Microsoft YaHei UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "行为设置";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "行为矫正设置";
            Load += new EventHandler(OnFormLoad);
            tabSettings.ResumeLayout(false);
            tabFunction.ResumeLayout(false);
            layoutFunction.ResumeLayout(false);
            layoutFunction.PerformLayout();
            tabCapture.ResumeLayout(false);
            layoutCapture.ResumeLayout(false);
            layoutCapture.PerformLayout();
            tabAdvanced.ResumeLayout(false);
            layoutAdvanced.ResumeLayout(false);
            layoutAdvanced.PerformLayout();
            tabOther.ResumeLayout(false);
            layoutOther.ResumeLayout(false);
            layoutOther.PerformLayout();
            layoutButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
