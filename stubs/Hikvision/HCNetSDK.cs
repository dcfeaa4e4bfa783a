// Stand-in for the import classes HCNetSDK64/HCNetSDK32 (the P/Invoke declarations of the
// Hikvision device network SDK) that CHCNetSDK wraps, for a device that is not here. Process
// settings (init, clean-up, callbacks, connect times) are taken; every call that needs a device
// fails with NET_DVR_NETWORK_FAIL_CONNECT, as when no device is reachable.
using System;
using Alvimex.Devices;
using static Sdk.Hikvision.CHCNetSDK;

namespace Sdk.Hikvision
{
    public class HCNetSDK64
    {
        /// <summary>
        /// This is static and HCNetSDK32 inherits it, so both classes read and write one last
        /// error, while the SDK's 32-bit and 64-bit libraries are separate modules with their own
        /// state.
        /// </summary>
        private static uint _lastError;

        /// <summary>
        /// Only the process settings (init, clean-up, logging, callbacks, connect and reconnect
        /// times) end here. Each clears the last error and returns true without keeping the values
        /// it was given, where the SDK applies them.
        /// </summary>
        private static bool Done()
        {
            _lastError = (uint)HikLastError.OK;
            return true;
        }

        /// <summary>
        /// Every other call ends here with NET_DVR_NETWORK_FAIL_CONNECT and false, even calls that
        /// need no device in the SDK, such as NET_DVR_GetLocalIP, NET_DVR_StartListen,
        /// NET_DVR_SetSDKLocalCfg or NET_DVR_ClientAudioStart. Ref arguments are left as the caller
        /// passed them, where the SDK fills them on success.
        /// </summary>
        private static bool Fail()
        {
            _lastError = (uint)HikLastError.NET_DVR_NETWORK_FAIL_CONNECT;
            return false;
        }

        /// <summary>
        /// Calls that return a handle give -1 here, the SDK's failure value for handles, so no call
        /// ever returns a usable one.
        /// </summary>
        private static int FailHandle()
        {
            Fail();
            return -1;
        }

        private static IntPtr FailPointer()
        {
            Fail();
            return IntPtr.Zero;
        }

        /// <summary>
        /// Gives a null pointer instead of the SDK's message text, so Marshal.PtrToStringAnsi on
        /// the result yields null; only the error number is set.
        /// </summary>
        private static IntPtr Error(ref int errorNo)
        {
            errorNo = (int)_lastError;
            return IntPtr.Zero;
        }

        public static int NET_DVR_FindFile(int lUserID, int lChannel, uint dwFileType, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime) => FailHandle();
        public static int NET_DVR_FindNextFile(int lFindHandle, ref NET_DVR_FIND_DATA lpFindData) => FailHandle();
        public static bool NET_DVR_FindClose(int lFindHandle) => Fail();
        public static int NET_DVR_FindNextFile_V30(int lFindHandle, ref NET_DVR_FINDDATA_V30 lpFindData) => FailHandle();
        public static int NET_DVR_FindNextFile_V40(int lFindHandle, ref NET_DVR_FINDDATA_V40 lpFindData) => FailHandle();
        public static int NET_DVR_FindFile_V30(int lUserID, ref NET_DVR_FILECOND pFindCond) => FailHandle();
        public static int NET_DVR_FindFile_V40(int lUserID, ref NET_DVR_FILECOND_V40 pFindCond) => FailHandle();
        public static int NET_DVR_FindFileByEvent_V40(int lUserID, ref NET_DVR_SEARCH_EVENT_PARAM_V40 lpSearchEventParam) => FailHandle();
        public static int NET_DVR_FindNextEvent_V40(int lSearchHandle, ref NET_DVR_SEARCH_EVENT_RET_V40 lpSearchEventRet) => FailHandle();
        public static bool NET_DVR_FindClose_V30(int lFindHandle) => Fail();
        public static int NET_DVR_FindNextFile_Card(int lFindHandle, ref NET_DVR_FINDDATA_CARD lpFindData) => FailHandle();
        public static int NET_DVR_FindFile_Card(int lUserID, int lChannel, uint dwFileType, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime) => FailHandle();
        public static bool NET_DVR_LockFileByName(int lUserID, string sLockFileName) => Fail();
        public static bool NET_DVR_UnlockFileByName(int lUserID, string sUnlockFileName) => Fail();
        public static int NET_DVR_PlayBackByName(int lUserID, string sPlayBackFileName, IntPtr hWnd) => FailHandle();
        public static int NET_DVR_PlayBackByTime(int lUserID, int lChannel, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime, IntPtr hWnd) => FailHandle();
        public static int NET_DVR_PlayBackByTime_V40(int lUserID, ref NET_DVR_VOD_PARA pVodPara) => FailHandle();
        public static bool NET_DVR_PlayBackControl(int lPlayHandle, uint dwControlCode, uint dwInValue, ref UInt32 LPOutValue) => Fail();
        public static bool NET_DVR_PlayBackControl_V40(int lPlayHandle, uint dwControlCode, IntPtr lpInBuffer, uint dwInValue, IntPtr lpOutBuffer, ref UInt32 LPOutValue) => Fail();
        public static bool NET_DVR_StopPlayBack(int lPlayHandle) => Fail();
        public static bool NET_DVR_SetPlayDataCallBack(Int32 lPlayHandle, PLAYDATACALLBACK fPlayDataCallBack, UInt32 dwUser) => Fail();
        public static bool NET_DVR_PlayBackSaveData(int lPlayHandle, string sFileName) => Fail();
        public static bool NET_DVR_StopPlayBackSave(int lPlayHandle) => Fail();
        public static bool NET_DVR_GetPlayBackOsdTime(int lPlayHandle, ref NET_DVR_TIME lpOsdTime) => Fail();
        public static bool NET_DVR_PlayBackCaptureFile(int lPlayHandle, string sFileName) => Fail();
        public static int NET_DVR_GetFileByName(int lUserID, string sDVRFileName, string sSavedFileName) => FailHandle();
        public static int NET_DVR_GetFileByTime(int lUserID, int lChannel, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime, string sSavedFileName) => FailHandle();
        public static int NET_DVR_GetFileByTime_V40(int lUserID, string sSavedFileName, ref NET_DVR_PLAYCOND pDownloadCond) => FailHandle();
        public static bool NET_DVR_StopGetFile(int lFileHandle) => Fail();
        public static int NET_DVR_GetDownloadPos(int lFileHandle) => FailHandle();
        public static int NET_DVR_GetPlayBackPos(int lPlayHandle) => FailHandle();
        public static int NET_DVR_Upgrade(int lUserID, string sFileName) => FailHandle();
        public static int NET_DVR_GetUpgradeState(int lUpgradeHandle) => FailHandle();
        public static int NET_DVR_GetUpgradeProgress(int lUpgradeHandle) => FailHandle();
        public static bool NET_DVR_CloseUpgradeHandle(int lUpgradeHandle) => Fail();
        public static bool NET_DVR_SetNetworkEnvironment(uint dwEnvironmentLevel) => Fail();
        public static int NET_DVR_FormatDisk(int lUserID, int lDiskNumber) => FailHandle();
        public static bool NET_DVR_GetFormatProgress(int lFormatHandle, ref int pCurrentFormatDisk, ref int pCurrentDiskPos, ref int pFormatStatic) => Fail();
        public static bool NET_DVR_CloseFormatHandle(int lFormatHandle) => Fail();
        public static bool NET_DVR_GetIPCProtoList(int lUserID, ref NET_DVR_IPC_PROTO_LIST lpProtoList) => Fail();
        public static bool NET_DVR_GetIPCProtoList_V41(int lUserID, ref NET_DVR_IPC_PROTO_LIST_V41 lpProtoList) => Fail();
        public static int NET_DVR_SetupAlarmChan(int lUserID) => FailHandle();
        public static bool NET_DVR_CloseAlarmChan(int lAlarmHandle) => Fail();
        public static int NET_DVR_SetupAlarmChan_V30(int lUserID) => FailHandle();
        public static int NET_DVR_SetupAlarmChan_V41(int lUserID, ref NET_DVR_SETUPALARM_PARAM lpSetupParam) => FailHandle();
        public static bool NET_DVR_CloseAlarmChan_V30(int lAlarmHandle) => Fail();
        public static int NET_DVR_StartVoiceCom(int lUserID, VOICEDATACALLBACK fVoiceDataCallBack, UInt32 dwUser) => FailHandle();
        public static int NET_DVR_StartVoiceCom_V30(int lUserID, uint dwVoiceChan, bool bNeedCBNoEncData, VOICEDATACALLBACKV30 fVoiceDataCallBack, IntPtr pUser) => FailHandle();
        public static bool NET_DVR_SetVoiceComClientVolume(int lVoiceComHandle, UInt16 wVolume) => Fail();
        public static bool NET_DVR_StopVoiceCom(int lVoiceComHandle) => Fail();
        public static int NET_DVR_StartVoiceCom_MR(int lUserID, VOICEDATACALLBACK fVoiceDataCallBack, UInt32 dwUser) => FailHandle();
        public static int NET_DVR_StartVoiceCom_MR_V30(int lUserID, uint dwVoiceChan, VOICEDATACALLBACKV30 fVoiceDataCallBack, IntPtr pUser) => FailHandle();
        public static bool NET_DVR_VoiceComSendData(int lVoiceComHandle, string pSendBuf, UInt32 dwBufSize) => Fail();
        public static bool NET_DVR_ClientAudioStart() => Fail();
        public static bool NET_DVR_ClientAudioStart_V30(VOICEAUDIOSTART fVoiceAudioStart, IntPtr pUser) => Fail();
        public static bool NET_DVR_ClientAudioStop() => Fail();
        public static bool NET_DVR_AddDVR(int lUserID) => Fail();
        public static int NET_DVR_AddDVR_V30(int lUserID, uint dwVoiceChan) => FailHandle();
        public static bool NET_DVR_DelDVR(int lUserID) => Fail();
        public static bool NET_DVR_DelDVR_V30(int lVoiceHandle) => Fail();
        public static bool NET_DVR_SerialStart(int lUserID, int lSerialPort, SERIALDATACALLBACK fSerialDataCallBack, UInt32 dwUser) => Fail();
        public static bool NET_DVR_SerialSend(int lSerialHandle, int lChannel, string pSendBuf, UInt32 dwBufSize) => Fail();
        public static bool NET_DVR_SerialStop(int lSerialHandle) => Fail();
        public static bool NET_DVR_SendTo232Port(int lUserID, string pSendBuf, UInt32 dwBufSize) => Fail();
        public static bool NET_DVR_SendToSerialPort(int lUserID, UInt32 dwSerialPort, UInt32 dwSerialIndex, string pSendBuf, UInt32 dwBufSize) => Fail();
        public static IntPtr NET_DVR_InitG722Decoder(int nBitrate) => FailPointer();
        /// <summary>
        /// Nothing to free, because the matching init call only ever gives a null pointer.
        /// </summary>
        public static void NET_DVR_ReleaseG722Decoder(IntPtr pDecHandle) { }
        public static bool NET_DVR_DecodeG722Frame(IntPtr pDecHandle, ref byte pInBuffer, ref byte pOutBuffer) => Fail();
        public static IntPtr NET_DVR_InitG722Encoder() => FailPointer();
        public static bool NET_DVR_EncodeG722Frame(IntPtr pEncodeHandle, ref byte pInBuffer, ref byte pOutBuffer) => Fail();
        public static void NET_DVR_ReleaseG722Encoder(IntPtr pEncodeHandle) { }
        public static bool NET_DVR_ClickKey(int lUserID, int lKeyIndex) => Fail();
        public static bool NET_DVR_StartDVRRecord(int lUserID, int lChannel, int lRecordType) => Fail();
        public static bool NET_DVR_StopDVRRecord(int lUserID, int lChannel) => Fail();
        public static bool NET_DVR_InitDevice_Card(ref int pDeviceTotalChan) => Fail();
        public static bool NET_DVR_ReleaseDevice_Card() => Fail();
        public static bool NET_DVR_InitDDraw_Card(IntPtr hParent, uint colorKey) => Fail();
        public static bool NET_DVR_ReleaseDDraw_Card() => Fail();
        public static int NET_DVR_RealPlay_Card(int lUserID, ref NET_DVR_CARDINFO lpCardInfo, int lChannelNum) => FailHandle();
        public static bool NET_DVR_ResetPara_Card(int lRealHandle, ref NET_DVR_DISPLAY_PARA lpDisplayPara) => Fail();
        public static int NET_DVR_MatrixStartPassiveDecode(int lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_PASSIVEMODE lpPassiveMode) => FailHandle();
        public static bool NET_DVR_MatrixSendData(int lPassiveHandle, IntPtr pSendBuf, uint dwBufSize) => Fail();
        public static bool NET_DVR_MatrixStopPassiveDecode(int lPassiveHandle) => Fail();
        public static bool NET_DVR_UploadLogo(int lUserID, uint dwDispChanNum, ref NET_DVR_DISP_LOGOCFG lpDispLogoCfg, IntPtr sLogoBuffer) => Fail();
        public static bool NET_DVR_LogoSwitch(int lUserID, uint dwDecChan, uint dwLogoSwitch) => Fail();
        public static bool NET_DVR_MatrixGetDeviceStatus(int lUserID, ref NET_DVR_DECODER_WORK_STATUS lpDecoderCfg) => Fail();
        public static bool NET_DVR_RigisterPlayBackDrawFun(int lRealHandle, DRAWFUN fDrawFun, uint dwUser) => Fail();
        public static bool NET_DVR_MatrixDiaplayControl(int lUserID, uint dwDispChanNum, uint dwDispChanCmd, uint dwCmdParam) => Fail();
        public static bool NET_DVR_RefreshPlay(int lPlayHandle) => Fail();
        public static bool NET_DVR_RestoreConfig(int lUserID) => Fail();
        public static bool NET_DVR_SaveConfig(int lUserID) => Fail();
        public static bool NET_DVR_RebootDVR(int lUserID) => Fail();
        public static bool NET_DVR_ShutDownDVR(int lUserID) => Fail();
        public static bool NET_DVR_GetDVRConfig(int lUserID, uint dwCommand, int lChannel, IntPtr lpOutBuffer, uint dwOutBufferSize, ref uint lpBytesReturned) => Fail();
        public static bool NET_DVR_SetDVRConfig(int lUserID, uint dwCommand, int lChannel, IntPtr lpInBuffer, uint dwInBufferSize) => Fail();
        public static bool NET_DVR_GetDVRWorkState_V30(int lUserID, IntPtr pWorkState) => Fail();
        public static bool NET_DVR_GetDVRWorkState(int lUserID, ref NET_DVR_WORKSTATE lpWorkState) => Fail();
        public static bool NET_DVR_SetVideoEffect(int lUserID, int lChannel, uint dwBrightValue, uint dwContrastValue, uint dwSaturationValue, uint dwHueValue) => Fail();
        public static bool NET_DVR_GetVideoEffect(int lUserID, int lChannel, ref uint pBrightValue, ref uint pContrastValue, ref uint pSaturationValue, ref uint pHueValue) => Fail();
        public static bool NET_DVR_ClientGetframeformat(int lUserID, ref NET_DVR_FRAMEFORMAT lpFrameFormat) => Fail();
        public static bool NET_DVR_ClientSetframeformat(int lUserID, ref NET_DVR_FRAMEFORMAT lpFrameFormat) => Fail();
        public static bool NET_DVR_GetAtmProtocol(int lUserID, ref NET_DVR_ATM_PROTOCOL lpAtmProtocol) => Fail();
        public static bool NET_DVR_GetAlarmOut_V30(int lUserID, IntPtr lpAlarmOutState) => Fail();
        public static bool NET_DVR_GetAlarmOut(int lUserID, ref NET_DVR_ALARMOUTSTATUS lpAlarmOutState) => Fail();
        public static bool NET_DVR_SetAlarmOut(int lUserID, int lAlarmOutPort, int lAlarmOutStatic) => Fail();
        public static bool NET_DVR_GetUpnpNatState(int lUserID, ref NET_DVR_UPNP_NAT_STATE lpState) => Fail();
        public static bool NET_DVR_ClientSetVideoEffect(int lRealHandle, uint dwBrightValue, uint dwContrastValue, uint dwSaturationValue, uint dwHueValue) => Fail();
        public static bool NET_DVR_ClientGetVideoEffect(int lRealHandle, ref uint pBrightValue, ref uint pContrastValue, ref uint pSaturationValue, ref uint pHueValue) => Fail();
        public static bool NET_DVR_GetConfigFile(int lUserID, string sFileName) => Fail();
        public static bool NET_DVR_SetConfigFile(int lUserID, string sFileName) => Fail();
        public static bool NET_DVR_GetConfigFile_V30(int lUserID, string sOutBuffer, uint dwOutSize, ref uint pReturnSize) => Fail();
        public static bool NET_DVR_GetConfigFile_EX(int lUserID, string sOutBuffer, uint dwOutSize) => Fail();
        public static bool NET_DVR_SetConfigFile_EX(int lUserID, string sInBuffer, uint dwInSize) => Fail();
        /// <summary>
        /// Logging is accepted, but nothing is written to strLogDir.
        /// </summary>
        public static bool NET_DVR_SetLogToFile(int bLogEnable, string strLogDir, bool bAutoDel) => Done();
        public static bool NET_DVR_GetSDKState(ref NET_DVR_SDKSTATE pSDKState) => Fail();
        public static bool NET_DVR_GetSDKAbility(ref NET_DVR_SDKABL pSDKAbl) => Fail();
        public static bool NET_DVR_GetPTZProtocol(int lUserID, ref NET_DVR_PTZCFG pPtzcfg) => Fail();
        public static bool NET_DVR_LockPanel(int lUserID) => Fail();
        public static bool NET_DVR_UnLockPanel(int lUserID) => Fail();
        public static bool NET_DVR_SetRtspConfig(int lUserID, uint dwCommand, ref NET_DVR_RTSPCFG lpInBuffer, uint dwInBufferSize) => Fail();
        public static bool NET_DVR_GetRtspConfig(int lUserID, uint dwCommand, ref NET_DVR_RTSPCFG lpOutBuffer, uint dwOutBufferSize) => Fail();
        public static bool NET_DVR_MatrixGetSceneCfg(int lUserID, uint dwSceneNum, ref NET_DVR_MATRIX_SCENECFG lpSceneCfg) => Fail();
        public static bool NET_DVR_MatrixSetSceneCfg(int lUserID, uint dwSceneNum, ref NET_DVR_MATRIX_SCENECFG lpSceneCfg) => Fail();
        public static bool NET_DVR_GetRealHeight(int lUserID, int lChannel, ref NET_VCA_LINE lpLine, ref float lpHeight) => Fail();
        public static bool NET_DVR_GetRealLength(int lUserID, int lChannel, ref NET_VCA_LINE lpLine, ref float lpLength) => Fail();
        public static bool NET_DVR_SaveRealData_V30(int lRealHandle, uint dwTransType, string sFileName) => Fail();
        public static bool NET_DVR_EncodeG711Frame(uint iType, ref byte pInBuffer, ref byte pOutBuffer) => Fail();
        public static bool NET_DVR_DecodeG711Frame(uint iType, ref byte pInBuffer, ref byte pOutBuffer) => Fail();
        public static bool NET_DVR_EmailTest(int lUserID) => Fail();
        public static int NET_DVR_FindFileByEvent(int lUserID, ref NET_DVR_SEARCH_EVENT_PARAM lpSearchEventParam) => FailHandle();
        public static int NET_DVR_FindNextEvent(int lSearchHandle, ref NET_DVR_SEARCH_EVENT_RET lpSearchEventRet) => FailHandle();
        public static int NET_DVR_Login_V30(string sDVRIP, int wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO_V30 lpDeviceInfo) => FailHandle();
        public static int NET_DVR_Login_V40(ref NET_DVR_USER_LOGIN_INFO pLoginInfo, ref NET_DVR_DEVICEINFO_V40 lpDeviceInfo) => FailHandle();
        public static bool NET_DVR_Logout_V30(int lUserID) => Fail();
        public static int NET_DVR_FindNextLog_MATRIX(int iLogHandle, ref NET_DVR_LOG_MATRIX lpLogData) => FailHandle();
        public static int NET_DVR_FindDVRLog_Matrix(int iUserID, int lSelectMode, uint dwMajorType, uint dwMinorType, ref tagVEDIOPLATLOG lpVedioPlatLog, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime) => FailHandle();
        public static bool NET_DVR_STDXMLConfig(int iUserID, ref NET_DVR_XML_CONFIG_INPUT lpInputParam, ref NET_DVR_XML_CONFIG_OUTPUT lpOutputParam) => Fail();
        public static bool NET_DVR_GetDeviceConfig(int lUserID, uint dwCommand, uint dwCount, IntPtr lpInBuffer, uint dwInBufferSize, IntPtr lpStatusList, IntPtr lpOutBuffer, uint dwOutBufferSize) => Fail();
        public static bool NET_DVR_SetDeviceConfig(int lUserID, uint dwCommand, uint dwCount, IntPtr lpInBuffer, uint dwInBufferSize, IntPtr lpStatusList, IntPtr lpInParamBuffer, uint dwInParamBufferSize) => Fail();
        public static bool NET_DVR_GetSTDConfig(int iUserID, uint dwCommand, ref NET_DVR_STD_CONFIG lpConfigParam) => Fail();
        public static bool NET_DVR_SetSTDConfig(int iUserID, uint dwCommand, ref NET_DVR_STD_CONFIG lpConfigParam) => Fail();
        public static int NET_DVR_StartRemoteConfig(int lUserID, int dwCommand, IntPtr lpInBuffer, int dwInBufferLen, RemoteConfigCallback cbStateCallback, IntPtr pUserData) => FailHandle();
        public static bool NET_DVR_SendRemoteConfig(int lHandle, int dwDataType, IntPtr pSendBuf, int dwBufSize) => Fail();
        public static bool NET_DVR_StopRemoteConfig(int lHandle) => Fail();
        public static bool NET_DVR_GetDeviceAbility(int lUserID, uint dwAbilityType, IntPtr pInBuf, uint dwInLength, IntPtr pOutBuf, uint dwOutLength) => Fail();
        public static bool NET_DVR_SetBehaviorParamKey(int lUserID, int lChannel, uint dwParameterKey, int nValue) => Fail();
        public static bool NET_DVR_GetBehaviorParamKey(int lUserID, int lChannel, uint dwParameterKey, ref int pValue) => Fail();
        public static bool NET_DVR_GetVCADrawMode(int lUserID, int lChannel, ref NET_VCA_DRAW_MODE lpDrawMode) => Fail();
        public static bool NET_DVR_SetVCADrawMode(int lUserID, int lChannel, ref NET_VCA_DRAW_MODE lpDrawMode) => Fail();
        /// <summary>
        /// Init and Cleanup succeed without loading or freeing anything, so here they may be called
        /// in any order and any number of times.
        /// </summary>
        public static bool NET_DVR_Init() => Done();
        public static bool NET_DVR_Cleanup() => Done();
        public static bool NET_DVR_SetDVRMessage(uint nMessage, IntPtr hWnd) => Done();
        public static int NET_DVR_ManualSnap(Int32 lUserID, ref NET_DVR_MANUALSNAP pManualSnap, IntPtr lpOutBuffer) => FailHandle();
        /// <summary>
        /// The exception callback is never called, because no connection exists that could break.
        /// </summary>
        public static bool NET_DVR_SetExceptionCallBack_V30(uint nMessage, IntPtr hWnd, EXCEPYIONCALLBACK fExceptionCallBack, IntPtr pUser) => Done();
        public static bool NET_DVR_SetDVRMessCallBack(MESSCALLBACK fMessCallBack) => Done();
        public static bool NET_DVR_SetDVRMessCallBack_EX(MESSCALLBACKEX fMessCallBack_EX) => Done();
        public static bool NET_DVR_SetDVRMessCallBack_NEW(MESSCALLBACKNEW fMessCallBack_NEW) => Done();
        public static bool NET_DVR_SetDVRMessageCallBack(MESSAGECALLBACK fMessageCallBack, uint dwUser) => Done();
        public static bool NET_DVR_SetDVRMessageCallBack_V30(MSGCallBack fMessageCallBack, IntPtr pUser) => Done();
        /// <summary>
        /// The callback is dropped, so no COMM_UPLOAD_PLATE_RESULT or COMM_ITS_PLATE_RESULT message
        /// ever reaches it; in the SDK it is called for each alarm from an armed device.
        /// </summary>
        public static bool NET_DVR_SetDVRMessageCallBack_V31(MSGCallBack_V31 fMessageCallBack, IntPtr pUser) => Done();
        public static bool NET_DVR_SetSDKLocalCfg(int enumType, IntPtr lpInBuff) => Fail();
        public static bool NET_DVR_GetSDKLocalCfg(int enumType, IntPtr lpOutBuff) => Fail();
        /// <summary>
        /// Wait time, try count and reconnect interval are ignored, and no connection is ever
        /// attempted.
        /// </summary>
        public static bool NET_DVR_SetConnectTime(uint dwWaitTime, uint dwTryTimes) => Done();
        public static bool NET_DVR_SetReconnect(uint dwInterval, int bEnableRecon) => Done();
        public static bool NET_DVR_GetLocalIP(byte[] strIP, ref uint pValidNum, ref bool pEnableBind) => Fail();
        public static bool NET_DVR_SetValidIP(uint dwIPIndex, bool bEnableBind) => Fail();
        /// <summary>
        /// This returns 0, where the SDK packs its version into the number.
        /// </summary>
        public static uint NET_DVR_GetSDKVersion() => 0;
        public static uint NET_DVR_GetSDKBuildVersion() => 0;
        public static int NET_DVR_IsSupport() => FailHandle();
        public static bool NET_DVR_StartListen(string sLocalIP, ushort wLocalPort) => Fail();
        public static bool NET_DVR_StopListen() => Fail();
        public static int NET_DVR_StartListen_V30(string sLocalIP, ushort wLocalPort, MSGCallBack DataCallback, IntPtr pUserData) => FailHandle();
        public static bool NET_DVR_StopListen_V30(Int32 lListenHandle) => Fail();
        public static int NET_DVR_Login(string sDVRIP, ushort wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO lpDeviceInfo) => FailHandle();
        public static bool NET_DVR_Logout(Int32 iUserID) => Fail();
        public static uint NET_DVR_GetLastError() => _lastError;
        public static IntPtr NET_DVR_GetErrorMsg(ref Int32 pErrorNo) => Error(ref pErrorNo);
        public static bool NET_DVR_SetShowMode(uint dwShowType, uint colorKey) => Fail();
        public static bool NET_DVR_GetDVRIPByResolveSvr(string sServerIP, ushort wServerPort, string sDVRName, ushort wDVRNameLen, string sDVRSerialNumber, ushort wDVRSerialLen, IntPtr pGetIP) => Fail();
        public static bool NET_DVR_GetDVRIPByResolveSvr_EX(string sServerIP, ushort wServerPort, byte[] sDVRName, ushort wDVRNameLen, byte[] sDVRSerialNumber, ushort wDVRSerialLen, byte[] sGetIP, ref uint dwPort) => Fail();
        public static int NET_DVR_RealPlay(int iUserID, ref NET_DVR_CLIENTINFO lpClientInfo) => FailHandle();
        public static Int32 NET_SDK_RealPlay(Int32 iUserLogID, ref NET_DVR_CLIENTINFO lpDVRClientInfo) => FailHandle();
        public static int NET_DVR_RealPlay_V30(int iUserID, ref NET_DVR_CLIENTINFO lpClientInfo, REALDATACALLBACK fRealDataCallBack_V30, IntPtr pUser, uint bBlocked) => FailHandle();
        public static int NET_DVR_RealPlay_V40(int iUserID, ref NET_DVR_PREVIEWINFO lpPreviewInfo, REALDATACALLBACK fRealDataCallBack_V30, IntPtr pUser) => FailHandle();
        public static bool NET_DVR_StopRealPlay(int iRealHandle) => Fail();
        public static bool NET_DVR_RigisterDrawFun(int lRealHandle, DRAWFUN fDrawFun, uint dwUser) => Fail();
        public static bool NET_DVR_SetPlayerBufNumber(int lRealHandle, uint dwBufNum) => Fail();
        public static bool NET_DVR_ThrowBFrame(int lRealHandle, uint dwNum) => Fail();
        public static bool NET_DVR_SetAudioMode(uint dwMode) => Fail();
        public static bool NET_DVR_OpenSound(int lRealHandle) => Fail();
        public static bool NET_DVR_CloseSound() => Fail();
        public static bool NET_DVR_OpenSoundShare(int lRealHandle) => Fail();
        public static bool NET_DVR_CloseSoundShare(int lRealHandle) => Fail();
        public static bool NET_DVR_Volume(int lRealHandle, ushort wVolume) => Fail();
        public static bool NET_DVR_SaveRealData(int lRealHandle, string sFileName) => Fail();
        public static bool NET_DVR_StopSaveRealData(int lRealHandle) => Fail();
        public static bool NET_DVR_SetRealDataCallBack(int lRealHandle, SETREALDATACALLBACK fRealDataCallBack, uint dwUser) => Fail();
        public static bool NET_DVR_SetStandardDataCallBack(int lRealHandle, STDDATACALLBACK fStdDataCallBack, uint dwUser) => Fail();
        public static bool NET_DVR_CapturePicture(int lRealHandle, string sPicFileName) => Fail();
        public static bool NET_DVR_MakeKeyFrame(int lUserID, int lChannel) => Fail();
        public static bool NET_DVR_MakeKeyFrameSub(int lUserID, int lChannel) => Fail();
        public static bool NET_DVR_GetPTZCtrl(int lRealHandle) => Fail();
        public static bool NET_DVR_GetPTZCtrl_Other(int lUserID, int lChannel) => Fail();
        public static bool NET_DVR_PTZControl(int lRealHandle, uint dwPTZCommand, uint dwStop) => Fail();
        public static bool NET_DVR_PTZControl_Other(int lUserID, int lChannel, uint dwPTZCommand, uint dwStop) => Fail();
        public static bool NET_DVR_TransPTZ(int lRealHandle, string pPTZCodeBuf, uint dwBufSize) => Fail();
        public static bool NET_DVR_TransPTZ_Other(int lUserID, int lChannel, string pPTZCodeBuf, uint dwBufSize) => Fail();
        public static bool NET_DVR_PTZPreset(int lRealHandle, uint dwPTZPresetCmd, uint dwPresetIndex) => Fail();
        public static bool NET_DVR_PTZPreset_Other(int lUserID, int lChannel, uint dwPTZPresetCmd, uint dwPresetIndex) => Fail();
        public static bool NET_DVR_TransPTZ_EX(int lRealHandle, string pPTZCodeBuf, uint dwBufSize) => Fail();
        public static bool NET_DVR_PTZControl_EX(int lRealHandle, uint dwPTZCommand, uint dwStop) => Fail();
        public static bool NET_DVR_PTZPreset_EX(int lRealHandle, uint dwPTZPresetCmd, uint dwPresetIndex) => Fail();
        public static bool NET_DVR_PTZCruise(int lRealHandle, uint dwPTZCruiseCmd, byte byCruiseRoute, byte byCruisePoint, ushort wInput) => Fail();
        public static bool NET_DVR_PTZCruise_Other(int lUserID, int lChannel, uint dwPTZCruiseCmd, byte byCruiseRoute, byte byCruisePoint, ushort wInput) => Fail();
        public static bool NET_DVR_PTZCruise_EX(int lRealHandle, uint dwPTZCruiseCmd, byte byCruiseRoute, byte byCruisePoint, ushort wInput) => Fail();
        public static bool NET_DVR_PTZTrack(int lRealHandle, uint dwPTZTrackCmd) => Fail();
        public static bool NET_DVR_PTZTrack_Other(int lUserID, int lChannel, uint dwPTZTrackCmd) => Fail();
        public static bool NET_DVR_PTZTrack_EX(int lRealHandle, uint dwPTZTrackCmd) => Fail();
        public static bool NET_DVR_PTZControlWithSpeed(int lRealHandle, uint dwPTZCommand, uint dwStop, uint dwSpeed) => Fail();
        public static bool NET_DVR_PTZControlWithSpeed_Other(int lUserID, int lChannel, uint dwPTZCommand, uint dwStop, uint dwSpeed) => Fail();
        public static bool NET_DVR_PTZControlWithSpeed_EX(int lRealHandle, uint dwPTZCommand, uint dwStop, uint dwSpeed) => Fail();
        public static bool NET_DVR_GetPTZCruise(int lUserID, int lChannel, int lCruiseRoute, ref NET_DVR_CRUISE_RET lpCruiseRet) => Fail();
        public static bool NET_DVR_PTZMltTrack(int lRealHandle, uint dwPTZTrackCmd, uint dwTrackIndex) => Fail();
        public static bool NET_DVR_PTZMltTrack_Other(int lUserID, int lChannel, uint dwPTZTrackCmd, uint dwTrackIndex) => Fail();
        public static bool NET_DVR_PTZMltTrack_EX(int lRealHandle, uint dwPTZTrackCmd, uint dwTrackIndex) => Fail();
        public static bool NET_DVR_RefreshSurface_Card() => Fail();
        public static bool NET_DVR_ClearSurface_Card() => Fail();
        public static bool NET_DVR_RestoreSurface_Card() => Fail();
        public static bool NET_DVR_OpenSound_Card(Int32 lRealHandle) => Fail();
        public static bool NET_DVR_CloseSound_Card(Int32 lRealHandle) => Fail();
        public static bool NET_DVR_SetVolume_Card(Int32 lRealHandle, UInt16 wVolume) => Fail();
        public static bool NET_DVR_AudioPreview_Card(Int32 lRealHandle, int bEnable) => Fail();
        public static int NET_DVR_GetCardLastError_Card() => FailHandle();
        public static IntPtr NET_DVR_GetChanHandle_Card(Int32 lRealHandle) => FailPointer();
        public static bool NET_DVR_CapturePicture_Card(Int32 lRealHandle, string sPicFileName) => Fail();
        public static bool NET_DVR_GetSerialNum_Card(int lChannelNum, ref uint pDeviceSerialNo) => Fail();
        public static int NET_DVR_FindDVRLog(Int32 lUserID, Int32 lSelectMode, UInt32 dwMajorType, UInt32 dwMinorType, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime) => FailHandle();
        public static Int32 NET_DVR_FindNextLog(int lLogHandle, ref NET_DVR_LOG lpLogData) => FailHandle();
        public static bool NET_DVR_FindLogClose(int lLogHandle) => Fail();
        public static Int32 NET_DVR_FindDVRLog_V30(Int32 lUserID, Int32 lSelectMode, UInt32 dwMajorType, UInt32 dwMinorType, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime, bool bOnlySmart) => FailHandle();
        public static Int32 NET_DVR_FindNextLog_V30(int lLogHandle, ref NET_DVR_LOG_V30 lpLogData) => FailHandle();
        public static bool NET_DVR_FindLogClose_V30(int lLogHandle) => Fail();
        public static int NET_DVR_FindFileByCard(Int32 lUserID, Int32 lChannel, uint dwFileType, Int32 nFindType, ref byte sCardNumber, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime) => FailHandle();
        public static bool NET_DVR_CaptureJPEGPicture(Int32 lUserID, Int32 lChannel, ref NET_DVR_JPEGPARA lpJpegPara, string sPicFileName) => Fail();
        public static bool NET_DVR_CaptureJPEGPicture_NEW(Int32 lUserID, Int32 lChannel, ref NET_DVR_JPEGPARA lpJpegPara, byte[] sJpegPicBuffer, uint dwPicSize, ref uint lpSizeReturned) => Fail();
        public static int NET_DVR_GetRealPlayerIndex(Int32 lRealHandle) => FailHandle();
        public static int NET_DVR_GetPlayBackPlayerIndex(Int32 lPlayHandle) => FailHandle();
        public static bool NET_DVR_SetScaleCFG(Int32 lUserID, uint dwScale) => Fail();
        public static bool NET_DVR_GetScaleCFG(Int32 lUserID, ref uint lpOutScale) => Fail();
        public static bool NET_DVR_SetScaleCFG_V30(Int32 lUserID, ref NET_DVR_SCALECFG pScalecfg) => Fail();
        public static bool NET_DVR_GetScaleCFG_V30(Int32 lUserID, ref NET_DVR_SCALECFG pScalecfg) => Fail();
        public static bool NET_DVR_SetATMPortCFG(Int32 lUserID, UInt16 wATMPort) => Fail();
        public static bool NET_DVR_GetATMPortCFG(Int32 lUserID, ref UInt16 LPOutATMPort) => Fail();
        public static bool NET_DVR_InitDDrawDevice() => Fail();
        public static bool NET_DVR_ReleaseDDrawDevice() => Fail();
        public static Int32 NET_DVR_GetDDrawDeviceTotalNums() => FailHandle();
        public static bool NET_DVR_SetDDrawDevice(Int32 lPlayPort, uint nDeviceNum) => Fail();
        public static bool NET_DVR_PTZSelZoomIn(Int32 lRealHandle, ref NET_DVR_POINT_FRAME pStruPointFrame) => Fail();
        public static bool NET_DVR_PTZSelZoomIn_EX(Int32 lUserID, Int32 lChannel, ref NET_DVR_POINT_FRAME pStruPointFrame) => Fail();
        public static bool NET_DVR_StartDecode(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECODERINFO lpDecoderinfo) => Fail();
        public static bool NET_DVR_StopDecode(Int32 lUserID, Int32 lChannel) => Fail();
        public static bool NET_DVR_GetDecoderState(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECODERSTATE lpDecoderState) => Fail();
        public static bool NET_DVR_SetDecInfo(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCFG lpDecoderinfo) => Fail();
        public static bool NET_DVR_GetDecInfo(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCFG lpDecoderinfo) => Fail();
        public static bool NET_DVR_SetDecTransPort(Int32 lUserID, ref NET_DVR_PORTCFG lpTransPort) => Fail();
        public static bool NET_DVR_GetDecTransPort(Int32 lUserID, ref NET_DVR_PORTCFG lpTransPort) => Fail();
        public static bool NET_DVR_DecPlayBackCtrl(Int32 lUserID, Int32 lChannel, uint dwControlCode, uint dwInValue, ref uint LPOutValue, ref NET_DVR_PLAYREMOTEFILE lpRemoteFileInfo) => Fail();
        public static bool NET_DVR_StartDecSpecialCon(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCHANINFO lpDecChanInfo) => Fail();
        public static bool NET_DVR_StopDecSpecialCon(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCHANINFO lpDecChanInfo) => Fail();
        public static bool NET_DVR_DecCtrlDec(Int32 lUserID, Int32 lChannel, uint dwControlCode) => Fail();
        public static bool NET_DVR_DecCtrlScreen(Int32 lUserID, Int32 lChannel, uint dwControl) => Fail();
        public static bool NET_DVR_GetDecCurLinkStatus(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECSTATUS lpDecStatus) => Fail();
        public static bool NET_DVR_MatrixStartDynamic(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_DYNAMIC_DEC lpDynamicInfo) => Fail();
        public static bool NET_DVR_MatrixStopDynamic(Int32 lUserID, uint dwDecChanNum) => Fail();
        public static bool NET_DVR_MatrixGetDecChanInfo(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_CHAN_INFO lpInter) => Fail();
        public static bool NET_DVR_MatrixSetLoopDecChanInfo(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_LOOP_DECINFO lpInter) => Fail();
        public static bool NET_DVR_MatrixGetLoopDecChanInfo(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_LOOP_DECINFO lpInter) => Fail();
        public static bool NET_DVR_MatrixSetLoopDecChanEnable(Int32 lUserID, uint dwDecChanNum, uint dwEnable) => Fail();
        public static bool NET_DVR_MatrixGetLoopDecChanEnable(Int32 lUserID, uint dwDecChanNum, ref uint lpdwEnable) => Fail();
        public static bool NET_DVR_MatrixGetLoopDecEnable(Int32 lUserID, ref uint lpdwEnable) => Fail();
        public static bool NET_DVR_MatrixSetDecChanEnable(Int32 lUserID, uint dwDecChanNum, uint dwEnable) => Fail();
        public static bool NET_DVR_MatrixGetDecChanEnable(Int32 lUserID, uint dwDecChanNum, ref uint lpdwEnable) => Fail();
        public static bool NET_DVR_MatrixGetDecChanStatus(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_CHAN_STATUS lpInter) => Fail();
        public static bool NET_DVR_MatrixSetTranInfo(Int32 lUserID, ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG lpTranInfo) => Fail();
        public static bool NET_DVR_MatrixGetTranInfo(Int32 lUserID, ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG lpTranInfo) => Fail();
        public static bool NET_DVR_MatrixSetRemotePlay(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_REMOTE_PLAY lpInter) => Fail();
        public static bool NET_DVR_MatrixSetRemotePlayControl(Int32 lUserID, uint dwDecChanNum, uint dwControlCode, uint dwInValue, ref uint LPOutValue) => Fail();
        public static bool NET_DVR_MatrixGetRemotePlayStatus(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_REMOTE_PLAY_STATUS lpOuter) => Fail();
        public static bool NET_DVR_MatrixStartDynamic_V30(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_PU_STREAM_CFG lpDynamicInfo) => Fail();
        public static bool NET_DVR_MatrixSetLoopDecChanInfo_V30(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_LOOP_DECINFO_V30 lpInter) => Fail();
        public static bool NET_DVR_MatrixGetLoopDecChanInfo_V30(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_LOOP_DECINFO_V30 lpInter) => Fail();
        public static bool NET_DVR_MatrixGetDecChanInfo_V30(Int32 lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_CHAN_INFO_V30 lpInter) => Fail();
        public static bool NET_DVR_MatrixSetTranInfo_V30(Int32 lUserID, ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG_V30 lpTranInfo) => Fail();
        public static bool NET_DVR_MatrixGetTranInfo_V30(Int32 lUserID, ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG_V30 lpTranInfo) => Fail();
        public static bool NET_DVR_MatrixGetDisplayCfg(Int32 lUserID, uint dwDispChanNum, ref NET_DVR_VGA_DISP_CHAN_CFG lpDisplayCfg) => Fail();
        public static bool NET_DVR_MatrixSetDisplayCfg(Int32 lUserID, uint dwDispChanNum, ref NET_DVR_VGA_DISP_CHAN_CFG lpDisplayCfg) => Fail();
        public static bool NET_DVR_RemoteControl(int lUserID, uint dwCommand, IntPtr lpInBuffer, int dwInBufferSize) => Fail();
    }

    /// <summary>
    /// The 32-bit library answers as the 64-bit one.
    /// </summary>
    public class HCNetSDK32 : HCNetSDK64
    {
    }
}
