/*
 * Drives a traffic light by switching on the green or red output index of a digital output device.
 * The output device is looked up in Device.DeviceList by PortDeviceId when it is first needed, and
 * then kept.
 */
using System.Linq;

namespace Alvimex.Devices
{
    public class NormalTrafficLight : TrafficLight
    {


        public string PortDeviceId { get; set; } = string.Empty;
        public NormalTrafficLight(){ }
        public IDigitalOutput PortDevice { get; set; }
        
        public int RedLightDOIndex { get; set; }
        public int GreenLightDOIndex { get; set; }

        public override ActionResult Connect()
        {
            return new ActionResult("不需要实现此方法", true);
        }

        public override ActionResult Disconnect()
        {
            return new ActionResult("不需要实现此方法", true);
        }

        /// <summary>
        /// Only the chosen output is set to true; this method does not switch the other light's
        /// output.
        /// </summary>
        public override void TurnGreenLight()
        {
            CheckPortDevice();
            PortDevice?.SetDigitalOuput(GreenLightDOIndex,true);
        }

        public override void TurnRedLight()
        {
            CheckPortDevice();
            PortDevice?.SetDigitalOuput(RedLightDOIndex, true);
        }

        /// <summary>
        /// Searches only while PortDevice is null. A miss is logged, the light call that follows is
        /// skipped, and the lookup is tried again on the next call.
        /// </summary>
        private void CheckPortDevice()
        {
            if(PortDevice==null) 
                PortDevice = Device.DeviceList.FirstOrDefault(x=>x is IDigitalOutput &&x.DeviceId==PortDeviceId) as IDigitalOutput;
            if(PortDevice==null) LogHelper.Error("在设备列表未找到道闸的DO控制器");
        }

    }
}
