/*
 * Edits a plate-recognition camera's settings through typed properties that read from and write to
 * the form controls, so a caller can load a device record into the view and read it back. The
 * control shows one of two views in the same area: the option grid, or a preview panel whose
 * picture box handle is handed out as a render target, with SwitchPreviewMode choosing between
 * them. Button clicks are not acted on here but re-raised as SaveClick, ButtonPreviewClick and
 * ButtonStopClick. The lane, direction, type and I/O lists must be bound before their value
 * properties are assigned, because those setters select by SelectedValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;

namespace Alvimex.Devices
{
    /// <summary>
    /// 车牌识别传感器设置界面
    /// </summary>
    public partial class UcPlateCameraOption : UserControl, IDeviceUserControl
    {
        /// <summary>
        /// Run by the stop button before ButtonStopClick is raised; any exception it throws is
        /// logged and swallowed, so ButtonStopClick still fires.
        /// </summary>
        public Action StopPreview;//停止预览委托

        public event EventHandler SaveClick;
        public event EventHandler ButtonPreviewClick;
        public event EventHandler ButtonStopClick;

        public UcPlateCameraOption()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it binds combo boxes that
            // InitializeComponent creates.
            Init();
        }

        /// <summary>
        /// UI数据绑定的数据对象
        /// </summary>
        public object Entity { get; set; }

        public DeviceType DeviceType
        {
            get
            {
                // Unboxes SelectedValue, so a type must be selected; when nothing is selected,
                // SelectedValue is null and the cast throws.
                return (DeviceType)this.CmbDevType.SelectedValue;
            }
            set
            {
                this.CmbDevType.SelectedValue = value;
            }
        }

        public IntPtr PreviewHandle
        {
            get
            {
                // Reading Handle creates the picture box's window handle if it does not exist yet,
                // so this works even before the preview panel is first shown.
                return this.PbPreview.Handle;
            }
        }

        public bool DeviceEnable
        {
            get { return this.ChkEnable.Checked; }
            set { this.ChkEnable.Checked = value; }
        }

        public string DeviceName
        {
            get { return this.TxtDevName.Text; }
            set { this.TxtDevName.Text = value; }
        }

        public string DeviceModel
        {
            get { return this.CmbModel.Text; }
            set { this.CmbModel.Text = value; }
        }

        public PortType PortType
        {
            // Always reports a network port; the setter discards the value.
            get { return PortType.NetPort; }
            set { }
        }

        public string IP
        {
            get { return this.TxtIP.Text; }
            set { this.TxtIP.Text = value; }
        }

        public int Port
        {
            get 
            {
                int port;
                // Trimmed before parsing, so " 8080 " gives 8080; unparsable text such as "80a",
                // or an empty box, leaves port at 0.
                int.TryParse(this.TxtPort.Text.Trim(),out port);
                return port;
            }
            set { this.TxtPort.Text = value.ToString(); }
        }

        [Localizable(false)]
        public string User
        {
            // Trimmed on read, unlike Password, which is returned exactly as typed.
            get { return this.TxtUser.Text.Trim(); }
            set { this.TxtUser.Text = value; }
        }

        public string Password
        {
            get { return this.TxtPassword.Text; }
            set { this.TxtPassword.Text = value; }
        }

        /// <summary>
        /// 设置车道列表
        /// </summary>
        public void SetPassageList(IEnumerable<KeyValuePair<string, string>> list)
        {
            // Unbinds first, so a null or empty list leaves the combo empty rather than still
            // showing the previous lanes.
            this.CmbPassage.DataSource = null;

            if (null != list && list.Count() > 0)
            {
                this.CmbPassage.SetDataSource(list, true);
            }
        }

        public string PassageId
        {
            get
            {
                // Null when no lane is selected.
                return this.CmbPassage.SelectedValue?.ToString();
            }
            set
            {
                this.CmbPassage.SelectedValue = value;
            }
        }

        /// <summary>
        /// Display text of the selected lane, as opposed to PassageId, which is its value.
        /// </summary>
        public string PassageName => this.CmbPassage.Text;

        /// <summary>
        /// 车道方向
        /// </summary>
        public InOutDirection Direction
        {
            get { return (InOutDirection)this.CmbDirection.SelectedValue; }
            set { this.CmbDirection.SelectedValue = value; }
        }

        public bool DisablePlate
        {
            get
            {
                return this.ChkDisablePlate.Checked;
            }
            set
            {
                this.ChkDisablePlate.Checked = value;
            }
        }

        public string InputDevice1
        {
            get { return this.CmbDI1.SelectedValue?.ToString(); }
            // A null value is turned into an empty string, so the SelectedValue setter is never
            // handed null; the same mapping is used by the five setters below.
            set { this.CmbDI1.SelectedValue = value ?? string.Empty; }
        }
        public string InputDevice2
        {
            get { return this.CmbDI2.SelectedValue?.ToString(); }
            set { this.CmbDI2.SelectedValue = value ?? string.Empty; }
        }

        public string OutputDevice1
        {
            get { return this.CmbDO1.SelectedValue?.ToString(); }
            set { this.CmbDO1.SelectedValue = value ?? string.Empty; }
        }

        public string OutputDevice2
        {
            get { return this.CmbDO2.SelectedValue?.ToString(); }
            set { this.CmbDO2.SelectedValue = value ?? string.Empty; }
        }

        public string TransPortDevice1
        {
            get { return this.CmbTransPort1.SelectedValue?.ToString(); }
            set { this.CmbTransPort1.SelectedValue = value ?? string.Empty; }
        }

        public string TransPortDevice2
        {
            get { return this.CmbTransPort2.SelectedValue?.ToString(); }
            set { this.CmbTransPort2.SelectedValue = value ?? string.Empty; }
        }

        /// <summary>
        /// 型号列表
        /// </summary>
        public void SetModelList(params string[] list)
        {
            // Models go into Items rather than a data source, which is why DeviceModel reads and
            // writes Text instead of SelectedValue.
            this.CmbModel.Items.Clear();

            if (null != list && list.Count() > 0)
            {
                this.CmbModel.Items.AddRange(list.ToArray());
            }
        }

        public void SetInputDeviceList(IEnumerable<KeyValuePair<string, string>> list, bool keyAsValueMember)
        {
            // The chained assignment unbinds both input combos before any rebinding.
            this.CmbDI1.DataSource = this.CmbDI2.DataSource = null;
            if (null != list && list.Count() > 0)
            {
                this.CmbDI1.SetDataSource(list, keyAsValueMember);
                this.CmbDI2.SetDataSource(list, keyAsValueMember);
                // Clears the selection that binding leaves, so neither input starts out with a
                // device chosen until InputDevice1 or InputDevice2 is set.
                this.CmbDI1.SelectedIndex = this.CmbDI2.SelectedIndex = -1;
            }
        }

        public void SetOutputDeviceList(IEnumerable<KeyValuePair<string, string>> list, bool keyAsValueMember)
        {
            this.CmbDO1.DataSource = this.CmbDO2.DataSource = null;
            if (null != list && list.Count() > 0)
            {
                this.CmbDO1.SetDataSource(list, keyAsValueMember);
                this.CmbDO2.SetDataSource(list, keyAsValueMember);
                // Same reset as for the inputs: both outputs start with no selection.
                this.CmbDO1.SelectedIndex = this.CmbDO2.SelectedIndex = -1;
            }
        }


        public void SetTransPortDeviceList(IEnumerable<KeyValuePair<string, string>> list, bool keyAsValueMember)
        {
            this.CmbTransPort1.DataSource = this.CmbTransPort2.DataSource = null;
            if (null != list && list.Count() > 0)
            {
                this.CmbTransPort1.SetDataSource(list, keyAsValueMember);
                this.CmbTransPort2.SetDataSource(list, keyAsValueMember);
                // Both serial-port combos are bound to the same list and start with no selection.
                this.CmbTransPort1.SelectedIndex = this.CmbTransPort2.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 切换预览模式与控件模式
        /// </summary>
        /// <param name="isPreview"></param>
        public void SwitchPreviewMode(bool isPreview)
        {
            // Both views fill the whole control, so the shown view is also brought to the front of
            // the z-order to make sure it is not covered by the hidden one.
            if (isPreview)
            {
                this.PnlPreview.Visible = true;
                this.TlpOptions.Visible = !isPreview;
                this.PnlPreview.BringToFront();
            }
            else
            {
                this.PnlPreview.Visible = false;
                this.TlpOptions.Visible = !isPreview;
                this.TlpOptions.BringToFront();
            }
        }

        /// <summary>
        /// 预览按钮单击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            // Re-raised with this control as sender, so handlers get the option control rather
            // than the button.
            this.ButtonPreviewClick?.Invoke(this, e);
        }

        /// <summary>
        /// 保存按钮单击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            this.SaveClick?.Invoke(this, e);
        }

        /// <summary>
        /// 停止预览按钮单击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnStopPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from the stop delegate are logged here and do not propagate.
                this.StopPreview?.Invoke();
            }
            catch (Exception ex) { LogHelper.Error("返回按钮事件出错," + ex.Message); }
            this.ButtonStopClick?.Invoke(this, e);
        }

        /// <summary>
        /// 预览区域大小改变事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PnlPreview_SizeChanged(object sender, EventArgs e)
        {
            var panel = sender as Control;
            // Pins the stop button to the top-right corner; with a panel width of 362 and a
            // 24-pixel button, it lands at x = 338.
            BtnStopPreview.Location = new Point(panel.Width - BtnStopPreview.Width, 0);
        }

        private void BtnStopPreview_MouseEnter(object sender, EventArgs e)
        {
            (sender as Control).Size = new Size(30, 30);
        }

        private void BtnStopPreview_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).Size = new Size(24, 24);
        }

        private void BtnStopPreview_SizeChanged(object sender, EventArgs e)
        {
            var button = sender as Control;
            // Uses PnlPreview rather than the sender's parent, so the button is placed against the
            // preview panel's current width.
            button.Location = new Point(PnlPreview.Width - button.Width, 0);
        }

        /// <summary>
        /// 监控设备选项界面初始化
        /// </summary>
        private void Init()
        {
            //设备类型
            var dictDevType = EnumHelper.GetValueDescriptionPairs<DeviceType>();
            // Binds enum value/description pairs; the DeviceType and Direction properties rely on
            // this binding to convert between enum values and selections.
            this.CmbDevType.SetDataSource(dictDevType, true);

            //车道方向
            var dictDirection = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            this.CmbDirection.SetDataSource(dictDirection, true);
        }

        object IDeviceUserControl.Tag
        {
            // The explicit interface member forwards to the control's own Tag, so both names share
            // a single stored value.
            get { return this.Tag; }
            set { this.Tag = value; }
        }
    }
}
