/*
 * Declares the identity, placement and connection members shared by devices, together with the
 * enums used to classify them. DeviceType values carry display text in Description attributes.
 * HikLastError gives names to numeric error codes.
 */
using Alvimex.Comm;
using System.ComponentModel;
using System.Reflection;

namespace Alvimex.Devices
{
    public interface IDevice
    {
        string DeviceId { get; set; }
        string DeviceName { get; set; }
        DeviceType DeviceType { get; set;}
        string DeviceModel { get; set; }
        string PassageId { get; set; }
        InOutDirection Direction { get; set; }
        bool Enable { get; set; }
        /// <summary>
        /// The device object itself.
        /// </summary>
        Device Device { get; }


        ActionResult Connect();
        ActionResult Disconnect();
    }

    [Obfuscation(Exclude = true)]
    public enum DeviceType
    {
        /// <summary>
        /// Values are implicit, from Undefine = 0 up to Speaker = 7, so reordering the members
        /// changes their numbers.
        /// </summary>
        [Description("未定义")]
        Undefine,
        [Description("道闸")]
        Gate,
        [Description("抓拍相机")]
        SnapCamera,
        [Description("车牌识别相机")]
        PlateCamera,
        [Description("LED屏幕")]
        Led,
        [Description("读卡器")]
        CardReader,
        [Description("PLC")]
        PLC,
        [Description("音柱")]
        Speaker,
    }

    [Obfuscation(Exclude = true)]
    public enum HikLastError
    {
        /// <summary>
        /// Codes are sparse (0, 1, 3, 5, 6, 7, 23), so casting an unlisted code gives an unnamed
        /// value rather than failing.
        /// </summary>
        OK = 0,
        NET_DVR_PASSWORD_ERROR = 1,
        NET_DVR_NOINIT = 3,
        NET_DVR_OVER_MAXLINK = 5,
        NET_DVR_VERSIONNOMATCH = 6,
        NET_DVR_NETWORK_FAIL_CONNECT = 7,
        NET_DVR_NOSUPPORT = 23,
    }

}
