/*
 * Defines the kinds of port a device can use and the connection settings for each kind. IDataPort
 * extends IDevice with one property group per PortType value: address, credentials and encoding
 * for network ports, line settings for serial ports, and a device name plus index for
 * pass-through.
 */
using System.Text;

namespace Alvimex.Devices
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public enum PortType
    {
        /// <summary>
        /// Undefine is 0, the default of an unset PortType. TransPort has no explicit value, so it
        /// follows SerialPort and equals 3.
        /// </summary>
        Undefine,
        /// <summary>
        /// 网口
        /// </summary>
        [System.ComponentModel.Description("网口")]
        NetPort = 1,

        /// <summary>
        /// 串口
        /// </summary>
        [System.ComponentModel.Description("串口")]
        SerialPort = 2,

        /// <summary>
        /// 透传
        /// </summary>
        [System.ComponentModel.Description("透传")]
        TransPort,

       
    }

    public interface IDataPort: IDevice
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
        int Parity { get; set; }
        int DataBits { get; set; }
        int StopBits { get; set; }
        #endregion

        #region 透传
        string PortDevice { get; set; }
        int PortIndex { get; set; }
        #endregion
    }

}
