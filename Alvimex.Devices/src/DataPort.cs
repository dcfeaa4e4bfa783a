/*
 * Holds the connection settings shared by devices that talk over a serial or network port: port
 * name, baud rate and serial framing, IP and port, credentials, and a text encoding. Subclasses
 * read these plain properties. GenDefaultTransArgs copies the addressing and serial fields into a
 * TransceiverArgs for building a communication channel.
 */
using System.Text;

namespace Alvimex.Devices
{
    /// <summary>
    /// 数据通信终端
    /// </summary>
    public abstract class DataPort : Device, IDataPort
    {
        private Encoding _encoding = Encoding.Default;

        public string PortName { get; set; } = string.Empty;

        public int BaudRate { get; set; } = 9600;

        /// <summary>
        /// Set only by subclasses; the card readers send their commands through it.
        /// </summary>
        public Transceiver Transceiver { get; protected set; }

        public PortType PortType { get; set; }

        public int SpecialVer { get; set; }

        public Encoding Encoding
        {
            get => _encoding;
            set
            {
                // A null assignment is ignored, so Encoding never returns null.
                if (value != null)
                {
                    _encoding = value;
                }
            }
        }

        public string IP { get; set; }

        public int Port { get; set; }

        public bool IsServer { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public int Parity { get; set; }

        public int DataBits { get; set; }

        public int StopBits { get; set; }

        public string PortDevice { get; set; }

        public int PortIndex { get; set; }

        protected DataPort() : base()
        {
        }

        /// <summary>
        /// 根据已有参数生成通信参数
        /// </summary>
        /// <returns></returns>
        protected virtual TransceiverArgs GenDefaultTransArgs()
        {
            // UserName, Password, IsServer, PortType, PortDevice and Encoding are not copied into
            // the arguments.
            return new TransceiverArgs()
            {
                IP = this.IP,
                Port = this.Port,
                PortName = this.PortName,
                BaudRate = this.BaudRate,
                Parity = this.Parity,
                DataBits = this.DataBits,
                StopBits = this.StopBits,
                PortIndex = this.PortIndex
            };
        }
    }
}
