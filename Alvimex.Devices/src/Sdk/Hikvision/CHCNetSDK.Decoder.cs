/*
 * Routes each call in this part of CHCNetSDK to the same-named static method on HCNetSDK64 or
 * HCNetSDK32, choosing per call with Environment.Is64BitProcess. Arguments go through in the same
 * order and unchanged, ref arguments stay bound to the caller's variables, and the target's return
 * value comes back as is. The wrappers have no fields and share no state.
 * Environment.Is64BitProcess cannot change while a process runs, so every call from one process
 * reaches the same class, and a handle or user ID obtained through one wrapper is then used with
 * the class that produced it. No wrapper checks its input or catches exceptions.
 */
using System;

namespace Sdk.Hikvision
{
    //************************************************************
    // CHCNetSdk - Delegates to HCNetSDK32/64
    //************************************************************
    public static partial class CHCNetSDK
    {
        /// <summary>
        /// Takes no arguments and returns the selected class's bool unchanged. Every method in this
        /// part repeats this shape: test the process bitness, then make one call per branch.
        /// </summary>
        public static bool NET_DVR_RefreshSurface_Card()
        {
            // Is64BitProcess is true only when the running process itself is 64-bit, whatever the
            // operating system's bitness. A 32-bit process on a 64-bit system therefore takes the
            // else branch.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_RefreshSurface_Card();
            }
            else
            {
                // 32-bit processes land here. Both branches return, so exactly one target method
                // runs per call and the other class is never touched.
                return HCNetSDK32.NET_DVR_RefreshSurface_Card();
            }
        }

        /// <summary>
        /// Same shape as NET_DVR_RefreshSurface_Card: no arguments, the bool is passed back, and
        /// nothing is done before or after the call.
        /// </summary>
        public static bool NET_DVR_ClearSurface_Card()
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ClearSurface_Card();
            }
            else
            {
                return HCNetSDK32.NET_DVR_ClearSurface_Card();
            }
        }

        /// <summary>
        /// The result is whatever the selected class returns. If that call fails, nothing retries
        /// it or falls back to the other class.
        /// </summary>
        public static bool NET_DVR_RestoreSurface_Card()
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_RestoreSurface_Card();
            }
            else
            {
                return HCNetSDK32.NET_DVR_RestoreSurface_Card();
            }
        }

        /// <summary>
        /// lRealHandle is a plain Int32 passed by value. Nothing checks it, so any value, negative
        /// ones included, reaches the target.
        /// </summary>
        public static bool NET_DVR_OpenSound_Card(Int32 lRealHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_OpenSound_Card(lRealHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_OpenSound_Card(lRealHandle);
            }
        }

        /// <summary>
        /// Takes the same kind of lRealHandle as NET_DVR_OpenSound_Card. No record is kept of which
        /// handles were opened, so pairing the open and close calls is up to the caller.
        /// </summary>
        public static bool NET_DVR_CloseSound_Card(Int32 lRealHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_CloseSound_Card(lRealHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_CloseSound_Card(lRealHandle);
            }
        }

        /// <summary>
        /// wVolume is a UInt16, so its type alone limits it to 0 through 65535 before the call. No
        /// further range check happens here.
        /// </summary>
        public static bool NET_DVR_SetVolume_Card(Int32 lRealHandle, UInt16 wVolume)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetVolume_Card(lRealHandle, wVolume);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetVolume_Card(lRealHandle, wVolume);
            }
        }

        /// <summary>
        /// bEnable is an int, not a bool, and is passed on unconverted. A caller value such as 2
        /// arrives as 2 and is not reduced to 1.
        /// </summary>
        public static bool NET_DVR_AudioPreview_Card(Int32 lRealHandle, int bEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_AudioPreview_Card(lRealHandle, bEnable);
            }
            else
            {
                return HCNetSDK32.NET_DVR_AudioPreview_Card(lRealHandle, bEnable);
            }
        }

        /// <summary>
        /// Returns the int reported by the selected class. This class stores no error of its own,
        /// so the value reflects only the target's state.
        /// </summary>
        public static int NET_DVR_GetCardLastError_Card()
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetCardLastError_Card();
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetCardLastError_Card();
            }
        }

        /// <summary>
        /// Returns an IntPtr, whose size follows the process: 4 bytes in a 32-bit process and 8 in
        /// a 64-bit one, matching the branch taken. The value is returned without being inspected,
        /// so IntPtr.Zero comes back like any other.
        /// </summary>
        public static IntPtr NET_DVR_GetChanHandle_Card(Int32 lRealHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetChanHandle_Card(lRealHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetChanHandle_Card(lRealHandle);
            }
        }

        /// <summary>
        /// sPicFileName goes on as the same string reference. A null or empty name is not checked
        /// here and reaches the target as given.
        /// </summary>
        public static bool NET_DVR_CapturePicture_Card(Int32 lRealHandle, string sPicFileName)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_CapturePicture_Card(lRealHandle, sPicFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_CapturePicture_Card(lRealHandle, sPicFileName);
            }
        }

        /// <summary>
        /// pDeviceSerialNo is declared ref, so the target receives the caller's variable, and a
        /// value it writes is seen there afterward. The bool is the only sign of whether that value
        /// is meaningful.
        /// </summary>
        public static bool NET_DVR_GetSerialNum_Card(int lChannelNum, ref uint pDeviceSerialNo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetSerialNum_Card(lChannelNum, ref pDeviceSerialNo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetSerialNum_Card(lChannelNum, ref pDeviceSerialNo);
            }
        }

        /// <summary>
        /// lSelectMode, dwMajorType and dwMinorType pass by value in that order, then the two
        /// NET_DVR_TIME structs by ref. No field is set here, so callers fill every field they need
        /// before the call.
        /// </summary>
        public static int NET_DVR_FindDVRLog(
            Int32 lUserID, 
            Int32 lSelectMode, 
            UInt32 dwMajorType, 
            UInt32 dwMinorType, 
            ref CHCNetSDK.NET_DVR_TIME lpStartTime,
            ref CHCNetSDK.NET_DVR_TIME lpStopTime)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindDVRLog(lUserID, lSelectMode, dwMajorType, dwMinorType, ref lpStartTime, ref lpStopTime);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindDVRLog(lUserID, lSelectMode, dwMajorType, dwMinorType, ref lpStartTime, ref lpStopTime);
            }
        }

        /// <summary>
        /// No search state is held here. lLogHandle comes entirely from the caller, lpLogData is a
        /// ref the target can write into, and the Int32 result is returned unchanged. Any loop over
        /// results, and its stop condition, therefore lives in the caller.
        /// </summary>
        public static Int32 NET_DVR_FindNextLog(
            int lLogHandle,
            ref NET_DVR_LOG lpLogData)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindNextLog(lLogHandle, ref lpLogData);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindNextLog(lLogHandle, ref lpLogData);
            }
        }

        /// <summary>
        /// Takes only lLogHandle. Nothing here tracks whether a handle is already closed, so a
        /// second close, or a close of an unknown value, is forwarded like any other call.
        /// </summary>
        public static bool NET_DVR_FindLogClose(
            int lLogHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindLogClose(lLogHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindLogClose(lLogHandle);
            }
        }

        /// <summary>
        /// Same arguments as NET_DVR_FindDVRLog, with bOnlySmart added last. bOnlySmart is
        /// forwarded as given, and all seven arguments keep their order.
        /// </summary>
        public static Int32 NET_DVR_FindDVRLog_V30(
            Int32 lUserID, 
            Int32 lSelectMode, 
            UInt32 dwMajorType, 
            UInt32 dwMinorType, 
            ref CHCNetSDK.NET_DVR_TIME lpStartTime,
            ref CHCNetSDK.NET_DVR_TIME lpStopTime,
            bool bOnlySmart)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindDVRLog_V30(lUserID, lSelectMode, dwMajorType, dwMinorType, ref lpStartTime, ref lpStopTime, bOnlySmart);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindDVRLog_V30(lUserID, lSelectMode, dwMajorType, dwMinorType, ref lpStartTime, ref lpStopTime, bOnlySmart);
            }
        }

        /// <summary>
        /// Differs from NET_DVR_FindNextLog only in its record type, NET_DVR_LOG_V30. The struct
        /// passed must be of exactly that type, so passing a NET_DVR_LOG here does not compile.
        /// </summary>
        public static Int32 NET_DVR_FindNextLog_V30(
            int lLogHandle,
            ref NET_DVR_LOG_V30 lpLogData)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindNextLog_V30(lLogHandle, ref lpLogData);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindNextLog_V30(lLogHandle, ref lpLogData);
            }
        }

        /// <summary>
        /// Same single-handle close shape as NET_DVR_FindLogClose, but routed to the _V30 methods
        /// on either class.
        /// </summary>
        public static bool NET_DVR_FindLogClose_V30(
            int lLogHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindLogClose_V30(lLogHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindLogClose_V30(lLogHandle);
            }
        }

        /// <summary>
        /// sCardNumber is a ref to a single byte and is forwarded as that reference, so the target
        /// gets whatever storage location the caller names. The two ref times follow the four
        /// by-value arguments.
        /// </summary>
        public static int NET_DVR_FindFileByCard(
            Int32 lUserID, 
            Int32 lChannel, 
            uint dwFileType, 
            Int32 nFindType, 
            ref byte sCardNumber,
            ref CHCNetSDK.NET_DVR_TIME lpStartTime,
            ref CHCNetSDK.NET_DVR_TIME lpStopTime)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_FindFileByCard(lUserID, lChannel, dwFileType, nFindType, ref sCardNumber, ref lpStartTime, ref lpStopTime);
            }
            else
            {
                return HCNetSDK32.NET_DVR_FindFileByCard(lUserID, lChannel, dwFileType, nFindType, ref sCardNumber, ref lpStartTime, ref lpStopTime);
            }
        }

        /// <summary>
        /// Takes a user ID, a channel, a ref NET_DVR_JPEGPARA and a file name string, forwarded in
        /// that order. The bool result is the only outcome reported back.
        /// </summary>
        public static bool NET_DVR_CaptureJPEGPicture(
            Int32 lUserID,
            Int32 lChannel,
            ref NET_DVR_JPEGPARA lpJpegPara,
            string sPicFileName)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_CaptureJPEGPicture(lUserID, lChannel, ref lpJpegPara, sPicFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_CaptureJPEGPicture(lUserID, lChannel, ref lpJpegPara, sPicFileName);
            }
        }

        /// <summary>
        /// The array, dwPicSize and lpSizeReturned are forwarded separately and as given. dwPicSize
        /// is not derived from sJpegPicBuffer.Length, so the caller supplies both. lpSizeReturned
        /// is a ref, so a size the target writes comes back to the caller.
        /// </summary>
        public static bool NET_DVR_CaptureJPEGPicture_NEW(
            Int32 lUserID,
            Int32 lChannel,
            ref NET_DVR_JPEGPARA lpJpegPara,
            byte[] sJpegPicBuffer,
            uint dwPicSize,
            ref uint lpSizeReturned)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_CaptureJPEGPicture_NEW(lUserID, lChannel, ref lpJpegPara, sJpegPicBuffer, dwPicSize, ref lpSizeReturned);
            }
            else
            {
                return HCNetSDK32.NET_DVR_CaptureJPEGPicture_NEW(lUserID, lChannel, ref lpJpegPara, sJpegPicBuffer, dwPicSize, ref lpSizeReturned);
            }
        }

        /// <summary>
        /// Maps lRealHandle to an int from the selected class. Nothing is cached, so each call goes
        /// to the target again.
        /// </summary>
        public static int NET_DVR_GetRealPlayerIndex(Int32 lRealHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetRealPlayerIndex(lRealHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetRealPlayerIndex(lRealHandle);
            }
        }

        /// <summary>
        /// Same shape as NET_DVR_GetRealPlayerIndex, but takes lPlayHandle. Both handle kinds are
        /// plain Int32, so the compiler cannot catch one passed in place of the other.
        /// </summary>
        public static int NET_DVR_GetPlayBackPlayerIndex(Int32 lPlayHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetPlayBackPlayerIndex(lPlayHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetPlayBackPlayerIndex(lPlayHandle);
            }
        }

        /// <summary>
        /// dwScale is a uint, so negative values cannot be passed. Any value from 0 up to
        /// uint.MaxValue is forwarded unchecked.
        /// </summary>
        public static bool NET_DVR_SetScaleCFG(Int32 lUserID, uint dwScale)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetScaleCFG(lUserID, dwScale);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetScaleCFG(lUserID, dwScale);
            }
        }

        /// <summary>
        /// Reading counterpart of NET_DVR_SetScaleCFG. lpOutScale is a ref the target can write the
        /// result into, while the bool reports success.
        /// </summary>
        public static bool NET_DVR_GetScaleCFG(Int32 lUserID, ref uint lpOutScale)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetScaleCFG(lUserID, ref lpOutScale);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetScaleCFG(lUserID, ref lpOutScale);
            }
        }

        /// <summary>
        /// Takes a whole NET_DVR_SCALECFG by ref instead of the single uint used by
        /// NET_DVR_SetScaleCFG. The struct is handed on without any field being read or set here.
        /// </summary>
        public static bool NET_DVR_SetScaleCFG_V30(Int32 lUserID, ref NET_DVR_SCALECFG pScalecfg)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetScaleCFG_V30(lUserID, ref pScalecfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetScaleCFG_V30(lUserID, ref pScalecfg);
            }
        }

        /// <summary>
        /// Uses the same NET_DVR_SCALECFG type as NET_DVR_SetScaleCFG_V30. One struct variable can
        /// be read with this method, edited, and passed back to the setter.
        /// </summary>
        public static bool NET_DVR_GetScaleCFG_V30(Int32 lUserID, ref NET_DVR_SCALECFG pScalecfg)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetScaleCFG_V30(lUserID, ref pScalecfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetScaleCFG_V30(lUserID, ref pScalecfg);
            }
        }

        /// <summary>
        /// wATMPort is a UInt16, so its type limits it to 0 through 65535. It is forwarded without
        /// any further check.
        /// </summary>
        public static bool NET_DVR_SetATMPortCFG(Int32 lUserID, UInt16 wATMPort)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetATMPortCFG(lUserID, wATMPort);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetATMPortCFG(lUserID, wATMPort);
            }
        }

        /// <summary>
        /// LPOutATMPort is a ref UInt16 the target may write. Its value is meaningful to the caller
        /// only as far as the bool result says the call succeeded.
        /// </summary>
        public static bool NET_DVR_GetATMPortCFG(Int32 lUserID, ref UInt16 LPOutATMPort)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetATMPortCFG(lUserID, ref LPOutATMPort);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetATMPortCFG(lUserID, ref LPOutATMPort);
            }
        }

        /// <summary>
        /// Takes no arguments and touches no field. This method and NET_DVR_ReleaseDDrawDevice
        /// share no state in this class, so no order between them is enforced here.
        /// </summary>
        public static bool NET_DVR_InitDDrawDevice()
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_InitDDrawDevice();
            }
            else
            {
                return HCNetSDK32.NET_DVR_InitDDrawDevice();
            }
        }

        /// <summary>
        /// Like NET_DVR_InitDDrawDevice, returns the target's bool. Nothing here records whether
        /// the init call ran first.
        /// </summary>
        public static bool NET_DVR_ReleaseDDrawDevice()
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ReleaseDDrawDevice();
            }
            else
            {
                return HCNetSDK32.NET_DVR_ReleaseDDrawDevice();
            }
        }

        /// <summary>
        /// Returns the target's Int32 count as is. A zero or negative value is not turned into an
        /// exception here.
        /// </summary>
        public static Int32 NET_DVR_GetDDrawDeviceTotalNums()
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDDrawDeviceTotalNums();
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDDrawDeviceTotalNums();
            }
        }

        /// <summary>
        /// lPlayPort is an Int32 and nDeviceNum a uint, so only the device number is kept
        /// non-negative by its type. Both pass by value in that order.
        /// </summary>
        public static bool NET_DVR_SetDDrawDevice(Int32 lPlayPort, uint nDeviceNum)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetDDrawDevice(lPlayPort, nDeviceNum);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetDDrawDevice(lPlayPort, nDeviceNum);
            }
        }

        /// <summary>
        /// Forwards lRealHandle and a ref NET_DVR_POINT_FRAME. No field of the frame is checked or
        /// adjusted here.
        /// </summary>
        public static bool NET_DVR_PTZSelZoomIn(Int32 lRealHandle, ref NET_DVR_POINT_FRAME pStruPointFrame)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_PTZSelZoomIn(lRealHandle, ref pStruPointFrame);
            }
            else
            {
                return HCNetSDK32.NET_DVR_PTZSelZoomIn(lRealHandle, ref pStruPointFrame);
            }
        }

        /// <summary>
        /// This _EX form takes lUserID and lChannel in place of lRealHandle, with the same
        /// NET_DVR_POINT_FRAME type. One filled frame can therefore be used with either form.
        /// </summary>
        public static bool NET_DVR_PTZSelZoomIn_EX(Int32 lUserID, Int32 lChannel, ref NET_DVR_POINT_FRAME pStruPointFrame)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_PTZSelZoomIn_EX(lUserID, lChannel, ref pStruPointFrame);
            }
            else
            {
                return HCNetSDK32.NET_DVR_PTZSelZoomIn_EX(lUserID, lChannel, ref pStruPointFrame);
            }
        }

        /// <summary>
        /// lpDecoderinfo is passed by ref after lUserID and lChannel. Nothing here records that a
        /// decode was started.
        /// </summary>
        public static bool NET_DVR_StartDecode(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECODERINFO lpDecoderinfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_StartDecode(lUserID, lChannel, ref lpDecoderinfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StartDecode(lUserID, lChannel, ref lpDecoderinfo);
            }
        }

        /// <summary>
        /// Needs only lUserID and lChannel. Since no state is kept here, a call with no earlier
        /// NET_DVR_StartDecode still reaches the target.
        /// </summary>
        public static bool NET_DVR_StopDecode(Int32 lUserID, Int32 lChannel)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_StopDecode(lUserID, lChannel);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StopDecode(lUserID, lChannel);
            }
        }

        /// <summary>
        /// lpDecoderState is a ref the target can fill. The bool return is the call's only success
        /// signal.
        /// </summary>
        public static bool NET_DVR_GetDecoderState(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECODERSTATE lpDecoderState)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDecoderState(lUserID, lChannel, ref lpDecoderState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDecoderState(lUserID, lChannel, ref lpDecoderState);
            }
        }

        /// <summary>
        /// NET_DVR_GetDecInfo takes the same NET_DVR_DECCFG type, so one struct can be read,
        /// changed and written back through the pair.
        /// </summary>
        public static bool NET_DVR_SetDecInfo(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCFG lpDecoderinfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetDecInfo(lUserID, lChannel, ref lpDecoderinfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetDecInfo(lUserID, lChannel, ref lpDecoderinfo);
            }
        }

        /// <summary>
        /// Getter half of the NET_DVR_DECCFG pair. It uses the same lUserID and lChannel order as
        /// the setter.
        /// </summary>
        public static bool NET_DVR_GetDecInfo(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCFG lpDecoderinfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDecInfo(lUserID, lChannel, ref lpDecoderinfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDecInfo(lUserID, lChannel, ref lpDecoderinfo);
            }
        }

        /// <summary>
        /// Unlike the decode calls above, takes no channel, only lUserID and a ref NET_DVR_PORTCFG.
        /// </summary>
        public static bool NET_DVR_SetDecTransPort(Int32 lUserID, ref NET_DVR_PORTCFG lpTransPort)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetDecTransPort(lUserID, ref lpTransPort);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetDecTransPort(lUserID, ref lpTransPort);
            }
        }

        /// <summary>
        /// Reads into the same NET_DVR_PORTCFG type that NET_DVR_SetDecTransPort sends.
        /// </summary>
        public static bool NET_DVR_GetDecTransPort(Int32 lUserID, ref NET_DVR_PORTCFG lpTransPort)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDecTransPort(lUserID, ref lpTransPort);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDecTransPort(lUserID, ref lpTransPort);
            }
        }

        /// <summary>
        /// Takes an in value, dwInValue, and two ref arguments, LPOutValue and
        /// NET_DVR_PLAYREMOTEFILE. A C# ref argument must always name an assignable variable, so
        /// callers provide storage for both on every call, whatever dwControlCode is.
        /// </summary>
        public static bool NET_DVR_DecPlayBackCtrl(Int32 lUserID, Int32 lChannel, uint dwControlCode, uint dwInValue, ref uint LPOutValue, ref NET_DVR_PLAYREMOTEFILE lpRemoteFileInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_DecPlayBackCtrl(lUserID, lChannel, dwControlCode, dwInValue, ref LPOutValue, ref lpRemoteFileInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_DecPlayBackCtrl(lUserID, lChannel, dwControlCode, dwInValue, ref LPOutValue, ref lpRemoteFileInfo);
            }
        }

        /// <summary>
        /// Start and stop both take a ref NET_DVR_DECCHANINFO. The struct is not kept or compared
        /// between the two calls.
        /// </summary>
        public static bool NET_DVR_StartDecSpecialCon(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCHANINFO lpDecChanInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_StartDecSpecialCon(lUserID, lChannel, ref lpDecChanInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StartDecSpecialCon(lUserID, lChannel, ref lpDecChanInfo);
            }
        }

        /// <summary>
        /// Mirror of NET_DVR_StartDecSpecialCon, with the same three arguments in the same order.
        /// </summary>
        public static bool NET_DVR_StopDecSpecialCon(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCHANINFO lpDecChanInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_StopDecSpecialCon(lUserID, lChannel, ref lpDecChanInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_StopDecSpecialCon(lUserID, lChannel, ref lpDecChanInfo);
            }
        }

        /// <summary>
        /// dwControlCode is forwarded as a uint. Its meaning is left entirely to the target.
        /// </summary>
        public static bool NET_DVR_DecCtrlDec(Int32 lUserID, Int32 lChannel, uint dwControlCode)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_DecCtrlDec(lUserID, lChannel, dwControlCode);
            }
            else
            {
                return HCNetSDK32.NET_DVR_DecCtrlDec(lUserID, lChannel, dwControlCode);
            }
        }

        /// <summary>
        /// Same three-argument shape as NET_DVR_DecCtrlDec, with the uint named dwControl.
        /// </summary>
        public static bool NET_DVR_DecCtrlScreen(Int32 lUserID, Int32 lChannel, uint dwControl)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_DecCtrlScreen(lUserID, lChannel, dwControl);
            }
            else
            {
                return HCNetSDK32.NET_DVR_DecCtrlScreen(lUserID, lChannel, dwControl);
            }
        }

        /// <summary>
        /// lpDecStatus is a ref the target may write. The bool says whether to trust it.
        /// </summary>
        public static bool NET_DVR_GetDecCurLinkStatus(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECSTATUS lpDecStatus)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDecCurLinkStatus(lUserID, lChannel, ref lpDecStatus);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDecCurLinkStatus(lUserID, lChannel, ref lpDecStatus);
            }
        }

        /// <summary>
        /// dwDecChanNum is a uint, unlike the Int32 lChannel of the decode methods above, so a
        /// negative channel cannot be passed to this group of Matrix methods.
        /// </summary>
        public static bool NET_DVR_MatrixStartDynamic(Int32 lUserID, uint dwDecChanNum, 
            ref NET_DVR_MATRIX_DYNAMIC_DEC lpDynamicInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixStartDynamic(lUserID, dwDecChanNum, ref lpDynamicInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixStartDynamic(lUserID, dwDecChanNum, ref lpDynamicInfo);
            }
        }

        /// <summary>
        /// Needs only lUserID and dwDecChanNum. No struct is involved.
        /// </summary>
        public static bool NET_DVR_MatrixStopDynamic(Int32 lUserID, uint dwDecChanNum)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixStopDynamic(lUserID, dwDecChanNum);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixStopDynamic(lUserID, dwDecChanNum);
            }
        }

        /// <summary>
        /// lpInter is a ref NET_DVR_MATRIX_DEC_CHAN_INFO the target can fill for the given channel.
        /// </summary>
        public static bool NET_DVR_MatrixGetDecChanInfo(Int32 lUserID, uint dwDecChanNum, 
            ref NET_DVR_MATRIX_DEC_CHAN_INFO lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// The setter and getter for a channel share NET_DVR_MATRIX_LOOP_DECINFO, so one struct can
        /// make the round trip.
        /// </summary>
        public static bool NET_DVR_MatrixSetLoopDecChanInfo(Int32 lUserID, uint dwDecChanNum, 
            ref NET_DVR_MATRIX_LOOP_DECINFO lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetLoopDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetLoopDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// Getter half of the NET_DVR_MATRIX_LOOP_DECINFO pair, with the same argument order as the
        /// setter.
        /// </summary>
        public static bool NET_DVR_MatrixGetLoopDecChanInfo(Int32 lUserID, uint dwDecChanNum, 
            ref NET_DVR_MATRIX_LOOP_DECINFO lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetLoopDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetLoopDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// dwEnable is a uint passed by value, so it is not limited to 0 or 1 here. Whatever the
        /// caller passes reaches the target.
        /// </summary>
        public static bool NET_DVR_MatrixSetLoopDecChanEnable(Int32 lUserID, 
            uint dwDecChanNum, uint dwEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetLoopDecChanEnable(lUserID, dwDecChanNum, dwEnable);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetLoopDecChanEnable(lUserID, dwDecChanNum, dwEnable);
            }
        }

        /// <summary>
        /// lpdwEnable is a ref uint the target may write. Read it only after a true result.
        /// </summary>
        public static bool NET_DVR_MatrixGetLoopDecChanEnable(Int32 lUserID, 
            uint dwDecChanNum, ref uint lpdwEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetLoopDecChanEnable(lUserID, dwDecChanNum, ref lpdwEnable);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetLoopDecChanEnable(lUserID, dwDecChanNum, ref lpdwEnable);
            }
        }

        /// <summary>
        /// Has no channel argument: only lUserID and the ref uint output.
        /// </summary>
        public static bool NET_DVR_MatrixGetLoopDecEnable(Int32 lUserID, ref uint lpdwEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetLoopDecEnable(lUserID, ref lpdwEnable);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetLoopDecEnable(lUserID, ref lpdwEnable);
            }
        }

        /// <summary>
        /// Same shape as NET_DVR_MatrixSetLoopDecChanEnable: lUserID, then a uint channel, then a
        /// uint flag, all by value.
        /// </summary>
        public static bool NET_DVR_MatrixSetDecChanEnable(Int32 lUserID, 
            uint dwDecChanNum, uint dwEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetDecChanEnable(lUserID, dwDecChanNum, dwEnable);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetDecChanEnable(lUserID, dwDecChanNum, dwEnable);
            }
        }

        /// <summary>
        /// Same shape as NET_DVR_MatrixGetLoopDecChanEnable, with the flag returned through a ref
        /// uint.
        /// </summary>
        public static bool NET_DVR_MatrixGetDecChanEnable(Int32 lUserID, 
            uint dwDecChanNum, ref uint lpdwEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDecChanEnable(lUserID, dwDecChanNum, ref lpdwEnable);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDecChanEnable(lUserID, dwDecChanNum, ref lpdwEnable);
            }
        }

        /// <summary>
        /// lpInter is a ref NET_DVR_MATRIX_DEC_CHAN_STATUS for the given channel. It is forwarded
        /// without being inspected.
        /// </summary>
        public static bool NET_DVR_MatrixGetDecChanStatus(Int32 lUserID, 
            uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_CHAN_STATUS lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDecChanStatus(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDecChanStatus(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// Takes no channel number. The whole NET_DVR_MATRIX_TRAN_CHAN_CONFIG goes by ref with
        /// lUserID.
        /// </summary>
        public static bool NET_DVR_MatrixSetTranInfo(Int32 lUserID, ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG lpTranInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetTranInfo(lUserID, ref lpTranInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetTranInfo(lUserID, ref lpTranInfo);
            }
        }

        /// <summary>
        /// Reads into the same NET_DVR_MATRIX_TRAN_CHAN_CONFIG type that NET_DVR_MatrixSetTranInfo
        /// sends.
        /// </summary>
        public static bool NET_DVR_MatrixGetTranInfo(Int32 lUserID, ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG lpTranInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetTranInfo(lUserID, ref lpTranInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetTranInfo(lUserID, ref lpTranInfo);
            }
        }

        /// <summary>
        /// Sends a ref NET_DVR_MATRIX_DEC_REMOTE_PLAY for one channel, with no field touched here.
        /// </summary>
        public static bool NET_DVR_MatrixSetRemotePlay(Int32 lUserID, 
            uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_REMOTE_PLAY lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetRemotePlay(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetRemotePlay(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// Follows the control pattern of NET_DVR_DecPlayBackCtrl: a control code, a by-value input
        /// and a ref output, keyed here by the uint dwDecChanNum.
        /// </summary>
        public static bool NET_DVR_MatrixSetRemotePlayControl(Int32 lUserID, 
            uint dwDecChanNum, uint dwControlCode, uint dwInValue, ref uint LPOutValue)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetRemotePlayControl(lUserID, dwDecChanNum, dwControlCode, dwInValue, ref LPOutValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetRemotePlayControl(lUserID, dwDecChanNum, dwControlCode, dwInValue, ref LPOutValue);
            }
        }

        /// <summary>
        /// lpOuter is a ref NET_DVR_MATRIX_DEC_REMOTE_PLAY_STATUS the target can fill.
        /// </summary>
        public static bool NET_DVR_MatrixGetRemotePlayStatus(Int32 lUserID, 
            uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_REMOTE_PLAY_STATUS lpOuter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetRemotePlayStatus(lUserID, dwDecChanNum, ref lpOuter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetRemotePlayStatus(lUserID, dwDecChanNum, ref lpOuter);
            }
        }

        /// <summary>
        /// This _V30 form takes a NET_DVR_PU_STREAM_CFG instead of the NET_DVR_MATRIX_DYNAMIC_DEC
        /// used by NET_DVR_MatrixStartDynamic. A struct built for one form will not compile with
        /// the other.
        /// </summary>
        public static bool NET_DVR_MatrixStartDynamic_V30(Int32 lUserID, 
            uint dwDecChanNum, ref NET_DVR_PU_STREAM_CFG lpDynamicInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixStartDynamic_V30(lUserID, dwDecChanNum, ref lpDynamicInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixStartDynamic_V30(lUserID, dwDecChanNum, ref lpDynamicInfo);
            }
        }

        /// <summary>
        /// Uses NET_DVR_MATRIX_LOOP_DECINFO_V30. The _V30 setters and getters must be paired, since
        /// their struct types differ from the earlier versions.
        /// </summary>
        public static bool NET_DVR_MatrixSetLoopDecChanInfo_V30(Int32 lUserID, 
            uint dwDecChanNum, ref NET_DVR_MATRIX_LOOP_DECINFO_V30 lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetLoopDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetLoopDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// Getter matching NET_DVR_MatrixSetLoopDecChanInfo_V30, with the same struct type and
        /// argument order.
        /// </summary>
        public static bool NET_DVR_MatrixGetLoopDecChanInfo_V30(Int32 lUserID, 
            uint dwDecChanNum, ref NET_DVR_MATRIX_LOOP_DECINFO_V30 lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetLoopDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetLoopDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// Fills a NET_DVR_MATRIX_DEC_CHAN_INFO_V30 by ref. It is a distinct type from the one used
        /// by NET_DVR_MatrixGetDecChanInfo.
        /// </summary>
        public static bool NET_DVR_MatrixGetDecChanInfo_V30(Int32 lUserID, 
            uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_CHAN_INFO_V30 lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// Takes no channel number, only lUserID and a ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG_V30.
        /// </summary>
        public static bool NET_DVR_MatrixSetTranInfo_V30(Int32 lUserID, 
            ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG_V30 lpTranInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetTranInfo_V30(lUserID, ref lpTranInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetTranInfo_V30(lUserID, ref lpTranInfo);
            }
        }

        /// <summary>
        /// Reads into the same _V30 transfer config type that NET_DVR_MatrixSetTranInfo_V30 sends.
        /// </summary>
        public static bool NET_DVR_MatrixGetTranInfo_V30(Int32 lUserID, 
            ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG_V30 lpTranInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetTranInfo_V30(lUserID, ref lpTranInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetTranInfo_V30(lUserID, ref lpTranInfo);
            }
        }

        /// <summary>
        /// Keyed by the uint dwDispChanNum rather than a decode channel. It fills a ref
        /// NET_DVR_VGA_DISP_CHAN_CFG.
        /// </summary>
        public static bool NET_DVR_MatrixGetDisplayCfg(Int32 lUserID, 
            uint dwDispChanNum, ref NET_DVR_VGA_DISP_CHAN_CFG lpDisplayCfg)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDisplayCfg(lUserID, dwDispChanNum, ref lpDisplayCfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDisplayCfg(lUserID, dwDispChanNum, ref lpDisplayCfg);
            }
        }

        /// <summary>
        /// Shares NET_DVR_VGA_DISP_CHAN_CFG with NET_DVR_MatrixGetDisplayCfg, so a struct read
        /// there can be edited and sent back here for the same dwDispChanNum.
        /// </summary>
        public static bool NET_DVR_MatrixSetDisplayCfg(Int32 lUserID, 
            uint dwDispChanNum, ref NET_DVR_VGA_DISP_CHAN_CFG lpDisplayCfg)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetDisplayCfg(lUserID, dwDispChanNum, ref lpDisplayCfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetDisplayCfg(lUserID, dwDispChanNum, ref lpDisplayCfg);
            }
        }
    }
}
