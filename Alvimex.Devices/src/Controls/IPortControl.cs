/*
 * Declares the port settings a configuration control exposes, in network-port, serial-port and
 * pass-through groups. Its members have the same names and types as the port members of IDataPort,
 * so the same values can be carried between a control and a device.
 */
using System.Text;
using System.Windows.Forms;

namespace Alvimex.Devices.Controls
{
    #region 端口参数配置公用控件
    public interface IPortControl
    {
        PortType PortType { get; set; }
        #region 网口
        int SpecialVer { get; set; }
        Encoding Encoding { get; set; }
        string IP { get; set; }
        int Port { get; set; }
        bool IsServer { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        #endregion

        #region 串口
        string PortName { get; set; }
        int BaudRate { get; set; }
        int  Parity { get; set; }
        int DataBits { get; set; }
        int StopBits { get; set; }
        #endregion

        #region 透传
        string PortDevice { get; set; }
        int PortIndex { get; set; }
        #endregion
    }
  
    #endregion
  }
