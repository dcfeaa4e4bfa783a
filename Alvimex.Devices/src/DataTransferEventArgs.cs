using System;

namespace Alvimex.Devices
{
    /// <summary>
    /// Carries bytes to forward and the target port; PortIndex 0 sends them to every port.
    /// </summary>
    public class DataTransferEventArgs : EventArgs
    {
        /// <summary>
        /// 目标端口索引,0表示转发全部
        /// </summary>
        public int PortIndex { get; set; }

        /// <summary>
        /// 转发数据
        /// </summary>
        public byte[] Data { get; set; }
    }
}
