/*
 * Managed mirrors of device configuration structures for location calibration and network-port
 * settings. They are laid out sequentially, the C# default for structs, for interop marshalling.
 * Fixed-length arrays are declared with ByValArray and SizeConst, so they are copied inline into
 * the native layout rather than passed as pointers.
 */
using System.Runtime.InteropServices;

namespace Sdk.Dahua
{
    #region 定位校准
    // 设备位置信息
    public struct CFG_DEVLOCATION_INFO
    {
        // 经度
        public uint unLongitude;

        // 纬度
        public uint unLatitude;

        // 高度
        public double dbAltitude;

        // 是否开启配置，开启后才校准
        public bool bConfigEnable;

        // 高度
        public float fHeight;
    }

    // 可见光，热成像两种视场角，实际通道个数取决于设备实际情况
    public struct CFG_CALIBRATE_UNIT_INFO
    {
        // 高度，仅需下发量测模式
        public uint nHeight;

        // 宽度，仅需下发量测模式
        public uint nWidth;

        // 设备姿态
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public float[] nPosition;

        // 真实像素坐标
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] nLocation;

        // 水平视场角
        public uint nHFOV;

        // 垂直视场角
        public uint nVFOV;
    };

    // 位置固定的标定设备信息
    public struct CFG_LOCATION_CALIBRATE_INFO
    {
        // 可见光最大水平视场角
        public uint nVisualMaxHFOV;

        // 可见光最大垂直视场角
        public uint nVisualMaxVFOV;

        // 热成像最大水平视场角
        public uint nThermoMaxHFOV;

        // 热成像最大垂直视场角
        public uint nThermoMaxVFOV;

        // 匹配点
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public CFG_LOCATION_CALIBRATE_POINT_INFO[] stuPointInfo;

        // 匹配点个数
        public int nPointNum;

        /// <summary>
        /// Reserved bytes that carry no data but occupy four bytes inline in the marshalled layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] byReserved1;
    };

    /// <summary>
    /// Five slots of unit pairs are marshalled inline, which makes 10 calibration units in all. The
    /// int nInfoNum follows them.
    /// </summary>
    public struct CFG_CALIBRATE_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public CFG_CALIBRATE_UNIT_INFO_ARRAY[] stuCalibrateUnitInfo;

        public int nInfoNum;
    };

    /// <summary>
    /// Wraps a two-element array so that CFG_CALIBRATE_INFO can hold an array of arrays; ByValArray
    /// cannot describe nested arrays directly, so this struct serves as the element type.
    /// </summary>
    public struct CFG_CALIBRATE_UNIT_INFO_ARRAY
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public CFG_CALIBRATE_UNIT_INFO[] stuCalibrateUnitInfo;
    };

    #endregion

    #region 联网

    // 网口类型
    public enum CFG_ENUM_NET_INTERFACE_TYPE
    {
        UNKNOWN = 0,
       
        /// <summary>
        /// 标准接口
        /// </summary>
        STANDARD = 1,
        /// <summary>
        /// 管理
        /// </summary>
        MANAGER = 2,
       
        /// <summary>
        /// 扩展
        /// </summary>
        EXTEND = 3
    }


    // 网口传输模式
    public enum CFG_ENUM_NET_TRANSMISSION_MODE
    {
        /// <summary>
        /// 自适应
        /// </summary>
        ADAPT = 0,
        /// <summary>
        /// After ADAPT = 0, the fixed modes 1 to 4 pair half or full duplex with 10M or 100M.
        /// </summary>
        HALF10M = 1,
        FULL10M = 2,
        HALF100M = 3,
        FULL100M = 4
    }

    #endregion
}
