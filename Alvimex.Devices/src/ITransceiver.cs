/*
 * Lists the transport kinds and declares the common contract for a byte channel: connect,
 * disconnect, send bytes, and receive whole packets through DataReceived. Callers can only read
 * IsConnected and LastReceivedData, so the implementation keeps that state.
 */
using System;

namespace Alvimex.Devices
{
    #region 传输接收接口
    public enum TransceiverType
    {
        /// <summary>
        /// Unknown is 0, the default of an unset TransceiverType.
        /// </summary>
        Unknown,
        SerialPort,
        Transfer,
        Udp,
        TcpServer,
        TcpClient
    }

    public interface ITransceiver
    {
        #region property

        /// <summary>
        /// 标识
        /// </summary>
        string Uid { get; }

        /// <summary>
        /// 是否连接
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// 连接保持
        /// </summary>
        bool KeepAlive { get; set; }

        /// <summary>
        /// 发送超时
        /// </summary>
        int SendTimeout { get; set; }

        /// <summary>
        /// 接收超时
        /// </summary>
        int ReceiveTimeout { get; set; }

        /// <summary>
        /// 最后收到的字节
        /// </summary>
        byte[] LastReceivedData { get;}

        #endregion

        #region methods

        void Connect();

        void Disconnect();

        int SendData(byte[] data);

        #endregion

        #region event

        /// <summary>
        /// 完整接收一包数据
        /// </summary>
        event EventHandler<DataReceivedEventArgs> DataReceived;

        #endregion
    }

    #endregion
}
