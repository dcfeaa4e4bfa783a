/*
 * A settings panel for a device without its own editor. It ties the enable flag, name, device
 * type, passage and direction to its checkbox, textbox and drop-downs, and raises SaveClick when
 * the save button is pressed. The constructor builds the controls and then fills the type and
 * direction lists from enum descriptions. Passage items arrive later through SetPassageList.
 * DeviceModel, PortType and Entity are plain stored values with no control behind them.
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
    public partial class UcUnkownDeviceOption : UserControl, IDeviceUserControl
    {
        public UcUnkownDeviceOption()
        {
            InitializeComponent();
            // Init must run after InitializeComponent, because it fills combo boxes that exist
            // only once that call has created them.
            Init();
        }
        public object Entity { get; set; }
        public bool DeviceEnable { get => chkDevEnable.Checked; set => chkDevEnable.Checked = value; }
        /// <summary>
        /// The body is empty, so any model list passed in is ignored by this control.
        /// </summary>
        public void SetModelList(params string[] list)
        {

        }
        public string DeviceName { get => txtDevName.Text; set => txtDevName.Text = value; }
        public string DeviceModel { get;set; }
        /// <summary>
        /// SelectedValue is unboxed directly, so reading this while nothing is selected
        /// (SelectedValue null) throws instead of returning Undefine.
        /// </summary>
        public DeviceType DeviceType { get => (DeviceType)cmbDevType.SelectedValue; set => cmbDevType.SelectedValue = value; }
        public void SetPassageList(IEnumerable<KeyValuePair<string, string>> list)
        {
            // The data source is cleared first, so a null or empty list leaves the drop-down with
            // no items rather than the previous passages.
            cmbPassage.DataSource = null;
            if (list != null && list.Count() > 0)
            {
                cmbPassage.SetDataSource(list, true);
            }
        }
        /// <summary>
        /// The null-conditional call makes this return null when no passage is selected.
        /// </summary>
        public string PassageId { get => cmbPassage.SelectedValue?.ToString(); set => cmbPassage.SelectedValue = value; }
        public string PassageName { get => cmbPassage.Text; }
        public InOutDirection Direction { get => (InOutDirection)cmbDirection.SelectedValue; set => cmbDirection.SelectedValue = value; }
        public PortType PortType { get; set; }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Sends this control as sender with EventArgs.Empty; if no handler is attached,
            // nothing is raised.
            SaveClick?.Invoke(this, EventArgs.Empty);
        }

        private void Init()
        {
            var dtItems = EnumHelper.GetValueDescriptionPairs<DeviceType>();
            cmbDevType.SetDataSource(dtItems, true);
            
            var dirItems = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            cmbDirection.SetDataSource(dirItems, true);
             
        }
    }
}
