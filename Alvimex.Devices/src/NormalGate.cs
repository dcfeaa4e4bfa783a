/*
 * Opens or closes a barrier by repeatedly driving one digital output of another device to true.
 * The output device is looked up in Device.DeviceList by PortDeviceId on the first gate command
 * and then cached. If none is found, the error is logged and the loops only wait. OpenGate and
 * CloseGate differ only in the output index they drive.
 */
using System;
using System.Linq;

namespace Alvimex.Devices
{
    /// <summary>
    /// 一般道闸
    /// </summary>
    public class NormalGate : Gate
    {
        public string PortDeviceId { get; set; } = string.Empty;
        /// <summary>
        /// 最大尝试次数
        /// </summary>
        const int MAX_TRY = 8;

        public IDigitalOutput PortDevice { get; set; }

        /// <summary>
        /// 打开道闸的DO索引
        /// </summary>
        public int OpenDOIndex { get; set; }

        /// <summary>
        /// 关闭道闸的DO索引
        /// </summary>
        public int CloseDOIndex { get; set; }


        public override void OpenGate()
        {
            CheckPortDevice();
            DateTime begin = DateTime.Now;
            double duration = 0;
            int tryTimes = 0;
            // Stops after one second or MAX_TRY writes, whichever comes first. Duration is
            // measured before each 80 ms sleep, so eight writes take about 640 ms and the try
            // limit normally ends the loop. Only true is written.
            while (duration < 1 && tryTimes < MAX_TRY) //持续闭合1秒
            {
                PortDevice?.SetDigitalOuput(OpenDOIndex, true);
                duration = (DateTime.Now - begin).TotalSeconds;
                tryTimes++;
                System.Threading.Thread.Sleep(80);
            }
        }

        public override void CloseGate()
        {
            CheckPortDevice();
            DateTime begin = DateTime.Now;
            double duration = 0;
            int tryTimes = 0;
            while (duration < 1 && tryTimes < MAX_TRY) //持续闭合1秒
            {
                PortDevice?.SetDigitalOuput(CloseDOIndex, true);
                duration = (DateTime.Now - begin).TotalSeconds;
                tryTimes++;
                System.Threading.Thread.Sleep(80);
            }
        }

        public override ActionResult Connect()
        {
            // Reports success because the gate has no connection of its own and works through the
            // output device.
            return new ActionResult("不需要实现此方法", true);
        }
        public override ActionResult Disconnect()
        {
            return new ActionResult("不需要实现此方法", true);
        }

        private void CheckPortDevice()
        {
            if (PortDevice == null)
            {
                // Matches on both the IDigitalOutput type and DeviceId; the result is cached for
                // later calls.
                PortDevice = Device.DeviceList.FirstOrDefault(x => x is IDigitalOutput && x.DeviceId == PortDeviceId) as IDigitalOutput;
            }
            if (PortDevice == null)
            {
                LogHelper.Error("在设备列表未找到道闸的DO控制器");
            }
        }


    }
}
