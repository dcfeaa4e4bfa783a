using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Devices
{
    [DefaultEvent("SaveClick")]
    public partial class UcLed : UserControl, IDeviceUserControl
    {
        public UcLed()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the combo boxes exist before the lists are bound.
            var typeList = EnumHelper.GetValueDescriptionPairs<DeviceType>();
            // These bindings give the enum-typed properties below something to select; they need
            // them before any getter or setter runs.
            CmbDevType.SetDataSource(typeList, true);
            var directionList = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            CmbDirection.SetDataSource(directionList, true);
            var colorList = EnumHelper.GetValueDescriptionPairs<LEDColorType>();
            CmbColorType.SetDataSource(colorList, true);
        }

        public event EventHandler SaveClick;
        public event EventHandler ButtonTestClick;
        public event EventHandler ButtonSpeechTestClick;

        public object Entity { get; set; }

        public void SetModelList(params string[] list)
        {
            // Clearing first makes each call replace the models rather than append. Calling it
            // with no arguments, or with null, leaves the box empty.
            CmbModel.Items.Clear();
            if (list != null && list.Count() > 0)
                CmbModel.Items.AddRange(list);
        }

        public void SetPassageList(IEnumerable<KeyValuePair<string, string>> list)
        {
            // Unbinding first means a null or empty list leaves the box empty instead of still
            // showing the previous passages.
            CmbPassage.DataSource = null;
            if (list != null && list.Count() > 0)
            {
                CmbPassage.SetDataSource(list, true);
            }
        }

        public bool DeviceEnable
        {
            get => ChkEnable.Checked;
            set => ChkEnable.Checked = value;
        }

        public DeviceType DeviceType
        {
            // SelectedValue is unboxed straight to the enum, so an item must be selected. With no
            // selection the getter throws rather than returning a default. The same holds for
            // Direction and ColorType.
            get => (DeviceType)CmbDevType.SelectedValue;
            set => CmbDevType.SelectedValue = value;
        }

        public string DeviceModel
        {
            get => CmbModel.Text;
            set => CmbModel.Text = value;
        }

        public string DeviceName
        {
            get => TxtDevName.Text;
            set => TxtDevName.Text = value;
        }

        public string PassageId
        {
            // Returns null when no passage is selected, including after an empty list was passed.
            get => CmbPassage.SelectedValue?.ToString();
            set => CmbPassage.SelectedValue = value;
        }

        public string PassageName => CmbPassage.Text;

        public InOutDirection Direction
        {
            get => (InOutDirection)CmbDirection.SelectedValue;
            set => CmbDirection.SelectedValue = value;
        }

        /// <summary>
        /// The connection settings are read and written on UcPort.
        /// </summary>
        public PortType PortType
        {
            get => UcPort.PortType;
            set => UcPort.PortType = value;
        }

        public string IP
        {
            get => UcPort.IP;
            set => UcPort.IP = value;
        }

        public int Port
        {
            get => UcPort.Port;
            set => UcPort.Port = value;
        }

        public string PortDevice
        {
            get => UcPort.PortDevice;
            set => UcPort.PortDevice = value;
        }

        public int PortIndex
        {
            get => UcPort.PortIndex;
            set => UcPort.PortIndex = value;
        }

        /// <summary>
        /// 特殊版本
        /// </summary>
        public bool IsSpecialVer
        {
            get => ChkSpecialVer.Checked;
            set => ChkSpecialVer.Checked = value;
        }

        public int LedWidth
        {
            // Value is a decimal and the cast drops any fraction. The setter throws if the value
            // is outside the control's Minimum..Maximum range, and so do the other numeric
            // properties.
            get => (int)NumWidth.Value;
            set => NumWidth.Value = value;
        }

        public int LedHeight
        {
            get => (int)NumHeight.Value;
            set => NumHeight.Value = value;
        }

        public LEDColorType ColorType
        {
            get => (LEDColorType)CmbColorType.SelectedValue;
            set => CmbColorType.SelectedValue = value;
        }

        public int TotalLines
        {
            get => (int)NumTotalLines.Value;
            set => NumTotalLines.Value = value;
        }

        public int LedFontSize
        {
            get => (int)NumFontSize.Value;
            set => NumFontSize.Value = value;
        }

        /// <summary>
        /// 测试内容, one screen line per text line.
        /// </summary>
        public string[] TestLines
        {
            get => TxtTestContent.Lines;
            set => TxtTestContent.Lines = value;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Raising with no subscribers does nothing.
            SaveClick?.Invoke(this, e);
        }

        private void BtnTest_Click(object sender, EventArgs e)
        {
            ButtonTestClick?.Invoke(this, e);
        }

        private void BtnSpeechTest_Click(object sender, EventArgs e)
        {
            ButtonSpeechTestClick?.Invoke(this, e);
        }
    }
}
