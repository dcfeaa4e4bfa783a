/*
 * A WinForms user control that edits one network device's settings (name, ID, model, IP, port,
 * enabled flag). Its properties read and write the child controls directly, so the control holds
 * no separate copy of those values. The Save, Test and model-selection handlers only re-raise
 * public events with the control as sender, leaving the actual saving, testing and model switching
 * to the host. The IP combo box's drop-down is filled with this machine's IPv4 addresses whenever
 * ShowLocalIP is set to true, which the constructor does once InitializeComponent has created the
 * child controls.
 */
using Alvimex.Comm;
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace ALVIMEX.Controls
{
    /// <summary>
    /// 网口设备配置选项控件
    /// 用于配置网口设备的参数，包括IP、端口等
    /// </summary>
    [DefaultEvent("ButtonSaveClick")]
    public partial class UcNetPortOptions : UserControl
    {
        /// <summary>
        /// 多语言工具类实例
        /// </summary>
        readonly Alvimex.Comm.MultiLanguage Lang = Alvimex.Comm.MultiLanguage.Instance;


        /// <summary>
        /// Backing value for ShowLocalIP; the property setter, not this field, does the work of
        /// filling the IP list.
        /// </summary>
        private bool _showLocalIP = true;

        /// <summary>
        /// 网口设备配置选项控件构造函数
        /// </summary>
        public UcNetPortOptions()
        {
            // Must run first: the ShowLocalIP setter below uses CmbIP, which does not exist until
            // the designer code creates it.
            InitializeComponent();

            // Assigning through the property rather than relying on the field's initial true runs
            // the setter, so local addresses are loaded at construction. That means a DNS lookup,
            // and a lookup failure would surface from the constructor.
            ShowLocalIP = true;
        }


        /// <summary>
        /// 记录标识
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 关联的实体对象
        /// </summary>
        public object Entity { get; set; }

        #region 属性 Properties

        /// <summary>
        /// 设备是否可用
        /// </summary>
        [Browsable(true)]
        [Description("是否启用设备")]
        public bool DeviceEnable
        {
            get { return ChkEnable.Checked; }
            set { ChkEnable.Checked = value; }
        }


        /// <summary>
        /// 设备名称
        /// </summary>
        [Browsable(true)]
        [Description("设备名称")]
        public string DeviceName
        {
            get { return TxtDeviceName.Text; }
            set { TxtDeviceName.Text = value; }
        }

        /// <summary>
        /// 设备ID
        /// 可属于下层数据表的主键
        /// </summary>
        [Browsable(true)]
        [Description("设备ID")]
        public string DeviceId
        {
            get { return TxtDeviceId.Text; }
            set { TxtDeviceId.Text = value; }
        }


        /// <summary>
        /// 设备ID是否只读
        /// </summary>
        [Browsable(true)]
        [Description("设备ID属性是否只读")]
        public bool DeviceIDReadOnly
        {
            get { return TxtDeviceId.ReadOnly; }
            set { TxtDeviceId.ReadOnly = value; }
        }


        /// <summary>
        /// 当前设备型号
        /// </summary>
        [Browsable(true)]
        [Description("当前设备型号")]
        public string DeviceModel
        {
            get
            {
                return CmbModel.Text;
            }
            set
            {
                CmbModel.Text = value;
            }
        }


        /// <summary>
        /// 当前设备型号索引
        /// </summary>
        [Browsable(true)]
        [Description("当前设备型号索引")]
        public int DeviceModelIndex
        {
            get
            {
                return CmbModel.SelectedIndex;
            }
            set
            {
                // Out-of-range values are silently ignored instead of letting SelectedIndex throw,
                // and -1 clears the selection. For example, with three models, 3 is ignored and 2
                // selects the last model.
                if (value >= -1 && value < CmbModel.Items.Count)
                {
                    CmbModel.SelectedIndex = value;
                }
            }
        }


        /// <summary>
        /// 设置设备型号列表
        /// </summary>
        [Browsable(true)]
        [Description("设备型号列表")]
        public string[] ModelList
        {
            get
            {
                // Cast<string> requires every item to be a string, which holds for items added
                // through the ModelList setter.
                return CmbModel.Items.Cast<string>().ToArray();
            }
            set
            {
                // Clearing first means assigning null or an empty array leaves the model list
                // empty and drops any current selection.
                CmbModel.Items.Clear();
                if (value != null && value.Count() > 0)
                {
                    CmbModel.Items.AddRange(value.ToArray());
                }
            }
        }


        /// <summary>
        /// IP地址或域名
        /// </summary>
        [Description("设备IP或域名")]
        public string IP
        {
            get
            {
                return CmbIP.Text;
            }
            set
            {
                CmbIP.Text = value;
            }
        }

        /// <summary>
        /// 是否显示本机IP地址
        /// </summary>
        [Browsable(true)]
        public bool ShowLocalIP
        {
            get
            {
                return _showLocalIP;
            }
            set
            {
                _showLocalIP = value;
                if (_showLocalIP)
                {
                    CmbIP.Items.Clear();
                    // GetLocalIP builds its result with ToArray, so a machine with no IPv4
                    // addresses yields an empty array and an empty drop-down.
                    string[] ips = GetLocalIP();
                    if (ips != null)
                    {
                        CmbIP.Items.AddRange(ips);
                    }
                }
                else
                {
                    CmbIP.Items.Clear();
                }
            }
        }

        /// <summary>
        /// 端口号
        /// </summary>
        [Browsable(true)]
        [Description("设备使用的网络端口号")]
        public int Port
        {
            // Port is not stored; each read converts the box's current text, so the result for
            // empty or non-numeric text is whatever the ToInt32 extension returns.
            get { return TxtPort.Text.ToInt32(); }
            set { TxtPort.Text = value.ToString(); }
        }

        /// <summary>
        /// 控件前景色
        /// </summary>
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                // The group box is given the colour too, so its title follows the control's
                // foreground colour.
                GrpMain.ForeColor = value;
            }
        }

        /// <summary>
        /// 按钮前景色
        /// </summary>
        [Browsable(true)]
        [Description("按钮的前景色")]
        public Color ButtonForeColor
        {
            // The getter reads only BtnSave, while the setter colours every button in the table
            // (BtnSave and BtnTest), so the two stay in step unless one is changed directly.
            get { return BtnSave.ForeColor; }
            set
            {
                // Only direct children of TlpMain are visited; a button nested deeper would keep
                // its colour.
                foreach (var item in TlpMain.Controls)
                {
                    if (item is Button)
                    {
                        (item as Button).ForeColor = value;
                    }
                }
            }
        }

        /// <summary>
        /// 按钮背景色
        /// </summary>
        [Browsable(true)]
        [Description("按钮的背景色")]
        public Color ButtonBackColor
        {
            get { return BtnSave.BackColor; }
            set
            {
                foreach (var item in TlpMain.Controls)
                {
                    if (item is Button)
                    {
                        (item as Button).BackColor = value;
                    }
                }
            }
        }


        /// <summary>
        /// 是否显示边框
        /// </summary>
        [Browsable(true)]
        public bool ShowFrame
        {
            get { return GrpMain.Visible; }
            set
            {
                // Adding TlpMain to another Controls collection moves it out of its current
                // parent. Because TlpMain is docked Fill, the fields fill the group box when the
                // frame is shown and the bare control when it is hidden.
                GrpMain.Visible = value;
                if (value)
                {
                    GrpMain.Controls.Add(TlpMain);
                }
                else
                {
                    this.Controls.Add(TlpMain);
                }
            }
        }

        /// <summary>
        /// 分组框标题
        /// </summary>
        [Browsable(true)]
        [Description("分组框标题")]
        [Localizable(true)]
        public string Title
        {
            get { return GrpMain.Text; }
            set { GrpMain.Text = value; }
        }

        /// <summary>
        /// 是否显示测试按钮
        /// </summary>
        [Browsable(true)]
        [Description("是否显示测试按钮")]
        public bool ShowTestButton
        {
            get { return BtnTest.Visible; }
            set { BtnTest.Visible = value; }
        }

        /// <summary>
        /// 是否显示保存按钮
        /// </summary>
        [Browsable(true)]
        [Description("是否显示保存按钮")]
        public bool ShowSaveButton
        {
            get { return BtnSave.Visible; }
            set { BtnSave.Visible = value; }
        }
        #endregion //Properties

        #region 事件 Events
        /// <summary>
        /// 保存按钮事件
        /// </summary>
        public event EventHandler ButtonSaveClick;

        /// <summary>
        /// 测试按钮事件
        /// </summary>
        public event EventHandler ButtonTestClick;

        /// <summary>
        /// 当型号改变时触发
        /// </summary>
        public event EventHandler ModelChanged;

        #endregion //Events

        #region 方法 Function

        void UcNetPortOptions_Load(object sender, EventArgs e)
        {
        }

        void BtnSave_Click(object sender, EventArgs e)
        {
            // The control itself, not the button, is passed as sender, so subscribers can read IP,
            // Port and the other properties from it; with no subscribers nothing happens.
            ButtonSaveClick?.Invoke(this, e);
        }

        private void BtnTest_Click(object sender, EventArgs e)
        {
            ButtonTestClick?.Invoke(this, e);
        }

        /// <summary>
        /// 型号选项改变事件
        /// 可用于切换不同的识别库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised on every selection change, including ones made in code through
            // DeviceModelIndex, so handlers should not assume the user picked the model.
            ModelChanged?.Invoke(this, e);
        }

        /// <summary>
        /// 获取本机可用IP地址
        /// </summary>
        /// <returns></returns>
        private string[] GetLocalIP()
        {
            // Resolves this machine's own host name and keeps only InterNetwork (IPv4) addresses,
            // formatted as text. IPv6 results are dropped, so a host that has only IPv6 addresses
            // gets an empty array.
            return Dns.GetHostAddresses(Dns.GetHostName())
            .Where(x => x.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            .Select(x => x.ToString())
            .ToArray();
        }
        #endregion //Function
    }
}
