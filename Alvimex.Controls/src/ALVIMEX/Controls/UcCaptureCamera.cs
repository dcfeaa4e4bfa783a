/*
 * Camera settings panel whose public properties read and write the child input controls directly,
 * so it holds no copy of the values and the host gets whatever is on screen at that moment. Two
 * layers fill the same area: the settings group box and a preview panel that holds a black picture
 * box and a return icon. The preview and return buttons switch which layer is in front, then raise
 * the public events so the host can start or stop drawing into PreviewHandle. Double-clicking the
 * preview moves that panel between this control and its top-level form. The list properties
 * rebuild the drop-downs, so they should be filled before assigning the text of a selected item,
 * or no item can match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALVIMEX.Controls
{
    /// <summary>
    /// 抓拍相机参数配置控件
    /// </summary>
    public class UcCaptureCamera : UserControl
    {
        /// <summary>
        /// 预览按钮点击事件
        /// </summary>
        public event EventHandler ButtonPreviewClick;

        /// <summary>
        /// 保存按钮点击事件
        /// </summary>
        public event EventHandler ButtonSaveClick;

        /// <summary>
        /// 停止预览按钮点击事件
        /// </summary>
        public event EventHandler ButtonStopPreviewClick;

        public UcCaptureCamera()
        {
            // Must run before anything else, because every property below dereferences a child
            // control that only exists once this has run.
            InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// 行高
        /// </summary>
        public float RowHeight
        {
            // Only the first row is read; the setter gives every row the same height, so one row
            // stands for all. This needs at least one row style, and the layout code adds nine.
            get { return TlpCamera.RowStyles[0].Height; }
            set
            {
                // Zero or negative values are silently ignored and the current heights stay as
                // they are.
                if (value > 0)
                {
                    // Every row is switched to an absolute height. With the value 25 the nine rows
                    // total 225 px instead of the default 270, and the nested record table, which
                    // spans two rows, gets 50 px.
                    foreach (RowStyle rs in this.TlpCamera.RowStyles)
                    {
                        rs.SizeType = SizeType.Absolute;
                        rs.Height = value;
                    }

                    // Asks for a repaint so the new row heights show at once.
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 通道索引（序号）
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 用户数据
        /// </summary>
        [Browsable(false)]
        [Localizable(true)]
        public Object Target { get; set; }

        /// <summary>
        /// 预览句柄
        /// </summary>
        [Browsable(false)]
        [Localizable(true)]
        public IntPtr PreviewHandle { get { return PbPreview.Handle; } }

        /// <summary>
        ///  设备名称
        /// </summary>
        [Localizable(false)]
        public string DeviceName
        {
            // The device name is stored only as the group box caption, so setting it replaces the
            // default caption text.
            get { return GrpCamParam.Text; }
            set { GrpCamParam.Text = value; }
        }

        /// <summary>
        /// 设备是否启用
        /// </summary>
        [Localizable(false)]
        public bool DeviceEnabled
        {
            get { return ChkEnabled.Checked; }
            set { ChkEnabled.Checked = value; }
        }

        /// <summary>
        /// 录像通道是否启用
        /// </summary>
        [Localizable(false)]
        public Boolean RecordEnaled
        {
            get { return ChkRecordEnabled.Checked; }
            set { ChkRecordEnabled.Checked = value; }
        }

        /// <summary>
        /// 设备ID
        /// </summary>
        [Localizable(false)]
        public string DeviceId
        {
            get { return TxtDeviceId.Text; }
            set { TxtDeviceId.Text = value; }
        }

        /// <summary>
        /// 设备型号
        /// </summary>
        [Localizable(false)]
        public string DeviceModel
        {
            get { return CmbModel.Text; }
            set { CmbModel.Text = value; }
        }

        /// <summary>
        /// IP地址
        /// </summary>
        [Localizable(false)]
        public string IP
        {
            get { return TxtIP.Text; }
            set { TxtIP.Text = value; }
        }

        /// <summary>
        /// IP端口
        /// </summary>
        [Localizable(false)]
        public Int32 Port
        {
            get
            {
                Int32 nPort;
                // Empty, non-numeric or out-of-range text reads as 0, so 0 cannot be told apart
                // from a missing port. For example "554" gives 554 and "80a" gives 0; surrounding
                // spaces are accepted by the default parse style.
                if (!Int32.TryParse(TxtPort.Text, out nPort))
                    return 0;
                else
                    return nPort;
            }
            set
            {
                // Written back in plain decimal; a negative value such as -1 is shown as "-1" and
                // reads back as -1, because there is no range check.
                TxtPort.Text = value.ToString();
            }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        [Localizable(false)]
        public string UserName
        {
            get { return TxtUserName.Text; }
            set { TxtUserName.Text = value; }
        }

        /// <summary>
        /// 用户密码
        /// </summary>
        [Localizable(false)]
        public string Password
        {
            get { return TxtPassword.Text; }
            set { TxtPassword.Text = value; }
        }

        /// <summary>
        /// 最短录像时间
        /// </summary>
        [Localizable(false)]
        public Int32 MinDuration
        {
            get
            {
                Int32 nValue;
                // Same parse rule as Port: text that is not a valid integer reads as 0.
                if (!Int32.TryParse(TxtMinDuration.Text, out nValue))
                    return 0;
                else
                    return nValue;
            }
            set
            {
                TxtMinDuration.Text = value.ToString();
            }
        }

        /// <summary>
        /// 最大录像时间
        /// </summary>
        [Localizable(false)]
        public Int32 MaxDuration
        {
            get
            {
                Int32 nValue;
                // Same parse rule as Port; nothing checks that this is not smaller than
                // MinDuration.
                if (!Int32.TryParse(TxtMaxDuration.Text, out nValue))
                    return 0;
                else
                    return nValue;
            }
            set
            {
                TxtMaxDuration.Text = value.ToString();

            }
        }

        /// <summary>
        /// 录像方式
        /// </summary>
        [Localizable(false)]
        public string RecordMethod
        {
            get
            {
                // Returns the text of the selected item. The designer list starts with an empty
                // entry, so an empty string means nothing is chosen.
                return CmbRecordMethod.Text;
            }
            set
            {
                CmbRecordMethod.Text = value;
            }
        }

        /// <summary>
        /// 录像信号
        /// </summary>
        [Localizable(false)]
        public string RecordSignal
        {
            get { return CmbRecordSignal.Text; }
            set { CmbRecordSignal.Text = value; }
        }
        /// <summary>
        /// 抓拍信号
        /// </summary>
        [Localizable(false)]
        public string CaptureSignal
        {
            // The designer items are an empty entry plus two signal names; assigning text that
            // matches no item cannot select anything.
            set { this.cmbCaptureSinal.Text = value; }
            get { return this.cmbCaptureSinal.Text; }
        }

        /// <summary>
        /// 绑定称台
        /// </summary>
        [Localizable(false)]
        public string BindingBridge
        {
            get { return CmbBindingBridge.Text; }
            set { CmbBindingBridge.Text = value; }
        }


        public int WeighDirection
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected, and that is reported as 0, so "no
                // selection" reads the same as the first item.
                var v = CmbDirection.SelectedIndex;
                if (v < 0)
                {
                    v = 0;
                }
                return v;
            }
            set
            {
                // Indexes outside the current item list are ignored. With the three designer
                // items, 3 or -1 leaves the selection unchanged, so this setter cannot clear the
                // selection.
                if (value >= 0 && value < CmbDirection.Items.Count)
                {
                    CmbDirection.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// 布防监听
        /// </summary>
        [Localizable(false)]
        public bool IsListenIn
        {
            set
            {
                this.ChkIsListenIn.Checked = value;
            }
            get
            {
                return this.ChkIsListenIn.Checked;
            }
        }

        #region 属性

        /// <summary>
        /// 设备类型列表
        /// </summary>
        [Localizable(true)]
        public String[] ModelList
        {
            // Casting each item to string means the getter expects the list to hold strings only,
            // which the setter guarantees.
            get { return CmbModel.Items.Cast<string>().ToArray(); }
            set
            {
                // Clearing drops the designer's default items and the current selection. A null or
                // empty array leaves the drop-down empty.
                CmbModel.Items.Clear();

                if (value != null && value.Length > 0)
                    CmbModel.Items.AddRange(value);
            }
        }

        /// <summary>
        /// 绑定称台
        /// </summary>
        public String[] BridgeList
        {
            get { return CmbBindingBridge.Items.Cast<string>().ToArray(); }
            set
            {
                // Replaces the designer's default items "1" to "4" with the array given; a null or
                // empty array leaves no choices.
                CmbBindingBridge.Items.Clear();

                if (value != null && value.Length > 0)
                    CmbBindingBridge.Items.AddRange(value);
            }
        }

        /// <summary>
        /// 录像方式列表
        /// </summary>
        public string[] RecordMethodList
        {
            get
            {
                return this.CmbRecordMethod.Items.Cast<string>().ToArray();
            }
            set
            {
                // Same rebuild rule as ModelList; the empty first item from the designer is lost
                // unless the new array includes one.
                CmbRecordMethod.Items.Clear();
                if (value != null && value.Length > 0)
                {
                    this.CmbRecordMethod.Items.AddRange(value);
                }
            }
        }

        /// <summary>
        /// 录像信号列表
        /// </summary>
        public string[] RecordSignalList
        {
            set
            {
                // Same rebuild rule; any previously selected signal is cleared along with the
                // items.
                this.CmbRecordSignal.Items.Clear();
                if (value != null && value.Length > 0)
                {
                    this.CmbRecordSignal.Items.AddRange(value);
                }
            }
            get
            {
                return this.CmbRecordSignal.Items.Cast<string>().ToArray();
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 控件加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 预览按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            // Both layers are docked to fill the control, so bringing the preview panel to the
            // front covers the settings completely. The host is told afterwards, when the picture
            // box is already visible to draw into.
            if (Pnlpreview.Visible == false)
                Pnlpreview.Visible = true;
            Pnlpreview.BringToFront();
            // The event is raised only when someone has subscribed; with no handler, only the
            // panel switch happens.
            if (ButtonPreviewClick != null)
                ButtonPreviewClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// 保存按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Nothing is validated here; the handler is expected to read the current values
            // through the properties.
            if (ButtonSaveClick != null)
                ButtonSaveClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// 预览界面返回按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbReturn_Click(object sender, EventArgs e)
        {
            // Re-parenting to this control comes first, so a preview that was expanded onto the
            // top-level form returns here before it is hidden. Otherwise it would stay attached to
            // the form.
            Pnlpreview.Parent = this;
            Pnlpreview.Visible = false;
            if (ButtonStopPreviewClick != null)
                ButtonStopPreviewClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// 预览窗口大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnlpreview_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the return icon flush with the panel's right edge. With a width of 400 and a
            // 30 px icon, Left becomes 370.
            Panel pnl = sender as Panel;

            if (pnl != null)
            {
                PbReturn.Left = pnl.Width - PbReturn.Width;
            }
        }

        /// <summary>
        /// 预览图片框双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbPreview_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Toggles where the preview lives: if it is currently on a form, it goes back into
                // this control; otherwise it moves onto the top-level form, where Dock Fill makes
                // it cover that form.
                Form pfm = Pnlpreview.Parent as Form;

                //如果是父控件是窗体则恢复到用户控件
                if (pfm != null)
                {
                    Pnlpreview.Parent = this;
                    Pnlpreview.BringToFront();
                }
                else
                {
                    //获取顶级窗体控件并移到顶级窗体
                    Form pForm = Pnlpreview.TopLevelControl as Form;

                    // TopLevelControl is not a Form when this control is not hosted in one, and
                    // then nothing moves.
                    if (pForm != null)
                    {
                        Pnlpreview.Parent = pForm;
                        Pnlpreview.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while re-parenting is shown to the user instead of being passed to
                // the caller.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 返回按钮大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbReturn_SizeChanged(object sender, EventArgs e)
        {
            //设置返回按键位置
            Control pbReturn = sender as Control;

            if (pbReturn != null)
            {
                // The position is recalculated whenever the icon's own size changes, so it grows
                // to the left. With a 400 px panel, the 35 px hover size gives Left 365.
                PbReturn.Left = Pnlpreview.Width - PbReturn.Width;
            }
        }

        /// <summary>
        /// 返回按钮鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbReturn_MouseEnter(object sender, EventArgs e)
        {
            Control pbReturn = sender as Control;
            // Enlarges the icon on hover; the resize fires SizeChanged, which keeps it aligned to
            // the right.
            if (pbReturn != null)
                pbReturn.Size = new Size(35, 35);
        }

        /// <summary>
        /// 返回按钮鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbReturn_MouseLeave(object sender, EventArgs e)
        {
            Control pbReturn = sender as Control;
            // Restores the 30 px size set in the layout code, which also realigns the icon through
            // SizeChanged.
            if (pbReturn != null)
                pbReturn.Size = new Size(30, 30);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化参数
        /// </summary>
        private void Init()
        {
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from a finalizer; the
            // base call then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GrpCamParam;
        private System.Windows.Forms.ComboBox CmbDirection;
        private System.Windows.Forms.Label LblDirection;
        private System.Windows.Forms.Button BtnPreview;
        private System.Windows.Forms.TextBox TxtMaxDuration;
        private System.Windows.Forms.TextBox TxtPassword;
        private System.Windows.Forms.TextBox TxtMinDuration;
        private System.Windows.Forms.TextBox TxtUserName;
        private System.Windows.Forms.TextBox TxtIP;
        private System.Windows.Forms.TextBox TxtDeviceId;
        private System.Windows.Forms.CheckBox ChkEnabled;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.ComboBox CmbBindingBridge;
        private System.Windows.Forms.Label LblBindingBridge;
        private System.Windows.Forms.Label LblMaxDuration;
        private System.Windows.Forms.Label LblMinDuration;
        private System.Windows.Forms.Label LblUserPassword;
        private System.Windows.Forms.Label LblUserName;
        private System.Windows.Forms.Label LblPort;
        private System.Windows.Forms.Label LblIP;
        private System.Windows.Forms.ComboBox CmbModel;
        private System.Windows.Forms.Label LblModel;
        private System.Windows.Forms.Label LblDeviceID;
        /// <summary>
        /// Return icon inside the preview panel; its size and position are driven by the hover and
        /// resize handlers above.
        /// </summary>
        private System.Windows.Forms.PictureBox PbReturn;
        private System.Windows.Forms.TableLayoutPanel TlpCamera;
        private System.Windows.Forms.TextBox TxtPort;
        /// <summary>
        /// Render target for the preview; its window handle is what PreviewHandle exposes to the
        /// host.
        /// </summary>
        private System.Windows.Forms.PictureBox PbPreview;
        /// <summary>
        /// Overlay layer holding the picture box and return icon; it is added after the group box
        /// and stays hidden until preview is requested.
        /// </summary>
        private System.Windows.Forms.Panel Pnlpreview;
        private System.Windows.Forms.ComboBox CmbRecordSignal;
        private System.Windows.Forms.Label Lbl__ExternalSignal13;
        private System.Windows.Forms.ComboBox CmbRecordMethod;
        private System.Windows.Forms.Label Lbl_RecordModel13;
        private System.Windows.Forms.CheckBox ChkRecordEnabled;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox ChkIsListenIn;
        private System.Windows.Forms.Label lblCaptureSignal;
        private System.Windows.Forms.ComboBox cmbCaptureSinal;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcCaptureCamera));
            this.GrpCamParam = new System.Windows.Forms.GroupBox();
            this.TlpCamera = new System.Windows.Forms.TableLayoutPanel();
            this.BtnSave = new System.Windows.Forms.Button();
            this.CmbDirection = new System.Windows.Forms.ComboBox();
            this.ChkEnabled = new System.Windows.Forms.CheckBox();
            this.LblDirection = new System.Windows.Forms.Label();
            this.LblDeviceID = new System.Windows.Forms.Label();
            this.TxtDeviceId = new System.Windows.Forms.TextBox();
            this.LblModel = new System.Windows.Forms.Label();
            this.CmbBindingBridge = new System.Windows.Forms.ComboBox();
            this.LblBindingBridge = new System.Windows.Forms.Label();
            this.CmbModel = new System.Windows.Forms.ComboBox();
            this.LblIP = new System.Windows.Forms.Label();
            this.TxtIP = new System.Windows.Forms.TextBox();
            this.LblPort = new System.Windows.Forms.Label();
            this.LblUserName = new System.Windows.Forms.Label();
            this.TxtPassword = new System.Windows.Forms.TextBox();
            this.TxtUserName = new System.Windows.Forms.TextBox();
            this.LblUserPassword = new System.Windows.Forms.Label();
            this.TxtPort = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_RecordModel13 = new System.Windows.Forms.Label();
            this.LblMinDuration = new System.Windows.Forms.Label();
            this.CmbRecordMethod = new System.Windows.Forms.ComboBox();
            this.TxtMinDuration = new System.Windows.Forms.TextBox();
            this.Lbl__ExternalSignal13 = new System.Windows.Forms.Label();
            this.CmbRecordSignal = new System.Windows.Forms.ComboBox();
            this.LblMaxDuration = new System.Windows.Forms.Label();
            this.TxtMaxDuration = new System.Windows.Forms.TextBox();
            this.ChkRecordEnabled = new System.Windows.Forms.CheckBox();
            this.BtnPreview = new System.Windows.Forms.Button();
            this.ChkIsListenIn = new System.Windows.Forms.CheckBox();
            this.lblCaptureSignal = new System.Windows.Forms.Label();
            this.cmbCaptureSinal = new System.Windows.Forms.ComboBox();
            this.PbReturn = new System.Windows.Forms.PictureBox();
            this.PbPreview = new System.Windows.Forms.PictureBox();
            this.Pnlpreview = new System.Windows.Forms.Panel();
            this.GrpCamParam.SuspendLayout();
            this.TlpCamera.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbPreview)).BeginInit();
            this.Pnlpreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpCamParam
            // 
            this.GrpCamParam.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.GrpCamParam.Controls.Add(this.TlpCamera);
            this.GrpCamParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrpCamParam.ForeColor = System.Drawing.Color.White;
            this.GrpCamParam.Location = new System.Drawing.Point(0, 0);
            this.GrpCamParam.Name = "GrpCamParam";
            this.GrpCamParam.Size = new System.Drawing.Size(400, 311);
            this.GrpCamParam.TabIndex = 1;
            this.GrpCamParam.TabStop = false;
            this.GrpCamParam.Text = "相机信息";
            // 
            // TlpCamera
            // 
            this.TlpCamera.ColumnCount = 4;
            this.TlpCamera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpCamera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpCamera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpCamera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpCamera.Controls.Add(this.BtnSave, 3, 8);
            this.TlpCamera.Controls.Add(this.CmbDirection, 3, 7);
            this.TlpCamera.Controls.Add(this.ChkEnabled, 0, 0);
            this.TlpCamera.Controls.Add(this.LblDirection, 2, 7);
            this.TlpCamera.Controls.Add(this.LblDeviceID, 0, 1);
            this.TlpCamera.Controls.Add(this.TxtDeviceId, 1, 1);
            this.TlpCamera.Controls.Add(this.LblModel, 2, 1);
            this.TlpCamera.Controls.Add(this.CmbBindingBridge, 1, 7);
            this.TlpCamera.Controls.Add(this.LblBindingBridge, 0, 7);
            this.TlpCamera.Controls.Add(this.CmbModel, 3, 1);
            this.TlpCamera.Controls.Add(this.LblIP, 0, 2);
            this.TlpCamera.Controls.Add(this.TxtIP, 1, 2);
            this.TlpCamera.Controls.Add(this.LblPort, 2, 2);
            this.TlpCamera.Controls.Add(this.LblUserName, 0, 3);
            this.TlpCamera.Controls.Add(this.TxtPassword, 3, 3);
            this.TlpCamera.Controls.Add(this.TxtUserName, 1, 3);
            this.TlpCamera.Controls.Add(this.LblUserPassword, 2, 3);
            this.TlpCamera.Controls.Add(this.TxtPort, 3, 2);
            this.TlpCamera.Controls.Add(this.tableLayoutPanel1, 0, 4);
            this.TlpCamera.Controls.Add(this.ChkRecordEnabled, 1, 0);
            this.TlpCamera.Controls.Add(this.BtnPreview, 1, 8);
            this.TlpCamera.Controls.Add(this.ChkIsListenIn, 2, 0);
            this.TlpCamera.Controls.Add(this.lblCaptureSignal, 2, 6);
            this.TlpCamera.Controls.Add(this.cmbCaptureSinal, 3, 6);
            this.TlpCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpCamera.Location = new System.Drawing.Point(3, 17);
            this.TlpCamera.Name = "TlpCamera";
            this.TlpCamera.RowCount = 9;
            this.TlpCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpCamera.Size = new System.Drawing.Size(394, 291);
            this.TlpCamera.TabIndex = 38;
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BtnSave.BackColor = System.Drawing.Color.FromArgb(24, 70, 132);
            this.BtnSave.FlatAppearance.BorderSize = 0;
            this.BtnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSave.Location = new System.Drawing.Point(297, 251);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(75, 28);
            this.BtnSave.TabIndex = 18;
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = false;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // CmbDirection
            // 
            this.CmbDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDirection.FormattingEnabled = true;
            this.CmbDirection.Items.AddRange(new object[] {
            "不分方向",
            "第一次过磅",
            "第二次过磅"});
            this.CmbDirection.Location = new System.Drawing.Point(297, 215);
            this.CmbDirection.Name = "CmbDirection";
            this.CmbDirection.Size = new System.Drawing.Size(94, 20);
            this.CmbDirection.TabIndex = 37;
            // 
            // ChkEnabled
            // 
            this.ChkEnabled.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ChkEnabled.AutoSize = true;
            this.ChkEnabled.Location = new System.Drawing.Point(47, 7);
            this.ChkEnabled.Name = "ChkEnabled";
            this.ChkEnabled.Size = new System.Drawing.Size(48, 16);
            this.ChkEnabled.TabIndex = 19;
            this.ChkEnabled.Text = "启用";
            this.ChkEnabled.UseVisualStyleBackColor = true;
            // 
            // LblDirection
            // 
            this.LblDirection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDirection.AutoSize = true;
            this.LblDirection.Location = new System.Drawing.Point(238, 219);
            this.LblDirection.Name = "LblDirection";
            this.LblDirection.Size = new System.Drawing.Size(53, 12);
            this.LblDirection.TabIndex = 36;
            this.LblDirection.Text = "进出方向";
            // 
            // LblDeviceID
            // 
            this.LblDeviceID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDeviceID.AutoSize = true;
            this.LblDeviceID.Location = new System.Drawing.Point(54, 39);
            this.LblDeviceID.Name = "LblDeviceID";
            this.LblDeviceID.Size = new System.Drawing.Size(41, 12);
            this.LblDeviceID.TabIndex = 0;
            this.LblDeviceID.Text = "设备ID";
            // 
            // TxtDeviceId
            // 
            this.TxtDeviceId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDeviceId.Location = new System.Drawing.Point(101, 34);
            this.TxtDeviceId.Name = "TxtDeviceId";
            this.TxtDeviceId.Size = new System.Drawing.Size(92, 21);
            this.TxtDeviceId.TabIndex = 21;
            // 
            // LblModel
            // 
            this.LblModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblModel.AutoSize = true;
            this.LblModel.Location = new System.Drawing.Point(262, 39);
            this.LblModel.Name = "LblModel";
            this.LblModel.Size = new System.Drawing.Size(29, 12);
            this.LblModel.TabIndex = 2;
            this.LblModel.Text = "型号";
            // 
            // CmbBindingBridge
            // 
            this.CmbBindingBridge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbBindingBridge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBindingBridge.FormattingEnabled = true;
            this.CmbBindingBridge.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.CmbBindingBridge.Location = new System.Drawing.Point(101, 215);
            this.CmbBindingBridge.Name = "CmbBindingBridge";
            this.CmbBindingBridge.Size = new System.Drawing.Size(92, 20);
            this.CmbBindingBridge.TabIndex = 17;
            // 
            // LblBindingBridge
            // 
            this.LblBindingBridge.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblBindingBridge.AutoSize = true;
            this.LblBindingBridge.Location = new System.Drawing.Point(42, 219);
            this.LblBindingBridge.Name = "LblBindingBridge";
            this.LblBindingBridge.Size = new System.Drawing.Size(53, 12);
            this.LblBindingBridge.TabIndex = 16;
            this.LblBindingBridge.Text = "绑定称台";
            // 
            // CmbModel
            // 
            this.CmbModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbModel.FormattingEnabled = true;
            this.CmbModel.Items.AddRange(new object[] {
            "海康威视",
            "科达",
            "深睛",
            "海康威视终端",
            "芊熠"});
            this.CmbModel.Location = new System.Drawing.Point(297, 35);
            this.CmbModel.Name = "CmbModel";
            this.CmbModel.Size = new System.Drawing.Size(94, 20);
            this.CmbModel.TabIndex = 3;
            // 
            // LblIP
            // 
            this.LblIP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblIP.AutoSize = true;
            this.LblIP.Location = new System.Drawing.Point(78, 69);
            this.LblIP.Name = "LblIP";
            this.LblIP.Size = new System.Drawing.Size(17, 12);
            this.LblIP.TabIndex = 4;
            this.LblIP.Text = "IP";
            // 
            // TxtIP
            // 
            this.TxtIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtIP.Location = new System.Drawing.Point(101, 64);
            this.TxtIP.Name = "TxtIP";
            this.TxtIP.Size = new System.Drawing.Size(92, 21);
            this.TxtIP.TabIndex = 22;
            // 
            // LblPort
            // 
            this.LblPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPort.AutoSize = true;
            this.LblPort.Location = new System.Drawing.Point(262, 69);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new System.Drawing.Size(29, 12);
            this.LblPort.TabIndex = 6;
            this.LblPort.Text = "端口";
            // 
            // LblUserName
            // 
            this.LblUserName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblUserName.AutoSize = true;
            this.LblUserName.Location = new System.Drawing.Point(54, 99);
            this.LblUserName.Name = "LblUserName";
            this.LblUserName.Size = new System.Drawing.Size(41, 12);
            this.LblUserName.TabIndex = 8;
            this.LblUserName.Text = "用户名";
            // 
            // TxtPassword
            // 
            this.TxtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPassword.Location = new System.Drawing.Point(297, 94);
            this.TxtPassword.Name = "TxtPassword";
            this.TxtPassword.PasswordChar = '●';
            this.TxtPassword.Size = new System.Drawing.Size(94, 21);
            this.TxtPassword.TabIndex = 26;
            // 
            // TxtUserName
            // 
            this.TxtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtUserName.Location = new System.Drawing.Point(101, 94);
            this.TxtUserName.Name = "TxtUserName";
            this.TxtUserName.Size = new System.Drawing.Size(92, 21);
            this.TxtUserName.TabIndex = 23;
            // 
            // LblUserPassword
            // 
            this.LblUserPassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblUserPassword.AutoSize = true;
            this.LblUserPassword.Location = new System.Drawing.Point(262, 99);
            this.LblUserPassword.Name = "LblUserPassword";
            this.LblUserPassword.Size = new System.Drawing.Size(29, 12);
            this.LblUserPassword.TabIndex = 10;
            this.LblUserPassword.Text = "密码";
            // 
            // TxtPort
            // 
            this.TxtPort.Location = new System.Drawing.Point(297, 63);
            this.TxtPort.Name = "TxtPort";
            this.TxtPort.Size = new System.Drawing.Size(86, 21);
            this.TxtPort.TabIndex = 38;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.TlpCamera.SetColumnSpan(this.tableLayoutPanel1, 4);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.Lbl_RecordModel13, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LblMinDuration, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmbRecordMethod, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TxtMinDuration, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Lbl__ExternalSignal13, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.CmbRecordSignal, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.LblMaxDuration, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtMaxDuration, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 120);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.TlpCamera.SetRowSpan(this.tableLayoutPanel1, 2);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(394, 60);
            this.tableLayoutPanel1.TabIndex = 84;
            // 
            // Lbl_RecordModel13
            // 
            this.Lbl_RecordModel13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lbl_RecordModel13.AutoSize = true;
            this.Lbl_RecordModel13.Location = new System.Drawing.Point(42, 39);
            this.Lbl_RecordModel13.Name = "Lbl_RecordModel13";
            this.Lbl_RecordModel13.Size = new System.Drawing.Size(53, 12);
            this.Lbl_RecordModel13.TabIndex = 79;
            this.Lbl_RecordModel13.Text = "录像方式";
            // 
            // LblMinDuration
            // 
            this.LblMinDuration.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblMinDuration.AutoSize = true;
            this.LblMinDuration.Location = new System.Drawing.Point(18, 9);
            this.LblMinDuration.Name = "LblMinDuration";
            this.LblMinDuration.Size = new System.Drawing.Size(77, 12);
            this.LblMinDuration.TabIndex = 12;
            this.LblMinDuration.Text = "录像最短时间";
            // 
            // CmbRecordMethod
            // 
            this.CmbRecordMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbRecordMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRecordMethod.FormattingEnabled = true;
            this.CmbRecordMethod.Items.AddRange(new object[] {
            "",
            "通过流程启动录像",
            "通过外部信号启动录像"});
            this.CmbRecordMethod.Location = new System.Drawing.Point(101, 35);
            this.CmbRecordMethod.Name = "CmbRecordMethod";
            this.CmbRecordMethod.Size = new System.Drawing.Size(92, 20);
            this.CmbRecordMethod.TabIndex = 80;
            // 
            // TxtMinDuration
            // 
            this.TxtMinDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtMinDuration.Location = new System.Drawing.Point(101, 4);
            this.TxtMinDuration.Name = "TxtMinDuration";
            this.TxtMinDuration.Size = new System.Drawing.Size(92, 21);
            this.TxtMinDuration.TabIndex = 24;
            // 
            // Lbl__ExternalSignal13
            // 
            this.Lbl__ExternalSignal13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lbl__ExternalSignal13.AutoSize = true;
            this.Lbl__ExternalSignal13.Location = new System.Drawing.Point(238, 39);
            this.Lbl__ExternalSignal13.Name = "Lbl__ExternalSignal13";
            this.Lbl__ExternalSignal13.Size = new System.Drawing.Size(53, 12);
            this.Lbl__ExternalSignal13.TabIndex = 81;
            this.Lbl__ExternalSignal13.Text = "录像信号";
            // 
            // CmbRecordSignal
            // 
            this.CmbRecordSignal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbRecordSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRecordSignal.FormattingEnabled = true;
            this.CmbRecordSignal.Items.AddRange(new object[] {
            "",
            "车检线圈A",
            "防砸线圈A",
            "防砸线圈B",
            "车检线圈B",
            "红外光栅1",
            "红外光栅2"});
            this.CmbRecordSignal.Location = new System.Drawing.Point(297, 35);
            this.CmbRecordSignal.Name = "CmbRecordSignal";
            this.CmbRecordSignal.Size = new System.Drawing.Size(94, 20);
            this.CmbRecordSignal.TabIndex = 82;
            // 
            // LblMaxDuration
            // 
            this.LblMaxDuration.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblMaxDuration.AutoSize = true;
            this.LblMaxDuration.Location = new System.Drawing.Point(214, 9);
            this.LblMaxDuration.Name = "LblMaxDuration";
            this.LblMaxDuration.Size = new System.Drawing.Size(77, 12);
            this.LblMaxDuration.TabIndex = 14;
            this.LblMaxDuration.Text = "录像最长时间";
            // 
            // TxtMaxDuration
            // 
            this.TxtMaxDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtMaxDuration.Location = new System.Drawing.Point(297, 4);
            this.TxtMaxDuration.Name = "TxtMaxDuration";
            this.TxtMaxDuration.Size = new System.Drawing.Size(94, 21);
            this.TxtMaxDuration.TabIndex = 27;
            // 
            // ChkRecordEnabled
            // 
            this.ChkRecordEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkRecordEnabled.AutoSize = true;
            this.ChkRecordEnabled.Location = new System.Drawing.Point(101, 7);
            this.ChkRecordEnabled.Name = "ChkRecordEnabled";
            this.ChkRecordEnabled.Size = new System.Drawing.Size(48, 16);
            this.ChkRecordEnabled.TabIndex = 83;
            this.ChkRecordEnabled.Text = "录像";
            this.ChkRecordEnabled.UseVisualStyleBackColor = true;
            // 
            // BtnPreview
            // 
            this.BtnPreview.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BtnPreview.BackColor = System.Drawing.Color.FromArgb(24, 70, 132);
            this.BtnPreview.FlatAppearance.BorderSize = 0;
            this.BtnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnPreview.Location = new System.Drawing.Point(101, 251);
            this.BtnPreview.Name = "BtnPreview";
            this.BtnPreview.Size = new System.Drawing.Size(75, 28);
            this.BtnPreview.TabIndex = 28;
            this.BtnPreview.Text = "预览";
            this.BtnPreview.UseVisualStyleBackColor = false;
            this.BtnPreview.Click += new System.EventHandler(this.BtnPreview_Click);
            // 
            // ChkIsListenIn
            // 
            this.ChkIsListenIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkIsListenIn.AutoSize = true;
            this.ChkIsListenIn.Location = new System.Drawing.Point(199, 7);
            this.ChkIsListenIn.Name = "ChkIsListenIn";
            this.ChkIsListenIn.Size = new System.Drawing.Size(72, 16);
            this.ChkIsListenIn.TabIndex = 85;
            this.ChkIsListenIn.Text = "布防监听";
            this.ChkIsListenIn.UseVisualStyleBackColor = true;
            // 
            // lblCaptureSignal
            // 
            this.lblCaptureSignal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCaptureSignal.AutoSize = true;
            this.lblCaptureSignal.Location = new System.Drawing.Point(238, 189);
            this.lblCaptureSignal.Name = "lblCaptureSignal";
            this.lblCaptureSignal.Size = new System.Drawing.Size(53, 12);
            this.lblCaptureSignal.TabIndex = 86;
            this.lblCaptureSignal.Text = "抓拍信号";
            // 
            // cmbCaptureSinal
            // 
            this.cmbCaptureSinal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCaptureSinal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCaptureSinal.FormattingEnabled = true;
            this.cmbCaptureSinal.Items.AddRange(new object[] {
            "",
            "刷卡",
            "保存按钮"});
            this.cmbCaptureSinal.Location = new System.Drawing.Point(297, 185);
            this.cmbCaptureSinal.Name = "cmbCaptureSinal";
            this.cmbCaptureSinal.Size = new System.Drawing.Size(94, 20);
            this.cmbCaptureSinal.TabIndex = 87;
            // 
            // PbReturn
            // 
            this.PbReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PbReturn.Image = ((System.Drawing.Image)(resources.GetObject("PbReturn.Image")));
            this.PbReturn.Location = new System.Drawing.Point(366, 0);
            this.PbReturn.Name = "PbReturn";
            this.PbReturn.Size = new System.Drawing.Size(30, 30);
            this.PbReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbReturn.TabIndex = 2;
            this.PbReturn.TabStop = false;
            this.PbReturn.SizeChanged += new System.EventHandler(this.PbReturn_SizeChanged);
            this.PbReturn.Click += new System.EventHandler(this.PbReturn_Click);
            this.PbReturn.MouseEnter += new System.EventHandler(this.PbReturn_MouseEnter);
            this.PbReturn.MouseLeave += new System.EventHandler(this.PbReturn_MouseLeave);
            // 
            // PbPreview
            // 
            this.PbPreview.BackColor = System.Drawing.Color.Black;
            this.PbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PbPreview.Location = new System.Drawing.Point(0, 0);
            this.PbPreview.Name = "PbPreview";
            this.PbPreview.Size = new System.Drawing.Size(400, 311);
            this.PbPreview.TabIndex = 3;
            this.PbPreview.TabStop = false;
            this.PbPreview.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PbPreview_MouseDoubleClick);
            // 
            // Pnlpreview
            // 
            this.Pnlpreview.Controls.Add(this.PbReturn);
            this.Pnlpreview.Controls.Add(this.PbPreview);
            this.Pnlpreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnlpreview.Location = new System.Drawing.Point(0, 0);
            this.Pnlpreview.Name = "Pnlpreview";
            this.Pnlpreview.Size = new System.Drawing.Size(400, 311);
            this.Pnlpreview.TabIndex = 4;
            this.Pnlpreview.SizeChanged += new System.EventHandler(this.Pnlpreview_SizeChanged);
            // 
            // UcCaptureCamera
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.GrpCamParam);
            this.Controls.Add(this.Pnlpreview);
            this.Name = "UcCaptureCamera";
            this.Size = new System.Drawing.Size(400, 311);
            this.Load += new System.EventHandler(this.UserControl_Load);
            this.GrpCamParam.ResumeLayout(false);
            this.TlpCamera.ResumeLayout(false);
            this.TlpCamera.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbPreview)).EndInit();
            this.Pnlpreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
