using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Devices
{
    [DefaultEvent("SaveClick")]
    public partial class UcCardReader : UserControl, IDeviceUserControl
    {
        public UcCardReader()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the combo boxes exist before the lists are bound.
            var typeList = EnumHelper.GetValueDescriptionPairs<DeviceType>();
            CmbDevType.SetDataSource(typeList, true);
            var directionList = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            CmbDirection.SetDataSource(directionList, true);
        }

        public event EventHandler SaveClick;

        public object Entity { get; set; }

        public void SetModelList(params string[] list)
        {
            CmbModel.Items.Clear();
            // A null or empty list leaves the model box with no items, and the designer's default
            // entries are removed either way.
            if (list != null && list.Count() > 0)
                CmbModel.Items.AddRange(list);
        }

        public void SetPassageList(IEnumerable<KeyValuePair<string, string>> list)
        {
            // Unbinding first means a null or empty list leaves the passage box empty instead of
            // showing the previous list.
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
            // Needs a selected item; with none, SelectedValue is null and the cast throws.
            get => (DeviceType)CmbDevType.SelectedValue;
            set => CmbDevType.SelectedValue = value;
        }

        public string DeviceModel
        {
            // The model box allows typing, so this returns free text that need not match any
            // listed item.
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
            // Null when no passage is selected or the list is empty.
            get => CmbPassage.SelectedValue?.ToString();
            set => CmbPassage.SelectedValue = value;
        }

        /// <summary>
        /// The displayed text, not the key returned by PassageId.
        /// </summary>
        public string PassageName => CmbPassage.Text;

        public InOutDirection Direction
        {
            get => (InOutDirection)CmbDirection.SelectedValue;
            set => CmbDirection.SelectedValue = value;
        }

        public PortType PortType
        {
            get => UcPort.PortType;
            set => UcPort.PortType = value;
        }

        /// <summary>
        /// The connection settings, net and serial both.
        /// </summary>
        public UcPortOption PortInfo => UcPort;

        /// <summary>
        /// 卡号反序
        /// </summary>
        public bool CardIdReverse
        {
            get => ChkReverse.Checked;
            set => ChkReverse.Checked = value;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Raised with this control as sender, not the button.
            SaveClick?.Invoke(this, e);
        }
    }
}
