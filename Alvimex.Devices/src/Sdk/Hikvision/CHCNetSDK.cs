/*
 * Gives one static entry point for each native device-SDK call, picking at run time between the
 * HCNetSDK64 and HCNetSDK32 bindings from Environment.Is64BitProcess and passing every argument
 * and result through unchanged. The static constructor runs once, before the first use of any
 * static member of the class. It calls NET_DVR_Init and, only if that returns true, registers an
 * action that calls NET_DVR_Cleanup with SDKManager.Instance under the key "CHCNetSDK". A
 * process's bitness cannot change while it runs, so each wrapper takes the same branch for the
 * whole process lifetime. No method here stores anything: handles and IDs that calls return must
 * be kept by the caller and passed back in.
 */
using Alvimex.Devices;
using System;

namespace Sdk.Hikvision
{
    public static partial class CHCNetSDK
    {
        /// <summary>
        /// The runtime runs this at most once, on first access to any static member of CHCNetSDK.
        /// Any first wrapper call therefore initializes the native SDK before its own body runs,
        /// and an explicit outside call to NET_DVR_Init comes after the one made here.
        /// </summary>
        static CHCNetSDK()
        {
            // The try block stops an exception from initialization or registration from escaping
            // the static constructor. Without it the failure would surface as a
            // TypeInitializationException, and every later use of the class would throw as well.
            try
            {
                // Registration depends on the init result. On false nothing is handed to
                // SDKManager, so no cleanup action exists for this SDK, and only a trace line is
                // written.
                if (NET_DVR_Init())
                {
                    // The lambda is registered under the fixed key "CHCNetSDK". When it runs is
                    // decided by SDKManager, not by this class.
                    SDKManager.Instance.RegisterSDK("CHCNetSDK", () =>
                     {
                         // The bool returned by NET_DVR_Cleanup is discarded inside the lambda, so
                         // a failed cleanup is not reported back to SDKManager.
                         NET_DVR_Cleanup();
                     });
                }
                else
                {
                    // Logs an initialization-failed trace tagged with the class name. Type
                    // initialization still completes, so the wrappers below keep forwarding calls
                    // to the chosen binding.
                    LogHelper.Trace("[CHCNetSDK]初始化失败");
                }
            }
            catch (Exception e)
            {
                // Only e.Message is logged, not the exception type or stack trace. The exception
                // is swallowed here, and if it came from NET_DVR_Init, the registration step never
                // ran.
                LogHelper.Trace("[CHCNetSDK]初始化异常:" + e.Message);
            }
        }

        /// <summary>
        /// Returns the binding's init result as it is. The static constructor relies on this true
        /// or false to decide whether to register cleanup.
        /// </summary>
        public static bool NET_DVR_Init()
        {
            // Is64BitProcess is true only when the process itself runs as 64-bit. For example, a
            // 32-bit process on a 64-bit OS gets false and uses HCNetSDK32. Every method below
            // repeats this same test.
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_Init();
            else
                return HCNetSDK32.NET_DVR_Init();
        }

        /// <summary>
        /// Called by the lambda registered in the static constructor. It is also public, so it can
        /// be invoked directly, independently of that registered action.
        /// </summary>
        public static bool NET_DVR_Cleanup()
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_Cleanup();
            else
                return HCNetSDK32.NET_DVR_Cleanup();
        }
        /// <summary>
        /// Forwards the message ID and window handle unchanged. hWnd is an IntPtr, and IntPtr.Zero
        /// passes through without any check here.
        /// </summary>
        public static bool NET_DVR_SetDVRMessage(uint nMessage, IntPtr hWnd)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetDVRMessage(nMessage, hWnd);
            else
                return HCNetSDK32.NET_DVR_SetDVRMessage(nMessage, hWnd);
        }

        /// <summary>
        /// pManualSnap is passed by ref, so whatever the binding writes into the struct is seen by
        /// the caller after return. This wrapper neither allocates nor checks lpOutBuffer.
        /// </summary>
        public static int NET_DVR_ManualSnap(Int32 lUserID, ref CHCNetSDK.NET_DVR_MANUALSNAP pManualSnap, IntPtr lpOutBuffer)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_ManualSnap( lUserID, ref pManualSnap, lpOutBuffer);
            else
                return HCNetSDK32.NET_DVR_ManualSnap( lUserID, ref pManualSnap, lpOutBuffer);
        }
        /// <summary>
        /// All four arguments, including the delegate and the pUser pointer, go to the binding
        /// untouched. The wrapper keeps no reference to fExceptionCallBack after it returns.
        /// </summary>
        public static bool NET_DVR_SetExceptionCallBack_V30(uint nMessage, IntPtr hWnd, CHCNetSDK.EXCEPYIONCALLBACK fExceptionCallBack, IntPtr pUser)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetExceptionCallBack_V30(nMessage, hWnd, fExceptionCallBack, pUser);
            else
                return HCNetSDK32.NET_DVR_SetExceptionCallBack_V30(nMessage, hWnd, fExceptionCallBack, pUser);
        }
        /// <summary>
        /// A null delegate is not rejected here and reaches the binding as given. The same holds
        /// for each callback setter below.
        /// </summary>
        public static bool NET_DVR_SetDVRMessCallBack(CHCNetSDK.MESSCALLBACK fMessCallBack)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetDVRMessCallBack(fMessCallBack);
            else
                return HCNetSDK32.NET_DVR_SetDVRMessCallBack(fMessCallBack);
        }

        /// <summary>
        /// Same forwarding as NET_DVR_SetDVRMessCallBack, differing only in the delegate type,
        /// MESSCALLBACKEX.
        /// </summary>
        public static bool NET_DVR_SetDVRMessCallBack_EX(CHCNetSDK.MESSCALLBACKEX fMessCallBack_EX)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetDVRMessCallBack_EX(fMessCallBack_EX);
            else
                return HCNetSDK32.NET_DVR_SetDVRMessCallBack_EX(fMessCallBack_EX);
        }
        /// <summary>
        /// Takes the MESSCALLBACKNEW delegate type. An instance of one of the three MESSCALLBACK
        /// types is not accepted where another is expected.
        /// </summary>
        public static bool NET_DVR_SetDVRMessCallBack_NEW(CHCNetSDK.MESSCALLBACKNEW fMessCallBack_NEW)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetDVRMessCallBack_NEW(fMessCallBack_NEW);
            else
                return HCNetSDK32.NET_DVR_SetDVRMessCallBack_NEW(fMessCallBack_NEW);
        }


        /// <summary>
        /// dwUser is a uint here, while the _V30 and _V31 setters take an IntPtr user pointer. The
        /// value is forwarded without conversion.
        /// </summary>
        public static bool NET_DVR_SetDVRMessageCallBack(CHCNetSDK.MESSAGECALLBACK fMessageCallBack, uint dwUser)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetDVRMessageCallBack(fMessageCallBack, dwUser);
            else
                return HCNetSDK32.NET_DVR_SetDVRMessageCallBack(fMessageCallBack, dwUser);
        }

        /// <summary>
        /// Takes the MSGCallBack delegate type, the same type NET_DVR_StartListen_V30 accepts, so
        /// one delegate instance can be handed to both.
        /// </summary>
        public static bool NET_DVR_SetDVRMessageCallBack_V30(CHCNetSDK.MSGCallBack fMessageCallBack, IntPtr pUser)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetDVRMessageCallBack_V30(fMessageCallBack, pUser);
            else
                return HCNetSDK32.NET_DVR_SetDVRMessageCallBack_V30(fMessageCallBack, pUser);
        }

        /// <summary>
        /// Differs from the _V30 setter only in its delegate type, MSGCallBack_V31. A MSGCallBack
        /// instance cannot be passed here.
        /// </summary>
        public static bool NET_DVR_SetDVRMessageCallBack_V31(CHCNetSDK.MSGCallBack_V31 fMessageCallBack, IntPtr pUser)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetDVRMessageCallBack_V31(fMessageCallBack, pUser);
            else
                return HCNetSDK32.NET_DVR_SetDVRMessageCallBack_V31(fMessageCallBack, pUser);
        }

        /// <summary>
        /// enumType is a plain int rather than an enum, so any integer reaches the binding. The
        /// wrapper never reads the memory behind lpInBuff.
        /// </summary>
        public static bool NET_DVR_SetSDKLocalCfg(int enumType, IntPtr lpInBuff)
        {
            if(Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetSDKLocalCfg(enumType, lpInBuff);
            else
                return HCNetSDK32.NET_DVR_SetSDKLocalCfg(enumType, lpInBuff);
        }

        /// <summary>
        /// Mirrors the setter: lpOutBuff is handed to the binding, and the bool result comes back
        /// without the wrapper touching the buffer.
        /// </summary>
        public static bool NET_DVR_GetSDKLocalCfg(int enumType, IntPtr lpOutBuff)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetSDKLocalCfg(enumType, lpOutBuff);
            else
                return HCNetSDK32.NET_DVR_GetSDKLocalCfg(enumType, lpOutBuff);
        }

        /// <summary>
        /// Both parameters are unsigned, so negative values cannot be passed, and 0 is forwarded as
        /// it is.
        /// </summary>
        public static bool NET_DVR_SetConnectTime(uint dwWaitTime, uint dwTryTimes)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetConnectTime(dwWaitTime, dwTryTimes);
            else
                return HCNetSDK32.NET_DVR_SetConnectTime(dwWaitTime, dwTryTimes);
        }

        /// <summary>
        /// bEnableRecon is an int, not a bool, so the caller supplies the numeric flag itself.
        /// dwInterval goes through unchanged.
        /// </summary>
        public static bool NET_DVR_SetReconnect(uint dwInterval, int bEnableRecon)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetReconnect(dwInterval, bEnableRecon);
            else
                return HCNetSDK32.NET_DVR_SetReconnect(dwInterval, bEnableRecon);
        }

        /// <summary>
        /// pValidNum and pEnableBind are ref, so values the binding stores in them return to the
        /// caller. The strIP array is supplied by the caller and is not sized or checked here.
        /// </summary>
        public static bool NET_DVR_GetLocalIP(byte[] strIP, ref uint pValidNum, ref bool pEnableBind)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetLocalIP(strIP,ref pValidNum,ref pEnableBind);
            else
                return HCNetSDK32.NET_DVR_GetLocalIP(strIP, ref pValidNum, ref pEnableBind);
        }
        /// <summary>
        /// The index is a uint and the flag a bool, matching the types of pValidNum and pEnableBind
        /// in NET_DVR_GetLocalIP.
        /// </summary>
        public static bool NET_DVR_SetValidIP(uint dwIPIndex, bool bEnableBind)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetValidIP(dwIPIndex, bEnableBind);
            else
                return HCNetSDK32.NET_DVR_SetValidIP(dwIPIndex, bEnableBind);
        }

        /// <summary>
        /// The uint comes straight from the binding. No splitting or formatting of the version
        /// value happens here.
        /// </summary>
        public static uint NET_DVR_GetSDKVersion()
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetSDKVersion();
            else
                return HCNetSDK32.NET_DVR_GetSDKVersion();
        }
        /// <summary>
        /// Same pattern as NET_DVR_GetSDKVersion: the uint result is returned untouched.
        /// </summary>
        public static uint NET_DVR_GetSDKBuildVersion()
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetSDKBuildVersion();
            else
                return HCNetSDK32.NET_DVR_GetSDKBuildVersion();
        }
        /// <summary>
        /// Takes no arguments and returns the binding's int unchanged.
        /// </summary>
        public static int NET_DVR_IsSupport()
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_IsSupport();
            else
                return HCNetSDK32.NET_DVR_IsSupport();
        }
        /// <summary>
        /// Returns bool. The _V30 variant below instead returns an int that its stop call needs.
        /// </summary>
        public static bool NET_DVR_StartListen(string sLocalIP, ushort wLocalPort)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_StartListen(sLocalIP, wLocalPort);
            else
                return HCNetSDK32.NET_DVR_StartListen(sLocalIP, wLocalPort);
        }
        /// <summary>
        /// Takes no handle, unlike NET_DVR_StopListen_V30, so it cannot name which listen to stop.
        /// </summary>
        public static bool NET_DVR_StopListen()
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_StopListen();
            else
                return HCNetSDK32.NET_DVR_StopListen();
        }
        /// <summary>
        /// Unlike NET_DVR_StartListen, this returns an int and also takes a MSGCallBack with a user
        /// pointer. The caller has to keep the int to pass to NET_DVR_StopListen_V30.
        /// </summary>
        public static int NET_DVR_StartListen_V30(string sLocalIP, ushort wLocalPort, CHCNetSDK.MSGCallBack DataCallback, IntPtr pUserData)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_StartListen_V30(sLocalIP, wLocalPort, DataCallback,pUserData);
            else
                return HCNetSDK32.NET_DVR_StartListen_V30(sLocalIP, wLocalPort, DataCallback, pUserData);
        }
        /// <summary>
        /// Int32 is the same type as int, so the value from NET_DVR_StartListen_V30 can be passed
        /// straight in.
        /// </summary>
        public static bool NET_DVR_StopListen_V30(Int32 lListenHandle)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_StopListen_V30(lListenHandle);
            else
                return HCNetSDK32.NET_DVR_StopListen_V30(lListenHandle);
        }

        /// <summary>
        /// lpDeviceInfo is ref, so the struct the binding fills reaches the caller. The int result
        /// is the type that Logout, RealPlay and the other user-ID parameters here take.
        /// </summary>
        public static int NET_DVR_Login(string sDVRIP, ushort wDVRPort, string sUserName, string sPassword, ref CHCNetSDK.NET_DVR_DEVICEINFO lpDeviceInfo)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_Login(sDVRIP, wDVRPort, sUserName, sPassword,ref lpDeviceInfo);
            else
                return HCNetSDK32.NET_DVR_Login(sDVRIP, wDVRPort, sUserName, sPassword, ref lpDeviceInfo);
        }

        /// <summary>
        /// iUserID is an Int32, identical to the int that NET_DVR_Login returns.
        /// </summary>
        public static bool NET_DVR_Logout(Int32 iUserID)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_Logout(iUserID);
            else
                return HCNetSDK32.NET_DVR_Logout(iUserID);
        }
        /// <summary>
        /// Returns a uint, while NET_DVR_GetErrorMsg takes a ref Int32. Passing one to the other
        /// needs an explicit cast.
        /// </summary>
        public static uint NET_DVR_GetLastError()
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetLastError();
            else
                return HCNetSDK32.NET_DVR_GetLastError();
        }
        /// <summary>
        /// The IntPtr result is not turned into a string here. pErrorNo is ref, so any value the
        /// binding writes to it reaches the caller.
        /// </summary>
        public static IntPtr NET_DVR_GetErrorMsg(ref Int32 pErrorNo)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetErrorMsg(ref pErrorNo);
            else
                return HCNetSDK32.NET_DVR_GetErrorMsg(ref pErrorNo);
        }
        /// <summary>
        /// Both uint values are forwarded without checks.
        /// </summary>
        public static bool NET_DVR_SetShowMode(uint dwShowType, uint colorKey)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetShowMode(dwShowType, colorKey);
            else
                return HCNetSDK32.NET_DVR_SetShowMode(dwShowType, colorKey);
        }

        /// <summary>
        /// The length parameters are separate from the strings. This wrapper does not compare
        /// wDVRNameLen or wDVRSerialLen with the string lengths, and it forwards pGetIP as a raw
        /// pointer.
        /// </summary>
        public static bool NET_DVR_GetDVRIPByResolveSvr(string sServerIP, ushort 
            wServerPort, string sDVRName, ushort wDVRNameLen, string sDVRSerialNumber, ushort wDVRSerialLen, IntPtr pGetIP)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetDVRIPByResolveSvr(sServerIP, wServerPort, sDVRName, wDVRNameLen, sDVRSerialNumber, wDVRSerialLen, pGetIP);
            else
                return HCNetSDK32.NET_DVR_GetDVRIPByResolveSvr(sServerIP, wServerPort, sDVRName,wDVRNameLen,sDVRSerialNumber,wDVRSerialLen,pGetIP);
        }
        /// <summary>
        /// The _EX form takes byte arrays instead of strings for name and serial, a caller-supplied
        /// sGetIP array, and dwPort by ref, so a port written by the binding comes back to the
        /// caller.
        /// </summary>
        public static bool NET_DVR_GetDVRIPByResolveSvr_EX(string sServerIP, ushort wServerPort, byte[] sDVRName, ushort wDVRNameLen, byte[] sDVRSerialNumber, ushort wDVRSerialLen, byte[] sGetIP, ref uint dwPort)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetDVRIPByResolveSvr_EX(sServerIP, wServerPort, sDVRName, wDVRNameLen, sDVRSerialNumber, wDVRSerialLen, sGetIP, ref dwPort);
            else
                return HCNetSDK32.NET_DVR_GetDVRIPByResolveSvr_EX(sServerIP, wServerPort, sDVRName, wDVRNameLen, sDVRSerialNumber, wDVRSerialLen, sGetIP, ref dwPort);
        }

        /// <summary>
        /// lpClientInfo is ref, so changes the binding makes to the struct are visible after the
        /// call.
        /// </summary>
        public static int NET_DVR_RealPlay(int iUserID, ref CHCNetSDK.NET_DVR_CLIENTINFO lpClientInfo)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_RealPlay(iUserID, ref lpClientInfo);
            else
                return HCNetSDK32.NET_DVR_RealPlay(iUserID, ref lpClientInfo);
        }

        /// <summary>
        /// Despite its different prefix, it follows the same dispatch. Int32 and int are one type,
        /// so the arguments match NET_DVR_RealPlay.
        /// </summary>
        public static Int32 NET_SDK_RealPlay(Int32 iUserLogID, ref CHCNetSDK.NET_DVR_CLIENTINFO lpDVRClientInfo)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_SDK_RealPlay(iUserLogID, ref lpDVRClientInfo);
            else
                return HCNetSDK32.NET_SDK_RealPlay(iUserLogID, ref lpDVRClientInfo);
        }

        /// <summary>
        /// bBlocked is a uint passed as given. The REALDATACALLBACK delegate and pUser go to the
        /// binding unchanged.
        /// </summary>
        public static int NET_DVR_RealPlay_V30(int iUserID, ref CHCNetSDK.NET_DVR_CLIENTINFO lpClientInfo, CHCNetSDK.REALDATACALLBACK fRealDataCallBack_V30, IntPtr pUser, uint bBlocked)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_RealPlay_V30(iUserID, ref lpClientInfo, fRealDataCallBack_V30, pUser, bBlocked);
            else
                return HCNetSDK32.NET_DVR_RealPlay_V30(iUserID, ref lpClientInfo, fRealDataCallBack_V30, pUser, bBlocked);
        }

        /// <summary>
        /// Takes a NET_DVR_PREVIEWINFO instead of NET_DVR_CLIENTINFO and has no bBlocked parameter.
        /// It shares the REALDATACALLBACK delegate type with the _V30 form.
        /// </summary>
        public static int NET_DVR_RealPlay_V40(int iUserID, ref CHCNetSDK.NET_DVR_PREVIEWINFO lpPreviewInfo, CHCNetSDK.REALDATACALLBACK fRealDataCallBack_V30, IntPtr pUser)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_RealPlay_V40(iUserID, ref lpPreviewInfo, fRealDataCallBack_V30, pUser);
            else
                return HCNetSDK32.NET_DVR_RealPlay_V40(iUserID, ref lpPreviewInfo, fRealDataCallBack_V30, pUser);
        }

        /// <summary>
        /// iRealHandle is an int, the same type the RealPlay wrappers return.
        /// </summary>
        public static bool NET_DVR_StopRealPlay(int iRealHandle)
        {
            if(Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_StopRealPlay(iRealHandle);
            else
                return HCNetSDK32.NET_DVR_StopRealPlay(iRealHandle);
        }

        /// <summary>
        /// Forwards the handle, the DRAWFUN delegate and a uint user value unchanged.
        /// </summary>
        public static bool NET_DVR_RigisterDrawFun(int lRealHandle, CHCNetSDK.DRAWFUN fDrawFun, uint dwUser)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_RigisterDrawFun(lRealHandle, fDrawFun, dwUser);
            else
                return HCNetSDK32.NET_DVR_RigisterDrawFun(lRealHandle, fDrawFun, dwUser);
        }
        /// <summary>
        /// dwBufNum is unsigned, and this wrapper applies no upper bound to it.
        /// </summary>
        public static bool NET_DVR_SetPlayerBufNumber(int lRealHandle, uint dwBufNum)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetPlayerBufNumber(lRealHandle, dwBufNum);
            else
                return HCNetSDK32.NET_DVR_SetPlayerBufNumber(lRealHandle, dwBufNum);
        }

        /// <summary>
        /// Forwards the handle and the uint count to the binding without checks.
        /// </summary>
        public static bool NET_DVR_ThrowBFrame(int lRealHandle, uint dwNum)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_ThrowBFrame(lRealHandle, dwNum);
            else
                return HCNetSDK32.NET_DVR_ThrowBFrame(lRealHandle, dwNum);
        }

        /// <summary>
        /// Process-wide setting: it takes no handle, unlike the sound calls that follow.
        /// </summary>
        public static bool NET_DVR_SetAudioMode(uint dwMode)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetAudioMode(dwMode);
            else
                return HCNetSDK32.NET_DVR_SetAudioMode(dwMode);
        }
        /// <summary>
        /// Takes a handle, whereas NET_DVR_CloseSound below takes none.
        /// </summary>
        public static bool NET_DVR_OpenSound(int lRealHandle)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_OpenSound(lRealHandle);
            else
                return HCNetSDK32.NET_DVR_OpenSound(lRealHandle);
        }
        /// <summary>
        /// No handle parameter, so it cannot target one stream. Compare the handle-taking
        /// NET_DVR_CloseSoundShare.
        /// </summary>
        public static bool NET_DVR_CloseSound()
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_CloseSound();
            else
                return HCNetSDK32.NET_DVR_CloseSound();
        }
        /// <summary>
        /// Paired with NET_DVR_CloseSoundShare, which takes the same int handle.
        /// </summary>
        public static bool NET_DVR_OpenSoundShare(int lRealHandle)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_OpenSoundShare(lRealHandle);
            else
                return HCNetSDK32.NET_DVR_OpenSoundShare(lRealHandle);
        }
        /// <summary>
        /// Takes the same handle type as NET_DVR_OpenSoundShare.
        /// </summary>
        public static bool NET_DVR_CloseSoundShare(int lRealHandle)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_CloseSoundShare(lRealHandle);
            else
                return HCNetSDK32.NET_DVR_CloseSoundShare(lRealHandle);
        }

        /// <summary>
        /// wVolume is a ushort, so only 0 to 65535 can be expressed. For example, 70000 will not
        /// convert implicitly and needs a cast that wraps.
        /// </summary>
        public static bool NET_DVR_Volume(int lRealHandle, ushort wVolume)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_Volume(lRealHandle, wVolume);
            else
                return HCNetSDK32.NET_DVR_Volume(lRealHandle, wVolume);
        }

        /// <summary>
        /// sFileName is forwarded as given. No path check or creation is done here.
        /// </summary>
        public static bool NET_DVR_SaveRealData(int lRealHandle, string sFileName)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SaveRealData(lRealHandle, sFileName);
            else
                return HCNetSDK32.NET_DVR_SaveRealData(lRealHandle, sFileName);
        }
        /// <summary>
        /// Takes only the handle used with NET_DVR_SaveRealData.
        /// </summary>
        public static bool NET_DVR_StopSaveRealData(int lRealHandle)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_StopSaveRealData(lRealHandle);
            else
                return HCNetSDK32.NET_DVR_StopSaveRealData(lRealHandle);
        }

        /// <summary>
        /// dwUser is a uint rather than a pointer, unlike the pUser of the V30 and V40 play calls.
        /// </summary>
        public static bool NET_DVR_SetRealDataCallBack(int lRealHandle, CHCNetSDK.SETREALDATACALLBACK fRealDataCallBack, uint dwUser)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetRealDataCallBack(lRealHandle, fRealDataCallBack, dwUser);
            else
                return HCNetSDK32.NET_DVR_SetRealDataCallBack(lRealHandle, fRealDataCallBack, dwUser);
        }

        /// <summary>
        /// Same shape as NET_DVR_SetRealDataCallBack but with the STDDATACALLBACK delegate type.
        /// </summary>
        public static bool NET_DVR_SetStandardDataCallBack(int lRealHandle, CHCNetSDK.STDDATACALLBACK fStdDataCallBack, uint dwUser)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_SetStandardDataCallBack(lRealHandle, fStdDataCallBack, dwUser);
            else
                return HCNetSDK32.NET_DVR_SetStandardDataCallBack(lRealHandle, fStdDataCallBack, dwUser);
        }

        /// <summary>
        /// Both arguments are forwarded unchanged. The file name is not checked here.
        /// </summary>
        public static bool NET_DVR_CapturePicture(int lRealHandle, string sPicFileName)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_CapturePicture(lRealHandle, sPicFileName);
            else
                return HCNetSDK32.NET_DVR_CapturePicture(lRealHandle, sPicFileName);
        }

        /// <summary>
        /// Addressed by user ID and channel rather than by a play handle.
        /// </summary>
        public static bool NET_DVR_MakeKeyFrame(int lUserID, int lChannel)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_MakeKeyFrame(lUserID, lChannel);
            else
                return HCNetSDK32.NET_DVR_MakeKeyFrame(lUserID, lChannel);
        }

        /// <summary>
        /// Same parameters as NET_DVR_MakeKeyFrame, with a separately named binding call.
        /// </summary>
        public static bool NET_DVR_MakeKeyFrameSub(int lUserID, int lChannel)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_MakeKeyFrameSub(lUserID, lChannel);
            else
                return HCNetSDK32.NET_DVR_MakeKeyFrameSub(lUserID, lChannel);
        }

        /// <summary>
        /// Handle-based form. The _Other variant below takes user ID plus channel instead.
        /// </summary>
        public static bool NET_DVR_GetPTZCtrl(int lRealHandle)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetPTZCtrl(lRealHandle);
            else
                return HCNetSDK32.NET_DVR_GetPTZCtrl(lRealHandle);
        }
        public static bool NET_DVR_GetPTZCtrl_Other(int lUserID, int lChannel)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetPTZCtrl_Other(lUserID, lChannel);
            else
                return HCNetSDK32.NET_DVR_GetPTZCtrl_Other(lUserID, lChannel);
        }
        /// <summary>
        /// For the handle-based PTZ calls, dwPTZCommand and dwStop are uints forwarded as given,
        /// with no command validation here.
        /// </summary>
        public static bool NET_DVR_PTZControl(int lRealHandle, uint dwPTZCommand, uint dwStop)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZControl(lRealHandle, dwPTZCommand, dwStop);
            else
                return HCNetSDK32.NET_DVR_PTZControl(lRealHandle, dwPTZCommand, dwStop);
        }
        /// <summary>
        /// In the _Other variants, a user ID and channel pair replaces the single handle. The
        /// remaining arguments keep their order.
        /// </summary>
        public static bool NET_DVR_PTZControl_Other(int lUserID, int lChannel, uint dwPTZCommand, uint dwStop)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZControl_Other(lUserID, lChannel, dwPTZCommand, dwStop);
            else
                return HCNetSDK32.NET_DVR_PTZControl_Other(lUserID, lChannel, dwPTZCommand, dwStop);
        }
        /// <summary>
        /// pPTZCodeBuf is a string and dwBufSize a separate uint. The wrapper does not tie the size
        /// to the string length.
        /// </summary>
        public static bool NET_DVR_TransPTZ(int lRealHandle, string pPTZCodeBuf, uint dwBufSize)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_TransPTZ(lRealHandle, pPTZCodeBuf, dwBufSize);
            else
                return HCNetSDK32.NET_DVR_TransPTZ(lRealHandle, pPTZCodeBuf, dwBufSize);
        }

        public static bool NET_DVR_TransPTZ_Other(int lUserID, int lChannel, string pPTZCodeBuf, uint dwBufSize)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_TransPTZ_Other(lUserID, lChannel, pPTZCodeBuf, dwBufSize);
            else
                return HCNetSDK32.NET_DVR_TransPTZ_Other(lUserID, lChannel, pPTZCodeBuf, dwBufSize);
        }

        /// <summary>
        /// dwPresetIndex is a uint, so the wrapper rejects no value, including 0.
        /// </summary>
        public static bool NET_DVR_PTZPreset(int lRealHandle, uint dwPTZPresetCmd, uint dwPresetIndex)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZPreset(lRealHandle, dwPTZPresetCmd, dwPresetIndex);
            else
                return HCNetSDK32.NET_DVR_PTZPreset(lRealHandle, dwPTZPresetCmd, dwPresetIndex);
        }
        public static bool NET_DVR_PTZPreset_Other(int lUserID, int lChannel, uint dwPTZPresetCmd, uint dwPresetIndex)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZPreset_Other(lUserID, lChannel, dwPTZPresetCmd, dwPresetIndex);
            else
                return HCNetSDK32.NET_DVR_PTZPreset_Other(lUserID, lChannel, dwPTZPresetCmd, dwPresetIndex);
        }
        /// <summary>
        /// The _EX variants take the same parameters as their handle-based counterparts and differ
        /// only in which binding method they reach.
        /// </summary>
        public static bool NET_DVR_TransPTZ_EX(int lRealHandle, string pPTZCodeBuf, uint dwBufSize)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_TransPTZ_EX(lRealHandle, pPTZCodeBuf, dwBufSize);
            else
                return HCNetSDK32.NET_DVR_TransPTZ_EX(lRealHandle, pPTZCodeBuf, dwBufSize);
        }

        public static bool NET_DVR_PTZControl_EX(int lRealHandle, uint dwPTZCommand, uint dwStop)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZControl_EX(lRealHandle, dwPTZCommand, dwStop);
            else
                return HCNetSDK32.NET_DVR_PTZControl_EX(lRealHandle, dwPTZCommand, dwStop);
        }

        public static bool NET_DVR_PTZPreset_EX(int lRealHandle, uint dwPTZPresetCmd, uint dwPresetIndex)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZPreset_EX(lRealHandle, dwPTZPresetCmd, dwPresetIndex);
            else
                return HCNetSDK32.NET_DVR_PTZPreset_EX(lRealHandle, dwPTZPresetCmd, dwPresetIndex);
        }
        /// <summary>
        /// byCruiseRoute and byCruisePoint are bytes, limiting them to 0 to 255, while wInput is a
        /// ushort.
        /// </summary>
        public static bool NET_DVR_PTZCruise(int lRealHandle, uint dwPTZCruiseCmd, byte byCruiseRoute, byte byCruisePoint, ushort wInput)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZCruise(lRealHandle, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
            else
                return HCNetSDK32.NET_DVR_PTZCruise(lRealHandle, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
        }
        public static bool NET_DVR_PTZCruise_Other(int lUserID, int lChannel, uint dwPTZCruiseCmd, byte byCruiseRoute, byte byCruisePoint, ushort wInput)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZCruise_Other(lUserID, lChannel, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
            else
                return HCNetSDK32.NET_DVR_PTZCruise_Other(lUserID, lChannel, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
        }

        public static bool NET_DVR_PTZCruise_EX(int lRealHandle, uint dwPTZCruiseCmd, byte byCruiseRoute, byte byCruisePoint, ushort wInput)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZCruise_EX(lRealHandle, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
            else
                return HCNetSDK32.NET_DVR_PTZCruise_EX(lRealHandle, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
        }

        public static bool NET_DVR_PTZTrack(int lRealHandle, uint dwPTZTrackCmd)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZTrack(lRealHandle, dwPTZTrackCmd);
            else
                return HCNetSDK32.NET_DVR_PTZTrack(lRealHandle, dwPTZTrackCmd);
        }
        public static bool NET_DVR_PTZTrack_Other(int lUserID, int lChannel, uint dwPTZTrackCmd)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZTrack_Other(lUserID, lChannel, dwPTZTrackCmd);
            else
                return HCNetSDK32.NET_DVR_PTZTrack_Other(lUserID, lChannel, dwPTZTrackCmd);
        }
        public static bool NET_DVR_PTZTrack_EX(int lRealHandle, uint dwPTZTrackCmd)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZTrack_EX(lRealHandle, dwPTZTrackCmd);
            else
                return HCNetSDK32.NET_DVR_PTZTrack_EX(lRealHandle, dwPTZTrackCmd);
        }

        /// <summary>
        /// Example: in a 32-bit process, a call with handle 5, stop 0 and speed 3 reaches
        /// HCNetSDK32.NET_DVR_PTZControlWithSpeed with exactly those values.
        /// </summary>
        public static bool NET_DVR_PTZControlWithSpeed(int lRealHandle, uint dwPTZCommand, uint dwStop, uint dwSpeed)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZControlWithSpeed(lRealHandle, dwPTZCommand, dwStop, dwSpeed);
            else
                return HCNetSDK32.NET_DVR_PTZControlWithSpeed(lRealHandle, dwPTZCommand, dwStop, dwSpeed);
        }

        public static bool NET_DVR_PTZControlWithSpeed_Other(int lUserID, int lChannel, uint dwPTZCommand, uint dwStop, uint dwSpeed)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZControlWithSpeed_Other(lUserID, lChannel, dwPTZCommand, dwStop, dwSpeed);
            else
                return HCNetSDK32.NET_DVR_PTZControlWithSpeed_Other(lUserID, lChannel, dwPTZCommand, dwStop, dwSpeed);
        }

        public static bool NET_DVR_PTZControlWithSpeed_EX(int lRealHandle, uint dwPTZCommand, uint dwStop, uint dwSpeed)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZControlWithSpeed_EX(lRealHandle, dwPTZCommand, dwStop, dwSpeed);
            else
                return HCNetSDK32.NET_DVR_PTZControlWithSpeed_EX(lRealHandle, dwPTZCommand, dwStop, dwSpeed);
        }

        /// <summary>
        /// lpCruiseRet is ref, so the struct the binding fills comes back to the caller.
        /// lCruiseRoute is a signed int here, unlike the byte route in NET_DVR_PTZCruise.
        /// </summary>
        public static bool NET_DVR_GetPTZCruise(int lUserID, int lChannel, int lCruiseRoute, ref CHCNetSDK.NET_DVR_CRUISE_RET lpCruiseRet)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_GetPTZCruise(lUserID, lChannel, lCruiseRoute, ref lpCruiseRet);
            else
                return HCNetSDK32.NET_DVR_GetPTZCruise(lUserID, lChannel, lCruiseRoute, ref lpCruiseRet);
        }

        /// <summary>
        /// dwTrackIndex joins the command as a second uint. Neither is range-checked here.
        /// </summary>
        public static bool NET_DVR_PTZMltTrack(int lRealHandle, uint dwPTZTrackCmd, uint dwTrackIndex)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZMltTrack(lRealHandle, dwPTZTrackCmd, dwTrackIndex);
            else
                return HCNetSDK32.NET_DVR_PTZMltTrack(lRealHandle, dwPTZTrackCmd, dwTrackIndex);
        }
        public static bool NET_DVR_PTZMltTrack_Other(int lUserID, int lChannel, uint dwPTZTrackCmd, uint dwTrackIndex)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZMltTrack_Other(lUserID, lChannel, dwPTZTrackCmd, dwTrackIndex);
            else
                return HCNetSDK32.NET_DVR_PTZMltTrack_Other(lUserID, lChannel, dwPTZTrackCmd, dwTrackIndex);
        }

        /// <summary>
        /// Same parameters as NET_DVR_PTZMltTrack, routed to the binding's _EX method.
        /// </summary>
        public static bool NET_DVR_PTZMltTrack_EX(int lRealHandle, uint dwPTZTrackCmd, uint dwTrackIndex)
        {
            if (Environment.Is64BitProcess)
                return HCNetSDK64.NET_DVR_PTZMltTrack_EX(lRealHandle, dwPTZTrackCmd, dwTrackIndex);
            else
                return HCNetSDK32.NET_DVR_PTZMltTrack_EX(lRealHandle, dwPTZTrackCmd, dwTrackIndex);
        }
    }
}
