/*
 * Routes each call to one of two native bindings, HCNetSDK64 or HCNetSDK32, choosing between them
 * with Environment.Is64BitProcess each time a method runs. Every method has the same two-branch
 * shape. It forwards its arguments unchanged, ref parameters included, and returns whatever the
 * chosen binding returns, with no checks, conversions, retries or error mapping of its own. No
 * state is kept between calls, so handles, unmanaged buffers and delegates stay the caller's to
 * hold and release. A process's bitness is fixed for its lifetime, so every call within one
 * process reaches the same binding.
 */
using System;

namespace Sdk.Hikvision
{
    public static partial class CHCNetSDK
    {
        /// <summary>
        /// The int result is passed back untouched. NET_DVR_MatrixSendData and
        /// NET_DVR_MatrixStopPassiveDecode take an int lPassiveHandle, and nothing in this class
        /// stores one, so the caller must carry that value between calls itself.
        /// </summary>
        public static int NET_DVR_MatrixStartPassiveDecode(int lUserID, uint dwDecChanNum, ref CHCNetSDK.NET_DVR_MATRIX_PASSIVEMODE lpPassiveMode)
        {
            // Is64BitProcess reports the bitness of the running process, not of the operating
            // system. For example, a 32-bit process on 64-bit Windows gets false and takes the
            // HCNetSDK32 branch.
            if (System.Environment.Is64BitProcess)
            {
                // lpPassiveMode is passed by ref, so the binding works on the caller's own struct
                // and any change it makes is visible to the caller after return.
                return HCNetSDK64.NET_DVR_MatrixStartPassiveDecode(lUserID, dwDecChanNum, ref lpPassiveMode);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixStartPassiveDecode(lUserID, dwDecChanNum, ref lpPassiveMode);
            }
        }

        /// <summary>
        /// This method neither allocates, pins nor frees pSendBuf. The caller must keep at least
        /// dwBufSize bytes valid at that address for the whole call.
        /// </summary>
        public static bool NET_DVR_MatrixSendData(int lPassiveHandle, IntPtr pSendBuf, uint dwBufSize)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSendData(lPassiveHandle, pSendBuf, dwBufSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSendData(lPassiveHandle, pSendBuf, dwBufSize);
            }
        }

        /// <summary>
        /// The binding's bool is returned as is. Nothing here retries or cleans up when it is
        /// false, so handling a failed stop is up to the caller.
        /// </summary>
        public static bool NET_DVR_MatrixStopPassiveDecode(int lPassiveHandle)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixStopPassiveDecode(lPassiveHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixStopPassiveDecode(lPassiveHandle);
            }
        }

        /// <summary>
        /// Two passing styles are mixed here: the logo config struct goes by ref, while the logo
        /// data goes as a caller-owned IntPtr. This wrapper does not relate the struct's contents
        /// to the buffer, so any size agreement between them is the caller's job.
        /// </summary>
        public static bool NET_DVR_UploadLogo(int lUserID, uint dwDispChanNum, ref CHCNetSDK.NET_DVR_DISP_LOGOCFG lpDispLogoCfg, IntPtr sLogoBuffer)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_UploadLogo(lUserID, dwDispChanNum, ref lpDispLogoCfg, sLogoBuffer);
            }
            else
            {
                return HCNetSDK32.NET_DVR_UploadLogo(lUserID, dwDispChanNum, ref lpDispLogoCfg, sLogoBuffer);
            }
        }

        /// <summary>
        /// All three arguments are plain values copied into the native call, so nothing the binding
        /// does can change the caller's variables.
        /// </summary>
        public static bool NET_DVR_LogoSwitch(int lUserID, uint dwDecChan, uint dwLogoSwitch)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_LogoSwitch(lUserID, dwDecChan, dwLogoSwitch);
            }
            else
            {
                return HCNetSDK32.NET_DVR_LogoSwitch(lUserID, dwDecChan, dwLogoSwitch);
            }
        }

        /// <summary>
        /// Works as an out-parameter read: whatever the binding writes into lpDecoderCfg is what
        /// the caller sees afterwards. The struct is not reset here, so on a false return it holds
        /// whatever the binding left in it.
        /// </summary>
        public static bool NET_DVR_MatrixGetDeviceStatus(int lUserID, ref CHCNetSDK.NET_DVR_DECODER_WORK_STATUS lpDecoderCfg)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDeviceStatus(lUserID, ref lpDecoderCfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDeviceStatus(lUserID, ref lpDecoderCfg);
            }
        }

        /// <summary>
        /// fDrawFun is handed on without being stored anywhere in this class. The garbage collector
        /// can reclaim a delegate that managed code no longer references, so the caller must keep
        /// it reachable for as long as native code may call it.
        /// </summary>
        public static bool NET_DVR_RigisterPlayBackDrawFun(int lRealHandle, CHCNetSDK.DRAWFUN fDrawFun, uint dwUser)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_RigisterPlayBackDrawFun(lRealHandle, fDrawFun, dwUser);
            }
            else
            {
                return HCNetSDK32.NET_DVR_RigisterPlayBackDrawFun(lRealHandle, fDrawFun, dwUser);
            }
        }

        /// <summary>
        /// The command and its parameter are opaque uint values at this layer. No range or
        /// combination is checked before they reach the binding.
        /// </summary>
        public static bool NET_DVR_MatrixDiaplayControl(int lUserID, uint dwDispChanNum, uint dwDispChanCmd, uint dwCmdParam)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixDiaplayControl(lUserID, dwDispChanNum, dwDispChanCmd, dwCmdParam);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixDiaplayControl(lUserID, dwDispChanNum, dwDispChanCmd, dwCmdParam);
            }
        }

        /// <summary>
        /// Only a play handle is forwarded here, with no user ID, unlike the device configuration
        /// calls around it.
        /// </summary>
        public static bool NET_DVR_RefreshPlay(int lPlayHandle)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_RefreshPlay(lPlayHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_RefreshPlay(lPlayHandle);
            }
        }

        /// <summary>
        /// Takes only the user ID and returns the binding's bool. Nothing here confirms afterwards
        /// that the device changed state.
        /// </summary>
        public static bool NET_DVR_RestoreConfig(int lUserID)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_RestoreConfig(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_RestoreConfig(lUserID);
            }
        }

        /// <summary>
        /// Same single-argument shape as NET_DVR_RestoreConfig. The returned bool is the only sign
        /// of success this layer gives.
        /// </summary>
        public static bool NET_DVR_SaveConfig(int lUserID)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SaveConfig(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SaveConfig(lUserID);
            }
        }

        /// <summary>
        /// Returns as soon as the binding returns. Nothing here waits for the device to go down or
        /// come back, so any reconnect logic belongs to the caller.
        /// </summary>
        public static bool NET_DVR_RebootDVR(int lUserID)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_RebootDVR(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_RebootDVR(lUserID);
            }
        }

        /// <summary>
        /// Like NET_DVR_RebootDVR, this forwards the user ID alone and reports only the binding's
        /// bool.
        /// </summary>
        public static bool NET_DVR_ShutDownDVR(int lUserID)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ShutDownDVR(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ShutDownDVR(lUserID);
            }
        }

        /// <summary>
        /// Generic read path. The caller supplies an unmanaged output buffer of dwOutBufferSize
        /// bytes, and lpBytesReturned comes back by ref. A caller that allocates with
        /// Marshal.AllocHGlobal(Marshal.SizeOf(struct)) and passes that same size can copy back
        /// with Marshal.PtrToStructure, but it must call Marshal.FreeHGlobal afterwards, since
        /// nothing here releases the block.
        /// </summary>
        public static bool NET_DVR_GetDVRConfig(int lUserID, uint dwCommand, int lChannel, IntPtr lpOutBuffer, uint dwOutBufferSize, ref uint lpBytesReturned)//SDK_64位封装层
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDVRConfig(lUserID, dwCommand, lChannel, lpOutBuffer, dwOutBufferSize, ref lpBytesReturned);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDVRConfig(lUserID, dwCommand, lChannel, lpOutBuffer, dwOutBufferSize, ref lpBytesReturned);
            }
        }

        /// <summary>
        /// Write counterpart of NET_DVR_GetDVRConfig. lpInBuffer must already hold dwInBufferSize
        /// bytes of data when this is called, and no count of bytes used comes back.
        /// </summary>
        public static bool NET_DVR_SetDVRConfig(int lUserID, uint dwCommand, int lChannel, IntPtr lpInBuffer, uint dwInBufferSize)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetDVRConfig(lUserID, dwCommand, lChannel, lpInBuffer, dwInBufferSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetDVRConfig(lUserID, dwCommand, lChannel, lpInBuffer, dwInBufferSize);
            }
        }

        /// <summary>
        /// Unlike NET_DVR_GetDVRWorkState below, which takes a ref struct, this variant takes a
        /// bare IntPtr. The caller therefore allocates, reads and frees the unmanaged block itself.
        /// </summary>
        public static bool NET_DVR_GetDVRWorkState_V30(int lUserID, IntPtr pWorkState)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDVRWorkState_V30(lUserID, pWorkState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDVRWorkState_V30(lUserID, pWorkState);
            }
        }

        /// <summary>
        /// The caller passes a managed struct by ref and needs no unmanaged allocation of its own
        /// for this call.
        /// </summary>
        public static bool NET_DVR_GetDVRWorkState(int lUserID, ref CHCNetSDK.NET_DVR_WORKSTATE lpWorkState)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDVRWorkState(lUserID, ref lpWorkState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDVRWorkState(lUserID, ref lpWorkState);
            }
        }

        /// <summary>
        /// The four effect values go as separate uints in the fixed order brightness, contrast,
        /// saturation, hue. No range is enforced here, so out-of-range values reach the binding as
        /// given.
        /// </summary>
        public static bool NET_DVR_SetVideoEffect(int lUserID, int lChannel, uint dwBrightValue, uint dwContrastValue, uint dwSaturationValue, uint dwHueValue)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetVideoEffect(lUserID, lChannel, dwBrightValue, dwContrastValue, dwSaturationValue, dwHueValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetVideoEffect(lUserID, lChannel, dwBrightValue, dwContrastValue, dwSaturationValue, dwHueValue);
            }
        }

        /// <summary>
        /// Returns its four values through ref uints, in the same order NET_DVR_SetVideoEffect
        /// takes them. The caller's variables are not cleared first, so a failed call can leave
        /// them unchanged.
        /// </summary>
        public static bool NET_DVR_GetVideoEffect(int lUserID, int lChannel, ref uint pBrightValue, ref uint pContrastValue, ref uint pSaturationValue, ref uint pHueValue)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetVideoEffect(lUserID, lChannel, ref pBrightValue, ref pContrastValue, ref pSaturationValue, ref pHueValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetVideoEffect(lUserID, lChannel, ref pBrightValue, ref pContrastValue, ref pSaturationValue, ref pHueValue);
            }
        }

        /// <summary>
        /// Shares the NET_DVR_FRAMEFORMAT type with NET_DVR_ClientSetframeformat, so a struct read
        /// here can be edited and passed straight back.
        /// </summary>
        public static bool NET_DVR_ClientGetframeformat(int lUserID, ref CHCNetSDK.NET_DVR_FRAMEFORMAT lpFrameFormat)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ClientGetframeformat(lUserID, ref lpFrameFormat);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientGetframeformat(lUserID, ref lpFrameFormat);
            }
        }

        /// <summary>
        /// Takes the struct by ref even though it is input here, so the binding could still write
        /// into the caller's copy.
        /// </summary>
        public static bool NET_DVR_ClientSetframeformat(int lUserID, ref CHCNetSDK.NET_DVR_FRAMEFORMAT lpFrameFormat)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ClientSetframeformat(lUserID, ref lpFrameFormat);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientSetframeformat(lUserID, ref lpFrameFormat);
            }
        }

        /// <summary>
        /// Single ref-struct read keyed by user ID. The struct is whatever the binding filled in,
        /// with no post-processing at this layer.
        /// </summary>
        public static bool NET_DVR_GetAtmProtocol(int lUserID, ref CHCNetSDK.NET_DVR_ATM_PROTOCOL lpAtmProtocol)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetAtmProtocol(lUserID, ref lpAtmProtocol);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetAtmProtocol(lUserID, ref lpAtmProtocol);
            }
        }

        /// <summary>
        /// IntPtr form of the alarm-output read: the caller owns and sizes the block. Compare
        /// NET_DVR_GetAlarmOut below, which takes a ref struct instead.
        /// </summary>
        public static bool NET_DVR_GetAlarmOut_V30(int lUserID, IntPtr lpAlarmOutState)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetAlarmOut_V30(lUserID, lpAlarmOutState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetAlarmOut_V30(lUserID, lpAlarmOutState);
            }
        }

        /// <summary>
        /// The ref struct form, so the caller needs no unmanaged allocation for this read.
        /// </summary>
        public static bool NET_DVR_GetAlarmOut(int lUserID, ref CHCNetSDK.NET_DVR_ALARMOUTSTATUS lpAlarmOutState)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetAlarmOut(lUserID, ref lpAlarmOutState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetAlarmOut(lUserID, ref lpAlarmOutState);
            }
        }

        /// <summary>
        /// The port and state are plain ints forwarded unchanged. The port is not checked against
        /// anything read by NET_DVR_GetAlarmOut.
        /// </summary>
        public static bool NET_DVR_SetAlarmOut(int lUserID, int lAlarmOutPort, int lAlarmOutStatic)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetAlarmOut(lUserID, lAlarmOutPort, lAlarmOutStatic);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetAlarmOut(lUserID, lAlarmOutPort, lAlarmOutStatic);
            }
        }

        /// <summary>
        /// lpState is passed by ref and filled by the binding. No fields are read or validated
        /// here.
        /// </summary>
        public static bool NET_DVR_GetUpnpNatState(int lUserID, ref CHCNetSDK.NET_DVR_UPNP_NAT_STATE lpState)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetUpnpNatState(lUserID, ref lpState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetUpnpNatState(lUserID, ref lpState);
            }
        }

        /// <summary>
        /// Keyed by a real-play handle instead of a user ID and channel, unlike
        /// NET_DVR_SetVideoEffect above. The four uints keep the same order.
        /// </summary>
        public static bool NET_DVR_ClientSetVideoEffect(int lRealHandle, uint dwBrightValue, uint dwContrastValue, uint dwSaturationValue, uint dwHueValue)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ClientSetVideoEffect(lRealHandle, dwBrightValue, dwContrastValue, dwSaturationValue, dwHueValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientSetVideoEffect(lRealHandle, dwBrightValue, dwContrastValue, dwSaturationValue, dwHueValue);
            }
        }

        /// <summary>
        /// Reads the four values back through ref uints for the same handle type that
        /// NET_DVR_ClientSetVideoEffect takes.
        /// </summary>
        public static bool NET_DVR_ClientGetVideoEffect(int lRealHandle, ref uint pBrightValue, ref uint pContrastValue, ref uint pSaturationValue, ref uint pHueValue)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ClientGetVideoEffect(lRealHandle, ref pBrightValue, ref pContrastValue, ref pSaturationValue, ref pHueValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientGetVideoEffect(lRealHandle, ref pBrightValue, ref pContrastValue, ref pSaturationValue, ref pHueValue);
            }
        }

        /// <summary>
        /// sFileName is a managed string. How it is converted for the native side is set by the
        /// binding's declaration, not in this class.
        /// </summary>
        public static bool NET_DVR_GetConfigFile(int lUserID, string sFileName)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetConfigFile(lUserID, sFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetConfigFile(lUserID, sFileName);
            }
        }

        /// <summary>
        /// Same path handling as NET_DVR_GetConfigFile. No check that the file exists happens
        /// before the native call.
        /// </summary>
        public static bool NET_DVR_SetConfigFile(int lUserID, string sFileName)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetConfigFile(lUserID, sFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetConfigFile(lUserID, sFileName);
            }
        }

        /// <summary>
        /// dwOutSize is the capacity the caller declares, and pReturnSize comes back by ref. This
        /// wrapper does not compare one against the other.
        /// </summary>
        public static bool NET_DVR_GetConfigFile_V30(int lUserID, string sOutBuffer, uint dwOutSize, ref uint pReturnSize)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetConfigFile_V30(lUserID, sOutBuffer, dwOutSize, ref pReturnSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetConfigFile_V30(lUserID, sOutBuffer, dwOutSize, ref pReturnSize);
            }
        }

        /// <summary>
        /// Same as the _V30 form but without a returned size, so the caller has only dwOutSize and
        /// the bool to go on.
        /// </summary>
        public static bool NET_DVR_GetConfigFile_EX(int lUserID, string sOutBuffer, uint dwOutSize)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetConfigFile_EX(lUserID, sOutBuffer, dwOutSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetConfigFile_EX(lUserID, sOutBuffer, dwOutSize);
            }
        }

        /// <summary>
        /// dwInSize is passed as given and not derived from sInBuffer's length, so the caller keeps
        /// the two consistent.
        /// </summary>
        public static bool NET_DVR_SetConfigFile_EX(int lUserID, string sInBuffer, uint dwInSize)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetConfigFile_EX(lUserID, sInBuffer, dwInSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetConfigFile_EX(lUserID, sInBuffer, dwInSize);
            }
        }

        /// <summary>
        /// bLogEnable is an int while bAutoDel is a bool, and both are forwarded as given. Which
        /// int values are accepted is up to the binding.
        /// </summary>
        public static bool NET_DVR_SetLogToFile(int bLogEnable, string strLogDir, bool bAutoDel)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetLogToFile(bLogEnable, strLogDir, bAutoDel);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetLogToFile(bLogEnable, strLogDir, bAutoDel);
            }
        }

        /// <summary>
        /// Takes no user or play handle at all; only the ref struct is passed.
        /// </summary>
        public static bool NET_DVR_GetSDKState(ref CHCNetSDK.NET_DVR_SDKSTATE pSDKState)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetSDKState(ref pSDKState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetSDKState(ref pSDKState);
            }
        }

        /// <summary>
        /// Same shape as NET_DVR_GetSDKState: a single ref struct with no session argument.
        /// </summary>
        public static bool NET_DVR_GetSDKAbility(ref CHCNetSDK.NET_DVR_SDKABL pSDKAbl)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetSDKAbility(ref pSDKAbl);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetSDKAbility(ref pSDKAbl);
            }
        }

        /// <summary>
        /// pPtzcfg is filled by the binding through the ref. This layer reads none of its fields.
        /// </summary>
        public static bool NET_DVR_GetPTZProtocol(int lUserID, ref CHCNetSDK.NET_DVR_PTZCFG pPtzcfg)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetPTZProtocol(lUserID, ref pPtzcfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetPTZProtocol(lUserID, ref pPtzcfg);
            }
        }

        /// <summary>
        /// Nothing here tracks whether a lock is held, so calling it twice, or never unlocking, is
        /// not detected at this layer.
        /// </summary>
        public static bool NET_DVR_LockPanel(int lUserID)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_LockPanel(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_LockPanel(lUserID);
            }
        }

        /// <summary>
        /// Independent of NET_DVR_LockPanel in this class; the two are not paired or counted.
        /// </summary>
        public static bool NET_DVR_UnLockPanel(int lUserID)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_UnLockPanel(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_UnLockPanel(lUserID);
            }
        }
        /// <summary>
        /// Here the buffer is a ref struct, yet dwInBufferSize is still passed separately and is
        /// not computed here. The caller supplies it, for example as Marshal.SizeOf of the struct.
        /// </summary>
        public static bool NET_DVR_SetRtspConfig(int lUserID, uint dwCommand, ref CHCNetSDK.NET_DVR_RTSPCFG lpInBuffer, uint dwInBufferSize)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetRtspConfig(lUserID, dwCommand, ref lpInBuffer, dwInBufferSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetRtspConfig(lUserID, dwCommand, ref lpInBuffer, dwInBufferSize);
            }
        }

        /// <summary>
        /// Read form of the RTSP setting. lpOutBuffer goes by ref, and dwOutBufferSize must be
        /// supplied by the caller just as for the set call.
        /// </summary>
        public static bool NET_DVR_GetRtspConfig(int lUserID, uint dwCommand, ref CHCNetSDK.NET_DVR_RTSPCFG lpOutBuffer, uint dwOutBufferSize)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetRtspConfig(lUserID, dwCommand, ref lpOutBuffer, dwOutBufferSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetRtspConfig(lUserID, dwCommand, ref lpOutBuffer, dwOutBufferSize);
            }
        }

        /// <summary>
        /// dwSceneNum picks the scene, and lpSceneCfg receives its data by ref. The same struct
        /// type is used by NET_DVR_MatrixSetSceneCfg.
        /// </summary>
        public static bool NET_DVR_MatrixGetSceneCfg(int lUserID, uint dwSceneNum, ref CHCNetSDK.NET_DVR_MATRIX_SCENECFG lpSceneCfg)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetSceneCfg(lUserID, dwSceneNum, ref lpSceneCfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetSceneCfg(lUserID, dwSceneNum, ref lpSceneCfg);
            }
        }

        /// <summary>
        /// Both the scene number and the struct are passed through unchecked. The struct goes by
        /// ref even when used as input.
        /// </summary>
        public static bool NET_DVR_MatrixSetSceneCfg(int lUserID, uint dwSceneNum, ref CHCNetSDK.NET_DVR_MATRIX_SCENECFG lpSceneCfg)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetSceneCfg(lUserID, dwSceneNum, ref lpSceneCfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetSceneCfg(lUserID, dwSceneNum, ref lpSceneCfg);
            }
        }
        /// <summary>
        /// lpLine goes in by ref and the result comes back through the ref float. lpHeight is not
        /// reset here, so after a false return it may still hold the caller's original value.
        /// </summary>
        public static bool NET_DVR_GetRealHeight(int lUserID, int lChannel, ref CHCNetSDK.NET_VCA_LINE lpLine, ref float lpHeight)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetRealHeight(lUserID, lChannel, ref lpLine, ref lpHeight);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetRealHeight(lUserID, lChannel, ref lpLine, ref lpHeight);
            }
        }
        /// <summary>
        /// Same in/out pattern as NET_DVR_GetRealHeight, with the result in lpLength.
        /// </summary>
        public static bool NET_DVR_GetRealLength(int lUserID, int lChannel, ref CHCNetSDK.NET_VCA_LINE lpLine, ref float lpLength)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetRealLength(lUserID, lChannel, ref lpLine, ref lpLength);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetRealLength(lUserID, lChannel, ref lpLine, ref lpLength);
            }
        }
        /// <summary>
        /// The transfer type and file name are forwarded untouched. Any file handling is done by
        /// the binding, not here.
        /// </summary>
        public static bool NET_DVR_SaveRealData_V30(int lRealHandle, uint dwTransType, string sFileName)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SaveRealData_V30(lRealHandle, dwTransType, sFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SaveRealData_V30(lRealHandle, dwTransType, sFileName);
            }
        }


        /// <summary>
        /// Each ref byte passes the address of a single byte. For a buffer, the caller passes its
        /// first element, and this wrapper checks no length on either side.
        /// </summary>
        public static bool NET_DVR_EncodeG711Frame(uint iType, ref byte pInBuffer, ref byte pOutBuffer)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_EncodeG711Frame(iType, ref pInBuffer, ref pOutBuffer);
            }
            else
            {
                return HCNetSDK32.NET_DVR_EncodeG711Frame(iType, ref pInBuffer, ref pOutBuffer);
            }
        }

        /// <summary>
        /// Same buffer convention as NET_DVR_EncodeG711Frame. iType is forwarded unchecked.
        /// </summary>
        public static bool NET_DVR_DecodeG711Frame(uint iType, ref byte pInBuffer, ref byte pOutBuffer)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_DecodeG711Frame(iType, ref pInBuffer, ref pOutBuffer);
            }
            else
            {
                return HCNetSDK32.NET_DVR_DecodeG711Frame(iType, ref pInBuffer, ref pOutBuffer);
            }
        }

        /// <summary>
        /// Takes only the user ID and returns the binding's bool, with no detail of what failed.
        /// </summary>
        public static bool NET_DVR_EmailTest(int lUserID)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_EmailTest(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_EmailTest(lUserID);
            }
        }

        /// <summary>
        /// The int result is returned as is. NET_DVR_FindNextEvent takes an int search handle, so
        /// the caller keeps this value for those calls.
        /// </summary>
        public static int NET_DVR_FindFileByEvent(int lUserID, ref CHCNetSDK.NET_DVR_SEARCH_EVENT_PARAM lpSearchEventParam)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindFileByEvent(lUserID, ref lpSearchEventParam);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindFileByEvent(lUserID, ref lpSearchEventParam);
            }
        }

        /// <summary>
        /// lpSearchEventRet is filled by ref, and the int result has meaning defined by the
        /// binding. Any loop over results lives in the caller.
        /// </summary>
        public static int NET_DVR_FindNextEvent(int lSearchHandle, ref CHCNetSDK.NET_DVR_SEARCH_EVENT_RET lpSearchEventRet)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindNextEvent(lSearchHandle, ref lpSearchEventRet);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindNextEvent(lSearchHandle, ref lpSearchEventRet);
            }
        }

        /// <summary>
        /// The address, port and credentials are forwarded unchanged, and lpDeviceInfo is filled by
        /// ref. The int result is handed back untouched, so its sign or value is interpreted by the
        /// caller.
        /// </summary>
        public static int NET_DVR_Login_V30(string sDVRIP, int wDVRPort, string sUserName, string sPassword, ref CHCNetSDK.NET_DVR_DEVICEINFO_V30 lpDeviceInfo)//SDK_64位封装层
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_Login_V30(sDVRIP, wDVRPort, sUserName, sPassword, ref lpDeviceInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_Login_V30(sDVRIP, wDVRPort, sUserName, sPassword, ref lpDeviceInfo);
            }
        }

        /// <summary>
        /// Both arguments go by ref: pLoginInfo carries the caller's settings in, and lpDeviceInfo
        /// receives data back. The int result is returned as given.
        /// </summary>
        public static int NET_DVR_Login_V40(ref CHCNetSDK.NET_DVR_USER_LOGIN_INFO pLoginInfo, ref CHCNetSDK.NET_DVR_DEVICEINFO_V40 lpDeviceInfo)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_Login_V40(ref pLoginInfo, ref lpDeviceInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_Login_V40(ref pLoginInfo, ref lpDeviceInfo);
            }
        }

        /// <summary>
        /// No session bookkeeping happens here, so logging out an ID twice simply forwards both
        /// calls.
        /// </summary>
        public static bool NET_DVR_Logout_V30(int lUserID)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_Logout_V30(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_Logout_V30(lUserID);
            }
        }

        /// <summary>
        /// iLogHandle is forwarded as given, and lpLogData is filled by ref. The int result is not
        /// interpreted at this layer.
        /// </summary>
        public static int NET_DVR_FindNextLog_MATRIX(int iLogHandle, ref CHCNetSDK.NET_DVR_LOG_MATRIX lpLogData)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindNextLog_MATRIX(iLogHandle, ref lpLogData);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindNextLog_MATRIX(iLogHandle, ref lpLogData);
            }
        }

        /// <summary>
        /// Three structs go by ref, and the mode and type filters go by value. The start and stop
        /// times are not compared with each other here.
        /// </summary>
        public static int NET_DVR_FindDVRLog_Matrix(int iUserID, int lSelectMode, uint dwMajorType, uint dwMinorType, ref CHCNetSDK.tagVEDIOPLATLOG lpVedioPlatLog, ref CHCNetSDK.NET_DVR_TIME lpStartTime, ref CHCNetSDK.NET_DVR_TIME lpStopTime)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindDVRLog_Matrix(iUserID, lSelectMode, dwMajorType, dwMinorType, ref lpVedioPlatLog, ref lpStartTime, ref lpStopTime);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindDVRLog_Matrix(iUserID, lSelectMode, dwMajorType, dwMinorType, ref lpVedioPlatLog, ref lpStartTime, ref lpStopTime);
            }
        }

        /// <summary>
        /// Input and output are separate ref structs. Nothing here reads or sets their fields, so
        /// any memory they refer to is the caller's to allocate and free.
        /// </summary>
        public static bool NET_DVR_STDXMLConfig(int iUserID, ref CHCNetSDK.NET_DVR_XML_CONFIG_INPUT lpInputParam, ref CHCNetSDK.NET_DVR_XML_CONFIG_OUTPUT lpOutputParam)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_STDXMLConfig(iUserID, ref lpInputParam, ref lpOutputParam);
            }
            else
            {
                return HCNetSDK32.NET_DVR_STDXMLConfig(iUserID, ref lpInputParam, ref lpOutputParam);
            }
        }

        /// <summary>
        /// Batch read: dwCount entries, an input buffer, lpStatusList and an output buffer, all
        /// caller-owned pointers forwarded untouched. No sizes are derived here, so each length
        /// argument must match what the caller allocated.
        /// </summary>
        public static bool NET_DVR_GetDeviceConfig(int lUserID, uint dwCommand, uint dwCount, IntPtr lpInBuffer, uint dwInBufferSize, IntPtr lpStatusList, IntPtr lpOutBuffer, uint dwOutBufferSize)//SDK_64位封装层
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDeviceConfig(lUserID, dwCommand, dwCount, lpInBuffer, dwInBufferSize, lpStatusList, lpOutBuffer, dwOutBufferSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDeviceConfig(lUserID, dwCommand, dwCount, lpInBuffer, dwInBufferSize, lpStatusList, lpOutBuffer, dwOutBufferSize);
            }
        }

        /// <summary>
        /// Batch write counterpart of NET_DVR_GetDeviceConfig, with the same ownership rules.
        /// lpStatusList is still passed so the binding can report per-entry results into it.
        /// </summary>
        public static bool NET_DVR_SetDeviceConfig(int lUserID, uint dwCommand, uint dwCount, IntPtr lpInBuffer, uint dwInBufferSize, IntPtr lpStatusList, IntPtr lpInParamBuffer, uint dwInParamBufferSize)//SDK_64位封装层
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetDeviceConfig(lUserID, dwCommand, dwCount, lpInBuffer, dwInBufferSize, lpStatusList, lpInParamBuffer, dwInParamBufferSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetDeviceConfig(lUserID, dwCommand, dwCount, lpInBuffer, dwInBufferSize, lpStatusList, lpInParamBuffer, dwInParamBufferSize);
            }
        }

        /// <summary>
        /// lpConfigParam is one ref struct that carries both the request and the place for results.
        /// This layer treats it as opaque.
        /// </summary>
        public static bool NET_DVR_GetSTDConfig(int iUserID, uint dwCommand, ref CHCNetSDK.NET_DVR_STD_CONFIG lpConfigParam)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetSTDConfig(iUserID, dwCommand, ref lpConfigParam);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetSTDConfig(iUserID, dwCommand, ref lpConfigParam);
            }
        }

        /// <summary>
        /// Same struct and shape as NET_DVR_GetSTDConfig, used here with the set entry point of the
        /// binding.
        /// </summary>
        public static bool NET_DVR_SetSTDConfig(int iUserID, uint dwCommand, ref CHCNetSDK.NET_DVR_STD_CONFIG lpConfigParam)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetSTDConfig(iUserID, dwCommand, ref lpConfigParam);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetSTDConfig(iUserID, dwCommand, ref lpConfigParam);
            }
        }

        /// <summary>
        /// cbStateCallback and pUserData are forwarded without being stored. The caller must keep
        /// the delegate reachable until native code can no longer call it, or the garbage collector
        /// may reclaim it.
        /// </summary>
        public static int NET_DVR_StartRemoteConfig(int lUserID, int dwCommand, IntPtr lpInBuffer, int dwInBufferLen, CHCNetSDK.RemoteConfigCallback cbStateCallback, IntPtr pUserData)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_StartRemoteConfig(lUserID, dwCommand, lpInBuffer, dwInBufferLen, cbStateCallback, pUserData);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StartRemoteConfig(lUserID, dwCommand, lpInBuffer, dwInBufferLen, cbStateCallback, pUserData);
            }
        }

        /// <summary>
        /// pSendBuf and dwBufSize are forwarded as given. The caller owns the buffer and keeps it
        /// valid through the call.
        /// </summary>
        public static bool NET_DVR_SendRemoteConfig(int lHandle, int dwDataType, IntPtr pSendBuf, int dwBufSize)//SDK_64位封装层
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SendRemoteConfig(lHandle, dwDataType, pSendBuf, dwBufSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SendRemoteConfig(lHandle, dwDataType, pSendBuf, dwBufSize);
            }
        }

        /// <summary>
        /// Only the handle goes through. Nothing here releases the callback delegate given to
        /// NET_DVR_StartRemoteConfig.
        /// </summary>
        public static bool NET_DVR_StopRemoteConfig(int lHandle)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_StopRemoteConfig(lHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StopRemoteConfig(lHandle);
            }
        }

        /// <summary>
        /// Both the in and out buffers are caller-owned pointers, with lengths supplied by the
        /// caller. This wrapper writes nothing into pOutBuf itself.
        /// </summary>
        public static bool NET_DVR_GetDeviceAbility(int lUserID, uint dwAbilityType, IntPtr pInBuf, uint dwInLength, IntPtr pOutBuf, uint dwOutLength)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDeviceAbility(lUserID, dwAbilityType, pInBuf, dwInLength, pOutBuf, dwOutLength);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDeviceAbility(lUserID, dwAbilityType, pInBuf, dwInLength, pOutBuf, dwOutLength);
            }
        }

        /// <summary>
        /// The parameter key and value go by value, unchecked, to the binding.
        /// </summary>
        public static bool NET_DVR_SetBehaviorParamKey(int lUserID, int lChannel, uint dwParameterKey, int nValue)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetBehaviorParamKey(lUserID, lChannel, dwParameterKey, nValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetBehaviorParamKey(lUserID, lChannel, dwParameterKey, nValue);
            }
        }

        /// <summary>
        /// pValue comes back by ref and is not reset here, so after a false return it may keep its
        /// previous value.
        /// </summary>
        public static bool NET_DVR_GetBehaviorParamKey(int lUserID, int lChannel, uint dwParameterKey, ref int pValue)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetBehaviorParamKey(lUserID, lChannel, dwParameterKey, ref pValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetBehaviorParamKey(lUserID, lChannel, dwParameterKey, ref pValue);
            }
        }
        /// <summary>
        /// lpDrawMode is filled by the binding through the ref. It is not validated afterwards.
        /// </summary>
        public static bool NET_DVR_GetVCADrawMode(int lUserID, int lChannel, ref CHCNetSDK.NET_VCA_DRAW_MODE lpDrawMode)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetVCADrawMode(lUserID, lChannel, ref lpDrawMode);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetVCADrawMode(lUserID, lChannel, ref lpDrawMode);
            }

        }
        /// <summary>
        /// Same struct as NET_DVR_GetVCADrawMode, passed by ref as input for the set call.
        /// </summary>
        public static bool NET_DVR_SetVCADrawMode(int lUserID, int lChannel, ref CHCNetSDK.NET_VCA_DRAW_MODE lpDrawMode)
        {
            if (System.Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetVCADrawMode(lUserID, lChannel, ref lpDrawMode);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetVCADrawMode(lUserID, lChannel, ref lpDrawMode);
            }
        }
    }
}
