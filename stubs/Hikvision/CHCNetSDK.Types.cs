// Stand-in for the types of the Hikvision device network SDK binding (the nested structs and
// delegates that the CHCNetSDK wrappers name) and its NET_DVR_RemoteControl wrapper. Structs carry
// only the fields the device classes read or write; callbacks the device classes never build take
// no arguments. Array sizes and COMM_* codes are the stand-in's own.
using System;
using System.Runtime.InteropServices;

namespace Sdk.Hikvision
{
    public static partial class CHCNetSDK
    {
        public const int NET_DVR_DEV_ADDRESS_MAX_LEN = 129;
        public const int NET_DVR_LOGIN_USERNAME_MAX_LEN = 64;
        public const int NET_DVR_LOGIN_PASSWD_MAX_LEN = 64;
        public const int COMM_UPLOAD_PLATE_RESULT = 1;
        public const int COMM_ITS_PLATE_RESULT = 2;

        public static bool NET_DVR_RemoteControl(int lUserID, uint dwCommand, IntPtr lpInBuffer, int dwInBufferSize) =>
            Environment.Is64BitProcess
                ? HCNetSDK64.NET_DVR_RemoteControl(lUserID, dwCommand, lpInBuffer, dwInBufferSize)
                : HCNetSDK32.NET_DVR_RemoteControl(lUserID, dwCommand, lpInBuffer, dwInBufferSize);

        public delegate bool MSGCallBack_V31(int lCommand, ref NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser);

        public delegate void DRAWFUN();
        public delegate void EXCEPYIONCALLBACK();
        public delegate void MESSAGECALLBACK();
        public delegate void MESSCALLBACK();
        public delegate void MESSCALLBACKEX();
        public delegate void MESSCALLBACKNEW();
        public delegate void MSGCallBack();
        public delegate void PLAYDATACALLBACK();
        public delegate void REALDATACALLBACK();
        public delegate void RemoteConfigCallback();
        public delegate void SERIALDATACALLBACK();
        public delegate void SETREALDATACALLBACK();
        public delegate void STDDATACALLBACK();
        public delegate void VOICEAUDIOSTART();
        public delegate void VOICEDATACALLBACK();
        public delegate void VOICEDATACALLBACKV30();

        /// <summary>
        /// An empty struct marshals as one byte, so none of these has the SDK's size. They serve
        /// only as parameter types for calls that fail without reading them.
        /// </summary>
        public struct NET_DVR_ALARMOUTSTATUS { }
        public struct NET_DVR_ATM_PROTOCOL { }
        public struct NET_DVR_CARDINFO { }
        public struct NET_DVR_CLIENTINFO { }
        public struct NET_DVR_CRUISE_RET { }
        public struct NET_DVR_DECCFG { }
        public struct NET_DVR_DECCHANINFO { }
        public struct NET_DVR_DECODERINFO { }
        public struct NET_DVR_DECODERSTATE { }
        public struct NET_DVR_DECODER_WORK_STATUS { }
        public struct NET_DVR_DECSTATUS { }
        public struct NET_DVR_DEVICEINFO { }
        public struct NET_DVR_DEVICEINFO_V30 { }
        public struct NET_DVR_DEVICEINFO_V40 { }
        public struct NET_DVR_DISPLAY_PARA { }
        public struct NET_DVR_DISP_LOGOCFG { }
        public struct NET_DVR_FILECOND { }
        public struct NET_DVR_FILECOND_V40 { }
        public struct NET_DVR_FINDDATA_CARD { }
        public struct NET_DVR_FINDDATA_V30 { }
        public struct NET_DVR_FINDDATA_V40 { }
        public struct NET_DVR_FIND_DATA { }
        public struct NET_DVR_FRAMEFORMAT { }
        public struct NET_DVR_IPC_PROTO_LIST { }
        public struct NET_DVR_IPC_PROTO_LIST_V41 { }
        public struct NET_DVR_JPEGPARA { }
        public struct NET_DVR_LOG { }
        public struct NET_DVR_LOG_MATRIX { }
        public struct NET_DVR_LOG_V30 { }
        public struct NET_DVR_MATRIX_DEC_CHAN_INFO { }
        public struct NET_DVR_MATRIX_DEC_CHAN_INFO_V30 { }
        public struct NET_DVR_MATRIX_DEC_CHAN_STATUS { }
        public struct NET_DVR_MATRIX_DEC_REMOTE_PLAY { }
        public struct NET_DVR_MATRIX_DEC_REMOTE_PLAY_STATUS { }
        public struct NET_DVR_MATRIX_DYNAMIC_DEC { }
        public struct NET_DVR_MATRIX_LOOP_DECINFO { }
        public struct NET_DVR_MATRIX_LOOP_DECINFO_V30 { }
        public struct NET_DVR_MATRIX_PASSIVEMODE { }
        public struct NET_DVR_MATRIX_SCENECFG { }
        public struct NET_DVR_MATRIX_TRAN_CHAN_CONFIG { }
        public struct NET_DVR_MATRIX_TRAN_CHAN_CONFIG_V30 { }
        public struct NET_DVR_PLAYCOND { }
        public struct NET_DVR_PLAYREMOTEFILE { }
        public struct NET_DVR_POINT_FRAME { }
        public struct NET_DVR_PORTCFG { }
        public struct NET_DVR_PTZCFG { }
        public struct NET_DVR_PU_STREAM_CFG { }
        public struct NET_DVR_RTSPCFG { }
        public struct NET_DVR_SCALECFG { }
        public struct NET_DVR_SDKABL { }
        public struct NET_DVR_SDKSTATE { }
        public struct NET_DVR_SEARCH_EVENT_PARAM { }
        public struct NET_DVR_SEARCH_EVENT_PARAM_V40 { }
        public struct NET_DVR_SEARCH_EVENT_RET { }
        public struct NET_DVR_SEARCH_EVENT_RET_V40 { }
        public struct NET_DVR_STD_CONFIG { }
        public struct NET_DVR_TIME { }
        public struct NET_DVR_UPNP_NAT_STATE { }
        public struct NET_DVR_VGA_DISP_CHAN_CFG { }
        public struct NET_DVR_VOD_PARA { }
        public struct NET_DVR_WORKSTATE { }
        public struct NET_DVR_XML_CONFIG_INPUT { }
        public struct NET_DVR_XML_CONFIG_OUTPUT { }
        public struct NET_VCA_DRAW_MODE { }
        public struct NET_VCA_LINE { }
        public struct tagVEDIOPLATLOG { }

        public struct NET_DVR_USER_LOGIN_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NET_DVR_DEV_ADDRESS_MAX_LEN)]
            public byte[] sDeviceAddress;
            public ushort wPort;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NET_DVR_LOGIN_USERNAME_MAX_LEN)]
            public byte[] sUserName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NET_DVR_LOGIN_PASSWD_MAX_LEN)]
            public byte[] sPassword;
            public bool bUseAsynLogin;
        }

        public struct NET_DVR_PREVIEWINFO
        {
            public int lChannel;
            public uint dwStreamType;
            public uint dwLinkMode;
            public IntPtr hPlayWnd;
            public bool bBlocked;
            public uint dwDisplayBufNum;
            public byte byProtoType;
            public byte byPreviewMode;
        }

        public struct NET_DVR_MANUALSNAP
        {
            public byte byLaneNo;
        }

        /// <summary>
        /// Marshal.SizeOf of this struct and the other partial ones below counts only the fields
        /// shown, so it is smaller than the SDK's struct, which has more fields.
        /// </summary>
        public struct NET_DVR_SETUPALARM_PARAM
        {
            public uint dwSize;
            public byte byLevel;
            public byte byAlarmInfoType;
            public byte byFaceAlarmDetection;
        }

        public struct NET_DVR_BARRIERGATE_CFG
        {
            public uint dwSize;
            public uint dwChannel;
            public byte byLaneNo;
            public byte byBarrierGateCtrl;
            public byte byEntranceNo;
            public byte byUnlock;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] byRes;
        }

        public struct NET_DVR_ALARMER
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NET_DVR_DEV_ADDRESS_MAX_LEN)]
            public byte[] sDeviceIP;
        }

        public struct NET_DVR_PLATE_INFO
        {
            public byte byColor;
            public byte byLicenseLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] sLicense;
        }

        public struct NET_DVR_VEHICLE_INFO
        {
            public byte byColor;
            public byte byVehicleType;
        }

        public struct NET_DVR_PLATE_RESULT
        {
            public uint dwSize;
            public byte byResultType;
            public NET_DVR_PLATE_INFO struPlateInfo;
            public NET_DVR_VEHICLE_INFO struVehicleInfo;
            public uint dwPicLen;
            public uint dwPicPlateLen;
            public uint dwFarCarPicLen;
            public IntPtr pBuffer1;
            public IntPtr pBuffer2;
            public IntPtr pBuffer5;
        }

        public struct NET_ITS_PICTURE_INFO
        {
            public uint dwDataLen;
            public IntPtr pBuffer;
        }

        public struct NET_ITS_PLATE_RESULT
        {
            public NET_DVR_PLATE_INFO struPlateInfo;
            public NET_DVR_VEHICLE_INFO struVehicleInfo;
            public uint dwPicNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public NET_ITS_PICTURE_INFO[] struPicInfo;
        }

        public struct NET_DVR_PLATE_RESULT_V50
        {
            public NET_DVR_PLATE_INFO struPlateInfo;
            public NET_DVR_VEHICLE_INFO struVehicleInfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public NET_ITS_PICTURE_INFO[] struPicInfo;
        }
    }
}
