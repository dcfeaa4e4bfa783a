/*
 * Base class for RFID card readers that run over a transceiver built from the reader's own port
 * settings. Connect copies the network and serial settings into TransceiverArgs, picks a TCP
 * server, TCP client or serial transceiver from PortType and IsServer, and creates it through
 * TransceiverFactory. Connect also routes the transceiver's DataReceived into the abstract
 * OnDataReceived. Subclasses decode the raw bytes there and report card numbers through
 * RaiseCardReceivedEvent. Disconnect drops the transceiver, so the next Connect builds a new one
 * from the current settings.
 */
using System;


namespace Alvimex.Devices
{
    /// <summary>
    /// RFID读卡器抽象类
    /// </summary>
    public abstract class CardReader : DataPort, ICardReader
    {
        /// <summary>
        /// 是否反转
        /// </summary>
        public bool IsReverse { get; set; }

        /// <summary>
        /// 卡号接收事件
        /// </summary>
        public event EventHandler<CardEventArgs> CardReceived;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CardReader()
        {
        }

        /// <summary>
        /// 连接读卡器
        /// </summary>
        /// <returns></returns>
        public override ActionResult Connect()
        {
            ActionResult result = new ActionResult("连接失败");
            // A transceiver is created only when none exists. If one is already there, Connect
            // does not reconnect it and only reports its current IsConnected state.
            if (Transceiver == null)
            {
                //网口型读卡器连接参数
                TransceiverArgs args = new TransceiverArgs
                {
                    IP = this.IP,
                    Port = this.Port,
                    //串口型读卡器参数
                    PortName = this.PortName,
                    BaudRate = this.BaudRate,
                    DataBits = this.DataBits,
                    Parity = this.Parity,
                    StopBits = this.StopBits
                };

                // For any other PortType, args.TransceiverType keeps the value the initializer
                // left it with.
                switch (PortType)
                {
                    case PortType.NetPort:
                        if (IsServer)
                            args.TransceiverType = TransceiverType.TcpServer;
                        else
                            args.TransceiverType = TransceiverType.TcpClient;
                        break;
                    case PortType.SerialPort:
                        args.TransceiverType = TransceiverType.SerialPort;
                        break;
                }
               
                Transceiver = TransceiverFactory.CreateTransceiver(args);
                // The handler is attached before Connect, so data that arrives as soon as the link
                // opens still reaches OnDataReceived.
                Transceiver.DataReceived += Transceiver_DataReceived;

                Transceiver?.Connect();
            }

            // Success follows the live connection flag. A transceiver that was created but failed
            // to connect still returns the default failure result.
            if (Transceiver?.IsConnected == true)
            {
                result.Success = true;
                result.Message = "连接成功";
            }
            return result;
        }

        private void Transceiver_DataReceived(object sender, DataReceivedEventArgs e)
        {
            OnDataReceived(e.Data);
        }

        /// <summary>
        /// 断开读卡器连接
        /// </summary>
        /// <returns></returns>
        public override ActionResult Disconnect()
        {
            var result = new ActionResult("已断开连接",true);
            Transceiver?.Disconnect();
            // Clearing the reference is what makes the next Connect build a fresh transceiver.
            Transceiver = null;
            return result;
        }

 
        /// <summary>
        /// 触发接收到卡号处理事件
        /// </summary>
        /// <param name="e"></param>
        protected void RaiseCardReceivedEvent(CardEventArgs e)
        {
            try
            {
                // Handler exceptions are caught and logged, so a faulty subscriber cannot break
                // the receive path that raised the event.
                this.CardReceived?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                LogHelper.Error("卡号接收事件处理异常:" + ex.Message);
            }
        }

        /// <summary>
        /// Receives each payload the transceiver reports. Implementations decode card numbers from
        /// it and call RaiseCardReceivedEvent.
        /// </summary>
        protected abstract void OnDataReceived(byte[] data);
        /// <summary>
        /// 读卡
        /// </summary>
        public abstract  void ReadCard();
    }


    public class CardReaderProperty
    {
        /// <summary>
        /// 反序过滤器开关，不要设计到配置文件中，作为设备全局属性,反序是想卡号反序，不是全局相机画面反转
        /// </summary>
        public bool IsReverse { get; set; }
    }
}
