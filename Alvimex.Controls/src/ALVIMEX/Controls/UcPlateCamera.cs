/*
 * Edits one plate camera's settings through controls built in the designer and shows a live
 * preview. Nearly every public property reads or writes a control directly, so the controls are
 * the only store of settings; only Index and Target are held separately. The preview panel fills
 * the same area as the settings group. The preview button brings it on top and raises
 * ButtonPreviewClick, so the host can draw into PreviewHandle. Double-clicking the picture moves
 * the panel between this control and its top-level form, and the return icon brings it back, hides
 * it and raises ButtonStopPreviewClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ALVIMEX.Controls
{
    public partial class UcPlateCamera : UserControl
    {
        /// <summary>
        /// 构造自定义车牌相机控件
        /// </summary>
        public UcPlateCamera()
        {
            // This call must come first, because every property and handler below uses controls
            // that it creates. The preview panel starts beneath the settings group, since it was
            // added to Controls after the group.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 事件-按钮点击-预览
        /// </summary>
        public event System.EventHandler ButtonPreviewClick;

        /// <summary>
        /// 事件-按钮点击-保存
        /// </summary>
        public event System.EventHandler ButtonSaveClick;

        /// <summary>
        /// 事件-按钮点击-停止预览
        /// </summary>
        public event System.EventHandler ButtonStopPreviewClick;

        /// <summary>
        /// 行高
        /// </summary>
        public float RowHeight
        {
            // The getter reports only the first row style, while the setter gives every style the
            // same absolute height. For example, RowHeight = 25 makes all twelve designer row
            // styles 25 pixels, including the 20-pixel last one. Values of zero or less are
            // ignored.
            get { return tlpCamera.RowStyles[0].Height; }
            set
            {
                if (value > 0)
                {
                    foreach (RowStyle item in tlpCamera.RowStyles)
                    {
                        item.SizeType = SizeType.Absolute;
                        item.Height = value;
                    }
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// 索引
        /// </summary>
        public int Index
        {
            get; set;
        }
        /// <summary>
        /// 目标/匹配实例
        /// </summary>
        [Browsable(false), Localizable(true)]
        public object Target { get; set; }

        /// <summary>
        /// 预览句柄
        /// </summary>
        [Browsable(false)]
        public IntPtr PreviewHandle
        {
            get { return this.pbPreview.Handle; }
        }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName
        {
            // The device name is shown as the caption of the settings group box.
            get { return this.grpCam.Text; }
            set { this.grpCam.Text = value; }
        }
        /// <summary>
        /// 设备启用状态
        /// </summary>
        public bool DeviceEnabled
        {
            get { return this.chkEnabled.Checked; }
            set { this.chkEnabled.Checked = value; }
        }
        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceId
        {
            get { return this.txtDeviceId.Text; }
            set { this.txtDeviceId.Text = value; }
        }
        /// <summary>
        /// 设备型号
        /// </summary>
        [Browsable(false), Localizable(false)]
        public string DeviceModel
        {
            // Setting Text on a drop-down-list combo selects the matching item, so load the items
            // with SetModelList before setting this property.
            get { return this.cmbModel.Text; }
            set { this.cmbModel.Text = value; }
        }
        /// <summary>
        /// IP地址
        /// </summary>
        [Localizable(false)]
        public string IP
        {
            get { return this.txtIP.Text; }
            set { this.txtIP.Text = value; }
        }
        /// <summary>
        /// 端口
        /// </summary>
        [Localizable(false)]
        public int Port
        {
            // TryParse leaves p at 0 when it fails, so an empty box, non-digits or a number too
            // large for int all read as port 0. "8000" reads as 8000.
            get { int p; int.TryParse(this.txtPort.Text, out p); return p; }
            set { this.txtPort.Text = value.ToString(); }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        [Localizable(false)]
        public string UserName
        {
            get { return this.txtUserName.Text; }
            set { this.txtUserName.Text = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        [Localizable(false)]
        public string Password
        {
            get { return this.txtPassword.Text; }
            set { this.txtPassword.Text = value; }
        }
        /// <summary>
        /// 编码
        /// </summary>
        public string Encoding
        {
            // With no encoding chosen the text is empty, and callers get "GBK", the first designer
            // item, instead.
            get { string r = this.cmbEncoding.Text; if (string.IsNullOrEmpty(r)) { r = "GBK"; } return r; }
            set { this.cmbEncoding.Text = value; }
        }
        /// <summary>
        /// 是否禁用识别
        /// </summary>
        public bool DisablePlate
        {
            get { return this.chkDisablePlate.Checked; }
            set { this.chkDisablePlate.Checked = value; }
        }

        /// <summary>
        /// 绑定称台
        /// </summary>
        [Localizable(false)]
        public string BindingBridge
        {
            get { return this.cmbBindingBridge.Text; }
            set { this.cmbBindingBridge.Text = value; }
        }
        /// <summary>
        /// 进出方向
        /// </summary>
        public int WeighDirection
        {
            // SelectedIndex is -1 when nothing is selected, which reads as 0, the first option.
            // The setter accepts only 0 to Items.Count - 1 (0 to 2 with the designer items). Any
            // other value is ignored and leaves the current selection unchanged.
            get { int r = this.cmbDirection.SelectedIndex; if (r < 0) { r = 0; } return r; }
            set
            {
                if ((value >= 0) && (value < this.cmbDirection.Items.Count))
                {
                    this.cmbDirection.SelectedIndex = value;
                }
            }
        }
        /// <summary>
        /// DI1
        /// </summary>
        [Localizable(false), Browsable(false)]
        public string DI1
        {
            // The DI, DO and serial properties all pass through the combo's Text, so the value
            // shown depends on the current item list.
            get { return this.cmbDI1.Text; }
            set { this.cmbDI1.Text = value; }
        }
        /// <summary>
        /// DI2
        /// </summary>
        [Localizable(false), Browsable(false)]
        public string DI2
        {
            get { return this.cmbDI2.Text; }
            set { this.cmbDI2.Text = value; }
        }
        /// <summary>
        /// DO1
        /// </summary>
        [Localizable(false), Browsable(false)]
        public string DO1
        {
            get { return this.cmbDO1.Text; }
            set { this.cmbDO1.Text = value; }
        }
        /// <summary>
        /// DO2
        /// </summary>
        [Localizable(false), Browsable(false)]
        public string DO2
        {
            get { return this.cmbDO2.Text; }
            set { this.cmbDO2.Text = value; }
        }
        /// <summary>
        /// RS485
        /// </summary>
        [Localizable(false), Browsable(false)]
        public string RS485
        {
            get { return this.cmbRS485.Text; }
            set { this.cmbRS485.Text = value; }
        }
        /// <summary>
        /// RS232
        /// </summary>
        [Localizable(false), Browsable(false)]
        public string RS232
        {
            get { return this.cmbRS232.Text; }
            set { this.cmbRS232.Text = value; }
        }
        /// <summary>
        /// 设置型号列表
        /// </summary>
        /// <param name="list"></param>
        public void SetModelList(params string[] list)
        {
            // Clearing first means the new list replaces the old one instead of being added to it.
            // A null array or no arguments leaves the combo empty, and the earlier selection is
            // lost.
            this.cmbModel.Items.Clear();
            if ((list != null) && (list.Length > 0))
            {
                this.cmbModel.Items.AddRange(list);
            }
        }
        /// <summary>
        /// 设置桥接列表
        /// </summary>
        /// <param name="list"></param>
        public void SetBridgeList(params string[] list)
        {
            this.cmbBindingBridge.Items.Clear();
            if ((list != null) && (list.Length > 0))
            {
                this.cmbBindingBridge.Items.AddRange(list);
            }
        }
        /// <summary>
        /// 设置DI列表
        /// </summary>
        /// <param name="list"></param>
        public void SetDIList(params string[] list)
        {
            // Both input combos get the same list, which replaces the designer lists. Those differ
            // only in their last entry.
            this.cmbDI1.Items.Clear();
            this.cmbDI2.Items.Clear();
            if ((list != null) && (list.Length > 0))
            {
                this.cmbDI1.Items.AddRange(list);
                this.cmbDI2.Items.AddRange(list);
            }
        }
        /// <summary>
        /// 设置DO列表
        /// </summary>
        /// <param name="list"></param>
        public void SetDOList(params string[] list)
        {
            // Both output combos are replaced with the same list. Calling with no items clears
            // both.
            this.cmbDO1.Items.Clear();
            this.cmbDO2.Items.Clear();
            if ((list != null) && (list.Length > 0))
            {
                this.cmbDO1.Items.AddRange(list);
                this.cmbDO2.Items.AddRange(list);
            }
        }
        /// <summary>
        /// 设置RS485列表
        /// </summary>
        /// <param name="list"></param>
        public void SetRS485List(params string[] list)
        {
            // One list fills both the RS485 combo and the RS232 combo, so the two ports always
            // offer the same choices after this call.
            this.cmbRS485.Items.Clear();
            this.cmbRS232.Items.Clear();
            if ((list != null) && (list.Length > 0))
            {
                this.cmbRS485.Items.AddRange(list);
                this.cmbRS232.Items.AddRange(list);
            }
        }

        #region 控件事件

        private void UserControl_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 预览按钮点击事件
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            // The panel is shown and brought to the front before the event is raised. That way the
            // picture box is on screen when the host starts drawing through PreviewHandle.
            pnlpreview.Visible = true;
            pnlpreview.BringToFront();
            this.ButtonPreviewClick?.Invoke(this, EventArgs.Empty);

        }
        /// <summary>
        /// 保存按钮点击事件
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            this.ButtonSaveClick?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// 回退按钮点击事件
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void PbReturn_Click(object sender, EventArgs e)
        {
            // The panel is moved back first, in case a double-click had moved it onto the form.
            // Hiding it while it is still on the form would leave the panel attached there.
            pnlpreview.Parent = this;
            pnlpreview.Visible = false;
            this.ButtonStopPreviewClick?.Invoke(this, EventArgs.Empty);

        }
        /// <summary>
        /// 预览面板大小更改
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void Pnlpreview_SizeChanged(object sender, EventArgs e)
        {
            if (sender is Panel p)
            {
                // This keeps the return icon against the right edge of the panel. For example, a
                // 400-pixel panel with a 30-pixel icon gives Left = 370.
                pbReturn.Left = p.Width - pbReturn.Width;

            }
        }
        /// <summary>
        /// 预览窗口双击
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void PbPreview_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A double-click toggles enlarged mode. If the panel sits on a form, it moves back
                // into this control. Otherwise it moves onto the top-level form, where its Fill
                // docking makes it cover the whole client area.
                if (pnlpreview.Parent is Form f)
                {
                    pnlpreview.Parent = this; //移动到控件主体
                    pnlpreview.BringToFront();
                }
                else
                {
                    // TopLevelControl is not a Form when this control is not hosted on one, and
                    // then the panel stays where it is. Any error while reparenting is shown in a
                    // message box.
                    var form = pnlpreview.TopLevelControl as Form;
                    if (form != null)
                    {
                        pnlpreview.Parent = form; //移动到窗体主体
                        pnlpreview.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// 大小改变
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void PbReturn_SizeChanged(object sender, EventArgs e)
        {
            if (sender is Control c)
            {
                // The position is taken from the panel's width, not the sender's, so the icon
                // stays right-aligned as it grows or shrinks. A 35-pixel icon on a 400-pixel panel
                // moves to Left = 365.
                pbReturn.Left = pnlpreview.Width - pbReturn.Width;
            }
        }
        /// <summary>
        /// 移入动画
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void PbReturn_MouseEnter(object sender, EventArgs e)
        {
            if (sender is Control c)
            {
                // Growing the icon raises SizeChanged, and that handler shifts the icon left so
                // its right edge stays in place.
                c.Size = new Size(35, 35);
            }
        }
        /// <summary>
        /// 移出动画
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void PbReturn_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Control c)
            {
                // Going back to 30 by 30 raises SizeChanged again, which restores Left to the
                // panel width minus 30.
                c.Size = new Size(30, 30);
            }
        }


        #endregion
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {

        }
    }
}
