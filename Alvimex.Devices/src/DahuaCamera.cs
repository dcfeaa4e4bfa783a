/*
 * Drives a Dahua network camera through the NETClient SDK: Connect logs in and stores a login
 * handle that every later call uses, and Disconnect logs out and clears it. Preview plays the live
 * stream into a window handle and returns the play handle in ActionResult.Data for StopPreview or
 * CaptureToFile. Capture requests a remote snapshot; the SDK delivers the picture on its own
 * thread to a static callback, which stores it in a dictionary shared by all instances and keyed
 * by login handle, while RemoteSnap polls that dictionary.
 */
using Sdk.Dahua;
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Alvimex.Devices
{
    //大华相机
    public class DahuaCamera : Camera
    {
        /// <summary>
        /// Filled in by the login call; ChannelCount reads its channel count from here.
        /// </summary>
        protected NET_DEVICEINFO_Ex m_DeviceInfo;
        /// <summary>
        /// One slot per login handle, so each camera reads only its own latest snapshot; it is a
        /// concurrent dictionary because the callback writes from an SDK thread while RemoteSnap
        /// reads.
        /// </summary>
        protected static readonly ConcurrentDictionary<IntPtr, byte[]> DicSnap = new ConcurrentDictionary<IntPtr, byte[]>();
        protected IntPtr m_LoginID = IntPtr.Zero;
        protected Int64 m_ID = 1;
        protected IntPtr m_EventID = IntPtr.Zero;
        /// <summary>
        /// Static delegate fields keep the callbacks referenced for as long as the native library
        /// may call them; a delegate passed only as a temporary could be garbage-collected.
        /// </summary>
        private static fDisConnectCallBack m_DisConnectCallBack;
        private static fHaveReConnectCallBack m_ReConnectCallBack;
        private static fSnapRevCallBack _SnapRevCallBack;
        /// <summary>
        /// Runs once, before the first camera is created, so the reconnect and snapshot callbacks
        /// are registered a single time and shared by every instance.
        /// </summary>
        static DahuaCamera()
        {
            m_DisConnectCallBack = DisConnectCallBack;
            m_ReConnectCallBack = ReConnectCallBack;
            _SnapRevCallBack = SnapRevCallBack;
            NETClient.SetAutoReconnect(m_ReConnectCallBack, IntPtr.Zero);
            NETClient.SetSnapRevCallBack(_SnapRevCallBack, IntPtr.Zero);
        }

        public DahuaCamera()
        {

        }
        /// <summary>
        /// Channel count the device reported at login; 0 before a successful Connect, since the
        /// struct starts zeroed.
        /// </summary>
        private int ChannelCount
        {
            get
            {
                return m_DeviceInfo.nChanNum;
            }
        }
        public override bool IsSinglePreview => true;

        //抓拍图像
        public override byte[] Capture()
        {
            byte[] res = RemoteSnap();
            return res;
        }

        /// <summary>
        /// Needs a live preview: a throwaway PictureBox supplies the window handle, the current
        /// frame is saved as JPEG from that preview, and the preview is stopped again whether or
        /// not saving worked. Returns false on any failure, with the reason logged.
        /// </summary>
        public bool CaptureToFile(string path)
        {
            bool success = false;
            try
            {
                using (var pic = new PictureBox())
                {
                    var resPreview = Preview(pic.Handle);
                    if (resPreview.Success)
                    {
                        success = NETClient.CapturePicture((IntPtr)resPreview.Data, path, EM_NET_CAPTURE_FORMATS.JPEG);
                        if (!success)
                        {
                            string error = NETClient.GetLastError();
                            LogHelper.Error("抓拍到文件失败 " + error);
                        }
                        StopPreview(resPreview.Data);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("CaptureToFile " + ex.Message);
            }
            return success;
        }

        public override ActionResult Connect()
        {
            return Login();
        }

        public override ActionResult Disconnect()
        {
            return Logout();
        }

        public override ActionResult Preview(IntPtr hWnd, bool isSubStream = true)
        {
            var res = new ActionResult(); ;
            try
            {
                // Plays channel 0 of the logged-in device as a real-time stream into hWnd; a zero
                // handle means failure, and the SDK error text becomes the Message.
                var plt = NETClient.RealPlay(m_LoginID, 0, hWnd, EM_RealPlayType.EM_A_RType_Realplay);
                if (plt == IntPtr.Zero)
                {
                    res.Message = NETClient.GetLastError();
                }
                else
                {
                    res.Success = true;
                    // The play handle is boxed as an IntPtr in Data; StopPreview and CaptureToFile
                    // cast it back.
                    res.Data = plt;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return res;
        }

        public override ActionResult StopPreview(object previewHandle)
        {
            ActionResult res = new ActionResult();
            try
            {
                // A null handle returns Success false with an empty Message.
                if (previewHandle != null)
                {
                    if (!NETClient.StopRealPlay((IntPtr)previewHandle))
                    {
                        res.Message = NETClient.GetLastError();
                        return res;
                    }
                    res.Success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return res;
        }

        private static void DisConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser)
        {
            string ip = Marshal.PtrToStringAnsi(pchDVRIP);
            LogHelper.Trace("大华相机" + ip + "连接已断开");
        }
        private static void ReConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser)
        {
            string ip = Marshal.PtrToStringAnsi(pchDVRIP);
            Console.WriteLine("大华相机重连");
        }

        /// <summary>
        /// Invoked by the SDK on its own thread for snapshot replies, with the login handle
        /// identifying which camera the image belongs to.
        /// </summary>
        private static void SnapRevCallBack(IntPtr lLoginID, IntPtr pBuf, UInt32 RevLen, UInt32 EncodeType, UInt32 CmdSerial, IntPtr dwUser)
        {
            try
            {
                //枚举EM_SNAP_ENCODE_TYPE解释:      0-Dpof编码; 1-Jpeg编码;  10 -Yuv数据

                if (EncodeType == 10)//yuv数据
                {
                    var time = DateTime.Now;
                    byte[] img = new byte[RevLen];
                    Marshal.Copy(pBuf, img, 0, (int)RevLen);
                    // The indexer overwrites any earlier entry, so only the newest image per login
                    // handle is kept.
                    DicSnap[lLoginID] = img;
                }
            }
            catch (Exception r)
            {
                LogHelper.Error("SnapRevCallBack " + r.Message);
            }
        }


        public byte[] RemoteSnap()
        {
            byte[] img = null;
            try
            {
                // Clearing the slot first means an image left over from an earlier snapshot is not
                // mistaken for this reply.
                DicSnap[m_LoginID] = null;
                NET_SNAP_PARAMS snapParam = new NET_SNAP_PARAMS
                {
                    Channel = 0,/////抓图通道号，0
                    Quality = 6,///底层暂不起效，默认6
                    ImageSize = 2,///底层暂不起效，默认2
                    mode = 0,///*抓拍模式,表示单次抓拍 0:表示请求一帧，1:表示停止抓图，2:表示请求多帧
                    InterSnap = 0,///定时发送抓拍结果间隔，单位100毫秒，0表示不定时发送。范围0-255
                };
                bool retSnap = NETClient.SnapPictureEx(m_LoginID, snapParam, IntPtr.Zero);
                if (retSnap)
                {
                    // Polls every 100 ms for up to 3 s: if the callback stores the image after 250
                    // ms, the checks at 0, 100 and 200 ms find nothing and the one near 300 ms
                    // returns it. On timeout img stays null.
                    DateTime dt = DateTime.Now.AddMilliseconds(3000);
                    DicSnap.TryGetValue(m_LoginID, out img);
                    while ((img?.Length ?? 0) < 1 && DateTime.Now < dt)
                    {
                        Thread.Sleep(100);
                        DicSnap.TryGetValue(m_LoginID, out img);
                    }
                    DicSnap.TryGetValue(m_LoginID, out img);
                }
                else
                {
                    LogHelper.Error(NETClient.GetLastError());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("CaptureToFile " + ex.Message);
            }
            return img;
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <returns></returns>
        private ActionResult Login()
        {
            ActionResult res = new ActionResult();
            try
            {
                // Logs in only when no login handle is held; the SDK fills m_DeviceInfo and
                // returns a zero handle on failure, and the error text is returned in the Message.
                if (IntPtr.Zero == m_LoginID)
                {
                    ushort port = (ushort)Port;
                    m_DeviceInfo = new NET_DEVICEINFO_Ex();
                    m_LoginID = NETClient.LoginWithHighLevelSecurity(IP, port, UserName, Password, EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref m_DeviceInfo);
                    if (IntPtr.Zero == m_LoginID)
                    {
                        res.Message = NETClient.GetLastError();
                        return res;
                    }
                    res.Success = true;
                    res.Message = "登录成功";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return res;
        }

        /// <summary>
        /// 登出
        /// </summary>
        private ActionResult Logout()
        {
            ActionResult res = new ActionResult();
            try
            {
                // m_LoginID is cleared only after the SDK confirms the logout, so a failed logout
                // keeps the handle.
                if (NETClient.Logout(m_LoginID))
                {
                    res.Success = true;
                }
                else
                {
                    res.Message = NETClient.GetLastError();
                    return res;
                }
                m_LoginID = IntPtr.Zero;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return res;
        }
    }
}
