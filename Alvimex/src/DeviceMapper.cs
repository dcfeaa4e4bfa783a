using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Entity;

public static class DeviceMapper
{
    /// <summary>
    /// Convert from device type of DeviceEntity object.
    /// </summary>
    public static DeviceType ToDeviceType(this DeviceEntity deviceEntity)
    {
        // A null entity or unparseable text falls back to Undefine instead of throwing.
        if (!System.Enum.TryParse(deviceEntity?.DeviceType, out DeviceType deviceType))
        {
            deviceType = DeviceType.Undefine;
        }
        
        return deviceType;
    }

    /// <summary>
    /// Convert from direction of DeviceEntity object.
    /// </summary>
    public static InOutDirection GetDirection(this DeviceEntity deviceEntity)
    {
        // Values outside InOutDirection map to None. The entity must not be null here.
        if (System.Enum.IsDefined(typeof(InOutDirection), deviceEntity.Direction))
        {
            return (InOutDirection)deviceEntity.Direction;
        }
        else
        {
            return InOutDirection.None;
        }
    }

    /// <summary>
    /// Convert from port type of DeviceEntity object.
    /// </summary>
    public static PortType ToPortType(this DeviceEntity deviceEntity)
    {
        if (!System.Enum.TryParse(deviceEntity?.PortType, out PortType portType))
        {
            portType = PortType.Undefine;
        }

        return portType;
    }
}
