/*
 * A WinForms user control edits one camera's settings and can switch to a full-size preview
 * surface. Every property reads and writes the editor controls directly, so the values live in
 * those controls rather than in fields. The Save and Preview buttons raise events for the host.
 * The stop button first runs the StopPreview delegate, then raises ButtonStopClick. Call the list
 * setters before the matching selection setters, because the list setters reset the items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;

namespace Alvimex.Devices
{
    public partial class UcCameraOption : UserControl, IDeviceUserControl
    {
        public UcCameraOption()
        {
            InitializeComponent();
            // InitControls fills the device type and direction combos, so it has to run after
            // InitializeComponent has created them.
            InitControls();
        }

        object IDeviceUserControl.Tag { get => this.Tag; set => this.Tag = value; }

        public object Entity { get; set; }

        public DeviceType DeviceType
        {
            get
            {
                // SelectedValue comes from the DeviceType value/description pairs that
                // InitControls binds, and it is cast back to the enum here.
                return (DeviceType)CmbDevType.SelectedValue;
            }
            set
            {
                CmbDevType.SelectedValue = value;
            }
        }

        /// <summary>
        /// Exposes the picture box's native window handle so callers can draw the preview into it;
        /// reading Handle creates that window if it does not exist yet.
        /// </summary>
        public IntPtr PreviewHandle => PbPreview.Handle;

        public bool DeviceEnable
        {
            get { return ChkEnable.Checked; }
            set { ChkEnable.Checked = value; }
        }


        public string DeviceName
        {
            get { return TxtDevName.Text; }
            set { TxtDevName.Text = value; }
        }

        public string DeviceModel
        {
            get { return CmbModel.Text; }
            // SetModelList clears the items and the selection, so call it before setting this
            // property.
            set { CmbModel.Text = value; }
        }



        public string IP
        {
            get { return TxtIP.Text; }
            set { TxtIP.Text = value; }
        }


        public int Port
        {
            get
            {
                // TryParse leaves port at 0 when the text is empty or not a number: " 8080 " gives
                // 8080 after Trim, while "80a" gives 0.
                int.TryParse(TxtPort.Text.Trim(), out int port);
                return port;
            }
            set { TxtPort.Text = value.ToString(); }
        }

        /// <summary>
        /// Always reports a network port; any value assigned is discarded.
        /// </summary>
        public PortType PortType { get => PortType.NetPort; set { } }

        [Localizable(false)]
        public string User
        {
            // The user name is trimmed on read, but Password returns the text exactly as typed.
            get => TxtUser.Text.Trim();
            set => TxtUser.Text = value;
        }

        public string Password
        {
            get { return TxtPassword.Text; }
            set { TxtPassword.Text = value; }
        }

        public void SetPassageList(IEnumerable<KeyValuePair<string, string>> list)
        {
            // Clearing first drops the old selection. A null or empty list leaves the combo
            // unbound, so PassageId then returns null. Call this before setting PassageId.
            CmbPassage.DataSource = null;
            if (list != null && list.Count() > 0)
            {
                this.CmbPassage.SetDataSource(list, true);
            }
        }
        /// <summary>
        /// Returns the selected key as a string, or null when nothing is selected or the combo is
        /// unbound.
        /// </summary>
        public string PassageId { get => CmbPassage.SelectedValue?.ToString(); set => CmbPassage.SelectedValue = value; }

        public string PassageName => CmbPassage.Text;

        public InOutDirection Direction
        {
            get
            {
                // Like DeviceType, this casts the bound InOutDirection value back from
                // SelectedValue.
                return (InOutDirection)CmbDirection.SelectedValue;
            }
            set
            {
                CmbDirection.SelectedValue = value;
            }

        }

        public void SetModelList(params string[] list)
        {
            this.CmbModel.Items.Clear();
            // SetModelList(null) and SetModelList() both just leave the list empty.
            if (list != null && list.Count() > 0)
            {
                this.CmbModel.Items.AddRange(list.ToArray());
            }
        }

        /// <summary>
        /// 切换设置界面与预览界面
        /// </summary>
        public void SwitchPreviewMode(bool isPreview)
        {
            // Both panels fill the whole control, so hiding one and bringing the other to the
            // front decides which one the user sees.
            if (isPreview)
            {
                PnlPreview.Visible = true;
                TlpOptions.Visible = false;
                PnlPreview.BringToFront();
            }
            else
            {
                PnlPreview.Visible = false;
                TlpOptions.Visible = true;
                TlpOptions.BringToFront();
            }
        }
        public event EventHandler SaveClick;
        public event EventHandler ButtonPreviewClick;
        public event EventHandler ButtonStopClick;
        public Action StopPreview;

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            ButtonPreviewClick?.Invoke(this, e);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            SaveClick?.Invoke(this, e);
        }

        private void BtnStopPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from StopPreview are logged and swallowed, so ButtonStopClick is
                // still raised even when stopping fails.
                StopPreview?.Invoke();
            }
            catch (Exception ex)
            {
                LogHelper.Error("返回按钮事件出错," + ex.Message);
            }
            ButtonStopClick?.Invoke(this, e);
        }

        private void PnlPreview_SizeChanged(object sender, EventArgs e)
        {
            var p = sender as Control;
            var button = BtnStopPreview;
            // Pins the stop button to the top-right corner; with a panel 362 wide and a button 24
            // wide, x = 338.
            button.Location = new Point(p.Width - button.Width, 0);
        }

        /// <summary>
        /// Growing the button raises SizeChanged, which re-pins it to the corner; at 30 wide on a
        /// 362 panel, x = 332.
        /// </summary>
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
            var sd = sender as Control;
            // Recomputes x after each resize so the button grows and shrinks leftward, keeping its
            // right edge flush with the panel.
            sd.Location = new Point(PnlPreview.Width - sd.Width, 0);
        }
        private void InitControls()
        {
            // Binds the combos to value/description pairs of each enum, which the DeviceType and
            // Direction properties cast back.
            var dts = EnumHelper.GetValueDescriptionPairs<DeviceType>();
            CmbDevType.SetDataSource(dts, true);
            var directions = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            CmbDirection.SetDataSource(directions, true);
        }
    }
}
