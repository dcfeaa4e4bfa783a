/*
 * Describes how a device is reached: the port type, and for network ports also the IP, port, user
 * and password.
 */
namespace Alvimex.Devices
{
    public class PortInfo
    {

        public PortInfo() { }
        public PortType PortType { get; set; }
    }

    public class NetPortInfo : PortInfo
    {
        public NetPortInfo() { }
        public string IP { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
    }
}
