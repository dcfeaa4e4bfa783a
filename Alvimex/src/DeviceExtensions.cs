/*
 * Extension methods that copy a stored DeviceEntity record onto live device objects. The loaders
 * are layered: LoadDeviceBase fills the fields every device shares, LoadDataPort calls it and then
 * adds connection settings, and the LED, camera, speaker and card-reader loaders call LoadDataPort
 * before reading their own settings from the record's SpecialProperty text. LoadNormalGate builds
 * only on LoadDeviceBase. Every loader does nothing when either argument is null.
 */
using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Entity;

public static class DeviceExtensions
{
    /// <summary>
    /// 获取设备类型文本
    /// </summary>
    public static string DeviceTypeDescription(this DeviceType type)
    {
        // The text comes from the enum helper GetDescription and is returned unchanged.
        var txt = type.GetDescription();
        return txt;
    }

    /// <summary>
    /// 设置设备默认属性值
    /// </summary>
    public static void LoadDeviceBase(this IDevice device, DeviceEntity ety)
    {
        // A null device or record makes this a silent no-op, so the device keeps whatever values
        // it already had.
        if (device != null && ety != null)
        {
            device.PassageId = ety.PassageId;
            // Direction and DeviceType are worked out by helper methods on the record rather than
            // copied straight from its fields.
            device.Direction = ety.GetDirection();
            device.DeviceType = ety.ToDeviceType();
            device.DeviceModel = ety.DeviceModel;
            device.DeviceId = ety.DeviceId;
            device.DeviceName = ety.DeviceName;
        }
    }

    /// <summary>
    /// 设置设备默认属性值
    /// </summary>
    public static void LoadDataPort(this IDataPort device, DeviceEntity ety)
    {
        if (device != null && ety != null)
        {
            // Because this runs first, every data-port device also gets the passage, direction,
            // type, model, id and name fields.
            device.LoadDeviceBase(ety);
            // The record holds the port type in a form that ToEnum converts into the PortType
            // enum.
            device.PortType = ety.PortType.ToEnum<PortType>(true);
            device.IP = ety.IP;
            device.Port = ety.Port;
            device.IsServer = ety.IsServer;
            device.PortName = ety.PortName;
            device.BaudRate = ety.BaudRate;
            device.Parity = ety.Parity;
            device.DataBits = ety.DataBits;
            device.StopBits = ety.StopBits;
            device.PortDevice = ety.PortDevice;
            device.PortIndex = ety.PortIndex;
            // The record's DevUser and DevPassword fields map onto differently named device
            // properties.
            device.UserName = ety.DevUser;
            device.Password = ety.DevPassword;
            device.SpecialVer = ety.SpecialVer;
        }
    }

    /// <summary>
    /// 设置设备默认属性值
    /// </summary>
    public static void LoadNormalGate(this NormalGate gate, DeviceEntity ety)
    {
        if (gate != null && ety != null)
        {
            // LoadDeviceBase sets DeviceType from the record, and the next line then overwrites
            // it. A NormalGate is therefore always typed Gate, whatever the record says.
            gate.LoadDeviceBase(ety);
            gate.DeviceType = DeviceType.Gate;
            // The gate is driven through another port device's outputs: PortIndex is the output
            // that opens it and PortIndex2 the output that closes it.
            gate.PortDeviceId = ety.PortDevice;
            gate.OpenDOIndex = ety.PortIndex;
            gate.CloseDOIndex = ety.PortIndex2;
        }
    }

    /// <summary>
    /// 设置设备默认属性值
    /// </summary>
    public static void LoadLed(this Led led, DeviceEntity ety)
    {
        if (led != null && ety != null)
        {
            led.LoadDataPort(ety);
            // Width, height and colour type come from the SpecialProperty text, not from record
            // columns. If it yields null, the LED keeps its previous values and only an error is
            // logged.
            var property = ety.SpecialProperty.DeserializeObject<LedProperty>();
            if (property != null)
            {
                led.Width = property.Width;
                led.Height = property.Height;
                led.ColorType = property.ColorType;
            }
            else
                LogHelper.Error(nameof(LedProperty) + "为null;10086201");
        }
    }
 
    /// <summary>
    /// 设置设备默认属性值
    /// </summary>
    public static void LoadCamera(this Camera camera, DeviceEntity ety)
    {
        if (camera != null && ety != null)
        {
            camera.LoadDataPort(ety);
            var property = ety.SpecialProperty.DeserializeObject<CameraProperty>();
            if (property != null)
            {
                // DisablePlate only takes effect when the camera also implements IPlateCamera.
                // Other cameras ignore it.
                if (camera is IPlateCamera platecamera)
                {
                    platecamera.DisablePlate = property.DisablePlate;
                }
            }
        }
    }

    /// <summary>
    /// 设置设备默认属性值
    /// </summary>
    public static void LoadNetSpeaker(this NetSpeaker speaker, DeviceEntity ety)
    {
        if (speaker != null && ety != null)
        {
            speaker.LoadDataPort(ety);
            // The ?. skips deserializing when SpecialProperty is null. That case, like a null
            // result, leaves volume, speed and call number unchanged.
            var property = ety.SpecialProperty?.DeserializeObject<SpeechProperty>();
            if (property != null)
            {
                speaker.SoundVolume = property.Volum;
                speaker.VoiceSpeed = property.Speed;
                speaker.CallNumber = property.CallNumber;
            }
        }
    }

    /// <summary>
    /// 设置设备默认属性值
    /// </summary>
    public static void LoadCardReader(this ICardReader device, DeviceEntity ety)
    {
        if (device != null && ety != null)
        {
            device.LoadDataPort(ety);
            // IsReverse changes only when SpecialProperty is present and deserializes to a
            // non-null value.
            var property = ety.SpecialProperty?.DeserializeObject<CardReaderProperty>();
            if (property != null)
            {
                device.IsReverse = property.IsReverse;
            }
        }
    }
}
