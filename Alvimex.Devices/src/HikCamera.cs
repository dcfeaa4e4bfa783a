/*
 * Wraps a Hikvision device behind the Camera base. Login opens one SDK session and keeps its
 * handle in UserId, and the snapshot, preview and stop-preview calls pass that handle to the SDK.
 * UserId starts at -1 and stays negative until NET_DVR_Login_V40 succeeds, so a negative value
 * means there is no session. Connect and Preview log in on demand, while Capture uses UserId as it
 * stands. Preview hands back the real-play handle in ActionResult.Data, and StopPreview takes that
 * same boxed int back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sdk.Hikvision;

namespace Alvimex.Devices
{
    /// <summary>
    /// 海康基础摄像机
    /// </summary>
    public abstract class HikCamera : Camera
    {
        /// <summary>
        /// 用户句柄
        /// </summary>
        public int UserId { get; private set; } = -1;

        /// <summary>
        /// Login fills this with the encoded address, user name, password and port, rebuilds it on
        /// every attempt and leaves it in place afterwards.
        /// </summary>
        public CHCNetSDK.NET_DVR_USER_LOGIN_INFO struLogInfo;

        public HikCamera()
        {
            
        }

        public override bool IsSinglePreview => false;

        /// <summary>
        /// SDK最后一次出错错误码
        /// </summary>
        public string LastError => ((HikLastError)CHCNetSDK.NET_DVR_GetLastError()).ToString();

        /// <summary>
        /// 海康抓图
        /// </summary>
        /// <returns></returns>
        public override byte[] Capture()
        {
            // Null comes back when the SDK call fails, reports zero bytes or throws; only the
            // exception case is logged.
            byte[] bytes = null;
            try
            {
                CHCNetSDK.NET_DVR_JPEGPARA lpJpegPara = new CHCNetSDK.NET_DVR_JPEGPARA();

                // 0x200000 is 2,097,152 bytes. The SDK writes the JPEG into this buffer and
                // reports its real length in bufferSize.
                int MAX_PICTURE_SIZE = 0x200000;//最大缓存2M
                byte[] buffer = new byte[MAX_PICTURE_SIZE];
                uint bufferSize = 0;
                // Uses channel 1 with default JPEG parameters. UserId is neither checked nor
                // refreshed first, so Connect or Login must run before capturing.
                if (CHCNetSDK.NET_DVR_CaptureJPEGPicture_NEW(UserId, 1, ref lpJpegPara, buffer, (uint)buffer.Length, ref bufferSize))
                {
                    if (bufferSize > 0)
                    {
                        bytes = new byte[bufferSize];
                        // Only the reported bytes are copied. For example, a 150,000-byte JPEG
                        // yields a 150,000-byte array rather than the whole 2 MiB buffer.
                        Array.Copy(buffer, bytes, bufferSize);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            return bytes;
        }

        public override ActionResult Connect()
        {
            // Connect is the same as Login, so calling it on a live session returns success with
            // the already-logged-in message and makes no SDK call.
            return Login();
        }

        public override ActionResult Disconnect()
        { 
            // UserId is not reset here, so the session stays open and later calls reuse it.
            return new ActionResult("暂未实现");
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="hWnd">控件句柄</param>
        /// <param name="isSubStream">是否子码流</param>
        /// <returns></returns>
        public override ActionResult Preview(IntPtr hWnd, bool isSubStream = true)
        {
            // Data starts at -1 so that every failure path reports an invalid handle; it holds the
            // real-play handle only on success.
            ActionResult result = new ActionResult("预览失败");
            result.Data = -1;
            if (UserId < 0)
            {
                Login();
            }

            // This is checked again because Login may have failed and left UserId negative.
            if (UserId < 0)
            {
                result.Message = "未登录";
                return result;
            }

            // The sub stream maps to 1 and the main stream to 0.
            uint streamType = (uint)(isSubStream? 1 : 0);

            var previewInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO();
            previewInfo.hPlayWnd = hWnd;
            previewInfo.lChannel = 1;
            previewInfo.dwStreamType = streamType;
            previewInfo.dwLinkMode = 0;
            previewInfo.bBlocked = true;
            previewInfo.dwDisplayBufNum = 1;
            previewInfo.byProtoType = 0;
            previewInfo.byPreviewMode = 0;

            // Renders into hWnd on channel 1 without a data callback. A negative handle means
            // failure, and the SDK error text is then logged and returned.
            int realPlayHandle = CHCNetSDK.NET_DVR_RealPlay_V40(UserId, ref previewInfo, null, IntPtr.Zero);
            if (realPlayHandle < 0)
            {
                string error = "预览摄像机视频失败:" + this.LastError;
                result.Message = error;
                LogHelper.Error(error);
                return result;
            }

            result.Success = true;
            result.Data = realPlayHandle;
            result.Message = "预览成功";
            return result;
        }

        public override ActionResult StopPreview(object previewHandle)
        {
            var result = new ActionResult("停止预览失败");
            try
            {
                // The handle must be the boxed int from Preview's Data; any other type makes the
                // cast throw, and that is caught and put in Message. A null handle fails without
                // calling the SDK.
                if (previewHandle!= null&&CHCNetSDK.NET_DVR_StopRealPlay((int)previewHandle))
                {
                    result.Success = true;
                    result.Message = "停止预览成功";
                }
            }
            catch (Exception ex)
            {
                result.Message=ex.Message;
                LogHelper.Error(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <returns></returns>
        public ActionResult Login()
        {
            // A login is attempted only while UserId is negative, so repeated calls return success
            // without touching the SDK while a session exists.
            ActionResult returnValue = new ActionResult("登录失败");
            //如果未登陆则登陆
            if (this.UserId < 0)
            {
                //登陆参数，包括设备地址、登陆用户、密码等
                struLogInfo = new CHCNetSDK.NET_DVR_USER_LOGIN_INFO();
                //设备IP地址
                byte[] byIP = System.Text.Encoding.Default.GetBytes(this.IP);
                // Each field is a zeroed fixed-size array, and the Encoding.Default bytes are
                // copied to its start. An encoded value longer than the field makes CopyTo throw,
                // and Login does not catch that exception.
                struLogInfo.sDeviceAddress = new byte[CHCNetSDK.NET_DVR_DEV_ADDRESS_MAX_LEN];
                byIP.CopyTo(struLogInfo.sDeviceAddress, 0);
                //设备用户名
                byte[] byUserName = System.Text.Encoding.Default.GetBytes(this.UserName);
                struLogInfo.sUserName = new byte[CHCNetSDK.NET_DVR_LOGIN_USERNAME_MAX_LEN];
                byUserName.CopyTo(struLogInfo.sUserName, 0);
                //设备登录密码
                byte[] byPassword = System.Text.Encoding.Default.GetBytes(this.Password);
                struLogInfo.sPassword = new byte[CHCNetSDK.NET_DVR_LOGIN_PASSWD_MAX_LEN];
                byPassword.CopyTo(struLogInfo.sPassword, 0);
                struLogInfo.wPort = (ushort)Port;//设备端口号
                struLogInfo.bUseAsynLogin = false; //是否异步登录：0- 否，1- 是

                //设备信息, 输出参数
                CHCNetSDK.NET_DVR_DEVICEINFO_V40 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V40();

                // The login is synchronous and its result goes straight into UserId. A failed
                // attempt leaves UserId negative, so the next call tries again.
                this.UserId = CHCNetSDK.NET_DVR_Login_V40(ref struLogInfo, ref DeviceInfo);
                if (this.UserId < 0)
                {
                    string error = this.IP + " 登录失败:" + this.LastError;
                    returnValue.Message = error;
                    LogHelper.Error(error);
                    return returnValue;
                }
                returnValue.Message = "登录成功";
                returnValue.Success = true;
            }
            else
            {
                returnValue.Success = true;
                returnValue.Message = "已登录";
            }

            return returnValue;
        }
    }

    /// <summary>
    /// 抓拍机
    /// </summary>
    public class HikSnapCamera : HikCamera
    {
        /// <summary>
        /// A concrete Hikvision camera that uses HikCamera's behaviour unchanged.
        /// </summary>
        public HikSnapCamera()
        {
            
        }
    }
}
