/*
 * Drives the digital outputs of a PLC by sending two-byte frames over a transceiver that it builds
 * itself. Connect copies the serial and network settings into TransceiverArgs. It picks a serial,
 * TCP server or TCP client transceiver from PortType and IsServer, then has TransceiverFactory
 * create and open it. Disconnect closes the transceiver and discards it, so the next Connect
 * builds a new one.
 */
using System;

namespace Alvimex.Devices
{
    public class DordadorPlc:Plc
    {
        public override ActionResult Connect()
        {
            // The result starts as a failure and becomes a success only if the transceiver reports
            // itself connected at the end.
            ActionResult result = new ActionResult("连接失败");
            // A transceiver is built only once; while one exists, Connect just reports its current
            // state without reconnecting it.
            if(this.Transceiver==null)
            {
                TransceiverArgs transceiverArgs = new TransceiverArgs();
                transceiverArgs.IP = this.IP;
                transceiverArgs.Port = this.Port;
                transceiverArgs.PortName = this.PortName;
                transceiverArgs.BaudRate = this.BaudRate;
                transceiverArgs.DataBits = this.DataBits;
                transceiverArgs.Parity = this.Parity;
                transceiverArgs.StopBits = this.StopBits;
                switch(this.PortType)
                {
                    case PortType.SerialPort:
                        transceiverArgs.TransceiverType = TransceiverType.SerialPort;
                        break;
                    case PortType.NetPort:
                        if(this.IsServer)
                        {
                            transceiverArgs.TransceiverType = TransceiverType.TcpServer;
                        }
                        else
                        {
                            transceiverArgs.TransceiverType=TransceiverType.TcpClient;
                        }
                        break;
                    // Any other port type leaves TransceiverType as TransceiverArgs set it.
                    default:
                        break;
                }
                this.Transceiver = TransceiverFactory.CreateTransceiver(transceiverArgs);
                // The null-conditional call skips Connect when the factory returns null, and the
                // result then stays a failure.
                this.Transceiver?.Connect();
            }
            if(this.Transceiver?.IsConnected??false)
            {
                result.Success=true;
                result.Message = "连接成功";
            }
            return result;
        }

        public override ActionResult Disconnect()
        {
            ActionResult result = new ActionResult("已断开连接", true);
            this.Transceiver?.Disconnect();
            // Clearing the reference makes the next Connect create a fresh transceiver from the
            // current settings.
            this.Transceiver = null;
            return result;
        }

        /// <summary>
        /// Sends two bytes with bit DOIndex set in the second byte, e.g. index 3 gives 0x00 0x08;
        /// a false state sends the bit cleared, 0x00 0x00. A negative index sends nothing. Indexes
        /// above 7 do not fit in one byte.
        /// </summary>
        public override void SetDigitalOuput(int DOIndex, bool state)
        {
            try
            {
                // Without a transceiver nothing is sent; the problem is only logged, and no
                // exception reaches the caller.
                if(this.Transceiver!=null)
                {
                    byte[] data = new byte[2];
                    if (DOIndex >= 0)
                    {
                        data[1] = state ? (byte)Math.Pow(2, DOIndex) : (byte)0;
                        this.Transceiver.SendData(data);
                    }
                }
                else
                {
                    LogHelper.Error("未连接上ContosoPLC");
                }
            }
            catch(Exception ex)
            {
                LogHelper.Error("ContosoPLC设置输出信号异常," + ex.Message);
            }
        }
    }
}
