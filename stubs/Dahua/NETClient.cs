// Stand-in for the Dahua network SDK binding (NETClient and the types its callers name), for a
// camera that is not here. Callbacks are kept; logging in gives no handle and every device call
// fails, with GetLastError telling that no device answered, as when no camera is reachable. Enum
// values and the shapes of the event structs (only the fields the cameras read) are the stand-in's.
using System;
using System.Runtime.InteropServices;

namespace Sdk.Dahua
{
    public delegate void fDisConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser);

    public delegate void fHaveReConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser);

    public delegate void fSnapRevCallBack(IntPtr lLoginID, IntPtr pBuf, uint RevLen, uint EncodeType, uint CmdSerial, IntPtr dwUser);

    public delegate int fAnalyzerDataCallBack(IntPtr lAnalyzerHandle, uint dwEventType, IntPtr pEventInfo, IntPtr pBuffer, uint dwBufSize,
        IntPtr dwUser, int nSequence, IntPtr reserved);

    public static class NETClient
    {
        private const string NO_DEVICE = "设备无应答";

        private static fHaveReConnectCallBack _reConnect;
        private static fSnapRevCallBack _snapRev;
        private static string _lastError = string.Empty;

        /// <summary>
        /// The callback is kept but never called, because no login ever succeeds here, and dwUser
        /// is dropped; in the SDK it is called when a lost login comes back.
        /// </summary>
        public static void SetAutoReconnect(fHaveReConnectCallBack cbAutoConnect, IntPtr dwUser) => _reConnect = cbAutoConnect;

        /// <summary>
        /// Kept but never called, because SnapPictureEx always fails here; in the SDK a successful
        /// snap delivers its picture through this callback.
        /// </summary>
        public static void SetSnapRevCallBack(fSnapRevCallBack cbSnapRev, IntPtr dwUser) => _snapRev = cbSnapRev;

        public static string GetLastError() => _lastError;

        /// <summary>
        /// Always gives IntPtr.Zero, the SDK's failed-login value, and leaves deviceInfo as passed,
        /// where the SDK fills it, nChanNum included, on success.
        /// </summary>
        public static IntPtr LoginWithHighLevelSecurity(string pchDVRIP, ushort wDVRPort, string pchUserName, string pchPassword,
            EM_LOGIN_SPAC_CAP_TYPE emSpecCap, IntPtr pCapParam, ref NET_DEVICEINFO_Ex deviceInfo) => FailHandle();

        public static bool Logout(IntPtr lLoginID) => Fail();

        public static IntPtr RealPlay(IntPtr lLoginID, int nChannelID, IntPtr hWnd, EM_RealPlayType rType) => FailHandle();

        public static bool StopRealPlay(IntPtr lRealHandle) => Fail();

        public static bool CapturePicture(IntPtr hPlayHandle, string pchPicFileName, EM_NET_CAPTURE_FORMATS eFormat) => Fail();

        public static bool SnapPictureEx(IntPtr lLoginID, NET_SNAP_PARAMS par, IntPtr reserved) => Fail();

        /// <summary>
        /// cbAnalyzerData is neither stored nor called; in the SDK it receives each traffic event
        /// with its picture.
        /// </summary>
        public static IntPtr RealLoadPicture(IntPtr lLoginID, int nChannelID, uint dwAlarmType, bool bNeedPicFile,
            fAnalyzerDataCallBack cbAnalyzerData, IntPtr dwUser, IntPtr reserved) => FailHandle();

        public static bool ControlDevice(IntPtr lLoginID, EM_CtrlType type, IntPtr param, int waittime) => Fail();

        private static bool Fail()
        {
            _lastError = NO_DEVICE;
            return false;
        }

        private static IntPtr FailHandle()
        {
            Fail();
            return IntPtr.Zero;
        }
    }

    public enum EM_LOGIN_SPAC_CAP_TYPE
    {
        TCP
    }

    public enum EM_RealPlayType
    {
        EM_A_RType_Realplay
    }

    public enum EM_NET_CAPTURE_FORMATS
    {
        JPEG
    }

    public enum EM_CtrlType
    {
        MANUAL_SNAP,
        OPEN_STROBE,
        CLOSE_STROBE
    }

    public enum EM_VehicleSizeType
    {
        Light_Duty,
        Medium,
        Oversize,
        Minisize,
        Largesize
    }

    public enum EM_EVENT_IVS_TYPE : uint
    {
        ALL,
        TRAFFICJUNCTION,
        TRAFFIC_MANUALSNAP,
        TRAFFIC_PARKINGSPACEPARKING,
        TRAFFIC_PARKINGSPACENOPARKING,
        TRAFFIC_OVERLINE,
        TRAFFIC_RETROGRADE,
        TRAFFIC_PARKING,
        TRAFFIC_WRONGROUTE,
        TRAFFIC_CROSSLANE,
        TRAFFIC_OVERYELLOWLINE,
        TRAFFIC_YELLOWPLATEINLANE,
        TRAFFIC_PEDESTRAINPRIORITY,
        TRAFFIC_VEHICLEINROUTE,
        TRAFFIC_VEHICLEINBUSROUTE,
        TRAFFIC_BACKING,
        TRAFFIC_WITHOUT_SAFEBELT
    }

    public struct NET_DEVICEINFO_Ex
    {
        public int nChanNum;
    }

    public struct NET_SNAP_PARAMS
    {
        public uint Channel;
        public uint Quality;
        public uint ImageSize;
        public uint mode;
        public uint InterSnap;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_MANUAL_SNAP_PARAMETER
    {
        public int nChannel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string bySequence;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public byte[] byReserved;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_CTRL_OPEN_STROBE
    {
        public uint dwSize;
        public int nChannelId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szPlateNumber;
    }

    public struct NET_CTRL_CLOSE_STROBE
    {
        public uint dwSize;
        public int nChannelId;
        public int nLocation;
    }

    public struct NET_A_RECT_EX
    {
    }

    public struct CFG_LOCATION_CALIBRATE_POINT_INFO
    {
    }

    public struct NET_EVENT_TIME
    {
    }

    public struct NET_EVENT_FILE
    {
        public byte bCount;
        public byte bIndex;
        public uint nGroupId;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_TRAFFIC_CAR
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateColor;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szVehicleColor;
        public int nLane;
        public int nVehicleSize;
        public IntPtr szDeviceAddress;
    }

    public struct NET_EVENT_PICTURE
    {
        public uint dwOffSet;
        public uint dwFileLenth;
    }

    public struct NET_EVENT_OBJECT
    {
        public NET_A_RECT_EX BoundingBox;
        public NET_EVENT_PICTURE stPicInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] szObjectSubType;
    }

    public struct NET_DEV_EVENT_TRAFFICJUNCTION_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_PARKINGSPACEPARKING_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_PARKINGSPACENOPARKING_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_OVERLINE_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_RETROGRADE_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_PARKING_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_WRONGROUTE_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_CROSSLANE_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stuTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_OVERYELLOWLINE_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_YELLOWPLATEINLANE_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stuTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_PEDESTRAINPRIORITY_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_VEHICLEINROUTE_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_VEHICLEINBUSROUTE_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_IVS_TRAFFIC_BACKING_INFO
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }

    public struct NET_DEV_EVENT_TRAFFIC_WITHOUT_SAFEBELT
    {
        public NET_EVENT_TIME UTC;
        public NET_EVENT_FILE stuFileInfo;
        public NET_TRAFFIC_CAR stuTrafficCar;
        public NET_EVENT_OBJECT stuVehicle;
        public NET_EVENT_OBJECT stuObject;
    }
}
