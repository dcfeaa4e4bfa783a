/*
 * Event argument that carries a received byte array, stored by reference without copying, plus an
 * optional Client object for TCP-client sources.
 */
using System;

namespace Alvimex.Devices
{
    /// <summary>
    /// 数据接收事件参数
    /// </summary>
    public class DataReceivedEventArgs : EventArgs
    {
        public DataReceivedEventArgs(byte[] data)
        {
            this.Data = data;
        }

        /// <summary>
        /// 此字段为sock时,数据为tcp客户端的数据 .
        /// </summary>
        public object Client { get; set; }


        public byte[] Data { get; set; }

    }
}
