using System;
using System.Timers;

namespace Alvimex.Devices
{
    /// <summary>
    /// Base of the transports. While KeepAlive is on, AutoConnectTimer reconnects a dropped link.
    /// </summary>
    public abstract class Transceiver : ITransceiver
    {
        private bool _keepAlive;

        protected Transceiver()
        {
            // Runs on a thread-pool thread every 5 seconds while the timer is enabled. A tick does
            // nothing while the link is up.
            this.AutoConnectTimer.Elapsed += (s, e) =>
            {
                if (!this.IsConnected)
                {
                    this.Connect();
                }
            };
        }

        /// <summary>
        /// Starts stopped, and only the KeepAlive setter enables it. AutoReset keeps its default,
        /// so ticks repeat.
        /// </summary>
        protected Timer AutoConnectTimer { get; } = new Timer(5000);

        public abstract string Uid { get; }

        public abstract bool IsConnected { get; }

        public bool KeepAlive
        {
            get => this._keepAlive;
            set
            {
                this._keepAlive = value;
                // Turning KeepAlive on does not connect at once; the first attempt comes one 5000
                // ms interval later. Turning it off stops further attempts but does not close a
                // live link.
                this.AutoConnectTimer.Enabled = value;
            }
        }

        public int SendTimeout { get; set; }

        public int ReceiveTimeout { get; set; }

        public byte[] LastReceivedData { get; protected set; }

        public event EventHandler<DataReceivedEventArgs> DataReceived;

        public abstract void Connect();

        public abstract void Disconnect();

        public abstract int SendData(byte[] data);

        /// <summary>
        /// Handler errors are logged so that they do not end the receiving thread.
        /// </summary>
        protected void RaiseDataReceivedEvent(DataReceivedEventArgs e)
        {
            // Stored before the handlers run, so they and later readers see this data even if a
            // handler throws.
            this.LastReceivedData = e.Data;
            try
            {
                this.DataReceived?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                LogHelper.Error($"{this.Uid}数据处理异常:{ex.Message}");
            }
        }

        /// <summary>
        /// Builds the transport that args.TransceiverType names; Unknown and Udp give null.
        /// </summary>
        public static Transceiver GetTransceiver(TransceiverArgs args)
        {
            switch (args.TransceiverType)
            {
                case TransceiverType.SerialPort:
                    return new SerialPortTransceiver
                    {
                        PortName = args.PortName,
                        BaudRate = args.BaudRate,
                        DataBits = args.DataBits,
                        StopBits = args.StopBits,
                        Parity = args.Parity
                    };
                case TransceiverType.Transfer:
                    return new DataTransfer { PortDevice = args.PortDevice, PortIndex = args.PortIndex };
                case TransceiverType.TcpServer:
                    return new SocketServer { LocalIP = args.IP, Port = args.Port };
                case TransceiverType.TcpClient:
                    return new SocketClient { RemoteHost = args.IP, RemotePort = args.Port };
                // Any type without a case returns null instead of throwing, so callers must check
                // the result.
                default:
                    return null;
            }
        }
    }

    public static class TransceiverFactory
    {
        public static Transceiver CreateTransceiver(TransceiverArgs args) => Transceiver.GetTransceiver(args);
    }
}
