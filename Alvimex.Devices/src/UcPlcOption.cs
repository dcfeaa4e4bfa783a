/*
 * A WinForms control for editing a PLC device's settings: enable flag, type, model, name, channel
 * and direction, plus port settings handed on to an embedded port-option control. Each property
 * reads or writes a child control directly, so the values live only in the UI. The constructor
 * builds the controls and binds the type and direction lists. Callers then fill the model and
 * channel lists through SetModelList and SetPassageList before assigning those values. Save and
 * Connect clicks are raised again as SaveClick and ButtonConnectClick, with this control as
 * sender.
 */
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Devices
{
    [DefaultEvent("ButtonSaveClick")]
    public partial class UcPlcOption : UserControl, IDeviceUserControl
    {
        public UcPlcOption()
        {
            InitializeComponent();

            // InitControls binds combo boxes created by InitializeComponent, so it must run
            // second. The DeviceType and Direction getters depend on these bindings.
            InitControls();
        }

        /// <summary>
        /// Nothing in this control reads or writes Entity; it only holds whatever object a caller
        /// attaches.
        /// </summary>
        public object Entity { get; set; }

        public void SetModelList(params string[] list)
        {
            // Clearing also drops the entry set in the designer. A null or empty list leaves
            // the list empty.
            CmbModel.Items.Clear();
            if (list != null && list.Count() > 0)
                CmbModel.Items.AddRange(list.ToArray());
        }

        public void SetPassageList(IEnumerable<KeyValuePair<string, string>> list)
        {
            // Unbinds first so a null or empty list leaves no stale channels; PassageId then returns
            // null.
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
            // This unboxing cast needs a selected item. With none, SelectedValue is null and the
            // cast throws NullReferenceException.
            get => (DeviceType)CmbDevType.SelectedValue;
            set => CmbDevType.SelectedValue = value;
        }

        public string DeviceModel
        {
            get => CmbModel.Text;
            set
            {
                try
                {
                    // On a DropDownList combo, setting Text selects the matching item. Any
                    // exception is shown in a message box and not passed to the caller.
                    CmbModel.Text = value;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        public string DeviceName
        {
            get => TxtDevName.Text;
            set => TxtDevName.Text = value;
        }

        public string PassageId
        {
            // Returns null when nothing is selected or no channel list is bound.
            get => CmbPassage.SelectedValue?.ToString();
            set => CmbPassage.SelectedValue = value;
        }

        /// <summary>
        /// 通道名称
        /// </summary>
        public string PassageName => CmbPassage.Text;

        public InOutDirection Direction
        {
            get => (InOutDirection)CmbDirection.SelectedValue;
            set => CmbDirection.SelectedValue = value;
        }

        public PortType PortType
        {
            // The port settings from here down pass straight through to UcPort, which holds the
            // only copy of them.
            get => UcPort.PortType;
            set => UcPort.PortType = value;
        }
        public string PortName
        {
            get => UcPort.PortName;
            set => UcPort.PortName = value;
        }
        public int Baudrate
        {
            get => UcPort.Baudrate;
            set => UcPort.Baudrate = value;
        }
        public int DataBits
        {
            get => UcPort.DataBits;
            set => UcPort.DataBits = value;
        }
        public int Parity
        {
            get => UcPort.Parity;
            set => UcPort.Parity = value;
        }
        public int StopBits
        {
            get => UcPort.StopBits;
            set => UcPort.StopBits = value;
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
        public bool IsServer
        {
            get => UcPort.IsServer;
            set => UcPort.IsServer = value;
        }

        /// <summary>
        /// The body is empty, so calling this has no effect on this control.
        /// </summary>
        public void SetTransPortDeviceList(IEnumerable<KeyValuePair<string, string>> list, bool keyAsValueMember)
        {

        }

        private void UcPlcOption_Load(object sender, EventArgs e)
        {

        }

        public event EventHandler SaveClick;
        public event EventHandler ButtonConnectClick;
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Passes on the button's EventArgs with this control as sender. Nothing happens if no
            // handler is attached.
            SaveClick?.Invoke(this, e);
        }

        private void BtnConnect_Click(object sender, EventArgs e)
        {
            ButtonConnectClick?.Invoke(this, e);
        }

        private void InitControls()
        {
            // The DeviceType and Direction getters cast SelectedValue back to their enums, so
            // these bindings must keep enum values as the selected value.
            var typeList = EnumHelper.GetValueDescriptionPairs<DeviceType>();
            CmbDevType.SetDataSource(typeList, true);

            var directionList = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            CmbDirection.SetDataSource(directionList, true);
        }
    }
}
