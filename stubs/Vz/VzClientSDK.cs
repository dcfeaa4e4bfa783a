// Stand-in for VzClientSDK, the Vz plate camera SDK binding that VzPlateCamera calls and whose types
// VzClient64.cs names: the 11 calls the camera makes and the types of both. No camera is reachable
// through it: opening gives handle 0, play handle 0 and image length -1; the other calls answer -1
// (failure, the SDK's success is 0). Callbacks the camera never builds take no arguments.
using System;
using System.Runtime.InteropServices;

namespace Sdk
{
    public static class VzClientSDK
    {
        private const int FAILED = -1;

        public static int VzLPRClient_Open(string pStrIP, ushort wPort, string pStrUserName, string pStrPassword) => 0;
        public static int VzLPRClient_Close(int handle) => FAILED;
        public static int VzLPRClient_SetPlateInfoCallBack(int handle, VZLPRC_PLATE_INFO_CALLBACK func, IntPtr pUserData, int bEnableImage) => FAILED;
        public static int VzLPRClient_GetSnapImage(int handle, IntPtr pDstBuf, int uSizeBuf) => FAILED;
        public static int VzLPRClient_ImageEncodeToJpeg(IntPtr pImgInfo, IntPtr pDstBuf, int uSizeBuf, int nQuality) => FAILED;
        public static int VzLPRClient_RGet_Encode_Param(int handle, int stream, ref VZ_LPRC_R_ENCODE_PARAM param) => FAILED;
        public static int VzLPRClient_RSet_Encode_Param(int handle, int stream, ref VZ_LPRC_R_ENCODE_PARAM param) => FAILED;
        public static int VzLPRClient_StartRealPlay(int handle, IntPtr hWnd) => 0;
        public static int VzLPRClient_StopRealPlay(int hRealHandle) => FAILED;
        public static int VzLPRClient_SetIOOutputAuto(int handle, int uChnId, int nDuration) => FAILED;
        public static int VzLPRClient_ForceTrigger(int handle) => FAILED;

        public delegate int VZLPRC_PLATE_INFO_CALLBACK(int handle, IntPtr pUserData, IntPtr pResult, uint uNumPlates,
            VZ_LPRC_RESULT_TYPE eResultType, IntPtr pImgFull, IntPtr pImgPlateClip);
        public delegate void VZLPRC_FIND_DEVICE_CALLBACK_EX(string pStrDevName, string pStrIPAddr, ushort usPort1,
            ushort usPort2, uint SL, uint SH, string netmask, string gateway, IntPtr pUserData);
        public delegate void VZLPRC_COMMON_NOTIFY_CALLBACK();
        public delegate void VZLPRC_GPIO_RECV_CALLBACK();
        public delegate void VZLPRC_VIDEO_FRAME_CALLBACK();
        public delegate void VZLPRC_VIDEO_FRAME_CALLBACK_EX();
        public delegate void VZLPRC_WLIST_QUERY_CALLBACK();
        public delegate void VZDEV_SERIAL_RECV_DATA_CALLBACK();

        public enum VZ_LPRC_RESULT_TYPE
        {
            VZ_LPRC_OLD_PARKING
        }

        public enum VZ_LED_CTRL
        {
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TH_PlateResult
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] license;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public char[] color;
            public int nCarColor;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct VZ_LPR_DEVICE_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string device_ip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string serial_no;
        }

        public struct VZ_LPRC_R_ENCODE_PARAM { }
        public struct VZ_LPRC_R_ENCODE_PARAM_PROPERTY { }
        public struct VZ_LPRC_R_VIDEO_PARAM { }
        public struct VZ_DEV_SERIAL_NUM { }
        public struct VZ_LPRC_ACTIVE_ENCRYPT { }
        public struct VZ_LPRC_CENTER_SERVER_DEVICE_REG { }
        public struct VZ_LPRC_CENTER_SERVER_GIONIN { }
        public struct VZ_LPRC_CENTER_SERVER_NET { }
        public struct VZ_LPRC_CENTER_SERVER_PLATE { }
        public struct VZ_LPRC_CENTER_SERVER_SERIAL { }
        public struct VZ_LPRC_DRAWMODE { }
        public struct VZ_LPRC_PROVINCE_INFO { }
        public struct VZ_LPRC_ROI_EX { }
        public struct VZ_LPRC_VIRTUAL_LOOPS { }
        public struct VZ_LPR_WLIST_IMPORT_RESULT { }
        public struct VZ_LPR_WLIST_LOAD_CONDITIONS { }
        public struct VZ_LPR_WLIST_ROW { }
        public struct VZ_LPR_WLIST_SEARCH_WHERE { }
        public struct VZ_LPR_WLIST_VEHICLE { }
        public struct VZ_OutputConfigInfo { }
        public struct VZ_SERIAL_PARAMETER { }
    }
}
