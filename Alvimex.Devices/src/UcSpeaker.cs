/*
 * Provides the form panel for editing one speaker device's settings. Each property reads or writes
 * one control directly, so the values live only in the controls. The constructor builds the
 * controls and then fills the device-type and direction lists from their enums. The host fills the
 * channel list through SetPassageList before setting PassageId. The Test and Save buttons do no
 * work of their own; they re-raise as ButtonTestClick and SaveClick, and the host reads the
 * properties in its handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;

namespace Alvimex.Devices
{
    public partial class UcSpeaker : UserControl, IDeviceUserControl
    {
        public UcSpeaker()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because Init binds lists to combo boxes that it
            // creates.
            Init();
        }

        #region Properties

        /// <summary>
        /// 本地数据对象
        /// </summary>
        public dynamic Entity { get; set; }

        /// <summary>
        /// 设备型号列表
        /// </summary>
        public void SetModelList(params string[] list)
        {
        }

        /// <summary>
        /// 通道列表
        /// </summary>
        public void SetPassageList(IEnumerable<KeyValuePair<string, string>> list)
        {
            // Clears the old binding first, so an empty or null list leaves the box with no
            // channels instead of the previous ones.
            CmbPassage.DataSource = null;
            if (list != null && list.Count() > 0)
            {
                CmbPassage.SetDataSource(list, true);
            }
        }

        /// <summary>
        /// 设备启用
        /// </summary>
        public bool DeviceEnable
        {
            get => this.ChkEnable.Checked;
            set => this.ChkEnable.Checked = value;
        }

        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceType DeviceType
        {
            // The cast needs a selected item; Init binds the list at construction so that a value
            // can be chosen.
            get => (DeviceType)CmbDevType.SelectedValue;
            set
            {
                CmbDevType.SelectedValue = value;
            }
        }

        /// <summary>
        /// 设备型号
        /// </summary>
        public string DeviceModel { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName
        {
            get => TxtDevName.Text;
            set => TxtDevName.Text = value;
        }

        /// <summary>
        /// 通道ID
        /// </summary>
        public string PassageId
        {
            // Returns null when nothing is selected, so a caller can tell that no channel is
            // chosen.
            get => CmbPassage.SelectedValue?.ToString();
            set => CmbPassage.SelectedValue = value;
        }

        /// <summary>
        /// 通道名称
        /// </summary>
        public string PassageName => CmbPassage.Text;

        /// <summary>
        /// 设备方向
        /// </summary>
        public InOutDirection Direction
        {
            // Like DeviceType, this cast depends on a selected item from the list that Init binds.
            get => (InOutDirection)CmbDirection.SelectedValue;
            set => CmbDirection.SelectedValue = value;
        }

        /// <summary>
        /// 端口类型
        /// </summary>
        public PortType PortType { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        public string IP
        {
            // The box is editable, so the address is typed text; trimming drops stray spaces
            // before the value is used.
            get => CmbIP.Text.Trim();
            set => CmbIP.Text = value?.ToString();
        }

        /// <summary>
        /// 当前端口
        /// </summary>
        public int Port
        {
            get
            {
                // An unparsable entry gives 0, so "abc" returns 0 while the default "51201"
                // returns 51201.
                int.TryParse(TxtPort.Text, out int result);
                return result;
            }
            set
            {
                TxtPort.Text = value.ToString();
            }
        }


        /// <summary>
        /// 呼叫号
        /// </summary>
        public string CallNumber
        {
            get => TxtCallNumber.Text;
            set => TxtCallNumber.Text = value;
        }

        /// <summary>
        /// 音量
        /// </summary>
        public int SoundVolum
        {
            get
            {
                // As with Port, text that is not a number yields 0.
                int.TryParse(TxtVolum.Text, out int result);
                return result;
            }
            set
            {
                TxtVolum.Text = value.ToString();
            }
        }

        /// <summary>
        /// 语速
        /// </summary>
        public int VoiceSpeed
        {
            get
            {
                int.TryParse(TxtSpeed.Text, out int result);
                return result;
            }
            set
            {
                TxtSpeed.Text = value.ToString();
            }
        }

        /// <summary>
        /// 测试内容
        /// </summary>
        public string TestContent
        {
            get => TxtTestContent.Text;
            set => TxtTestContent.Text = value;
        }
        #endregion

        private void UcSpeaker_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Raised by the Save button; the control does not store Entity itself, so the handler must
        /// read the properties.
        /// </summary>
        public event EventHandler SaveClick;
        public event EventHandler ButtonTestClick;


        private void BtnTest_Click(object sender, EventArgs e)
        {
            // Passes this control as sender, so one handler can serve several device panels.
            ButtonTestClick?.Invoke(this, EventArgs.Empty);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            SaveClick?.Invoke(this, EventArgs.Empty);
        }
        private void Init()
        {
            // Binds the enum pairs from EnumHelper so that SelectedValue can be set and read as a
            // DeviceType.
            var devNameDic = EnumHelper.GetValueDescriptionPairs<DeviceType>();
            CmbDevType.SetDataSource(devNameDic, true);

            var directionDic = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            CmbDirection.SetDataSource(directionDic, true);

        }
    }
}
