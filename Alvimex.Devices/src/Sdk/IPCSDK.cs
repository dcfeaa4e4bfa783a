/*
 * Exposes a camera SDK to managed code as one static facade: every public method checks
 * Environment.Is64BitProcess and forwards its arguments unchanged to the same-named member of
 * Ipcsdk64 or Ipcsdk32, returning that call's result. Native events come back through the delegate
 * types declared at the top, which callers hand to the Set...Callback methods or to the
 * OpenPreview methods. The two structs describe fixed-layout records for reading native memory.
 * The static constructor runs native Init before any static member of the class is first used and
 * registers Fini with SDKManager for shutdown. Callers open a device to get a handle, pass that
 * handle as hSDK to the operation methods, and release it with ICE_IPCSDK_Close.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Alvimex.Comm;

namespace Sdk
{
    /// <summary>
    /// Environment.Is64BitProcess cannot change while a process runs, so a given process reaches
    /// only one of the two bindings for its whole life. Mixing handles between them is therefore
    /// impossible in practice. The class holds no fields of its own; all device state lives behind
    /// the IntPtr handles the open methods return.
    /// </summary>
    public static class IPCSDK
    {

        #region DelegateDefined

        /// <summary>
        /// The only callback type with an explicit StdCall attribute; the others use the runtime
        /// default for delegates, Winapi, which resolves to the platform's standard convention. A
        /// delegate instance passed to native code is not kept alive by this class, so the caller
        /// must hold a reference to it for as long as the camera may still invoke it, or the
        /// garbage collector can reclaim the thunk. The pcIP, pcNumber and pcColor strings are
        /// converted from ANSI using the system code page.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ICE_IPCSDK_OnPlate(
            IntPtr pvParam,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcNumber,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcColor,
            IntPtr pcPicData,
            uint u32PicLen,
            IntPtr pcCloseUpPicData,
            uint u32CloseUpPicLen,
            short nSpeed,
            short nVehicleType,
            short nReserved1,
            short nReserved2,
            float fPlateConfidence,
            uint u32VehicleColor,
            uint u32PlateType,
            uint u32VehicleDir,
            uint u32AlarmType,
            uint u32SerialNum,
            uint uCapTime, uint u32ResultHigh, uint u32ResultLow);

        /// <summary>
        /// Like ICE_IPCSDK_OnPlate, but the capture time comes third and the plate rectangle is
        /// given as four shorts in left, top, right, bottom order. pcPicData and pcCloseUpPicData
        /// point to native bytes; copy u32PicLen or u32CloseUpPicLen bytes with Marshal.Copy into a
        /// managed array to keep the image. A zero length means there is nothing to copy for that
        /// picture.
        /// </summary>
        public delegate void ICE_IPCSDK_OnPastPlate(
            IntPtr pvParam,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
            uint u32CapTime,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcNumber,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcColor,
            IntPtr pcPicData,
            uint u32PicLen,
            IntPtr pcCloseUpPicData,
            uint u32CloseUpPicLen,
            short s16PlatePosLeft,
            short s16PlatePosTop,
            short s16PlatePosRight,
            short s16PlatePosBottom,
            float fPlateConfidence,
            uint u32VehicleColor,
            uint u32PlateType,
            uint u32VehicleDir,
            uint u32AlarmType,
            uint u32Reserved1,
            uint u32Reserved2,
            uint u32Reserved3,
            uint u32Reserved4);

        /// <summary>
        /// Serial data arrives as a native pointer plus a byte count. Read it with
        /// Marshal.Copy(pcData, buffer, 0, (int)u32Len) into a byte array of at least u32Len bytes.
        /// The count is unsigned, so a value above int.MaxValue would overflow the cast.
        /// </summary>
        public delegate void ICE_IPCSDK_OnSerialPort(
            IntPtr pvParam,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
            IntPtr pcData,
            uint u32Len);

        /// <summary>
        /// Has the same signature as ICE_IPCSDK_OnSerialPort but is a separate delegate type, so
        /// each registration method accepts only its own type. A method group still converts to
        /// either one, which lets one handler serve both ports.
        /// </summary>
        public delegate void ICE_IPCSDK_OnSerialPort_RS232(
            IntPtr pvParam,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
            IntPtr pcData,
            uint u32Len);

        /// <summary>
        /// The event type and the four data words are passed through raw. This class gives them no
        /// meaning, so any decoding belongs to the handler.
        /// </summary>
        public delegate void ICE_IPCSDK_OnDeviceEvent(
            IntPtr pvParam,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
            uint u32EventType,
            uint u32EventData1,
            uint u32EventData2,
            uint u32EventData3,
            uint u32EventData4);

        /// <summary>
        /// Delivers a decoded frame as three separate Y, U and V planes. Row r of the Y plane
        /// starts at pu8DataY + r * s32LinesizeY; the same holds for U and V with their own line
        /// sizes. Use the line size, not s32Width, as the step between rows. Only
        /// ICE_IPCSDK_SetFrameCallback accepts this type; the Open methods take their frame
        /// callback as a plain UInt32.
        /// </summary>
        public delegate void ICE_IPCSDK_OnFrame_Planar(
            IntPtr pvParam,
            uint u32Timestamp,
            IntPtr pu8DataY,
            IntPtr pu8DataU,
            IntPtr pu8DataV,
            Int32 s32LinesizeY,
            Int32 s32LinesizeU,
            Int32 s32LinesizeV,
            Int32 s32Width,
            Int32 s32Height);

        /// <summary>
        /// Same shape as ICE_IPCSDK_OnDeviceEvent. It is registered through
        /// ICE_IPCSDK_SetIOEventCallBack, and the four IO data words are passed through
        /// uninterpreted.
        /// </summary>
        public delegate void ICE_IPCSDK_OnIOEvent(
            IntPtr pvParam,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
            uint u32EventType,
            uint u32IOData1,
            uint u32IOData2,
            uint u32IOData3,
            uint u32IOData4);
        #endregion

        #region VBRDelegateDefined 二次识别
        /// <summary>
        /// No StructLayout attribute is given, so the C# default of sequential layout with ANSI
        /// strings applies. The marshaled size is 20 + 88 bytes of text, then 20 floats (80 bytes),
        /// then 4 uints (16 bytes), for 204 bytes in total. fResFeature is the array to hand to
        /// ICE_IPCSDK_VBR_CompareFeat, with a length of 20.
        /// </summary>
        public struct ICE_VBR_RESULT_S
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string szLogName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 88)]
            public string reserve;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.R4)]
            public float[] fResFeature;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U4)]
            public UInt32[] iReserved;
        };
        /// <summary>
        /// The layout differs between 32-bit and 64-bit processes because pstVbrResult is
        /// pointer-sized. data starts at offset 132 in a 32-bit process and at 136 in a 64-bit one,
        /// where the pointer is aligned to 8 after the 128-byte file name. Read the result record
        /// with Marshal.PtrToStructure&lt;ICE_VBR_RESULT_S&gt; only when pstVbrResult is not
        /// IntPtr.Zero.
        /// </summary>
        public struct ICE_VDC_PICTRUE_INFO_S
        {

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String cFileName;       //图片文件名
            public IntPtr pstVbrResult;     //ICE_VBR_RESULT_S * 识别结果参数
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 232)]
            public String data; //保存内部数据 慎用
            public ICE_VLPR_OUTPUT_S stPlateInfo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public String data2; //保存内部数据 慎用
        };

        #endregion
        /// <summary>
        /// The runtime runs this once, before the first access to any static member. Native Init
        /// therefore precedes any open or operation call made through this class.
        /// </summary>
        static IPCSDK()
        {
            // Registration comes after Init inside the same try. If Init throws, Fini is never
            // registered, and if RegisterSDK throws, Init has run but nothing will call Fini.
            try
            {
                ICE_IPCSDK_Init();
                SDKManager.Instance.RegisterSDK("IPCSDK", () => ICE_IPCSDK_Fini());
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the type still finishes initializing.
                // Later calls are not blocked by a TypeInitializationException; they go on to
                // reach the native binding directly.
                LogHelper.Trace($"[IPCSDK]初始化异常:{ex.Message}");
            }
        }

        #region SDK回调相关
        /// <summary>
        /// Replaces or sets the plate callback on an already opened handle, for handles opened
        /// without one, such as those from ICE_IPCSDK_OpenDevice. The delegate must be kept
        /// referenced by the caller for as long as it stays registered.
        /// </summary>
        public static void ICE_IPCSDK_SetPlateCallback(
            IntPtr hSDK,
            ICE_IPCSDK_OnPlate pfOnPlate,
            IntPtr pvParam)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_SetPlateCallback(hSDK, pfOnPlate, pvParam);
            else
                Ipcsdk32.ICE_IPCSDK_SetPlateCallback(hSDK, pfOnPlate, pvParam);
        }

        /// <summary>
        /// Registers the handler for ICE_IPCSDK_OnPastPlate records on the given handle. As with
        /// the other registrations, this class stores no reference to the delegate.
        /// </summary>
        public static void ICE_IPCSDK_SetPastPlateCallBack(
            IntPtr hSDK,
            ICE_IPCSDK_OnPastPlate pfOnPastPlate,
            IntPtr pvPastPlateParam)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_SetPastPlateCallBack(hSDK, pfOnPastPlate, pvPastPlateParam);
            else
                Ipcsdk32.ICE_IPCSDK_SetPastPlateCallBack(hSDK, pfOnPastPlate, pvPastPlateParam);
        }
        /// <summary>
        /// Registers ICE_IPCSDK_OnSerialPort for the port written by ICE_IPCSDK_TransSerialPort.
        /// The RS232 pair below is registered separately.
        /// </summary>
        public static void ICE_IPCSDK_SetSerialPortCallBack(
            IntPtr hSDK,
            ICE_IPCSDK_OnSerialPort pfOnSerialPort,
            IntPtr pvSerialPortParam)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_SetSerialPortCallBack(hSDK, pfOnSerialPort, pvSerialPortParam);
            else
                Ipcsdk32.ICE_IPCSDK_SetSerialPortCallBack(hSDK, pfOnSerialPort, pvSerialPortParam);
        }

        /// <summary>
        /// The RS232 counterpart of the serial registration. It pairs with
        /// ICE_IPCSDK_TransSerialPort_RS232 for sending.
        /// </summary>
        public static void ICE_IPCSDK_SetSerialPortCallBack_RS232(
            IntPtr hSDK,
            ICE_IPCSDK_OnSerialPort_RS232 pfOnSerialPort,
            IntPtr pvSerialPortParam)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_SetSerialPortCallBack_RS232(hSDK, pfOnSerialPort, pvSerialPortParam);
            else
                Ipcsdk32.ICE_IPCSDK_SetSerialPortCallBack_RS232(hSDK, pfOnSerialPort, pvSerialPortParam);
        }

        /// <summary>
        /// Events are delivered per handle, so each opened device needs its own registration.
        /// </summary>
        public static void ICE_IPCSDK_SetDeviceEventCallBack(
            IntPtr hSDK,
            ICE_IPCSDK_OnDeviceEvent pfOnDeviceEvent,
            IntPtr pvDeviceEventParam)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_SetDeviceEventCallBack(hSDK, pfOnDeviceEvent, pvDeviceEventParam);
            else
                Ipcsdk32.ICE_IPCSDK_SetDeviceEventCallBack(hSDK, pfOnDeviceEvent, pvDeviceEventParam);
        }

        /// <summary>
        /// This is the path for receiving ICE_IPCSDK_OnFrame_Planar with managed marshaling, since
        /// ICE_IPCSDK_Open and ICE_IPCSDK_Open_Passwd take their frame callback as a raw UInt32.
        /// </summary>
        public static void ICE_IPCSDK_SetFrameCallback(
            IntPtr hSDK,
            ICE_IPCSDK_OnFrame_Planar pfOnFrame,
            IntPtr pvParam)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_SetFrameCallback(hSDK, pfOnFrame, pvParam);
            else
                Ipcsdk32.ICE_IPCSDK_SetFrameCallback(hSDK, pfOnFrame, pvParam);
        }
        #endregion
        #region SDK系统函数
        /// <summary>
        /// The static constructor already calls this. An explicit call runs native Init a second
        /// time.
        /// </summary>
        public static void ICE_IPCSDK_Init()
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_Init();
            else
                Ipcsdk32.ICE_IPCSDK_Init();
        }
        /// <summary>
        /// The same function is registered with SDKManager under "IPCSDK" by the static
        /// constructor, so a direct call and SDKManager's shutdown call both reach native Fini.
        /// Open handles should be closed before either of them runs.
        /// </summary>
        public static void ICE_IPCSDK_Fini()
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_Fini();
            else
                Ipcsdk32.ICE_IPCSDK_Fini();
        }
        #endregion
        #region 打开、关闭
        /// <summary>
        /// Opens a device with live preview and the plate callback in one call. The returned IntPtr
        /// is the hSDK value that the other methods and ICE_IPCSDK_Close take. hWnd is passed as a
        /// 32-bit value in both 32-bit and 64-bit processes.
        /// </summary>
        public static IntPtr ICE_IPCSDK_OpenPreview(
        [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
            Byte u8OverTCP,
            Byte u8MainStream,
            UInt32 hWnd,
            ICE_IPCSDK_OnPlate pfOnPlate,
            IntPtr pvPlateParam)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_OpenPreview(pcIP, u8OverTCP, u8MainStream, hWnd, pfOnPlate, pvPlateParam);
            else
                return Ipcsdk32.ICE_IPCSDK_OpenPreview(pcIP, u8OverTCP, u8MainStream, hWnd, pfOnPlate, pvPlateParam);
        }

        /// <summary>
        /// Same as ICE_IPCSDK_OpenPreview plus a password, which is converted to ANSI like the IP
        /// string.
        /// </summary>
        public static IntPtr ICE_IPCSDK_OpenPreview_Passwd(
            [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
            [MarshalAs(UnmanagedType.LPStr)] string pcPasswd,
            Byte u8OverTCP,
            Byte u8MainStream,
            UInt32 hWnd,
            ICE_IPCSDK_OnPlate pfOnPlate,
            IntPtr pvPlateParam)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_OpenPreview_Passwd(pcIP, pcPasswd, u8OverTCP, u8MainStream, hWnd,
                    pfOnPlate, pvPlateParam);
            else
                return Ipcsdk32.ICE_IPCSDK_OpenPreview_Passwd(pcIP, pcPasswd, u8OverTCP, u8MainStream, hWnd,
                    pfOnPlate, pvPlateParam);
        }

        /// <summary>
        /// Acts on a handle from one of the open methods; nEnableDraw is passed through as a raw
        /// UInt32 flag.
        /// </summary>
        public static Int32 ICE_IPCSDK_SetDrawLoop(IntPtr hSDK, UInt32 nEnableDraw)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SetDrawLoop(hSDK, nEnableDraw);
            else
                return Ipcsdk32.ICE_IPCSDK_SetDrawLoop(hSDK, nEnableDraw);
        }

        /// <summary>
        /// Opens with only an IP, so no window, stream selection or plate callback is given.
        /// Callbacks are added afterwards with the Set...Callback methods.
        /// </summary>
        public static IntPtr ICE_IPCSDK_OpenDevice([In][MarshalAs(UnmanagedType.LPStr)] string pcIP)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_OpenDevice(pcIP);
            else
                return Ipcsdk32.ICE_IPCSDK_OpenDevice(pcIP);
        }

        /// <summary>
        /// The password variant of ICE_IPCSDK_OpenDevice. It takes the same single IP string plus
        /// an ANSI password.
        /// </summary>
        public static IntPtr ICE_IPCSDK_OpenDevice_Passwd([In][MarshalAs(UnmanagedType.LPStr)] string pcIP, [In][MarshalAs(UnmanagedType.LPStr)] string pcPasswd)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_OpenDevice_Passwd(pcIP, pcPasswd);
            else
                return Ipcsdk32.ICE_IPCSDK_OpenDevice_Passwd(pcIP, pcPasswd);
        }

        /// <summary>
        /// Takes explicit RTSP, ICE and ONVIF ports as 16-bit values. pfOnStream and pfOnFrame are
        /// plain UInt32 values here rather than delegate types, so no delegate marshaling happens
        /// for them.
        /// </summary>
        public static IntPtr ICE_IPCSDK_Open(
            [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
            Byte u8OverTCP,
            UInt16 u16RTSPPort,
            UInt16 u16ICEPort,
            UInt16 u16OnvifPort,
            Byte u8MainStream,
            UInt32 pfOnStream,
            IntPtr pvStreamParam,
            UInt32 pfOnFrame,
            IntPtr pvFrameParam)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_Open(pcIP, u8OverTCP, u16RTSPPort, u16ICEPort, u16OnvifPort,
                    u8MainStream, pfOnStream, pvStreamParam, pfOnFrame, pvFrameParam);
            else
                return Ipcsdk32.ICE_IPCSDK_Open(pcIP, u8OverTCP, u16RTSPPort, u16ICEPort, u16OnvifPort,
                    u8MainStream, pfOnStream, pvStreamParam, pfOnFrame, pvFrameParam);
        }

        /// <summary>
        /// Same parameter order as ICE_IPCSDK_Open with the password inserted second.
        /// </summary>
        public static IntPtr ICE_IPCSDK_Open_Passwd(
            [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcPasswd,
            Byte u8OverTCP,
            UInt16 u16RTSPPort,
            UInt16 u16ICEPort,
            UInt16 u16OnvifPort,
            Byte u8MainStream,
            UInt32 pfOnStream,
            IntPtr pvStreamParam,
            UInt32 pfOnFrame,
            IntPtr pvFrameParam)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_Open_Passwd(pcIP, pcPasswd, u8OverTCP, u16RTSPPort, u16ICEPort,
                    u16OnvifPort, u8MainStream, pfOnStream, pvStreamParam, pfOnFrame, pvFrameParam);
            else
                return Ipcsdk32.ICE_IPCSDK_Open_Passwd(pcIP, pcPasswd, u8OverTCP, u16RTSPPort, u16ICEPort,
                    u16OnvifPort, u8MainStream, pfOnStream, pvStreamParam, pfOnFrame, pvFrameParam);
        }

        /// <summary>
        /// Releases a handle from any of the open methods. The handle must not be passed to other
        /// methods after this call.
        /// </summary>
        public static void ICE_IPCSDK_Close(IntPtr hSDK)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_Close(hSDK);
            else
                Ipcsdk32.ICE_IPCSDK_Close(hSDK);
        }
        #endregion
        #region 操作相关

        /// <summary>
        /// Byte arrays are blittable, so the marshaler pins szPwd and native code reads the managed
        /// memory directly for the duration of the call.
        /// </summary>
        public static UInt32 ICE_IPCSDK_EnableEnc(IntPtr hSDK, UInt32 u32EncId, Byte[] szPwd)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_EnableEnc(hSDK, u32EncId, szPwd);
            else
                return Ipcsdk32.ICE_IPCSDK_EnableEnc(hSDK, u32EncId, szPwd);
        }

        /// <summary>
        /// Both passwords are passed as pinned byte arrays, the same way as in
        /// ICE_IPCSDK_EnableEnc.
        /// </summary>
        public static UInt32 ICE_IPCSDK_ModifyEncPwd(IntPtr hSDK, Byte[] szOldPwd, Byte[] szNewPwd)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_ModifyEncPwd(hSDK, szOldPwd, szNewPwd);
            else
                return Ipcsdk32.ICE_IPCSDK_ModifyEncPwd(hSDK, szOldPwd, szNewPwd);
        }

        /// <summary>
        /// Passes a single password byte array, pinned for the call in the same way.
        /// </summary>
        public static UInt32 ICE_IPCSDK_SetDecPwd(IntPtr hSDK, Byte[] szPwd)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SetDecPwd(hSDK, szPwd);
            else
                return Ipcsdk32.ICE_IPCSDK_SetDecPwd(hSDK, szPwd);
        }

        /// <summary>
        /// Pairs with ICE_IPCSDK_StopStream. u8MainStream selects the stream as a byte flag, and
        /// hWnd is again a 32-bit value.
        /// </summary>
        public static UInt32 ICE_IPCSDK_StartStream(IntPtr hSDK, Byte u8MainStream, UInt32 hWnd)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_StartStream(hSDK, u8MainStream, hWnd);
            else
                return Ipcsdk32.ICE_IPCSDK_StartStream(hSDK, u8MainStream, hWnd);
        }

        /// <summary>
        /// Stops the stream started by ICE_IPCSDK_StartStream on the same handle; it returns
        /// nothing, so there is no status to check.
        /// </summary>
        public static void ICE_IPCSDK_StopStream(IntPtr hSDK)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_StopStream(hSDK);
            else
                Ipcsdk32.ICE_IPCSDK_StopStream(hSDK);
        }

        /// <summary>
        /// Takes only the handle; the UInt32 result is the native status, passed back unchanged.
        /// </summary>
        public static UInt32 ICE_IPCSDK_OpenGate(IntPtr hSDK)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_OpenGate(hSDK);
            else
                return Ipcsdk32.ICE_IPCSDK_OpenGate(hSDK);
        }

        /// <summary>
        /// u32Index picks the output. The same index space is used by ICE_IPCSDK_GetAlarmOutConfig
        /// and ICE_IPCSDK_SetAlarmOutConfig.
        /// </summary>
        public static UInt32 ICE_IPCSDK_ControlAlarmOut(IntPtr hSDK, UInt32 u32Index)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_ControlAlarmOut(hSDK, u32Index);
            else
                return Ipcsdk32.ICE_IPCSDK_ControlAlarmOut(hSDK, u32Index);
        }

        /// <summary>
        /// The three ref arguments are out-values filled by native code. C# still requires them to
        /// be assigned before the call, so initialize them, for example to 0.
        /// </summary>
        public static UInt32 ICE_IPCSDK_GetAlarmOutConfig(IntPtr hSDK, UInt32 u32Index, ref UInt32 pu32IdleState, ref UInt32 pu32DelayTime, ref UInt32 pu32Reserve)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_GetAlarmOutConfig(hSDK, u32Index, ref pu32IdleState, ref pu32DelayTime, ref pu32Reserve);
            else
                return Ipcsdk32.ICE_IPCSDK_GetAlarmOutConfig(hSDK, u32Index, ref pu32IdleState, ref pu32DelayTime, ref pu32Reserve);
        }

        /// <summary>
        /// Mirrors the getter's three values, passed by value, so a read-modify-write goes get,
        /// change, set.
        /// </summary>
        public static UInt32 ICE_IPCSDK_SetAlarmOutConfig(IntPtr hSDK, UInt32 u32Index, UInt32 u32IdleState, UInt32 u32DelayTime, UInt32 u32Reserve)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SetAlarmOutConfig(hSDK, u32Index, u32IdleState, u32DelayTime, u32Reserve);
            else
                return Ipcsdk32.ICE_IPCSDK_SetAlarmOutConfig(hSDK, u32Index, u32IdleState, u32DelayTime, u32Reserve);
        }

        /// <summary>
        /// Pairs with ICE_IPCSDK_EndTalk on the same handle.
        /// </summary>
        public static UInt32 ICE_IPCSDK_BeginTalk(IntPtr hSDK)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_BeginTalk(hSDK);
            else
                return Ipcsdk32.ICE_IPCSDK_BeginTalk(hSDK);
        }

        /// <summary>
        /// Ends the talk begun by ICE_IPCSDK_BeginTalk; it returns nothing, so there is no status
        /// to check.
        /// </summary>
        public static void ICE_IPCSDK_EndTalk(IntPtr hSDK)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_EndTalk(hSDK);
            else
                Ipcsdk32.ICE_IPCSDK_EndTalk(hSDK);
        }

        /// <summary>
        /// Native code writes into caller-owned buffers. The StringBuilders need enough Capacity
        /// beforehand, and pcPicData must be at least u32PicSize bytes. For example, with new
        /// byte[1048576] and u32PicSize 1048576, the image is the first pu32PicLen bytes after the
        /// call returns.
        /// </summary>
        public static UInt32 ICE_IPCSDK_Trigger(IntPtr hSDK, StringBuilder pcNumber, StringBuilder pcColor,
            Byte[] pcPicData, UInt32 u32PicSize, ref UInt32 pu32PicLen)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_Trigger(hSDK, pcNumber, pcColor, pcPicData,
                    u32PicSize, ref pu32PicLen);
            else
                return Ipcsdk32.ICE_IPCSDK_Trigger(hSDK, pcNumber, pcColor, pcPicData,
                    u32PicSize, ref pu32PicLen);
        }

        /// <summary>
        /// Takes only the handle. Unlike ICE_IPCSDK_Trigger, it receives no plate text or picture
        /// through its arguments.
        /// </summary>
        public static UInt32 ICE_IPCSDK_TriggerExt(IntPtr hSDK)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_TriggerExt(hSDK);
            else
                return Ipcsdk32.ICE_IPCSDK_TriggerExt(hSDK);
        }

        /// <summary>
        /// Same buffer contract as ICE_IPCSDK_Trigger: pass the array and its capacity, then read
        /// pu32PicLen bytes.
        /// </summary>
        public static UInt32 ICE_IPCSDK_Capture(IntPtr hSDK, Byte[] pcPicData, UInt32 u32PicSize, ref UInt32 pu32PicLen)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_Capture(hSDK, pcPicData, u32PicSize, ref pu32PicLen);
            else
                return Ipcsdk32.ICE_IPCSDK_Capture(hSDK, pcPicData, u32PicSize, ref pu32PicLen);
        }

        /// <summary>
        /// The status comes back as the raw return value; this class does not interpret it.
        /// </summary>
        public static UInt32 ICE_IPCSDK_GetStatus(IntPtr hSDK)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_GetStatus(hSDK);
            else
                return Ipcsdk32.ICE_IPCSDK_GetStatus(hSDK);
        }

        /// <summary>
        /// Takes only the handle; the return value is the native status, passed through as is.
        /// </summary>
        public static UInt32 ICE_IPCSDK_Reboot(IntPtr hSDK)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_Reboot(hSDK);
            else
                return Ipcsdk32.ICE_IPCSDK_Reboot(hSDK);
        }

        /// <summary>
        /// The date is split into a 16-bit year and single-byte fields. From a DateTime d, pass
        /// (ushort)d.Year, (byte)d.Month, (byte)d.Day, (byte)d.Hour, (byte)d.Minute and
        /// (byte)d.Second. For 2024-03-05 14:07:09 that is 2024, 3, 5, 14, 7, 9.
        /// </summary>
        public static UInt32 ICE_IPCSDK_SyncTime(IntPtr hSDK, UInt16 u16Year, Byte u8Month, Byte u8Day,
            Byte u8Hour, Byte u8Min, Byte u8Sec)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SyncTime(hSDK, u16Year, u8Month, u8Day, u8Hour, u8Min, u8Sec);
            else
                return Ipcsdk32.ICE_IPCSDK_SyncTime(hSDK, u16Year, u8Month, u8Day, u8Hour, u8Min, u8Sec);
        }

        /// <summary>
        /// Native code reads u32Len bytes from the pinned pcData array, so u32Len should not exceed
        /// pcData.Length. Replies arrive through ICE_IPCSDK_OnSerialPort, not through this return
        /// value.
        /// </summary>
        public static UInt32 ICE_IPCSDK_TransSerialPort(IntPtr hSDK, Byte[] pcData, UInt32 u32Len)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_TransSerialPort(hSDK, pcData, u32Len);
            else
                return Ipcsdk32.ICE_IPCSDK_TransSerialPort(hSDK, pcData, u32Len);
        }

        /// <summary>
        /// Same contract as ICE_IPCSDK_TransSerialPort, with replies delivered to the RS232
        /// callback instead.
        /// </summary>
        public static UInt32 ICE_IPCSDK_TransSerialPort_RS232(IntPtr hSDK, Byte[] pcData, UInt32 u32Len)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_TransSerialPort_RS232(hSDK, pcData, u32Len);
            else
                return Ipcsdk32.ICE_IPCSDK_TransSerialPort_RS232(hSDK, pcData, u32Len);
        }

        /// <summary>
        /// szDevID is filled in place, so give it enough Capacity before the call.
        /// </summary>
        public static UInt32 ICE_IPCSDK_GetDevID(IntPtr hSDK, StringBuilder szDevID)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_GetDevID(hSDK, szDevID);
            else
                return Ipcsdk32.ICE_IPCSDK_GetDevID(hSDK, szDevID);
        }

        /// <summary>
        /// The file name goes through ANSI conversion, so characters outside the system code page
        /// may not survive. Pairs with ICE_IPCSDK_StopRecord.
        /// </summary>
        public static UInt32 ICE_IPCSDK_StartRecord(IntPtr hSDK, [In][MarshalAs(UnmanagedType.LPStr)] string pcFileName)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_StartRecord(hSDK, pcFileName);
            else
                return Ipcsdk32.ICE_IPCSDK_StartRecord(hSDK, pcFileName);
        }

        /// <summary>
        /// Stops the recording started by ICE_IPCSDK_StartRecord on the same handle; it returns
        /// nothing.
        /// </summary>
        public static void ICE_IPCSDK_StopRecord(IntPtr hSDK)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_StopRecord(hSDK);
            else
                Ipcsdk32.ICE_IPCSDK_StopRecord(hSDK);
        }

        /// <summary>
        /// The struct is passed by reference, so native code sees the caller's copy and may write
        /// back into it.
        /// </summary>
        public static UInt32 ICE_IPCSDK_SetOSDCfg(IntPtr hSDK, ref ICE_OSDAttr_S pstOSDAttr)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SetOSDCfg(hSDK, ref pstOSDAttr);
            else
                return Ipcsdk32.ICE_IPCSDK_SetOSDCfg(hSDK, ref pstOSDAttr);
        }

        /// <summary>
        /// Writes text as an ANSI string. The matching read is ICE_IPCSDK_ReadUserData.
        /// </summary>
        public static UInt32 ICE_IPCSDK_WriteUserData(IntPtr hSDK, [In][MarshalAs(UnmanagedType.LPStr)] string pcData)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_WriteUserData(hSDK, pcData);
            else
                return Ipcsdk32.ICE_IPCSDK_WriteUserData(hSDK, pcData);
        }

        /// <summary>
        /// nSize tells native code how many bytes pcData can take; pass pcData.Length.
        /// </summary>
        public static UInt32 ICE_IPCSDK_ReadUserData(IntPtr hSDK, Byte[] pcData, Int32 nSize)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_ReadUserData(hSDK, pcData, nSize);
            else
                return Ipcsdk32.ICE_IPCSDK_ReadUserData(hSDK, pcData, nSize);
        }

        /// <summary>
        /// Unlike the name suggests, pcData is still a string marshaled as ANSI. nOffset and nLen
        /// select the region to write.
        /// </summary>
        public static UInt32 ICE_IPCSDK_WriteUserData_Binary(IntPtr hSDK,
            [In][MarshalAs(UnmanagedType.LPStr)] string pcData, UInt32 nOffset, UInt32 nLen)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_WriteUserData_Binary(hSDK, pcData, nOffset, nLen);
            else
                return Ipcsdk32.ICE_IPCSDK_WriteUserData_Binary(hSDK, pcData, nOffset, nLen);
        }

        /// <summary>
        /// nSize is the buffer's capacity, while nOffset and nLen select the region to read. For
        /// example, reading 64 bytes at offset 128 into new byte[64] passes 64, 128, 64.
        /// </summary>
        public static UInt32 ICE_IPCSDK_ReadUserData_Binary(IntPtr hSDK, Byte[] pcData, UInt32 nSize, UInt32 nOffset, UInt32 nLen)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_ReadUserData_Binary(hSDK, pcData, nSize, nOffset, nLen);
            else
                return Ipcsdk32.ICE_IPCSDK_ReadUserData_Binary(hSDK, pcData, nSize, nOffset, nLen);
        }

        /// <summary>
        /// Each address is packed into one UInt32, and this class does no byte-order conversion.
        /// The ref arguments must be assigned before the call.
        /// </summary>
        public static UInt32 ICE_IPCSDK_GetIPAddr(IntPtr hSDK, ref UInt32 pu32IP, ref UInt32 pu32Mask, ref UInt32 pu32Gateway)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_GetIPAddr(hSDK, ref pu32IP, ref pu32Mask, ref pu32Gateway);
            else
                return Ipcsdk32.ICE_IPCSDK_GetIPAddr(hSDK, ref pu32IP, ref pu32Mask, ref pu32Gateway);
        }

        /// <summary>
        /// Takes the same three packed values as ICE_IPCSDK_GetIPAddr, passed by value.
        /// </summary>
        public static UInt32 ICE_IPCSDK_SetIPAddr(IntPtr hSDK, UInt32 u32IP, UInt32 u32Mask, UInt32 u32Gateway)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SetIPAddr(hSDK, u32IP, u32Mask, u32Gateway);
            else
                return Ipcsdk32.ICE_IPCSDK_SetIPAddr(hSDK, u32IP, u32Mask, u32Gateway);
        }

        /// <summary>
        /// Needs no handle, so it can run before any device is opened. Results are written into
        /// szDevs, which must have enough Capacity.
        /// </summary>
        public static void ICE_IPCSDK_SearchDev(StringBuilder szDevs)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_SearchDev(szDevs);
            else
                Ipcsdk32.ICE_IPCSDK_SearchDev(szDevs);
        }

        /// <summary>
        /// logPath has no MarshalAs attribute here, so its conversion follows the declarations in
        /// Ipcsdk64 and Ipcsdk32.
        /// </summary>
        public static void ICE_IPCSDK_LogConfig(int openLog, string logPath)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_LogConfig(openLog, logPath);
            else
                Ipcsdk32.ICE_IPCSDK_LogConfig(openLog, logPath);
        }

        /// <summary>
        /// Selects a single entry by a 16-bit index.
        /// </summary>
        public static UInt32 ICE_IPCSDK_Broadcast(IntPtr hSDK, UInt16 nIndex)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_Broadcast(hSDK, nIndex);
            else
                return Ipcsdk32.ICE_IPCSDK_Broadcast(hSDK, nIndex);
        }

        /// <summary>
        /// Takes the group as one string instead of a numeric index.
        /// </summary>
        public static UInt32 ICE_IPCSDK_BroadcastGroup(IntPtr hSDK, [In][MarshalAs(UnmanagedType.LPStr)] string pcIndex)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_BroadcastGroup(hSDK, pcIndex);
            else
                return Ipcsdk32.ICE_IPCSDK_BroadcastGroup(hSDK, pcIndex);
        }

        /// <summary>
        /// u32Index is passed through unchanged; this class keeps no table of its values.
        /// </summary>
        public static UInt32 ICE_IPCSDK_SetCity(IntPtr hSDK, UInt32 u32Index)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SetCity(hSDK, u32Index);
            else
                return Ipcsdk32.ICE_IPCSDK_SetCity(hSDK, u32Index);
        }

        /// <summary>
        /// Needs no handle. To compare two ICE_VBR_RESULT_S records, pass each fResFeature array
        /// with a length of 20.
        /// </summary>
        public static float ICE_IPCSDK_VBR_CompareFeat(float[] _pfResFeat1, UInt32 _iFeat1Len, float[] _pfReaFeat2, UInt32 _iFeat2Len)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_VBR_CompareFeat(_pfResFeat1, _iFeat1Len, _pfReaFeat2, _iFeat2Len);
            else
                return Ipcsdk32.ICE_IPCSDK_VBR_CompareFeat(_pfResFeat1, _iFeat1Len, _pfReaFeat2, _iFeat2Len);
        }

        /// <summary>
        /// The coordinates are ordered left, bottom, right, top rather than left, top, right,
        /// bottom, so check the argument order when calling. nWidth and nHeight are passed
        /// alongside them.
        /// </summary>
        public static UInt32 ICE_IPCSDK_SetLoop(IntPtr hSDK, UInt32 nLeft, UInt32 nBottom, UInt32 nRight, UInt32 nTop, UInt32 nWidth, UInt32 nHeight)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SetLoop(hSDK, nLeft, nBottom, nRight, nTop, nWidth, nHeight);
            else
                return Ipcsdk32.ICE_IPCSDK_SetLoop(hSDK, nLeft, nBottom, nRight, nTop, nWidth, nHeight);
        }
        /// <summary>
        /// The four coordinates come back through ref in the same left, bottom, right, top order,
        /// while nWidth and nHeight are inputs passed by value.
        /// </summary>
        public static UInt32 ICE_IPCSDK_GetLoop(IntPtr hSDK, ref UInt32 nLeft, ref UInt32 nBottom, ref UInt32 nRight, ref UInt32 nTop, UInt32 nWidth, UInt32 nHeight)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_GetLoop(hSDK, ref nLeft, ref nBottom, ref nRight, ref nTop, nWidth, nHeight);
            else
                return Ipcsdk32.ICE_IPCSDK_GetLoop(hSDK, ref nLeft, ref nBottom, ref nRight, ref nTop, nWidth, nHeight);
        }
        /// <summary>
        /// The mode is a raw UInt32; ICE_IPCSDK_GetTriggerMode reads it back.
        /// </summary>
        public static UInt32 ICE_IPCSDK_SetTriggerMode(IntPtr hSDK, UInt32 u32TriggerMode)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SetTriggerMode(hSDK, u32TriggerMode);
            else
                return Ipcsdk32.ICE_IPCSDK_SetTriggerMode(hSDK, u32TriggerMode);
        }

        /// <summary>
        /// pu32TriggerMode receives the current mode and must be assigned before the call.
        /// </summary>
        public static UInt32 ICE_IPCSDK_GetTriggerMode(IntPtr hSDK, ref UInt32 pu32TriggerMode)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_GetTriggerMode(hSDK, ref pu32TriggerMode);
            else
                return Ipcsdk32.ICE_IPCSDK_GetTriggerMode(hSDK, ref pu32TriggerMode);
        }

        /// <summary>
        /// Native code fills the caller's struct through the ref.
        /// </summary>
        public static UInt32 ICE_IPCSDK_GetCameraInfo(IntPtr hSDK, ref ICE_CameraInfo pstCameraInfo)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_GetCameraInfo(hSDK, ref pstCameraInfo);
            else
                return Ipcsdk32.ICE_IPCSDK_GetCameraInfo(hSDK, ref pstCameraInfo);
        }

        /// <summary>
        /// Read the current settings here, change fields, then pass the same struct to
        /// ICE_IPCSDK_SetUARTCfg.
        /// </summary>
        public static UInt32 ICE_IPCSDK_GetUARTCfg(IntPtr hSDK, ref ICE_UART_PARAM pstUARTCfg)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_GetUARTCfg(hSDK, ref pstUARTCfg);
            else
                return Ipcsdk32.ICE_IPCSDK_GetUARTCfg(hSDK, ref pstUARTCfg);
        }

        /// <summary>
        /// Takes the struct by ref, as the getter does.
        /// </summary>
        public static UInt32 ICE_IPCSDK_SetUARTCfg(IntPtr hSDK, ref ICE_UART_PARAM pstUARTCfg)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SetUARTCfg(hSDK, ref pstUARTCfg);
            else
                return Ipcsdk32.ICE_IPCSDK_SetUARTCfg(hSDK, ref pstUARTCfg);
        }

        /// <summary>
        /// u32Index selects the input. All three ref values must be assigned before the call, and
        /// native code fills them.
        /// </summary>
        public static UInt32 ICE_IPCSDK_GetIOState(IntPtr hSDK, UInt32 u32Index, ref UInt32 pu32IOState, ref UInt32 pu32Reserve1, ref UInt32 pu32Reserve2)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_GetIOState(hSDK, u32Index, ref pu32IOState, ref pu32Reserve1, ref pu32Reserve2);
            else
                return Ipcsdk32.ICE_IPCSDK_GetIOState(hSDK, u32Index, ref pu32IOState, ref pu32Reserve1, ref pu32Reserve2);
        }

        /// <summary>
        /// Same buffer contract as ICE_IPCSDK_Capture: pass the array and its size, then use
        /// pu32InfoLen bytes of it.
        /// </summary>
        public static UInt32 ICE_IPCSDK_getOfflineVehicleInfo(IntPtr hSDK, Byte[] pcVehicleInfo, UInt32 u32InfoSize, ref UInt32 pu32InfoLen)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_getOfflineVehicleInfo(hSDK, pcVehicleInfo, u32InfoSize, ref pu32InfoLen);
            else
                return Ipcsdk32.ICE_IPCSDK_getOfflineVehicleInfo(hSDK, pcVehicleInfo, u32InfoSize, ref pu32InfoLen);
        }

        /// <summary>
        /// Same buffer contract as ICE_IPCSDK_getOfflineVehicleInfo, for a different record.
        /// </summary>
        public static UInt32 ICE_IPCSDK_getPayInfo(IntPtr hSDK, Byte[] pcPayInfo, UInt32 u32InfoSize, ref UInt32 pu32InfoLen)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_getPayInfo(hSDK, pcPayInfo, u32InfoSize, ref pu32InfoLen);
            else
                return Ipcsdk32.ICE_IPCSDK_getPayInfo(hSDK, pcPayInfo, u32InfoSize, ref pu32InfoLen);
        }

        /// <summary>
        /// Registers ICE_IPCSDK_OnIOEvent on the handle. The caller must keep the delegate
        /// referenced while it stays registered.
        /// </summary>
        public static void ICE_IPCSDK_SetIOEventCallBack(IntPtr hSDK, ICE_IPCSDK_OnIOEvent pfOnIOEvent, IntPtr pvIOEventParam)
        {
            if (Environment.Is64BitProcess)
                Ipcsdk64.ICE_IPCSDK_SetIOEventCallBack(hSDK, pfOnIOEvent, pvIOEventParam);
            else
                Ipcsdk32.ICE_IPCSDK_SetIOEventCallBack(hSDK, pfOnIOEvent, pvIOEventParam);
        }

        /// <summary>
        /// The three switches are passed as Int32 values. ICE_IPCSDK_GetVehicleBrand returns them
        /// in the same order.
        /// </summary>
        public static UInt32 ICE_IPCSDK_SetVehicleBrand(IntPtr hSDK, Int32 s32FilterByPlate, Int32 s32EnableNoPlateVehicleBrand, Int32 s32EnableVehicleBrand)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_SetVehicleBrand(hSDK, s32FilterByPlate, s32EnableNoPlateVehicleBrand, s32EnableVehicleBrand);
            else
                return Ipcsdk32.ICE_IPCSDK_SetVehicleBrand(hSDK, s32FilterByPlate, s32EnableNoPlateVehicleBrand, s32EnableVehicleBrand);
        }

        /// <summary>
        /// The three ref Int32 values receive the settings in the same order as the setter's
        /// arguments.
        /// </summary>
        public static UInt32 ICE_IPCSDK_GetVehicleBrand(IntPtr hSDK, ref Int32 s32FilterByPlate, ref Int32 s32EnableNoPlateVehicleBrand, ref Int32 s32EnableVehicleBrand)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_GetVehicleBrand(hSDK, ref s32FilterByPlate, ref s32EnableNoPlateVehicleBrand, ref s32EnableVehicleBrand);
            else
                return Ipcsdk32.ICE_IPCSDK_GetVehicleBrand(hSDK, ref s32FilterByPlate, ref s32EnableNoPlateVehicleBrand, ref s32EnableVehicleBrand);
        }

        /// <summary>
        /// The license bytes are pinned and passed as a pointer, and the native result is returned
        /// unchanged.
        /// </summary>
        public static UInt32 ICE_IPCSDK_CheckLicense(IntPtr hSDK, Byte[] license)
        {
            if (Environment.Is64BitProcess)
                return Ipcsdk64.ICE_IPCSDK_CheckLicense(hSDK, license);
            else
                return Ipcsdk32.ICE_IPCSDK_CheckLicense(hSDK, license);
        }

        #endregion
    }
}
