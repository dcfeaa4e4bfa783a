/*
 * Plate camera driven through Sdk.VzClientSDK, keyed by the integer CameraHandle that Login
 * obtains. Connect is Login: it opens the camera with IP, port, user name and password and
 * registers OnPlateResult. OnPlateResult turns each result into a PlateReceived event, with the
 * full and close-up images encoded to JPEG through ExtractImage. Preview returns a separate play
 * handle in Data, and StopPreview expects that handle back. Capture wraps a snapshot between a
 * windowless Preview and StopPreview.
 */
using System;
using System.Runtime.InteropServices;

using System.Windows.Forms;


  namespace Alvimex.Devices
{
    public class VzPlateCamera : Camera, IPlateCamera, ITransPort,IDigitalOutput
    {
        /// <summary>
        /// 10 MiB (10,485,760 bytes) is the buffer size for both snapshots and encoded images.
        /// </summary>
        private const int MAX_IMAGE_SIZE = 1024 * 1024 * 10;

        public event EventHandler<PlateInfo> PlateReceived;

        public event EventHandler<DataTransferEventArgs> TransDataReceived;

        /// <summary>
        /// Holding the delegate in a field keeps it alive while the SDK holds its function pointer.
        /// </summary>
        private readonly Sdk.VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK PlateResultCB;

        public VzPlateCamera()
        {
            PlateResultCB = OnPlateResult;
            FindDeviceCB = FindDeviceCallBackEx;
        }

        /// <summary>
        /// Reports false, unlike KDCamera.
        /// </summary>
        public override bool IsSinglePreview => false;

        public Int32 CameraHandle { get; private set; }

        public bool IsDrawRecArea { get; set; }

        public bool DisablePlate { get; set; }

        public ActionResult Login()
        {
            var result = new ActionResult("登录失败");
            try
            {
                // Every call opens the camera again and overwrites CameraHandle. A failed open
                // leaves it at 0 and returns the default failure.
                CameraHandle = Sdk.VzClientSDK.VzLPRClient_Open(this.IP, (ushort)this.Port, this.UserName, this.Password);
                if (CameraHandle != 0)
                {
                    result.Success = true;
                    result.Message = "登录成功";

                    // User data is IntPtr.Zero. A nonzero return from registration is only logged,
                    // and Login still reports success.
                    int ret = Sdk.VzClientSDK.VzLPRClient_SetPlateInfoCallBack(this.CameraHandle, PlateResultCB, IntPtr.Zero, 1);
                    if (ret != 0)
                    {
                        LogHelper.Error("设置车牌回调失败");
                    }
                }

            }
            catch (Exception e)
            {
                result.Message = e.Message;
            }
            return result;
        }

        public override byte[] Capture()
        {
            byte[] ret = null;
            // The snapshot is taken inside a play session started here with no window and stopped
            // at the end. If Preview fails, null is returned without trying a snapshot.
            var res = Preview(IntPtr.Zero);
            if (res.Data != null && (int)(res.Data) != 0)
            {
                try
                {
                    int buflen = MAX_IMAGE_SIZE;
                    
                    IntPtr pBuf = Marshal.AllocHGlobal(buflen);
                    try
                    {
                        int savelen = Sdk.VzClientSDK.VzLPRClient_GetSnapImage(this.CameraHandle, pBuf, (int)buflen);
                        if (savelen > 0)
                        {
                            ret = new byte[savelen];
                            // Only the savelen bytes the SDK wrote are copied. The unmanaged
                            // buffer is freed in the finally block whether or not the copy runs.
                            Marshal.Copy(pBuf, ret, 0, (int)savelen);
                        }
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(pBuf);
                    }

                }
                catch (Exception e)
                {
                    LogHelper.Error(e.Message);
                }
                StopPreview(res.Data);
            }
            return ret;

        }


        public override ActionResult Connect()
        {
            return Login();
        }

        public override ActionResult Disconnect()
        {
            var res = new ActionResult("关闭相机连接失败");
            try
            {
                // The SDK returns 0 on success. Any other value leaves the default failure result.
                if (Sdk.VzClientSDK.VzLPRClient_Close(this.CameraHandle) == 0)
                {
                    res.Success = true;
                    LogHelper.Error("关闭相机连接成功");
                }
            }
            catch (Exception e)
            {
                res.Message = e.Message;
            }
            return res;
        }

        public override ActionResult Preview(IntPtr hWnd, bool isSubStream = true)
        {
            var res = new ActionResult("预览失败");
            try
            {
                // A sub stream maps to index 1 and the main stream to 0.
                int index = isSubStream ? 1 : 0;
                Sdk.VzClientSDK.VZ_LPRC_R_ENCODE_PARAM encodeParam = new Sdk.VzClientSDK.VZ_LPRC_R_ENCODE_PARAM();

                // The encode parameters of the chosen stream are read and written back unchanged
                // before playback starts.
                Sdk.VzClientSDK.VzLPRClient_RGet_Encode_Param(this.CameraHandle, index, ref encodeParam);

                Sdk.VzClientSDK.VzLPRClient_RSet_Encode_Param(this.CameraHandle, index, ref encodeParam);
                // The play handle, not CameraHandle, is returned in Data. A nonzero value counts
                // as success.
                var preview = Sdk.VzClientSDK.VzLPRClient_StartRealPlay(CameraHandle, hWnd);
                if (preview != 0)
                {
                    res.Success = true;
                    res.Data = preview;
                    res.Message = "预览成功";
                }
            }
            catch (Exception e)
            {
                res.Message = e.Message;
            }
            return res;
        }

        public int SendTransPortData(int portIndex, byte[] data)
        {
            // Every call throws NotSupportedException, so callers must not route transparent-port
            // data through this camera.
            throw new NotSupportedException();
        }

        public void SetDigitalOuput(int DOIndex, bool state)
        {
            // The state argument is not read. Each call makes the SDK's automatic output call for
            // DOIndex with the value 1000.
            Sdk.VzClientSDK.VzLPRClient_SetIOOutputAuto(CameraHandle, DOIndex, 1000);
        }

        public override ActionResult StopPreview(object playHandle)
        {
            var res = new ActionResult("停止预览失败");
            try
            {
                if (playHandle != null)
                {
                    // playHandle must be the boxed int from Preview's Data. Any other type throws
                    // InvalidCastException, which is caught and becomes the result message.
                    if (Sdk.VzClientSDK.VzLPRClient_StopRealPlay((int)playHandle)==0)
                    {
                        res.Success = true;
                        res.Message = "停止预览成功";
                    }
                }
            }
            catch (Exception e)
            {
                res.Message = e.Message;
            }
            return res;
        }


        public bool ManualTrigger()
        {
            // This SDK returns 0 for success, whereas KDCamera treats a nonzero return as success.
            return Sdk.VzClientSDK.VzLPRClient_ForceTrigger(CameraHandle) == 0;
        }


        #region sdk

        private int OnPlateResult(int handle,
                            IntPtr pUserData,
                            IntPtr pResult,
                            uint uNumPlates,
                            Sdk.VzClientSDK.VZ_LPRC_RESULT_TYPE eResultType,
                            IntPtr pImgFull,
                            IntPtr pImgPlateClip)

        {

            try
            {
                // Results of the excluded type raise no event, and the callback still returns 0.
                if (eResultType != Sdk.VzClientSDK.VZ_LPRC_RESULT_TYPE.VZ_LPRC_OLD_PARKING)//非停车宝模式
                {
                    Sdk.VzClientSDK.TH_PlateResult plateInfo =
                        (Sdk.VzClientSDK.TH_PlateResult)Marshal.PtrToStructure(pResult,
                            typeof(Sdk.VzClientSDK.TH_PlateResult));
                    var picFull = ExtractImage(pImgFull);
                    var picClip = ExtractImage(pImgPlateClip);
                    // The fixed char arrays are turned into strings and their NUL padding is
                    // trimmed, so the null-conditional never applies here.
                    String pliceNumber = new string(plateInfo.license)?.Trim('\0');
                    String carColor = new string(plateInfo.color)?.Trim('\0');
                    // The numeric vehicle color is passed on as its decimal text.
                    var carcolor2 = plateInfo.nCarColor.ToString();
                    var extArg = new PlateInfo
                    {
                        Plate = pliceNumber,
                        PlateColor = carColor,
                        VehicleColor = carcolor2,
                        PlateImage = picFull,
                        CloseUpImage = picClip
                    };
                    // Exceptions from handlers are caught by the same try block and logged, so the
                    // SDK always gets 0 back.
                    PlateReceived?.Invoke(this,extArg);

                }
            }
            catch (Exception e)
            {
                LogHelper.Error("车牌回调出错,"+e.Message);
            }
            return 0;

        }


       
        /// <summary>
        /// Builds a device record whose IP field is the address, a colon and usPort1, and whose
        /// serial field joins SL, SH, netmask and gateway with colons. It then marshals the record
        /// into newly allocated unmanaged memory.
        /// </summary>
        private void FindDeviceCallBackEx(string pStrDevName, string pStrIPAddr, UInt16 usPort1,
                                   UInt16 usPort2, UInt32 SL, UInt32 SH, string netmask, string gateway,
            IntPtr pUserData)
        {

            var ipaddr = pStrIPAddr.ToString() + ":" + usPort1.ToString();
            var serNumber = SL.ToString() + ":" + SH.ToString() + ":" + netmask + ":" + gateway;
            Sdk.VzClientSDK.VZ_LPR_DEVICE_INFO sneddata = new Sdk.VzClientSDK.VZ_LPR_DEVICE_INFO();


            sneddata.device_ip = ipaddr;
            sneddata.serial_no = serNumber;
            IntPtr pSendInfo = Marshal.AllocHGlobal(Marshal.SizeOf(sneddata));

            Marshal.StructureToPtr(sneddata, pSendInfo, true);

        }

        private Sdk.VzClientSDK.VZLPRC_FIND_DEVICE_CALLBACK_EX FindDeviceCB;


        /// <summary>
        /// Encodes a native image as JPEG into the 10 MiB buffer and returns the savelen bytes
        /// written. A zero pointer, or a non-positive length, returns null. Encoding exceptions are
        /// logged and also return null.
        /// </summary>
        public byte[] ExtractImage(IntPtr pImgInfo)
        {
            byte[] buffer = null;
            if (pImgInfo != IntPtr.Zero)
            {
                //我们给定一个超大的缓冲区，防止图片大小大于预定义的大小而导致的内存溢出
                int bufferSize = MAX_IMAGE_SIZE;
                // The JPEG quality passed to the encoder is 90.
                int JPEG_QUALITY = 90;
                IntPtr pBuf = Marshal.AllocHGlobal(MAX_IMAGE_SIZE);
                try
                {
                    int savelen = Sdk.VzClientSDK.VzLPRClient_ImageEncodeToJpeg(pImgInfo, pBuf, bufferSize, JPEG_QUALITY);
                    if (savelen > 0)
                    {
                        buffer = new byte[savelen];
                        Marshal.Copy(pBuf, buffer, 0, savelen);
                    }


                }
                catch (Exception e)
                {
                   LogHelper.Error("提取图片出错,"+e.Message);
                }
                finally
                {
                    // 释放分配的内存
                    Marshal.FreeHGlobal(pBuf);
                }

            }
            return buffer;
        }

        #endregion

    }
}
