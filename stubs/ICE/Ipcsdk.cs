// Stand-in for the import classes Ipcsdk64/Ipcsdk32 (the P/Invoke declarations of the ICE IPC camera
// SDK) that Sdk.IPCSDK wraps, and for the ICE_* structs its signatures name, for a camera that is
// not here. Opening a camera gives no handle and every device call answers 0 (failure) with nothing
// filled in, as when no camera is reachable; setting callbacks, init and fini take effect locally.
using System;
using System.Text;
using static Sdk.IPCSDK;

namespace Sdk
{
    public struct ICE_VLPR_OUTPUT_S
    {
    }

    public struct ICE_OSDAttr_S
    {
    }

    public struct ICE_CameraInfo
    {
    }

    public struct ICE_UART_PARAM
    {
    }

    public class Ipcsdk64
    {
        public static void ICE_IPCSDK_SetPlateCallback(IntPtr hSDK, ICE_IPCSDK_OnPlate pfOnPlate, IntPtr pvParam) { }
        public static void ICE_IPCSDK_SetPastPlateCallBack(IntPtr hSDK, ICE_IPCSDK_OnPastPlate pfOnPastPlate, IntPtr pvPastPlateParam) { }
        public static void ICE_IPCSDK_SetSerialPortCallBack(IntPtr hSDK, ICE_IPCSDK_OnSerialPort pfOnSerialPort, IntPtr pvSerialPortParam) { }
        public static void ICE_IPCSDK_SetSerialPortCallBack_RS232(IntPtr hSDK, ICE_IPCSDK_OnSerialPort_RS232 pfOnSerialPort, IntPtr pvSerialPortParam) { }
        public static void ICE_IPCSDK_SetDeviceEventCallBack(IntPtr hSDK, ICE_IPCSDK_OnDeviceEvent pfOnDeviceEvent, IntPtr pvDeviceEventParam) { }
        public static void ICE_IPCSDK_SetFrameCallback(IntPtr hSDK, ICE_IPCSDK_OnFrame_Planar pfOnFrame, IntPtr pvParam) { }
        public static void ICE_IPCSDK_Init() { }
        public static void ICE_IPCSDK_Fini() { }
        public static IntPtr ICE_IPCSDK_OpenPreview(string pcIP, Byte u8OverTCP, Byte u8MainStream, UInt32 hWnd, ICE_IPCSDK_OnPlate pfOnPlate, IntPtr pvPlateParam) => IntPtr.Zero;
        public static IntPtr ICE_IPCSDK_OpenPreview_Passwd(string pcIP, string pcPasswd, Byte u8OverTCP, Byte u8MainStream, UInt32 hWnd, ICE_IPCSDK_OnPlate pfOnPlate, IntPtr pvPlateParam) => IntPtr.Zero;
        public static Int32 ICE_IPCSDK_SetDrawLoop(IntPtr hSDK, UInt32 nEnableDraw) => 0;
        public static IntPtr ICE_IPCSDK_OpenDevice(string pcIP) => IntPtr.Zero;
        public static IntPtr ICE_IPCSDK_OpenDevice_Passwd(string pcIP, string pcPasswd) => IntPtr.Zero;
        public static IntPtr ICE_IPCSDK_Open(string pcIP, Byte u8OverTCP, UInt16 u16RTSPPort, UInt16 u16ICEPort, UInt16 u16OnvifPort, Byte u8MainStream, UInt32 pfOnStream, IntPtr pvStreamParam, UInt32 pfOnFrame, IntPtr pvFrameParam) => IntPtr.Zero;
        public static IntPtr ICE_IPCSDK_Open_Passwd(string pcIP, string pcPasswd, Byte u8OverTCP, UInt16 u16RTSPPort, UInt16 u16ICEPort, UInt16 u16OnvifPort, Byte u8MainStream, UInt32 pfOnStream, IntPtr pvStreamParam, UInt32 pfOnFrame, IntPtr pvFrameParam) => IntPtr.Zero;
        public static void ICE_IPCSDK_Close(IntPtr hSDK) { }
        public static UInt32 ICE_IPCSDK_EnableEnc(IntPtr hSDK, UInt32 u32EncId, Byte[] szPwd) => 0;
        public static UInt32 ICE_IPCSDK_ModifyEncPwd(IntPtr hSDK, Byte[] szOldPwd, Byte[] szNewPwd) => 0;
        public static UInt32 ICE_IPCSDK_SetDecPwd(IntPtr hSDK, Byte[] szPwd) => 0;
        public static UInt32 ICE_IPCSDK_StartStream(IntPtr hSDK, Byte u8MainStream, UInt32 hWnd) => 0;
        public static void ICE_IPCSDK_StopStream(IntPtr hSDK) { }
        public static UInt32 ICE_IPCSDK_OpenGate(IntPtr hSDK) => 0;
        public static UInt32 ICE_IPCSDK_ControlAlarmOut(IntPtr hSDK, UInt32 u32Index) => 0;
        public static UInt32 ICE_IPCSDK_GetAlarmOutConfig(IntPtr hSDK, UInt32 u32Index, ref UInt32 pu32IdleState, ref UInt32 pu32DelayTime, ref UInt32 pu32Reserve) => 0;
        public static UInt32 ICE_IPCSDK_SetAlarmOutConfig(IntPtr hSDK, UInt32 u32Index, UInt32 u32IdleState, UInt32 u32DelayTime, UInt32 u32Reserve) => 0;
        public static UInt32 ICE_IPCSDK_BeginTalk(IntPtr hSDK) => 0;
        public static void ICE_IPCSDK_EndTalk(IntPtr hSDK) { }
        public static UInt32 ICE_IPCSDK_Trigger(IntPtr hSDK, StringBuilder pcNumber, StringBuilder pcColor, Byte[] pcPicData, UInt32 u32PicSize, ref UInt32 pu32PicLen) => 0;
        public static UInt32 ICE_IPCSDK_TriggerExt(IntPtr hSDK) => 0;
        public static UInt32 ICE_IPCSDK_Capture(IntPtr hSDK, Byte[] pcPicData, UInt32 u32PicSize, ref UInt32 pu32PicLen) => 0;
        public static UInt32 ICE_IPCSDK_GetStatus(IntPtr hSDK) => 0;
        public static UInt32 ICE_IPCSDK_Reboot(IntPtr hSDK) => 0;
        public static UInt32 ICE_IPCSDK_SyncTime(IntPtr hSDK, UInt16 u16Year, Byte u8Month, Byte u8Day, Byte u8Hour, Byte u8Min, Byte u8Sec) => 0;
        public static UInt32 ICE_IPCSDK_TransSerialPort(IntPtr hSDK, Byte[] pcData, UInt32 u32Len) => 0;
        public static UInt32 ICE_IPCSDK_TransSerialPort_RS232(IntPtr hSDK, Byte[] pcData, UInt32 u32Len) => 0;
        public static UInt32 ICE_IPCSDK_GetDevID(IntPtr hSDK, StringBuilder szDevID) => 0;
        public static UInt32 ICE_IPCSDK_StartRecord(IntPtr hSDK, string pcFileName) => 0;
        public static void ICE_IPCSDK_StopRecord(IntPtr hSDK) { }
        public static UInt32 ICE_IPCSDK_SetOSDCfg(IntPtr hSDK, ref ICE_OSDAttr_S pstOSDAttr) => 0;
        public static UInt32 ICE_IPCSDK_WriteUserData(IntPtr hSDK, string pcData) => 0;
        public static UInt32 ICE_IPCSDK_ReadUserData(IntPtr hSDK, Byte[] pcData, Int32 nSize) => 0;
        public static UInt32 ICE_IPCSDK_WriteUserData_Binary(IntPtr hSDK, string pcData, UInt32 nOffset, UInt32 nLen) => 0;
        public static UInt32 ICE_IPCSDK_ReadUserData_Binary(IntPtr hSDK, Byte[] pcData, UInt32 nSize, UInt32 nOffset, UInt32 nLen) => 0;
        public static UInt32 ICE_IPCSDK_GetIPAddr(IntPtr hSDK, ref UInt32 pu32IP, ref UInt32 pu32Mask, ref UInt32 pu32Gateway) => 0;
        public static UInt32 ICE_IPCSDK_SetIPAddr(IntPtr hSDK, UInt32 u32IP, UInt32 u32Mask, UInt32 u32Gateway) => 0;
        public static void ICE_IPCSDK_SearchDev(StringBuilder szDevs) { }
        public static void ICE_IPCSDK_LogConfig(int openLog, string logPath) { }
        public static UInt32 ICE_IPCSDK_Broadcast(IntPtr hSDK, UInt16 nIndex) => 0;
        public static UInt32 ICE_IPCSDK_BroadcastGroup(IntPtr hSDK, string pcIndex) => 0;
        public static UInt32 ICE_IPCSDK_SetCity(IntPtr hSDK, UInt32 u32Index) => 0;
        public static float ICE_IPCSDK_VBR_CompareFeat(float[] _pfResFeat1, UInt32 _iFeat1Len, float[] _pfReaFeat2, UInt32 _iFeat2Len) => 0;
        public static UInt32 ICE_IPCSDK_SetLoop(IntPtr hSDK, UInt32 nLeft, UInt32 nBottom, UInt32 nRight, UInt32 nTop, UInt32 nWidth, UInt32 nHeight) => 0;
        public static UInt32 ICE_IPCSDK_GetLoop(IntPtr hSDK, ref UInt32 nLeft, ref UInt32 nBottom, ref UInt32 nRight, ref UInt32 nTop, UInt32 nWidth, UInt32 nHeight) => 0;
        public static UInt32 ICE_IPCSDK_SetTriggerMode(IntPtr hSDK, UInt32 u32TriggerMode) => 0;
        public static UInt32 ICE_IPCSDK_GetTriggerMode(IntPtr hSDK, ref UInt32 pu32TriggerMode) => 0;
        public static UInt32 ICE_IPCSDK_GetCameraInfo(IntPtr hSDK, ref ICE_CameraInfo pstCameraInfo) => 0;
        public static UInt32 ICE_IPCSDK_GetUARTCfg(IntPtr hSDK, ref ICE_UART_PARAM pstUARTCfg) => 0;
        public static UInt32 ICE_IPCSDK_SetUARTCfg(IntPtr hSDK, ref ICE_UART_PARAM pstUARTCfg) => 0;
        public static UInt32 ICE_IPCSDK_GetIOState(IntPtr hSDK, UInt32 u32Index, ref UInt32 pu32IOState, ref UInt32 pu32Reserve1, ref UInt32 pu32Reserve2) => 0;
        public static UInt32 ICE_IPCSDK_getOfflineVehicleInfo(IntPtr hSDK, Byte[] pcVehicleInfo, UInt32 u32InfoSize, ref UInt32 pu32InfoLen) => 0;
        public static UInt32 ICE_IPCSDK_getPayInfo(IntPtr hSDK, Byte[] pcPayInfo, UInt32 u32InfoSize, ref UInt32 pu32InfoLen) => 0;
        public static void ICE_IPCSDK_SetIOEventCallBack(IntPtr hSDK, ICE_IPCSDK_OnIOEvent pfOnIOEvent, IntPtr pvIOEventParam) { }
        public static UInt32 ICE_IPCSDK_SetVehicleBrand(IntPtr hSDK, Int32 s32FilterByPlate, Int32 s32EnableNoPlateVehicleBrand, Int32 s32EnableVehicleBrand) => 0;
        public static UInt32 ICE_IPCSDK_GetVehicleBrand(IntPtr hSDK, ref Int32 s32FilterByPlate, ref Int32 s32EnableNoPlateVehicleBrand, ref Int32 s32EnableVehicleBrand) => 0;
        public static UInt32 ICE_IPCSDK_CheckLicense(IntPtr hSDK, Byte[] license) => 0;
    }

    /// <summary>
    /// The 32-bit library answers as the 64-bit one.
    /// </summary>
    public class Ipcsdk32 : Ipcsdk64
    {
    }
}
