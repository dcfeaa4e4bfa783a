/*
 * Maps a device type and a configured model string to a concrete device object. Each Create method
 * switches on exact string matches and returns null for any model it does not list, so callers
 * must check the result. Every object it creates registers itself in Device.DeviceList through the
 * base constructor. Instance is the single shared factory, because the constructor is private.
 */
namespace Alvimex.Devices
{
    public class DeviceFactory
    {
        public static DeviceFactory Instance = new DeviceFactory();

        private DeviceFactory()
        {

        }


        /// <summary>
        /// Dispatches by camera type to the snap or plate model table; any other device type gives
        /// null.
        /// </summary>
        public Camera CreateCamera(DeviceType devType, string devModel)
        {
            Camera camera = null;
            switch (devType)
            {
                case DeviceType.SnapCamera:
                    camera = CreateSnapCamera(devModel);
                    break;
                case DeviceType.PlateCamera:
                    camera = CreatePlateCamera(devModel);
                    break;
            }
            return camera;
        }


        /// <summary>
        /// Two model strings map to the same class here. Matching is exact, so case or extra spaces
        /// give null.
        /// </summary>
        public Camera CreateSnapCamera(string devModel)
        {
            Camera camera = null;
            switch (devModel)
            {
                case "海康":
                case "海康威视":
                    camera = new HikSnapCamera();
                    break;
                case "大华":
                    camera = new DahuaSnapCamera();
                    break;
            }
            return camera;
        }

        /// <summary>
        /// Plate camera models. The same model string selects a different class here than in the
        /// snap table.
        /// </summary>
        public Camera CreatePlateCamera(string devModel)
        {
            Camera camera = null;
            switch (devModel)
            {
                case "科达":
                    camera = new KDCamera();
                    break;
                case "海康":
                    camera = new HikPlateCamera();
                    break;
                case "臻识":
                    camera = new VzPlateCamera();
                    break;
                case "大华":
                    camera = new DahuaPlateCamera();
                    break;
            }
            return camera;
        }


        /// <summary>
        /// Only one model is recognized; any other returns null.
        /// </summary>
        public Plc CreatePlc(string devModel)
        {
            Plc plc = null;
            switch (devModel)
            {
                case "科达":
                    plc = new DordadorPlc();
                    break;
            }
            return plc;
        }

        /// <summary>
        /// Two alias strings share one class; unlisted models return null.
        /// </summary>
        public Led CreateLED(string devModel)
        {
            Led device = null;
            switch (devModel)
            {
                case "科达8000":
                    device = new KD8000Led();
                    break;
                case "灵信":
                    device = new LSLed();
                    break;
                case "龙旗":
                    device = new LQLed();
                    break;
                case "海康":
                case "海康威视":
                    device = new HikLed();
                    break;


            }
            return device;
        }

        /// <summary>
        /// devModel is ignored, and every call returns a new NetSpeaker.
        /// </summary>
        public NetSpeaker CreateSpeaker(string devModel = null)
        {
            var device = new NetSpeaker();
            return device;
        }

        /// <summary>
        /// KDSERVER yields the TCP server variant, which waits for readers to connect. The other
        /// codes select readers that send a read command through their Transceiver.
        /// </summary>
        public ICardReader CreateCardReader(string devModel)
        {
            ICardReader device = null;
            switch (devModel)
            {
                case "KDSERVER":
                    device = new CardReaderServer();
                    break;
                case "KDJT":
                    device = new JTCardReader();
                    break;
                case "KDKL":
                    device = new KLCardReader();
                    break;
                case "KDLTX":
                    device = new LTXCardReader();
                    break;
            }
            return device;
        }
    }
}
