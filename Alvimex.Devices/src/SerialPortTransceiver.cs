/*
 * Wraps a System.IO.Ports.SerialPort as a Transceiver. Connect applies the port name, baud rate,
 * data bits, stop bits and parity to the port and opens it. SendData opens the port on demand and
 * writes the whole buffer. Incoming bytes arrive through the SerialPort DataReceived event and are
 * passed on through RaiseDataReceivedEvent. The _stop flag set by Disconnect makes the receive
 * handler ignore data that still arrives.
 */
using System;
using System.IO.Ports;

namespace Alvimex.Devices
{
    public class SerialPortTransceiver : Transceiver
    {
        public int BaudRate { get; set; } = 9600;
        public int DataBits { get; set; } = 8;
        public int StopBits { get; set; } = 1;

        public int ReceivedBytesThreshold { get; set; } = 1;

        private bool _stop;

        readonly SerialPort _serialPort = new SerialPort();

        readonly object _lock = new object();

        /// <summary>
        /// This stays the port name until a non-blank name is set, because the setter ignores null,
        /// empty and whitespace values.
        /// </summary>
        private string _portName = "COM100";
        public SerialPortTransceiver()
        {
            this._serialPort.DataReceived += this.SerialPort_DataReceived;

        }
        public string PortName
        {
            get
            {
                return this._portName ?? string.Empty;
            }
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    this._portName = value;
                }
            }
        }

        public int Parity { get; set; }

        public override bool IsConnected => this._serialPort?.IsOpen ?? false;

        public override string Uid => $"SerialPort@{this.PortName}";

        public override void Connect()
        {
            this._stop = false;
            // Checked again inside the lock, so that two threads calling Connect at once open the
            // port only once.
            if (!this.IsConnected)
            {
                lock (this._lock)
                {
                    if (!this.IsConnected)
                    {
                        try
                        {
                            this._serialPort.PortName = this.PortName;

                            this._serialPort.BaudRate = this.BaudRate;

                            this._serialPort.DataBits = this.DataBits;

                            // StopBits and Parity are cast straight to the System.IO.Ports enums,
                            // so 1 means StopBits.One and 0 means Parity.None. A StopBits of 0
                            // makes the SerialPort setter throw, and the exception is caught and
                            // logged.
                            this._serialPort.StopBits = (StopBits)this.StopBits;

                            this._serialPort.Parity = (Parity)this.Parity;


                            this._serialPort.Open();
                        }
                        catch (Exception ex)
                        {
                            //串口打开出错处理
                            LogHelper.Error("打开串口" + this.PortName + "出错:" + ex.Message);
                        }
                    }
                }
            }
        }



        public override void Disconnect()
        {
            this._stop = true;
            this.AutoConnectTimer.Enabled = false;
            this._serialPort?.Close();
        }

        public override int SendData(byte[] data)
        {
            // Returns the number of bytes written. That is the full length on success, and 0 when
            // data is null or empty, when the port could not be opened, or when the write threw.
            int transform = 0;
            if (!this.IsConnected)
            {
                this.Connect();
            }
            if (data != null && data.Length > 0)
            {
                if (this._serialPort?.IsOpen ?? false)
                {
                    try
                    {
                        this._serialPort.Write(data, 0, data.Length);
                        transform = data.Length;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }
                }
            }
            return transform;
        }


        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (this._stop) return;
            SerialPort serialPort = sender as SerialPort;
            try
            {

                // The 50 ms pause lets more of a frame arrive, so it tends to be delivered in one
                // event rather than in several fragments.
                System.Threading.Thread.Sleep(50);
                int bytesToRead = serialPort.BytesToRead;
                if (bytesToRead > 0)
                {
                    byte[] bytes = new byte[bytesToRead];
                    serialPort.Read(bytes, 0, bytesToRead);

                    this.RaiseDataReceivedEvent(new DataReceivedEventArgs(bytes));

                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
    }
}
