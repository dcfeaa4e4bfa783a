/*
 * The contract for a device settings control. It has getters and setters for the editable device
 * fields, methods to fill the model and passage choices, and a SaveClick event for saving. Tag
 * matches Control.Tag, so a UserControl already provides it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alvimex.Devices
{
    public interface IDeviceUserControl
    {
        event System.EventHandler SaveClick;
        object Tag { get; set; }
        bool DeviceEnable { get; set; }
        void SetModelList(params string[] list);
        void SetPassageList(IEnumerable<KeyValuePair<string, string>> list);
        string PassageId { get; set; }
        string PassageName { get; }
        Alvimex.Comm.InOutDirection Direction { get; set; }
        DeviceType DeviceType { get; set; }
        string DeviceModel { get; set; }
        string DeviceName { get; set; }
        PortType PortType { get; set; }
        object Entity { get; set; }


    }
}
