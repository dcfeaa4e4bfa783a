/*
 * Base for every device: identifying properties plus a static registry of live instances. Each
 * construction adds the object to DeviceList and Dispose removes it, so FindDeviceById and
 * FindTransPortDevice see only devices that were built and not yet disposed. Subclasses supply
 * Connect and Disconnect and can notify listeners through RaiseNewMessage.
 */
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alvimex.Devices
{
    /// <summary>
    /// 设备抽象类
    /// </summary>
    public abstract class Device : IDevice, IDisposable
    {
        /// <summary>
        /// 设备列表
        /// </summary>
        public static List<Device> DeviceList { get; private set; } = new List<Device>();

        public Device()
        {
            // Registration happens in the base constructor, before any subclass constructor body
            // has run.
            DeviceList.Add(this);
        }

        public event EventHandler<string> NewMessage;

        public string DeviceId { get; set; }

        public string DeviceName { get; set; }

        public string DeviceModel { get; set; }

        public DeviceType DeviceType { get; set; }

        public string PassageId { get; set; }

        public InOutDirection Direction { get; set; }

        /// <summary>
        /// Devices are loaded only from enabled records, so a device starts enabled.
        /// </summary>
        public bool Enable { get; set; } = true;

        Device IDevice.Device => this;

        public object Tag { get; set; }

        public abstract ActionResult Connect();

        public abstract ActionResult Disconnect();


        public virtual ActionResult Reboot()
        {
            // The default returns a result carrying only a message text; subclasses that can
            // reboot override it.
            return new ActionResult("未实现重启接口");
        }

        /// <summary>
        /// 释放设备
        /// </summary>
        public void Dispose()
        {
            // Dispose only removes the device from the registry; it does not call Disconnect.
            DeviceList.Remove(this);
        }

        protected void RaiseNewMessage(string msg)
        {
            try
            {
                // The delegate is copied first, so an unsubscribe on another thread cannot null it
                // between the check and the loop.
                var handler = NewMessage;
                if (handler != null)
                {
                    foreach (EventHandler<string> h in handler.GetInvocationList())
                    {
                        // Each subscriber is started separately with BeginInvoke, so the caller
                        // does not wait and one slow handler does not hold up the others.
                        h.BeginInvoke(this, msg, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// 根据设备编号获取设备对象
        /// </summary>
        /// <param name="devId"></param>
        /// <returns></returns>
        public static Device FindDeviceById(string devId)
        {
            // Returns the first match in registration order, or null. A duplicate id resolves to
            // the earliest registered device.
            return DeviceList.FirstOrDefault(x => x.DeviceId == devId);
        }

        /// <summary>
        /// 根据设备编号查找能发送透传数据的设备
        /// </summary>
        /// <param name="devId"></param>
        /// <returns></returns>
        public static ITransPort FindTransPortDevice(string devId)
        {
            // Same lookup, but devices that do not implement ITransPort are skipped before the id
            // is compared.
            return DeviceList.FirstOrDefault(x => (x is ITransPort) && x.DeviceId == devId) as ITransPort;
        }
    }
}
