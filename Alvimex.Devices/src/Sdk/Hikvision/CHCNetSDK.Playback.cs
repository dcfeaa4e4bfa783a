/*
 * Wraps the device library's calls for recording search, playback, download, firmware upgrade,
 * disk format, alarm channels, voice talk, serial data, G722 audio coding, key presses, recording
 * and card display as static methods of the partial CHCNetSDK class. Each method checks
 * Environment.Is64BitProcess and forwards its arguments in the same order to HCNetSDK64 or
 * HCNetSDK32. Each non-void method returns the callee's result unchanged, so status codes and
 * handle values come straight from those classes. No fields are declared here, so no state is kept
 * between calls. The wrappers do not enforce any order between start, query and close calls.
 */
using System;
using static Sdk.Hikvision.CHCNetSDK;

namespace Sdk.Hikvision
{
    public static partial class CHCNetSDK
    {
        //按文件查找回放
        public static int NET_DVR_FindFile(int lUserID, int lChannel, uint dwFileType, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime)
        {
            // Environment.Is64BitProcess does not change while the process runs, so every wrapper
            // here takes the same branch. A handle obtained through one branch is therefore always
            // handed back to that same branch by the other wrappers. Both NET_DVR_TIME bounds go
            // by ref, so they must be assigned before the call, and the caller sees anything the
            // callee writes into them.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindFile(lUserID, lChannel, dwFileType, ref lpStartTime, ref lpStopTime);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindFile(lUserID, lChannel, dwFileType, ref lpStartTime, ref lpStopTime);
            }
        }

        /// <summary>
        /// The caller reads the record from lpFindData after the call. The int result is passed
        /// back unchanged, so the loop over results and its end condition belong to the caller.
        /// </summary>
        public static int NET_DVR_FindNextFile(int lFindHandle, ref NET_DVR_FIND_DATA lpFindData)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindNextFile(lFindHandle, ref lpFindData);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindNextFile(lFindHandle, ref lpFindData);
            }
        }

        /// <summary>
        /// No record of open handles is kept here, so whether lFindHandle is still valid, or has
        /// already been closed, is left entirely to the caller.
        /// </summary>
        public static bool NET_DVR_FindClose(int lFindHandle )
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindClose(lFindHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindClose(lFindHandle);
            }
        }

        /// <summary>
        /// Reads into NET_DVR_FINDDATA_V30 instead of NET_DVR_FIND_DATA. The wrapper does not check
        /// which find call produced lFindHandle, so pairing this reader with the right search is up
        /// to the caller.
        /// </summary>
        public static int NET_DVR_FindNextFile_V30(int lFindHandle, ref NET_DVR_FINDDATA_V30 lpFindData)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindNextFile_V30(lFindHandle, ref lpFindData);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindNextFile_V30(lFindHandle, ref lpFindData);
            }
        }

        /// <summary>
        /// Same shape as the V30 reader but with NET_DVR_FINDDATA_V40. The struct goes by ref, so
        /// it must be definitely assigned before the call, as C# requires.
        /// </summary>
        public static int NET_DVR_FindNextFile_V40(int lFindHandle, ref NET_DVR_FINDDATA_V40 lpFindData)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindNextFile_V40(lFindHandle, ref lpFindData);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindNextFile_V40(lFindHandle, ref lpFindData);
            }
        }
        /// <summary>
        /// Starts a search from one NET_DVR_FILECOND instead of separate channel, type and time
        /// arguments. Because it is passed by ref, the callee may change it and the caller sees
        /// those changes.
        /// </summary>
        public static int NET_DVR_FindFile_V30(int lUserID, ref NET_DVR_FILECOND pFindCond)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindFile_V30(lUserID, ref pFindCond);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindFile_V30(lUserID, ref pFindCond);
            }
        }

        /// <summary>
        /// V40 form of the condition-based search. Only the struct type and the called entry point
        /// differ from NET_DVR_FindFile_V30.
        /// </summary>
        public static int NET_DVR_FindFile_V40(int lUserID, ref NET_DVR_FILECOND_V40 pFindCond)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindFile_V40(lUserID, ref pFindCond);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindFile_V40(lUserID, ref pFindCond);
            }
        }
        /// <summary>
        /// The result is returned unchanged. NET_DVR_FindNextEvent_V40 is the only method in this
        /// file that takes an int search handle for event results.
        /// </summary>
        public static int NET_DVR_FindFileByEvent_V40(int lUserID, ref NET_DVR_SEARCH_EVENT_PARAM_V40 lpSearchEventParam)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindFileByEvent_V40(lUserID, ref lpSearchEventParam);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindFileByEvent_V40(lUserID, ref lpSearchEventParam);
            }

        }

        /// <summary>
        /// Fills NET_DVR_SEARCH_EVENT_RET_V40 by ref. This file offers NET_DVR_FindClose and
        /// NET_DVR_FindClose_V30 for closing a search, and nothing here routes a handle to one or
        /// the other.
        /// </summary>
        public static int NET_DVR_FindNextEvent_V40(int lSearchHandle, ref NET_DVR_SEARCH_EVENT_RET_V40 lpSearchEventRet)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindNextEvent_V40(lSearchHandle, ref lpSearchEventRet);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindNextEvent_V40(lSearchHandle, ref lpSearchEventRet);
            }
        }
        /// <summary>
        /// Second close method alongside NET_DVR_FindClose. Both forward the int handle unchanged
        /// and return the callee's bool.
        /// </summary>
        public static bool NET_DVR_FindClose_V30(int lFindHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindClose_V30(lFindHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindClose_V30(lFindHandle);
            }
        }

        /// <summary>
        /// Reads into NET_DVR_FINDDATA_CARD. Apart from the struct type, the call is the same as
        /// the other next-file readers.
        /// </summary>
        public static int NET_DVR_FindNextFile_Card(int lFindHandle, ref NET_DVR_FINDDATA_CARD lpFindData)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindNextFile_Card(lFindHandle, ref lpFindData);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindNextFile_Card(lFindHandle, ref lpFindData);
            }
        }
        /// <summary>
        /// Has exactly the same parameter list as NET_DVR_FindFile and forwards it in the same
        /// order. Only the called entry point differs.
        /// </summary>
        public static int NET_DVR_FindFile_Card(int lUserID, int lChannel, uint dwFileType, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindFile_Card(lUserID, lChannel, dwFileType, ref lpStartTime, ref lpStopTime);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindFile_Card(lUserID, lChannel, dwFileType, ref lpStartTime, ref lpStopTime);
            }
        }

        //按文件回放
        public static bool NET_DVR_LockFileByName(int lUserID, string sLockFileName)
        {
            // The file name is passed as given, with no null or empty check here. The bool result
            // comes back unchanged.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_LockFileByName(lUserID, sLockFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_LockFileByName(lUserID, sLockFileName);
            }
        }

        public static bool NET_DVR_UnlockFileByName(int lUserID, string sUnlockFileName)
        {
            // Counterpart of NET_DVR_LockFileByName with the same argument shape. No lock count is
            // kept here, so balancing lock and unlock calls is the caller's job.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_UnlockFileByName(lUserID, sUnlockFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_UnlockFileByName(lUserID, sUnlockFileName);
            }
        }

        public static int NET_DVR_PlayBackByName(int lUserID, string sPlayBackFileName, IntPtr hWnd)
        {
            // hWnd is forwarded untouched, and IntPtr.Zero is passed like any other value. The
            // returned int is not checked. The methods below take an int lPlayHandle, and this
            // wrapper itself does not link the two.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_PlayBackByName(lUserID, sPlayBackFileName, hWnd);
            }
            else
            {
                return HCNetSDK32.NET_DVR_PlayBackByName(lUserID, sPlayBackFileName, hWnd);
            }
        }


        //按时间回放
        public static int NET_DVR_PlayBackByTime(int lUserID, int lChannel, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime, IntPtr hWnd)
        {
            // Plays a time range on one channel. No check that lpStartTime precedes lpStopTime is
            // made here.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_PlayBackByTime(lUserID, lChannel, ref lpStartTime, ref lpStopTime, hWnd);
            }
            else
            {
                return HCNetSDK32.NET_DVR_PlayBackByTime(lUserID, lChannel, ref lpStartTime, ref lpStopTime, hWnd);
            }
        }

        public static int NET_DVR_PlayBackByTime_V40(int lUserID, ref NET_DVR_VOD_PARA pVodPara)
        {
            if (Environment.Is64BitProcess)
            {
                // Takes all its settings in one NET_DVR_VOD_PARA passed by ref instead of separate
                // arguments. Changes the callee makes to the struct reach the caller.
                return HCNetSDK64.NET_DVR_PlayBackByTime_V40(lUserID, ref pVodPara);
            }
            else
            {
                return HCNetSDK32.NET_DVR_PlayBackByTime_V40(lUserID, ref pVodPara);
            }
        }

        //回放方式支持:暂停、恢复、快放、慢放、正常速度、单帧放的控制、调节播放进度
        public static bool NET_DVR_PlayBackControl(int lPlayHandle, uint dwControlCode, uint dwInValue, ref UInt32 LPOutValue)
        {
            // dwControlCode and dwInValue are forwarded as plain uints with no range check here.
            // LPOutValue is ref, so the caller must pass an assigned UInt32 and reads any output
            // from it after the call.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_PlayBackControl(lPlayHandle, dwControlCode, dwInValue, ref LPOutValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_PlayBackControl(lPlayHandle, dwControlCode, dwInValue, ref LPOutValue);
            }
        }

        public static bool NET_DVR_PlayBackControl_V40(int lPlayHandle, uint dwControlCode, IntPtr lpInBuffer, uint dwInValue, IntPtr lpOutBuffer, ref UInt32 LPOutValue)
        {
            // Adds lpInBuffer and lpOutBuffer to the plain control call. The wrapper neither
            // allocates nor frees them, so the caller owns both buffers and must keep them valid
            // for the call.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_PlayBackControl_V40(lPlayHandle, dwControlCode, lpInBuffer, dwInValue, lpOutBuffer, ref LPOutValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_PlayBackControl_V40(lPlayHandle, dwControlCode, lpInBuffer, dwInValue, lpOutBuffer, ref LPOutValue);
            }

        }

        public static bool NET_DVR_StopPlayBack(int lPlayHandle)
        {
            // Because no list of play handles is kept, stopping an unknown or already stopped
            // handle is passed straight to the callee.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_StopPlayBack(lPlayHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StopPlayBack(lPlayHandle);
            }
        }

        public static bool NET_DVR_SetPlayDataCallBack(Int32 lPlayHandle, PLAYDATACALLBACK fPlayDataCallBack, UInt32 dwUser)
        {
            // fPlayDataCallBack is forwarded without being stored in this class, so nothing here
            // keeps the delegate reachable. If the callee keeps it beyond this call, the caller
            // must hold its own reference. dwUser is a UInt32 in both branches, so its range is 0
            // to 4294967295 either way.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetPlayDataCallBack(lPlayHandle, fPlayDataCallBack, dwUser);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetPlayDataCallBack(lPlayHandle, fPlayDataCallBack, dwUser);
            }
        }

        //回放保存数据
        public static bool NET_DVR_PlayBackSaveData(int lPlayHandle, string sFileName)
        {
            // sFileName is forwarded as given. The path is not checked, created or normalized
            // here.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_PlayBackSaveData(lPlayHandle, sFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_PlayBackSaveData(lPlayHandle, sFileName);
            }
        }

        public static bool NET_DVR_StopPlayBackSave(int lPlayHandle)
        {
            // Takes only the play handle. It does not repeat the file name given to
            // NET_DVR_PlayBackSaveData.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_StopPlayBackSave(lPlayHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StopPlayBackSave(lPlayHandle);
            }
        }

        //回放时获取当前播放的OSD时间
        public static bool NET_DVR_GetPlayBackOsdTime(int lPlayHandle, ref NET_DVR_TIME lpOsdTime)
        {
            // lpOsdTime is the only output and is not cleared beforehand. After a false result it
            // holds whatever the callee left in it, or the caller's earlier value.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetPlayBackOsdTime(lPlayHandle, ref lpOsdTime);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetPlayBackOsdTime(lPlayHandle, ref lpOsdTime);
            }
        }

        //按文件或按时间回放时单帧回放支持本地抓图
        public static bool NET_DVR_PlayBackCaptureFile(int lPlayHandle, string sFileName)
        {
            // Like NET_DVR_PlayBackSaveData, the file name is forwarded with no check. The bool
            // result is returned unchanged.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_PlayBackCaptureFile(lPlayHandle, sFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_PlayBackCaptureFile(lPlayHandle, sFileName);
            }
        }

        //按名称下载方式下载
        public static int NET_DVR_GetFileByName(int lUserID, string sDVRFileName, string sSavedFileName)
        {
            // Two strings name the source file and the local save path, and neither is checked
            // here. The returned int is passed back. NET_DVR_GetDownloadPos and
            // NET_DVR_StopGetFile are the methods here that take an int lFileHandle.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetFileByName(lUserID, sDVRFileName, sSavedFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetFileByName(lUserID, sDVRFileName, sSavedFileName);
            }
        }
        //按时间下载方式下载
        public static int NET_DVR_GetFileByTime(int lUserID, int lChannel, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime, string sSavedFileName)
        {
            // Downloads a time range on one channel into sSavedFileName. Both NET_DVR_TIME bounds
            // go by ref and must be assigned first.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetFileByTime(lUserID, lChannel, ref lpStartTime, ref lpStopTime, sSavedFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetFileByTime(lUserID, lChannel, ref lpStartTime, ref lpStopTime, sSavedFileName);
            }
        }

        public static int NET_DVR_GetFileByTime_V40(int lUserID, string sSavedFileName, ref NET_DVR_PLAYCOND pDownloadCond)
        {
            // The argument order differs from NET_DVR_GetFileByTime: the save path comes second,
            // and the conditions come last in a ref NET_DVR_PLAYCOND.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetFileByTime_V40(lUserID, sSavedFileName, ref pDownloadCond);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetFileByTime_V40(lUserID, sSavedFileName, ref pDownloadCond);
            }
        }

        public static bool NET_DVR_StopGetFile(int lFileHandle)
        {
            // Forwards lFileHandle unchanged. The caller's handle variable is not reset, so later
            // calls with it still reach the callee.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_StopGetFile(lFileHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StopGetFile(lFileHandle);
            }
        }
        public static int NET_DVR_GetDownloadPos(int lFileHandle)
        {
            // No scaling, clamping or error mapping is applied, so whatever meaning the int
            // carries comes from the callee. Each call reaches the callee anew, with no caching.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDownloadPos(lFileHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDownloadPos(lFileHandle);
            }
        }

        public static int NET_DVR_GetPlayBackPos(int lPlayHandle)
        {
            // Same pass-through as NET_DVR_GetDownloadPos, but for a play handle. Repeated polling
            // calls the callee every time.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetPlayBackPos(lPlayHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetPlayBackPos(lPlayHandle);
            }
        }

        public static int NET_DVR_Upgrade(int lUserID, string sFileName)
        {
            // sFileName is forwarded unchecked. The returned int is passed back, and the three
            // methods that follow take an int lUpgradeHandle.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_Upgrade(lUserID, sFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_Upgrade(lUserID, sFileName);
            }
        }

        public static int NET_DVR_GetUpgradeState(int lUpgradeHandle)
        {
            // This state query and NET_DVR_GetUpgradeProgress are separate calls on the same int
            // handle. Neither caches anything, so each poll reaches the callee.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetUpgradeState(lUpgradeHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetUpgradeState(lUpgradeHandle);
            }
        }

        public static int NET_DVR_GetUpgradeProgress(int lUpgradeHandle)
        {
            // Returns the callee's int without range checks or conversion.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetUpgradeProgress(lUpgradeHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetUpgradeProgress(lUpgradeHandle);
            }
        }
        public static bool NET_DVR_CloseUpgradeHandle(int lUpgradeHandle)
        {
            // Nothing here stops a caller from querying the handle after it has been closed.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_CloseUpgradeHandle(lUpgradeHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_CloseUpgradeHandle(lUpgradeHandle);
            }
        }
        //网络环境设置
        public static bool NET_DVR_SetNetworkEnvironment(uint dwEnvironmentLevel)
        {
            // Takes no user ID or handle, so it is not tied to any login. The level is forwarded
            // with no range check.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetNetworkEnvironment(dwEnvironmentLevel);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetNetworkEnvironment(dwEnvironmentLevel);
            }
        }

        //格式化硬盘
        public static int NET_DVR_FormatDisk(int lUserID, int lDiskNumber)
        {
            // lDiskNumber is forwarded with no range check. The returned int is passed back, and
            // the two following methods take an int lFormatHandle.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FormatDisk(lUserID, lDiskNumber);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FormatDisk(lUserID, lDiskNumber);
            }
        }

        public static bool NET_DVR_GetFormatProgress(int lFormatHandle, ref int pCurrentFormatDisk, ref int pCurrentDiskPos, ref int pFormatStatic)
        {
            // All three outputs are ref ints. They must be assigned before the call and are not
            // reset here after a false result.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetFormatProgress(lFormatHandle, ref pCurrentFormatDisk, ref pCurrentDiskPos, ref pFormatStatic);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetFormatProgress(lFormatHandle, ref pCurrentFormatDisk, ref pCurrentDiskPos, ref pFormatStatic);
            }
        }

        public static bool NET_DVR_CloseFormatHandle(int lFormatHandle)
        {
            // Closing is a separate step from reading progress. The wrapper does not call it for
            // the caller.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_CloseFormatHandle(lFormatHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_CloseFormatHandle(lFormatHandle);
            }
        }

        public static bool NET_DVR_GetIPCProtoList(int lUserID, ref NET_DVR_IPC_PROTO_LIST lpProtoList)
        {
            // lpProtoList goes by ref and is filled by the callee. The caller reads it after
            // checking the bool.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetIPCProtoList(lUserID, ref lpProtoList);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetIPCProtoList(lUserID, ref lpProtoList);
            }
        }

        public static bool NET_DVR_GetIPCProtoList_V41(int lUserID, ref NET_DVR_IPC_PROTO_LIST_V41 lpProtoList)
        {
            // Same as NET_DVR_GetIPCProtoList but with NET_DVR_IPC_PROTO_LIST_V41. The struct type
            // must match this overload.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetIPCProtoList_V41(lUserID, ref lpProtoList);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetIPCProtoList_V41(lUserID, ref lpProtoList);
            }
        }

        /// \note 目前建议开启协议报警均使用 NET_DVR_SetupAlarmChan_V41 建立报警上传通道。
        public static int NET_DVR_SetupAlarmChan(int lUserID)
        {
            // Takes only the user ID and no options struct, unlike NET_DVR_SetupAlarmChan_V41. The
            // int result is returned unchanged.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetupAlarmChan(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetupAlarmChan(lUserID);
            }
        }

        /// \note 目前建议开启协议报警均使用 NET_DVR_CloseAlarmChan_V30 建立报警上传通道。
        public static bool NET_DVR_CloseAlarmChan(int lAlarmHandle)
        {
            if (Environment.Is64BitProcess)
            {
                // Forwards lAlarmHandle as given. This wrapper does not track which setup call
                // produced it.
                return HCNetSDK64.NET_DVR_CloseAlarmChan(lAlarmHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_CloseAlarmChan(lAlarmHandle);
            }
        }

        public static int NET_DVR_SetupAlarmChan_V30(int lUserID)
        {
            if (Environment.Is64BitProcess)
            {
                // Same argument list as NET_DVR_SetupAlarmChan. Only the called entry point
                // differs.
                return HCNetSDK64.NET_DVR_SetupAlarmChan_V30(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetupAlarmChan_V30(lUserID);
            }
        }

        //V41开启报警
        public static int NET_DVR_SetupAlarmChan_V41(int lUserID, ref NET_DVR_SETUPALARM_PARAM lpSetupParam)
        {
            if (Environment.Is64BitProcess)
            {
                // lpSetupParam goes by ref, so the NET_DVR_SETUPALARM_PARAM must be assigned
                // before the call and may come back changed.
                return HCNetSDK64.NET_DVR_SetupAlarmChan_V41(lUserID, ref lpSetupParam);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetupAlarmChan_V41(lUserID, ref lpSetupParam);
            }
        }

        public static bool NET_DVR_CloseAlarmChan_V30(int lAlarmHandle)
        {
            if (Environment.Is64BitProcess)
            {
                // Second close method for alarm handles. Choosing it over NET_DVR_CloseAlarmChan
                // is left to the caller.
                return HCNetSDK64.NET_DVR_CloseAlarmChan_V30(lAlarmHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_CloseAlarmChan_V30(lAlarmHandle);
            }
        }

        //开启语音对讲 
        public static int NET_DVR_StartVoiceCom(int lUserID, VOICEDATACALLBACK fVoiceDataCallBack, UInt32 dwUser)
        {
            if (Environment.Is64BitProcess)
            {
                // fVoiceDataCallBack is passed on without being stored in this class. dwUser is a
                // UInt32 in both branches.
                return HCNetSDK64.NET_DVR_StartVoiceCom(lUserID, fVoiceDataCallBack, dwUser); ;
            }
            else
            {
                return HCNetSDK32.NET_DVR_StartVoiceCom(lUserID, fVoiceDataCallBack, dwUser); ;
            }
        }

        //开启语音对讲 V30版本 
        public static int NET_DVR_StartVoiceCom_V30(int lUserID, uint dwVoiceChan, bool bNeedCBNoEncData, VOICEDATACALLBACKV30 fVoiceDataCallBack, IntPtr pUser)
        {
            if (Environment.Is64BitProcess)
            {
                // pUser is an IntPtr, so unlike the older dwUser it keeps full pointer width in a
                // 64-bit process. bNeedCBNoEncData and dwVoiceChan are forwarded with no checks.
                return HCNetSDK64.NET_DVR_StartVoiceCom_V30(lUserID, dwVoiceChan, bNeedCBNoEncData, fVoiceDataCallBack, pUser); ;
            }
            else
            {
                return HCNetSDK32.NET_DVR_StartVoiceCom_V30(lUserID, dwVoiceChan, bNeedCBNoEncData, fVoiceDataCallBack, pUser); ;
            }

        }
        //设置语音对讲客户端音量
        public static bool NET_DVR_SetVoiceComClientVolume(int lVoiceComHandle, UInt16 wVolume)
        {
            if (Environment.Is64BitProcess)
            {
                // wVolume is a UInt16, so the signature accepts 0 to 65535. Any narrower range is
                // up to the callee.
                return HCNetSDK64.NET_DVR_SetVoiceComClientVolume(lVoiceComHandle, wVolume);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetVoiceComClientVolume(lVoiceComHandle, wVolume);
            }
        }
        
        //关闭语音对讲
        public static bool NET_DVR_StopVoiceCom(int lVoiceComHandle)
        {
            if (Environment.Is64BitProcess)
            {
                // Forwards lVoiceComHandle unchanged. Nothing here checks which start call
                // produced it.
                return HCNetSDK64.NET_DVR_StopVoiceCom(lVoiceComHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StopVoiceCom(lVoiceComHandle);
            }
        }

        //开启语音转发(EXE方式) 
        public static int NET_DVR_StartVoiceCom_MR(int lUserID, VOICEDATACALLBACK fVoiceDataCallBack, UInt32 dwUser)
        {
            if (Environment.Is64BitProcess)
            {
                // Same arguments as NET_DVR_StartVoiceCom, in the same order. Only the called
                // entry point differs.
                return HCNetSDK64.NET_DVR_StartVoiceCom_MR(lUserID, fVoiceDataCallBack, dwUser); ;
            }
            else
            {
                return HCNetSDK32.NET_DVR_StartVoiceCom_MR(lUserID, fVoiceDataCallBack, dwUser); ;
            }
        }

        //开启语音转发(EXE方式,V30版本) 
        public static int NET_DVR_StartVoiceCom_MR_V30(int lUserID, uint dwVoiceChan, VOICEDATACALLBACKV30 fVoiceDataCallBack, IntPtr pUser)
        {
            if (Environment.Is64BitProcess)
            {
                // Like NET_DVR_StartVoiceCom_V30 but without bNeedCBNoEncData. The remaining
                // arguments keep their order.
                return HCNetSDK64.NET_DVR_StartVoiceCom_MR_V30(lUserID, dwVoiceChan, fVoiceDataCallBack, pUser); ;
            }
            else
            {
                return HCNetSDK32.NET_DVR_StartVoiceCom_MR_V30(lUserID, dwVoiceChan, fVoiceDataCallBack, pUser); ;
            }
        }

        //语音对讲时发送语音数据
        public static bool NET_DVR_VoiceComSendData(int lVoiceComHandle, string pSendBuf, UInt32 dwBufSize)
        {
            if (Environment.Is64BitProcess)
            {
                // The audio buffer is typed as string, and its size is passed separately.
                // dwBufSize is not compared with pSendBuf.Length, so keeping the two consistent is
                // the caller's job.
                return HCNetSDK64.NET_DVR_VoiceComSendData(lVoiceComHandle, pSendBuf, dwBufSize);

            }
            else
            {
                return HCNetSDK32.NET_DVR_VoiceComSendData(lVoiceComHandle, pSendBuf, dwBufSize);

            }
        }

        //客户端语音准备，需要在使用音频接口NET_DVR_ClientAudioStart之前调用
        public static bool NET_DVR_ClientAudioStart()
        {
            if (Environment.Is64BitProcess)
            {
                // Takes no arguments and touches no state in this class. Any session it opens is
                // tracked by the callee alone.
                return HCNetSDK64.NET_DVR_ClientAudioStart();

            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientAudioStart();
            }

        }

        public static bool NET_DVR_ClientAudioStart_V30(VOICEAUDIOSTART fVoiceAudioStart, IntPtr pUser)
        {
            if (Environment.Is64BitProcess)
            {
                // fVoiceAudioStart is forwarded with pUser, and no reference to the delegate is
                // kept here.
                return HCNetSDK64.NET_DVR_ClientAudioStart_V30(fVoiceAudioStart, pUser);

            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientAudioStart_V30(fVoiceAudioStart, pUser);

            }

        }

        //客户端语音结束，必须已开始语音才能调用该停止
        public static bool NET_DVR_ClientAudioStop()
        {
            if (Environment.Is64BitProcess)
            {
                // Takes no arguments. It reports the callee's bool and does not check here whether
                // a start call was made.
                return HCNetSDK64.NET_DVR_ClientAudioStop();

            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientAudioStop();
            }

        }

        //加入一路音源 
        public static bool NET_DVR_AddDVR(int lUserID)
        {
            if (Environment.Is64BitProcess)
            {
                // Takes a user ID and returns only a bool. NET_DVR_AddDVR_V30 also takes a voice
                // channel and returns an int.
                return HCNetSDK64.NET_DVR_AddDVR(lUserID);

            }
            else
            {
                return HCNetSDK32.NET_DVR_AddDVR(lUserID);
            }
        }
        public static int NET_DVR_AddDVR_V30(int lUserID, uint dwVoiceChan)
        {
            if (Environment.Is64BitProcess)
            {
                // The returned int is passed back. NET_DVR_DelDVR_V30 is the method here that
                // takes an int lVoiceHandle.
                return HCNetSDK64.NET_DVR_AddDVR_V30(lUserID, dwVoiceChan);

            }
            else
            {
                return HCNetSDK32.NET_DVR_AddDVR_V30(lUserID, dwVoiceChan);
            }
        }
        //减少一路音源 
        public static bool NET_DVR_DelDVR(int lUserID)
        {
            if (Environment.Is64BitProcess)
            {
                // Takes the same lUserID as NET_DVR_AddDVR, not a handle.
                return HCNetSDK64.NET_DVR_DelDVR(lUserID);

            }
            else
            {
                return HCNetSDK32.NET_DVR_DelDVR(lUserID);
            }
        }

        //减少一路音源 
        public static bool NET_DVR_DelDVR_V30(int lVoiceHandle)
        {
            if (Environment.Is64BitProcess)
            {
                // Takes an int handle rather than the user ID that NET_DVR_DelDVR uses.
                return HCNetSDK64.NET_DVR_DelDVR_V30(lVoiceHandle);

            }
            else
            {
                return HCNetSDK32.NET_DVR_DelDVR_V30(lVoiceHandle);
            }
        }

        //开启透明通道传输
        public static bool NET_DVR_SerialStart(int lUserID, int lSerialPort, SERIALDATACALLBACK fSerialDataCallBack, UInt32 dwUser)
        {
            // fSerialDataCallBack is forwarded without being kept in this class. The result is a
            // bool, not an int handle.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SerialStart(lUserID, lSerialPort, fSerialDataCallBack, dwUser);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SerialStart(lUserID, lSerialPort, fSerialDataCallBack, dwUser);
            }

        }

        //透明通道串口发送数据
        public static bool NET_DVR_SerialSend(int lSerialHandle, int lChannel, string pSendBuf, UInt32 dwBufSize)
        {
            if (Environment.Is64BitProcess)
            {
                // The buffer is a string with a separate dwBufSize, and the two are not
                // cross-checked. lChannel is forwarded as given.
                return HCNetSDK64.NET_DVR_SerialSend(lSerialHandle, lChannel, pSendBuf, dwBufSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SerialSend(lSerialHandle, lChannel, pSendBuf, dwBufSize);
            }

        }

        //关闭透明通道传输
        public static bool NET_DVR_SerialStop(int lSerialHandle)
        {
            if (Environment.Is64BitProcess)
            {
                // Forwards lSerialHandle unchanged and returns the callee's bool.
                return HCNetSDK64.NET_DVR_SerialStop(lSerialHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SerialStop(lSerialHandle);
            }

        }

        //通过232串口向设备发送透明通道数据
        public static bool NET_DVR_SendTo232Port(int lUserID, string pSendBuf, UInt32 dwBufSize)
        {
            if (Environment.Is64BitProcess)
            {
                // Addressed by lUserID rather than a serial handle. The string buffer and
                // dwBufSize are forwarded unchecked.
                return HCNetSDK64.NET_DVR_SendTo232Port(lUserID, pSendBuf, dwBufSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SendTo232Port(lUserID, pSendBuf, dwBufSize);
            }

        }

        //通过232串口向设备发送透明通道数据 扩展接口
        public static bool NET_DVR_SendToSerialPort(int lUserID, UInt32 dwSerialPort, UInt32 dwSerialIndex, string pSendBuf, UInt32 dwBufSize)
        {
            if (Environment.Is64BitProcess)
            {
                // Adds dwSerialPort and dwSerialIndex to the NET_DVR_SendTo232Port arguments. All
                // of them are forwarded with no range checks.
                return HCNetSDK64.NET_DVR_SendToSerialPort(lUserID, dwSerialPort, dwSerialIndex, pSendBuf, dwBufSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SendToSerialPort(lUserID, dwSerialPort, dwSerialIndex, pSendBuf, dwBufSize);
            }

        }

        //启用G722解码器
        public static IntPtr NET_DVR_InitG722Decoder(int nBitrate)
        {
            if (Environment.Is64BitProcess)
            {
                // nBitrate is not checked. The callee's IntPtr is returned as is, and a zero
                // pointer is not turned into an exception here.
                return HCNetSDK64.NET_DVR_InitG722Decoder(nBitrate);
            }
            else
            {
                return HCNetSDK32.NET_DVR_InitG722Decoder(nBitrate);
            }

        }

        //释放G722解码器
        public static void NET_DVR_ReleaseG722Decoder(IntPtr pDecHandle)
        {
            if (Environment.Is64BitProcess)
            {
                // Returns nothing, so the caller cannot see whether the release worked. The
                // caller's pointer variable is not cleared.
                HCNetSDK64.NET_DVR_ReleaseG722Decoder(pDecHandle);
            }
            else
            {
                HCNetSDK32.NET_DVR_ReleaseG722Decoder(pDecHandle);
            }

        }

        //G722 解码一帧数据
        public static bool NET_DVR_DecodeG722Frame(IntPtr pDecHandle, ref byte pInBuffer, ref byte pOutBuffer)
        {
            if (Environment.Is64BitProcess)
            {
                // Each ref byte refers to a single byte, so a caller can pass ref array[0] to hand
                // over the start of an array. No lengths are passed, so buffer sizes are whatever
                // the callee assumes.
                return HCNetSDK64.NET_DVR_DecodeG722Frame(pDecHandle, ref pInBuffer, ref pOutBuffer);
            }
            else
            {
                return HCNetSDK32.NET_DVR_DecodeG722Frame(pDecHandle, ref pInBuffer, ref pOutBuffer);
            }

        }

        //启用G722编码器
        public static IntPtr NET_DVR_InitG722Encoder()
        {
            if (Environment.Is64BitProcess)
            {
                // Unlike NET_DVR_InitG722Decoder, this takes no bitrate. The returned IntPtr is
                // not checked here.
                return HCNetSDK64.NET_DVR_InitG722Encoder();
            }
            else
            {
                return HCNetSDK32.NET_DVR_InitG722Encoder();
            }

        }

        //G722 编码一帧数据
        public static bool NET_DVR_EncodeG722Frame(IntPtr pEncodeHandle, ref byte pInBuffer, ref byte pOutBuffer)
        {
            if (Environment.Is64BitProcess)
            {
                // Same ref byte buffer passing as NET_DVR_DecodeG722Frame, with no lengths. The
                // pointer from NET_DVR_InitG722Encoder is forwarded as given.
                return HCNetSDK64.NET_DVR_EncodeG722Frame(pEncodeHandle, ref pInBuffer, ref pOutBuffer);
            }
            else
            {
                return HCNetSDK32.NET_DVR_EncodeG722Frame(pEncodeHandle, ref pInBuffer, ref pOutBuffer);
            }

        }

        //关闭G722编码器
        public static void NET_DVR_ReleaseG722Encoder(IntPtr pEncodeHandle)
        {
            if (Environment.Is64BitProcess)
            {
                // Returns nothing, and the pointer the caller holds is left unchanged.
                HCNetSDK64.NET_DVR_ReleaseG722Encoder(pEncodeHandle);
            }
            else
            {
                HCNetSDK32.NET_DVR_ReleaseG722Encoder(pEncodeHandle);
            }

        }

        //模拟面板上按键按键，本接口对设备面板实际上并没有按键，只是实现相同的功能。
        //在设备布防的情况下能够支持大部分按键的使用，在设备未布防的情况下可以支持"\"键（返回键）的使用
        public static bool NET_DVR_ClickKey(int lUserID, int lKeyIndex)
        {
            if (Environment.Is64BitProcess)
            {
                // lKeyIndex is forwarded with no range check. The bool result is the callee's.
                return HCNetSDK64.NET_DVR_ClickKey(lUserID, lKeyIndex);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ClickKey(lUserID, lKeyIndex);
            }
        }

        //开始DVR录像
        public static bool NET_DVR_StartDVRRecord(int lUserID, int lChannel, int lRecordType)
        {
            if (Environment.Is64BitProcess)
            {
                // lRecordType is forwarded as a plain int, and no record of started channels is
                // kept.
                return HCNetSDK64.NET_DVR_StartDVRRecord(lUserID, lChannel, lRecordType);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StartDVRRecord(lUserID, lChannel, lRecordType);
            }
        }

        //停止DVR录像
        public static bool NET_DVR_StopDVRRecord(int lUserID, int lChannel)
        {
            if (Environment.Is64BitProcess)
            {
                // Takes no record type, only the user ID and channel passed to the start call.
                return HCNetSDK64.NET_DVR_StopDVRRecord(lUserID, lChannel);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StopDVRRecord(lUserID, lChannel);
            }
        }

        //初始化硬解卡GDI方式
        public static bool NET_DVR_InitDevice_Card(ref int pDeviceTotalChan)
        {
            if (Environment.Is64BitProcess)
            {
                // pDeviceTotalChan is the only output and goes by ref, so it must be assigned
                // before the call.
                return HCNetSDK64.NET_DVR_InitDevice_Card(ref pDeviceTotalChan);
            }
            else
            {
                return HCNetSDK32.NET_DVR_InitDevice_Card(ref pDeviceTotalChan);
            }
        }

        //释放硬件GDI方式相关资源
        public static bool NET_DVR_ReleaseDevice_Card()
        {
            if (Environment.Is64BitProcess)
            {
                // Takes no arguments and clears no state here.
                return HCNetSDK64.NET_DVR_ReleaseDevice_Card();
            }
            else
            {
                return HCNetSDK32.NET_DVR_ReleaseDevice_Card();
            }
        }
        //硬件GDI方式初始化显示模式
        public static bool NET_DVR_InitDDraw_Card(IntPtr hParent, uint colorKey)
        {
            if (Environment.Is64BitProcess)
            {
                // hParent and colorKey are forwarded unchanged. colorKey is a plain uint with no
                // colour conversion here.
                return HCNetSDK64.NET_DVR_InitDDraw_Card(hParent, colorKey);
            }
            else
            {
                return HCNetSDK32.NET_DVR_InitDDraw_Card(hParent, colorKey);
            }
        }

        //硬件GDI方式释放显示模式DirectDraw资源
        public static bool NET_DVR_ReleaseDDraw_Card()
        {
            if (Environment.Is64BitProcess)
            {
                // Takes no arguments. The bool from the callee is returned as is.
                return HCNetSDK64.NET_DVR_ReleaseDDraw_Card();
            }
            else
            {
                return HCNetSDK32.NET_DVR_ReleaseDDraw_Card();
            }
        }

        //硬件GDI方式预览
        public static int NET_DVR_RealPlay_Card(int lUserID, ref NET_DVR_CARDINFO lpCardInfo, int lChannelNum)
        {
            if (Environment.Is64BitProcess)
            {
                // lpCardInfo goes by ref, so the NET_DVR_CARDINFO must be assigned first. The
                // returned int is passed back, and NET_DVR_ResetPara_Card takes an int
                // lRealHandle.
                return HCNetSDK64.NET_DVR_RealPlay_Card(lUserID, ref lpCardInfo, lChannelNum);
            }
            else
            {
                return HCNetSDK32.NET_DVR_RealPlay_Card(lUserID, ref lpCardInfo, lChannelNum);
            }
        }

        public static bool NET_DVR_ResetPara_Card(int lRealHandle, ref NET_DVR_DISPLAY_PARA lpDisplayPara)
        {
            if (Environment.Is64BitProcess)
            {
                // lpDisplayPara goes by ref and may come back changed. lRealHandle is forwarded
                // unchecked.
                return HCNetSDK64.NET_DVR_ResetPara_Card(lRealHandle, ref lpDisplayPara);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ResetPara_Card(lRealHandle, ref lpDisplayPara);
            }
        }
    }
}
