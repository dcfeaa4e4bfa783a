/*
 * Edits a gate device's settings: enable flag, name, type, lane, direction, controlling device,
 * and the output port indexes for the open and close signals. The constructor lays out the
 * controls and then fills the type, direction and port lists, while the lane and
 * controlling-device lists are loaded later through SetPassageList and SetPortDeviceList. Each
 * property reads or writes a control's selection directly, so a value must already be in a list
 * before it can be selected. The three button clicks are passed on as the control's own events.
 */
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Devices.Controls
{
    [DefaultEvent("ButtonSaveClick")]
    public partial class UcGate : UserControl, IDeviceUserControl
    {
        public event EventHandler SaveClick;

        public event EventHandler ButtonOpenGateClick;

        public event EventHandler ButtonCloseGateClick;

        void BtnSave_Click(object sender, EventArgs e)
        {
            // Raised with this control as sender, so handlers get the UcGate instead of the inner
            // button.
            SaveClick?.Invoke(this, EventArgs.Empty);
        }

        void BtnOpenGate_Click(object sender, EventArgs e)
        {
            ButtonOpenGateClick?.Invoke(this, EventArgs.Empty);
        }

        private void BtnCloseGate_Click(object sender, EventArgs e)
        {
            ButtonCloseGateClick?.Invoke(this, EventArgs.Empty);
        }

        public UcGate()
        {
            InitializeComponent();
            // Init must follow InitializeComponent because it binds data to combo boxes created
            // there.
            Init();
        }

        public object Entity
        {
            get;
            set;
        }

        public bool DeviceEnable
        {
            get { return chkDevEnable.Checked; }
            set { chkDevEnable.Checked = value; }
        }

        public void SetModelList(params string[] list)
        {
        }

        public string DeviceName
        {
            get { return txtDevName.Text; }
            set { txtDevName.Text = value; }
        }

        public DeviceType DeviceType
        {
            get { return (DeviceType)cmbDevType.SelectedValue; }
            set { cmbDevType.SelectedValue = value; }
        }

        public string DeviceModel { get; set; }

        public void SetPassageList(IEnumerable<KeyValuePair<string, string>> list)
        {
            // Clearing the old binding first means a null or empty list leaves the lane box with
            // no items at all.
            cmbPassage.DataSource = null;
            if (list != null && list.Count() > 0)
            {
                cmbPassage.SetDataSource(list, true);
            }
        }

        public string PassageId
        {
            // Gives null when no lane is selected, not an empty string.
            get { return cmbPassage.SelectedValue?.ToString(); }
            set { cmbPassage.SelectedValue = value; }
        }

        public string PassageName
        {
            get
            {
                return cmbPassage.Text;
            }
        }

        public InOutDirection Direction
        {
            get { return (InOutDirection)cmbDirection.SelectedValue; }
            set
            {
                cmbDirection.SelectedValue = value;
            }
        }

        public string PortDevice
        {
            get
            {
                return cmbPortDevice.SelectedValue?.ToString();
            }
            set
            {
                // A null value becomes an empty string before it is matched against the bound
                // values.
                cmbPortDevice.SelectedValue = value ?? string.Empty;
            }
        }

        public string OuputHostName
        {
            get
            {
                return cmbPortDevice.Text;
            }
        }


        public int OpenDOIndex
        {
            get
            {
                var com = cmbOpenDOIndex;
                int idx = -1;
                // With nothing selected the result is -1; the blank -1 entry also gives -1, which
                // the on-screen tip treats as disabled. Picking the entry shown as "3" gives 3.
                if (com.SelectedIndex > -1)
                {
                    idx = (int)com.SelectedValue;
                }
                return idx;
            }
            set
            {
                cmbOpenDOIndex.SelectedValue = value;
            }
        }
        public int CloseDOIndex
        {
            get
            {
                var com = cmbCloseDOIndex;
                int idx = -1;
                if (com.SelectedIndex > -1)
                {
                    idx = (int)com.SelectedValue;
                }
                return idx;
            }
            set
            {
                cmbCloseDOIndex.SelectedValue = value;
            }
        }
        public PortType PortType
        {
            get
            {
                // Always reports Undefine, and the setter drops any value it is given.
                return Devices.PortType.Undefine;
            }
            set
            {

            }
        }

        object IDeviceUserControl.Tag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }

        #region 公开方法
        public void SetPortDeviceList(IEnumerable<KeyValuePair<string, string>> list, bool keyAsValueMember)
        {
            // Same reset-then-bind pattern as SetPassageList, but the caller chooses whether keys
            // are bound as values.
            cmbPortDevice.DataSource = null;
            if (list != null && list.Count() > 0)
            {
                cmbPortDevice.SetDataSource(list, keyAsValueMember);
            }
        }

        #endregion

        private void Init()
        {
            // Device types and directions are listed from their enum values, with their
            // descriptions as the text.
            var devTypeList = EnumHelper.GetValueDescriptionPairs<DeviceType>();
            this.cmbDevType.SetDataSource(devTypeList, true);

            var weiVal2TextList = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            this.cmbDirection.SetDataSource(weiVal2TextList, true);

            var coms = new ComboBox[] { cmbOpenDOIndex, cmbCloseDOIndex };
            // Range(-1, 10) yields -1 through 8, so nine real ports (0 to 8) plus one entry for
            // "disabled".
            var dic = Enumerable.Range(-1, 10).ToDictionary(x => x, x => x.ToString());
            // Blank text makes the -1 entry show as empty instead of "-1".
            dic[-1] = "";
            foreach (var com in coms)
            {
                // The old source and items are cleared so each box is bound to the shared
                // dictionary from a clean state.
                com.DataSource = null;
                com.Items.Clear();
                com.SetDataSource(dic, true);
            }
        }
    }
}
