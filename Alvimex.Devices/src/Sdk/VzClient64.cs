/*
 * Declares the managed signatures for calling into a native 64-bit client library. The class holds
 * no fields and no instance state: every member is a static extern method that forwards its
 * arguments straight to the library entry point of the same name. The calls cover connecting to
 * devices, live video and frame capture, event callbacks for plates, GPIO and serial data,
 * whitelist maintenance, record queries, JPEG encoding, camera and encoder settings, center-server
 * settings and key management. Callback delegate types and marshalled structs come from
 * VzClientSDK. Nothing here enforces an order of calls, so any sequencing between setup, open,
 * close and cleanup is left to callers and the native library.
 */
using System;
using System.Runtime.InteropServices;

namespace Sdk
{
    public class VzClient64
    {
        /// <summary>
        /// Every declaration reads this one constant, so changing it redirects all of them at once.
        /// It has to be a compile-time const because attribute arguments must be constants. The
        /// path is relative, so the library is found only when the process resolves it from a
        /// directory where this path leads to the file. The DLL is not loaded until the first call
        /// to any of these methods, and that first call is where a load failure surfaces as an
        /// exception. A 64-bit native library can only be loaded into a 64-bit process.
        /// </summary>
        private const string DLL_PATH = @"..\..\SDK\VzClientSDK\win64\VzLPRSDK.dll";
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_Setup();

        /// <summary>
        /// Unlike the other entry points, this one is declared void, so the caller gets no status
        /// code back from cleanup.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern void VzLPRClient_Cleanup();

        /// <summary>
        /// When a delegate is passed to native code, the marshaller keeps it alive only for the
        /// duration of this call. If the library keeps the function pointer afterwards, the caller
        /// must hold its own reference to the delegate, or a later callback can reach a collected
        /// delegate. This entry point takes no connection handle, so the registration is not tied
        /// to any one opened device.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VZLPRClient_SetCommonNotifyCallBack(
            VzClientSDK.VZLPRC_COMMON_NOTIFY_CALLBACK func,
            IntPtr pUserData
        );

        /// <summary>
        /// Both strings are marshalled as null-terminated ANSI copies in the system code page, so
        /// characters outside that code page do not reach the library unchanged. The port is a
        /// ushort, so the full 0–65535 range can be passed without a cast.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_Open(
            [MarshalAs(UnmanagedType.LPStr)] string pStrIP,
            ushort wPort,
            [MarshalAs(UnmanagedType.LPStr)] string pStrUserName,
            [MarshalAs(UnmanagedType.LPStr)] string pStrPassword
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_Close(int handle);

        /// <summary>
        /// Takes the IP string rather than an int handle, so a connection can be closed with only
        /// its address at hand.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_CloseByIP([MarshalAs(UnmanagedType.LPStr)] string pStrIP);

        /// <summary>
        /// Passes the address of a single managed byte, which the library can overwrite during the
        /// call; the value read afterwards is whatever it wrote.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_IsConnected(int handle, ref byte pStatus);

        /// <summary>
        /// The ref byte sends the address of one byte. To receive more than one byte, the caller
        /// must pass the first element of a byte array, and max_count must not exceed that array's
        /// length. Otherwise writes past the single byte land in unrelated memory.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetDeviceIP(int handle, ref byte ip, int max_count);

        /// <summary>
        /// The window handle goes through as a raw pointer-sized value; this declaration neither
        /// checks nor owns the window.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_StartRealPlay(int handle, IntPtr hWnd);

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_StopRealPlay(int hRealHandle);

        /// <summary>
        /// StdCall is spelled out here, while most declarations use the DllImport default. In a
        /// 64-bit process there is a single native calling convention, so both forms produce the
        /// same call. bEnableImage is a plain int and is passed through unchanged, not converted
        /// from a bool. The delegate lifetime rule described for the common notify callback applies
        /// to every callback registered in this class.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_SetPlateInfoCallBack(
            int handle,
            VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK func,
            IntPtr pUserData,
            int bEnableImage
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_SetGPIORecvCallBack(
            int handle,
            VzClientSDK.VZLPRC_GPIO_RECV_CALLBACK pFunc,
            IntPtr pUserData
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_SetVideoFrameCallBack(
            int handle,
            VzClientSDK.VZLPRC_VIDEO_FRAME_CALLBACK pFunc,
            IntPtr pUserData
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_ForceTrigger(int handle);

        /// <summary>
        /// The struct is copied into native memory before the call and back afterwards. Its
        /// declared field layout alone decides which bytes the library sees, so a field change in
        /// VZ_LPRC_VIRTUAL_LOOPS changes what every virtual-loop get and set exchanges.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetVirtualLoop(
            int handle, ref VzClientSDK.VZ_LPRC_VIRTUAL_LOOPS pVirtualLoops);

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetVirtualLoop(
            int handle, ref VzClientSDK.VZ_LPRC_VIRTUAL_LOOPS pVirtualLoops);

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetRegionOfInterestEx(
            int handle,
            ref VzClientSDK.VZ_LPRC_ROI_EX pROI
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetSupportedProvinces(
            int handle,
            ref VzClientSDK.VZ_LPRC_PROVINCE_INFO pProvInfo
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_PresetProvinceIndex(int handle, int nIndex);

        /// <summary>
        /// pImgInfo is an opaque pointer that the caller must obtain elsewhere; this method cannot
        /// validate it. The file path is converted to ANSI like the other LPStr strings. nQuality
        /// is forwarded as is, with no clamping on the managed side.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_ImageSaveToJpeg(
            IntPtr pImgInfo,
            [MarshalAs(UnmanagedType.LPStr)] string pFullPathName,
            int nQuality
        );

        /// <summary>
        /// This overload takes the buffer size as uint. The overload declared further down takes
        /// Int32 for the same native function. C# picks between them by argument type: an int size
        /// binds to the Int32 version and a uint size to this one. Both arrive as the same 32-bit
        /// value for any size up to int.MaxValue.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_ImageEncodeToJpeg(
            IntPtr pImgInfo,
            IntPtr pDstBuf,
            uint uSizeBuf,
            int nQuality
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetSerialNumber(
            int handle,
            ref VzClientSDK.VZ_DEV_SERIAL_NUM pSN
        );

        /// <summary>
        /// The first parameter is named nPlayHandle rather than handle, but it is typed as the same
        /// int as every other handle here.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetSnapShootToJpeg2(
            int nPlayHandle,
            [MarshalAs(UnmanagedType.LPStr)] string pFullPathName,
            int nQuality
        );

        /// <summary>
        /// The destination buffer is caller-owned memory of at least uSizeBuf bytes. The size is a
        /// signed int here, unlike the uint sizes used by the JPEG encoders.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetSnapImage(
            int handle,
            IntPtr pDstBuf,
            int uSizeBuf);

        /// <summary>
        /// Returns an int, and the send and stop calls below take an int nSerialHandle. The
        /// registered delegate must stay referenced for as long as serial data can arrive.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SerialStart(
            int handle,
            int nSerialPort,
            VzClientSDK.VZDEV_SERIAL_RECV_DATA_CALLBACK func,
            IntPtr pUserData
        );

        /// <summary>
        /// pData must point to at least uSizeData readable bytes, typically pinned or unmanaged
        /// memory. The marshaller does not copy or size the block behind an IntPtr.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SerialSend(
            int nSerialHandle,
            IntPtr pData,
            int uSizeData
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SerialStop(int nSerialHandle);

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetIOOutput(int handle, int uChnId, int nOutput);

        /// <summary>
        /// The output level is returned through the ref int, so the caller's variable is
        /// overwritten only if the library writes to it.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetIOOutput(int handle, int uChnId, ref int pOutput);

        /// <summary>
        /// Unlike the other getters, the result slot here is a raw IntPtr rather than a ref. The
        /// caller must pass a pointer to writable memory large enough for what the library stores.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetGPIOValue(int handle, int gpioIn, IntPtr value);

        /// <summary>
        /// Both the data and size arguments are raw pointers. Any memory behind them is allocated,
        /// kept alive and freed by the caller.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_LoadImageById(int handle, int id, IntPtr pdata, IntPtr size);

        /// <summary>
        /// Each ref parameter carries the address of a single struct: one row in and one result
        /// out. Nothing in this signature ties those structs to rowcount.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_WhiteListImportRows(
            int handle,
            uint rowcount,
            ref VzClientSDK.VZ_LPR_WLIST_ROW pRowDatas,
            ref VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT pResults
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_WhiteListDeleteVehicle(
            int handle,
            [MarshalAs(UnmanagedType.LPStr)] string strPlateID
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_WhiteListClearCustomersAndVehicles(int handle);

        /// <summary>
        /// The count comes back as a uint here, while WhiteListGetRowCount below returns its count
        /// as an int. Both take the same search-condition struct by ref.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_WhiteListGetVehicleCount(
            int handle,
            ref uint pCount,
            ref VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE pSearchWhere
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_WhiteListLoadVehicle(
            int handle,
            ref VzClientSDK.VZ_LPR_WLIST_LOAD_CONDITIONS pLoadCondition
        );

        /// <summary>
        /// Another delegate registration; the caller's reference to the delegate must outlive any
        /// query results the library delivers through it.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_WhiteListSetQueryCallBack(
            int handle,
            VzClientSDK.VZLPRC_WLIST_QUERY_CALLBACK func,
            IntPtr pUserData
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_WhiteListUpdateVehicleByID(
            int handle,
            ref VzClientSDK.VZ_LPR_WLIST_VEHICLE pVehicle
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_WhiteListGetRowCount(
            int handle,
            ref int count,
            ref VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE pSearchWhere
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetLEDLightControlMode(
            int handle,
            VzClientSDK.VZ_LED_CTRL eCtrl
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetLEDLightStatus(
            int handle,
            ref int pLevelNow,
            ref int pLevelMax
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetLEDLightLevel(int handle, int nLevel);

        /// <summary>
        /// The file name is marshalled as ANSI. Where the file is written, and whether recording
        /// continues, is decided by the library until StopSaveRealData is called with the same
        /// handle.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SaveRealData(
            int handle,
            [MarshalAs(UnmanagedType.LPStr)] string sFileName
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_StopSaveRealData(int handle);

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetOfflineCheck(int handle);

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_CancelOfflineCheck(int handle);

        /// <summary>
        /// Device discovery takes no handle, so it is started and stopped process-wide through this
        /// pair of entry points. As with the other callbacks, the delegate must stay referenced
        /// between start and stop.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VZLPRClient_StartFindDeviceEx(
            VzClientSDK.VZLPRC_FIND_DEVICE_CALLBACK_EX func,
            IntPtr pUserData
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VZLPRClient_StopFindDevice();

        /// <summary>
        /// These string parameters carry no MarshalAs attribute, but CharSet.Ansi on the import
        /// still makes them null-terminated ANSI strings. They therefore travel exactly like the
        /// LPStr-marked strings elsewhere.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_QueryRecordByTimeAndPlate(
            int handle,
            string pStartTime,
            string pEndTime,
            string keyword
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_QueryCountByTimeAndPlate(
            int handle,
            string pStartTime,
            string pEndTime,
            string keyword
        );

        /// <summary>
        /// The start and end values are forwarded unchanged. This side does no range or ordering
        /// check, so start greater than end reaches the library as given.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_QueryPageRecordByTimeAndPlate(
            int handle,
            string pStartTime,
            string pEndTime,
            string keyword,
            int start,
            int end
        );

        /// <summary>
        /// Reuses the delegate type of SetPlateInfoCallBack, so one managed method can be
        /// registered for both live results and query results. That method receives whatever
        /// pUserData accompanies each registration.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetQueryPlateCallBack(
            int handle,
            VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK func,
            IntPtr pUserData
        );

        /// <summary>
        /// The parameter block is passed as a raw pointer. The caller typically fills it with
        /// Marshal.StructureToPtr and reads it back with Marshal.PtrToStructure, and must free any
        /// memory it allocated.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetOsdParam(int handle, IntPtr pParam);

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetOsdParam(int handle, IntPtr pParam);

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetDateTime(int handle, IntPtr IntpDTInfo);

        /// <summary>
        /// pBuffer must have room for uSizeBuf bytes. The library receives only the pointer and the
        /// size, never a managed array.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_ReadUserData(int handle, IntPtr pBuffer, uint uSizeBuf);

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_WriteUserData(int handle, IntPtr pUserData, uint uSizeData);

        /// <summary>
        /// Int32 twin of the uint overload above, bound to the same native function. For a
        /// non-negative size both produce an identical native call.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_ImageEncodeToJpeg(
            IntPtr pImgInfo,
            IntPtr pDstBuf,
            Int32 uSizeBuf,
            Int32 nQuality
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetIOOutputAuto(int handle, int uChnId, int nDuration);

        /// <summary>
        /// Combines starting playback with registering a frame delegate. The delegate has to stay
        /// reachable for as long as frames can be delivered, not just during this call.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_StartRealPlayFrameCallBack(
            int handle,
            IntPtr hWnd,
            VzClientSDK.VZLPRC_VIDEO_FRAME_CALLBACK_EX func,
            IntPtr pUserData
        );

        /// <summary>
        /// The trigger bits come back as a signed int but are set through a UInt32. A value read
        /// here can be passed back with an unchecked cast that keeps every bit. For example, a read
        /// of -2147483648 is 0x80000000 and casts to the uint 2147483648.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetPlateTrigType(
            int handle,
            ref int pBitsTrigType
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetPlateTrigType(
            int handle,
            UInt32 uBitsTrigType
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetDrawMode(int handle,
            ref VzClientSDK.VZ_LPRC_DRAWMODE pDrawMode
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetDrawMode(int handle,
            ref VzClientSDK.VZ_LPRC_DRAWMODE pDrawMode
        );

        /// <summary>
        /// Same signed-read and unsigned-write pairing as the trigger type, so the same unchecked
        /// cast carries a value read here back into SetPlateRecType.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetPlateRecType(
            int handle,
            ref int pBitsRecType
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetPlateRecType(
            int handle,
            UInt32 uBitsRecType
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetOutputConfig(int handle,
            ref VzClientSDK.VZ_OutputConfigInfo pOutputConfigInfo
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetOutputConfig(int handle,
            ref VzClientSDK.VZ_OutputConfigInfo pOutputConfigInfo
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetTriggerDelay(int handle,
            int nDelay
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetTriggerDelay(int handle,
            ref int nDelay
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetWLCheckMethod(int handle,
            int nType
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetWLCheckMethod(int handle,
            ref int nType
        );

        /// <summary>
        /// MarshalAs(UnmanagedType.Bool) sends the flag as a 4-byte value: 1 for true, 0 for false.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetWLFuzzy(
            int handle,
            int nFuzzyType,
            int nFuzzyLen,
            [MarshalAs(UnmanagedType.Bool)] bool bFuzzyCC
        );

        /// <summary>
        /// A ref bool with no MarshalAs uses the default 4-byte Win32 BOOL marshalling, matching
        /// the explicit attribute on SetWLFuzzy. Any nonzero value the library writes reads back as
        /// true.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetWLFuzzy(
            int handle,
            ref int nFuzzyType,
            ref int nFuzzyLen,
            ref bool bFuzzyCC
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetSerialParameter(
            int handle,
            int nSerialPort,
            ref VzClientSDK.VZ_SERIAL_PARAMETER pParameter
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetSerialParameter(
            int handle,
            int nSerialPort,
            ref VzClientSDK.VZ_SERIAL_PARAMETER pParameter
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetVideoFrameSizeIndex(int handle,
            ref int sizeval
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetVideoFrameSizeIndex(int handle,
            int sizeval
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetVideoFrameSizeIndexEx(int handle,
            ref int sizeval
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetVideoFrameSizeIndexEx(int handle,
            int sizeval
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetVideoFrameRate(int handle,
            ref int Rateval
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetVideoFrameRate(int handle,
            int Rateval
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetVideoCompressMode(int handle,
            ref int modeval
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetVideoCompressMode(int handle,
            int modeval
        );

        /// <summary>
        /// Two values come back through refs. ratelist is a single int here, so it can only receive
        /// one value.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetVideoCBR(int handle,
            ref int rateval,
            ref int ratelist
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetVideoCBR(int handle,
            int rateval
        );

        /// <summary>
        /// The four refs are filled in the order brt, cst, sat, hue. The matching setter takes them
        /// in that same order, so a read-modify-write only needs to change one argument.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetVideoPara(
            int handle,
            ref int brt,
            ref int cst,
            ref int sat,
            ref int hue
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetVideoPara(
            int handle,
            int brt,
            int cst,
            int sat,
            int hue
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetVideoEncodeType(
            int handle,
            int cmd
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetVideoEncodeType(
            int handle,
            ref int pEncType
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetVideoVBR(
            int handle,
            ref int levelval
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetVideoVBR(
            int handle,
            int levelval
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetFrequency(
            int handle,
            ref int frequency
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetFrequency(
            int handle,
            int frequency
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetShutter(
            int handle,
            ref int shutter
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetShutter(
            int handle,
            int shutter
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetFlip(
            int handle,
            ref int flip
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetFlip(
            int handle,
            int flip
        );

        /// <summary>
        /// Takes no connection handle. SL and SH are passed through as unsigned 32-bit values, and
        /// the three address strings as ANSI.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_UpdateNetworkParam(
                    UInt32 SL,
                    UInt32 SH,
                    [MarshalAs(UnmanagedType.LPStr)] string strNewIP,
                    [MarshalAs(UnmanagedType.LPStr)] string strGateway,
                    [MarshalAs(UnmanagedType.LPStr)] string strNetmask);

        /// <summary>
        /// The port is a signed Int16 here, while Open takes a ushort. Ports up to 32767 pass
        /// directly. A port such as 40000 needs an unchecked cast, which arrives as -25536 but has
        /// the same 16 bits.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetSerialNo(
            [MarshalAs(UnmanagedType.LPStr)] string ip,
            Int16 port,
            ref Int32 SerHi,
            ref Int32 SerLo);

        /// <summary>
        /// Starts the decoded-data path that GetJpegStreamFromRealPlayDec reads from. The stop
        /// entry point below takes the same int handle.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_StartRealPlayDecData(
                int handle);

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_StopRealPlayDecData(
                int handle);

        /// <summary>
        /// The destination buffer is caller-owned memory of at least uSizeBuf bytes. Parameter
        /// types are spelled as Int32 and UInt32, which are the same types as int and uint.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetJpegStreamFromRealPlayDec(
            Int32 handle,
            IntPtr pDstBuf,
            UInt32 uSizeBuf,
            Int32 nQuality
        );

        /// <summary>
        /// A Boolean with no MarshalAs marshals by default as a 4-byte Win32 BOOL, the same form as
        /// the explicitly marked flag in SetWLFuzzy.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetIsOutputRealTimeResult(
        int handle,
        Boolean bOutput
        );

        /// <summary>
        /// The struct goes in and comes back by ref, so its fields hold the library's output after
        /// a successful call.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetEMS(
            int handle,
            ref VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT pData
        );

        /// <summary>
        /// Key material is passed by raw pointer, so the caller allocates, fills and frees it. The
        /// byte length the library reads from each pointer is not part of this signature.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetEncrypt(
            int handle,
            IntPtr pCurrentKey,
            UInt32 nEncyptId
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_ChangeEncryptKey(
            int handle,
            IntPtr pCurrentKey,
            IntPtr pNewKey
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_ResetEncryptKey(
            int handle,
            IntPtr pPrimeKey,
            IntPtr pNewKey
        );

        /// <summary>
        /// The voice text is converted to ANSI. interval, volume and male are plain ints forwarded
        /// without range checks.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_PlayVoice(
            int handle,
            [MarshalAs(UnmanagedType.LPStr)] string voice,
            int interval,
            int volume,
            int male
        );

        /// <summary>
        /// Each center-server setter and getter pair shares one struct type passed by ref. The same
        /// instance can be read, changed and written back.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetCenterServerNet(
            int handle,
            ref VzClientSDK.VZ_LPRC_CENTER_SERVER_NET pCenterServerNet
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetCenterServerNet(
            int handle,
            ref VzClientSDK.VZ_LPRC_CENTER_SERVER_NET pCenterServerNet
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetCenterServerDeviceReg(
            int handle,
            ref VzClientSDK.VZ_LPRC_CENTER_SERVER_DEVICE_REG pCenterServerDeviceReg
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetCenterServerDeviceReg(
            int handle,
            ref VzClientSDK.VZ_LPRC_CENTER_SERVER_DEVICE_REG pCenterServerDeviceReg
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetCenterServerPlate(
            int handle,
            ref VzClientSDK.VZ_LPRC_CENTER_SERVER_PLATE pCenterServerPlate
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetCenterServerPlate(
            int handle,
            ref VzClientSDK.VZ_LPRC_CENTER_SERVER_PLATE pCenterServerPlate
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetCenterServerGionin(
            int handle,
            ref VzClientSDK.VZ_LPRC_CENTER_SERVER_GIONIN pCenterServerGionin
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetCenterServerGionin(
            int handle,
            ref VzClientSDK.VZ_LPRC_CENTER_SERVER_GIONIN pCenterServerGionin
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetCenterServerSerial(
            int handle,
            ref VzClientSDK.VZ_LPRC_CENTER_SERVER_SERIAL pCenterServerSerial
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetCenterServerSerial(
            int handle,
            ref VzClientSDK.VZ_LPRC_CENTER_SERVER_SERIAL pCenterServerSerial
        );

        /// <summary>
        /// The backup host is an ANSI string going in. The getter below uses a StringBuilder so the
        /// library can write text back.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetCenterServerHostBak(
            int handle,
            string pCenterServerHostBak
        );

        /// <summary>
        /// A StringBuilder is marshalled as a writable ANSI buffer sized from its Capacity, and the
        /// text is copied back after the call. No length is passed, so the caller must create it
        /// with enough capacity for the longest value the library may write.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetCenterServerHostBak(
            int handle,
            System.Text.StringBuilder pCenterServerHostBak
        );

        /// <summary>
        /// exdataSize is a C# long, which is always 64 bits. The library writes into that 8-byte
        /// location.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetHwBoardVersion(
            int handle,
            ref int board_version,
            ref long exdataSize
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetHwBoardType(
            int handle,
            ref int board_type
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetAlgResultParam(
            int handle,
            ref int reco_dis
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetAlgResultParam(
            int handle,
            int reco_dis
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_GetDenoise(
            int handle,
            ref int mode,
            ref int strength
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_SetDenoise(
            int handle,
            int mode,
            int strength
        );

        /// <summary>
        /// The stream argument selects which encode settings are read or written. The same struct
        /// type is used in both directions.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_RGet_Encode_Param(int handle,
            int stream,
            ref VzClientSDK.VZ_LPRC_R_ENCODE_PARAM param
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_RSet_Encode_Param(int handle,
            int stream,
            ref VzClientSDK.VZ_LPRC_R_ENCODE_PARAM param
        );

        /// <summary>
        /// Fills a property struct describing encode parameters. Reading it is independent of the
        /// get and set encode-parameter calls above.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_RGet_Encode_Param_Property(int handle,             
            ref VzClientSDK.VZ_LPRC_R_ENCODE_PARAM_PROPERTY param
        );

        /// <summary>
        /// Video parameters use a struct passed by ref in both the getter and the setter below. Its
        /// layout governs both transfers.
        /// </summary>
        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_RGet_Video_Param(int handle,             
             ref VzClientSDK.VZ_LPRC_R_VIDEO_PARAM param
        );

        [DllImport(DLL_PATH, CharSet = CharSet.Ansi)]
        public static extern int VzLPRClient_RSet_Video_Param(int handle,             
            ref VzClientSDK.VZ_LPRC_R_VIDEO_PARAM param
        );
    }
}
