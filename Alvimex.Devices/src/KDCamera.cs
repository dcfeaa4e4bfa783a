/*
 * Plate-recognition camera driven through the native Sdk.IPCSDK functions, all keyed by one
 * CamHandle. The handle comes either from Connect, which opens the device only, or from Preview
 * when no handle exists, which opens it together with a preview window. Whichever call opens the
 * handle registers the plate, IO and two serial-port callbacks, passing a per-instance number as
 * the user parameter. The native callbacks copy unmanaged buffers into managed arrays and raise
 * PlateReceived or TransDataReceived, and handler exceptions are logged. Disconnect closes the
 * handle and resets it to zero, so a later Connect or Preview opens it again.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Alvimex.Devices
{
    public class KDCamera : Camera, IPlateCamera, ITransPort,IDigitalOutput
    {
        /// <summary>
        /// The counter is shared by all instances. Each constructor increments it and keeps the new
        /// value, so the first camera gets 1, the second gets 2, and so on.
        /// </summary>
        private static int _devCounter;
        private readonly int PvParam;

        public event EventHandler<PlateInfo> PlateReceived;

        public event EventHandler<DataTransferEventArgs> TransDataReceived; 

        public KDCamera()
        {
            _devCounter++;
            PvParam = _devCounter;
            // The four callback delegates are created once per instance and kept in readonly
            // fields. They are the same objects handed to the SDK by both Connect and Preview.
            _onPlate = SDK_OnPlate;
            _onIOEvent = SDK_OnIOEvent;
            onSerialPort_com1 = SDK_OnSerialPort;
            onSerialPort_com2 = SDK_OnSerialPortRS232;
        }

        public override bool IsSinglePreview => true;

        public IntPtr CamHandle { get; private set; }

        public bool IsDrawRecArea { get; set; }

        public bool DisablePlate { get; set; }

        public override ActionResult Connect()
        {
            var res = new ActionResult("登录相机[" + IP + "]失败");
            // A handle that is already open counts as success, and nothing is reopened or
            // registered again.
            res.Success= CamHandle != IntPtr.Zero;
            if (!res.Success)
            {
                // Opening here uses only the IP. Preview's open path also sends the password.
                CamHandle = Sdk.IPCSDK.ICE_IPCSDK_OpenDevice(IP);
                res.Success = CamHandle != IntPtr.Zero;
                if (res.Success)
                { 
                    res.Message = "登录相机[" + IP + "]成功";
                    // Callbacks are registered only on a fresh open; a handle created by Preview
                    // gets them registered there instead.
                    Sdk.IPCSDK.ICE_IPCSDK_SetPlateCallback(CamHandle, _onPlate, new IntPtr(PvParam));
                    Sdk.IPCSDK.ICE_IPCSDK_SetIOEventCallBack(CamHandle, _onIOEvent, new IntPtr(PvParam));

                    Sdk.IPCSDK.ICE_IPCSDK_SetSerialPortCallBack(CamHandle, onSerialPort_com1, (IntPtr)PvParam);
                    Sdk.IPCSDK.ICE_IPCSDK_SetSerialPortCallBack_RS232(CamHandle, onSerialPort_com2, (IntPtr)PvParam);
                }
            }
            return res;
        }

        public override ActionResult Disconnect()
        {
            var res = new ActionResult("关闭相机连接失败:"+IP);
            if (CamHandle != IntPtr.Zero)
            {
                try
                {
                    Sdk.IPCSDK.ICE_IPCSDK_Close(CamHandle);
                    // The handle is reset only after Close returns normally. If Close throws, the
                    // handle is kept and the result message becomes the exception text.
                    CamHandle = IntPtr.Zero;
                    res.Success = true;
                    res.Message = "成功关闭相机连接:" + IP;
                }
                catch (Exception e)
                {
                    res.Message = e.Message;
                }
            }
            return res;
        }


        public override ActionResult Reboot()
        {
            var result = new ActionResult("重启相机失败");
            if (CamHandle != IntPtr.Zero)
            {
                try
                {
                    // The SDK signals success with a nonzero return. Exceptions are logged, and
                    // the result keeps its failure message.
                    result.Success = Sdk.IPCSDK.ICE_IPCSDK_Reboot(CamHandle) != 0;
                    if (result.Success)
                    {
                        result.Message = "相机重启成功";
                    }

                }
                catch (Exception e)
                {
                    LogHelper.Error("相机重启出错,"+e.Message);
                }
            }
            return result;
        }


        /// <summary>
        /// These fields keep the delegates reachable for as long as the camera lives. The native
        /// side holds only function pointers and would otherwise call into collected delegates.
        /// </summary>
        private readonly Sdk.IPCSDK.ICE_IPCSDK_OnPlate _onPlate;
        private readonly Sdk.IPCSDK.ICE_IPCSDK_OnIOEvent _onIOEvent;
        private readonly Sdk.IPCSDK.ICE_IPCSDK_OnSerialPort onSerialPort_com1;
        private readonly Sdk.IPCSDK.ICE_IPCSDK_OnSerialPort_RS232 onSerialPort_com2;


        public override byte[] Capture()
        {

            byte[] res=null;
            try
            {
                if (CamHandle != IntPtr.Zero)
                {
                    // The fixed 1 MiB buffer (1,048,576 bytes) receives the image, and the SDK
                    // writes the real length into bufLen. The call counts as success only when it
                    // returns 1 and bufLen > 0. The result is trimmed to that length, so a
                    // 300,000-byte image gives a 300,000-byte array. Otherwise null is returned.
                    const int BUFSZ = 1024 * 1024 * 1;
                    var buf = new byte[BUFSZ];
                    uint bufLen = 0;
                    if (Sdk.IPCSDK.ICE_IPCSDK_Capture(CamHandle, buf, (uint)buf.Length, ref bufLen) == 1 && bufLen > 0)
                    {
                        res = new byte[bufLen];
                        Array.Copy(buf, res, bufLen);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("抓拍出错,"+e.Message);
            }
            return res;
        }

        public override ActionResult Preview(IntPtr hWnd, bool isSubStream = true)
        {
            var result = new ActionResult("预览相机画面失败");
            bool success=false;
            try
            {
                // A sub stream maps to index 0 and the main stream to 1, which is the reverse of
                // VzPlateCamera's encode-parameter index.
                byte streamIndex = (byte)(isSubStream ? 0 : 1);
               
                if (CamHandle == IntPtr.Zero)
                {
                    // The handle opened here serves both the preview and the callbacks, so Connect
                    // will later see it as already open.
                    CamHandle = Sdk.IPCSDK.ICE_IPCSDK_OpenPreview_Passwd(this.IP, this.Password,  1, streamIndex, (uint)hWnd, null, new IntPtr(0));
                   success = CamHandle != IntPtr.Zero;
                   if (success)
                   {
                       Sdk.IPCSDK.ICE_IPCSDK_SetPlateCallback(CamHandle, _onPlate, new IntPtr(PvParam));
                       Sdk.IPCSDK.ICE_IPCSDK_SetIOEventCallBack(CamHandle, _onIOEvent, new IntPtr(PvParam));
                       Sdk.IPCSDK.ICE_IPCSDK_SetSerialPortCallBack(CamHandle, onSerialPort_com1, (IntPtr)PvParam);
                       Sdk.IPCSDK.ICE_IPCSDK_SetSerialPortCallBack_RS232(CamHandle, onSerialPort_com2, (IntPtr)PvParam);
                   }
                }
                else
                {
                    // With an existing handle, only the stream is started into the given window.
                    // On failure the stream is stopped so it is not left half started.
                    success = Sdk.IPCSDK.ICE_IPCSDK_StartStream(CamHandle, streamIndex, (uint)hWnd) != 0;
                    if (!success)
                    {
                        Sdk.IPCSDK.ICE_IPCSDK_StopStream(CamHandle);
                    }
                }
                if (success)
                {
                    uint isDrwaLine = (uint)(IsDrawRecArea ? 1 : 0);
                    // The overlay flag is sent on every successful preview, so a change to
                    // IsDrawRecArea takes effect at the next Preview call.
                    Sdk.IPCSDK.ICE_IPCSDK_SetDrawLoop(CamHandle, isDrwaLine);
                }
            }
            catch (Exception e) { result.Message = e.Message; LogHelper.Error(e.Message); }
            // If an exception occurs after success was set, the result still reports success, and
            // the success message replaces the exception text.
            if (success)
            {
                result.Success = true;
                // Data holds CamHandle itself. StopPreview ignores its argument and stops whatever
                // stream runs on CamHandle.
                result.Data = CamHandle;
                result.Message = "预览[" + this.IP + "]相机画面成功";
            }
            return result;
        }

        public override ActionResult StopPreview(object previewHandle)
        {
            var result = new ActionResult("停止预览失败");
            try
            {
                if (CamHandle != IntPtr.Zero)
                {
                    Sdk.IPCSDK.ICE_IPCSDK_StopStream(CamHandle);
                    result.Success = true;
                    result.Message = "停止预览成功";
                }
            }
            catch (Exception exception)
            {
                result.Message = exception.Message;
            }
            return result;
        }


        public void SetDigitalOuput(int DOIndex,bool state)
        {
            // Only state true with index 0 or 1 triggers an alarm output. A false state or any
            // other index does nothing.
            if (state && (DOIndex >= 0 && DOIndex <= 1))
            {
                var da = (uint)DOIndex;
                Sdk.IPCSDK.ICE_IPCSDK_ControlAlarmOut(this.CamHandle, da);
            }
        }

        public bool ManualTrigger()
        {
            bool isOk = false;
            if (CamHandle!=IntPtr.Zero)
            {
                try
                {
                    // A nonzero SDK return counts as a successful trigger. Without an open handle
                    // the method returns false without calling the SDK.
                    isOk = Sdk.IPCSDK.ICE_IPCSDK_TriggerExt(CamHandle) != 0;
                }
                catch (Exception e)
                {
                    LogHelper.Error("手动触发车牌识别出错,"+e.Message);
                }
            }

            return isOk;
        }


        #region SDK事件处理
        private void SDK_OnPlate(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP,
            [In, MarshalAs(UnmanagedType.LPStr)] string pcNumber, [In, MarshalAs(UnmanagedType.LPStr)] string pcColor,
            IntPtr pcPicData,
            uint u32PicLen, IntPtr pcCloseUpPicData, uint u32CloseUpPicLen, short nSpeed, short nVehicleType,
            short nReserved1, short nReserved2, float fPlateConfidence, uint u32VehicleColor, uint u32PlateType,
            uint u32VehicleDir, uint u32AlarmType, uint u32SerialNum, uint uCapTime, uint u32ResultHigh,
            uint u32ResultLow)
        {
            // The 64-bit address arrives split into two 32-bit values. High is shifted left 32
            // bits and low is added, so high 0x1 and low 0x2000 give 0x1_0000_2000.
            int iTmp = (int)pvParam;
            IntPtr pAddAdro = new IntPtr((((long)u32ResultHigh << 32) + u32ResultLow));
            Sdk.IPCSDK.ICE_VBR_RESULT_S vbrResult = new Sdk.IPCSDK.ICE_VBR_RESULT_S();
            Sdk.IPCSDK.ICE_VDC_PICTRUE_INFO_S picInfo = new Sdk.IPCSDK.ICE_VDC_PICTRUE_INFO_S();

            // The picture structure is read only when that address is nonzero, and the nested
            // result only when its own pointer is nonzero. An empty log name is replaced with a
            // fixed text.
            if (pAddAdro != IntPtr.Zero)
            {
                picInfo = (Sdk.IPCSDK.ICE_VDC_PICTRUE_INFO_S)Marshal.PtrToStructure(pAddAdro, typeof(Sdk.IPCSDK.ICE_VDC_PICTRUE_INFO_S));
                if (picInfo.pstVbrResult != IntPtr.Zero)
                {
                    vbrResult = (Sdk.IPCSDK.ICE_VBR_RESULT_S)Marshal.PtrToStructure(picInfo.pstVbrResult, typeof(Sdk.IPCSDK.ICE_VBR_RESULT_S));
                    if (vbrResult.szLogName.Length == 0)
                    {
                        vbrResult.szLogName = "未知";
                    }
                }
            }

            byte[] fullImage = null;
            byte[] plateClip= null;

            // Image bytes are copied out of native memory before the event is raised. A zero
            // length leaves the array null.
            if (u32PicLen > 0)
            {
                var picInfo1 = pcPicData;
                
                fullImage = new byte[u32PicLen];
                Marshal.Copy(picInfo1, fullImage, 0, fullImage.Length);
            }

            if (u32CloseUpPicLen > 0)
            {
                var picInfo1 = pcCloseUpPicData;

                plateClip = new byte[u32CloseUpPicLen];
                Marshal.Copy(picInfo1, plateClip, 0, plateClip.Length);
            }

            // The event carries the plate number, plate color and full image.
            var info = new PlateInfo
            {
                Plate = pcNumber,
                PlateColor = pcColor,
                PlateImage=fullImage
            };
            RaisePlateReceived(info);
        }


        public void SDK_OnIOEvent(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP, uint u32EventType, uint u32IOData1, uint u32IOData2, uint u32IOData3, uint u32IOData4)
        {
            // IO events only write a console line and raise no event.
            Console.WriteLine("ICECamera:IO事件");
        }

        public void SDK_OnSerialPort(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP, IntPtr pcData, uint u32Len)
        {
            // Data from the first serial callback is reported as PortIndex 0, which matches
            // SendTransPortData sending any index other than 1 through the non-RS232 call.
            int iTmp = (int)pvParam;


           
            var intPtr = pcData;
            var buffer = new byte[u32Len];
            // Exactly u32Len bytes are copied. A zero length gives an empty array that is still
            // raised.
            Marshal.Copy(intPtr, buffer, 0, buffer.Length);

            DataTransferEventArgs arg = new DataTransferEventArgs
            {
                PortIndex = 0,
                Data = buffer
            };

            RaiseTransDataReceiveEvent(arg );
        }


        /// <summary>
        /// RS232 data is reported as PortIndex 1, the same index SendTransPortData uses to write to
        /// RS232.
        /// </summary>
        public void SDK_OnSerialPortRS232(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP, IntPtr pcData, uint u32Len)
        {
            int iTmp = (int)pvParam;



            var intPtr = pcData;
            var buffer = new byte[u32Len];
            Marshal.Copy(intPtr, buffer, 0, buffer.Length);

            DataTransferEventArgs arg = new DataTransferEventArgs
            {
                PortIndex = 1,
                Data = buffer
            };

            RaiseTransDataReceiveEvent(arg);
        }


    
        #endregion
        #region 透传口
        /// <summary>
        /// Null or empty data returns 0 without calling the SDK. When the SDK reports a nonzero
        /// count, the full data.Length is returned instead of that count. For example, an 8-byte
        /// frame to port 1 goes through the RS232 call and returns 8.
        /// </summary>
        public int SendTransPortData(int portIndex, byte[] data)
        {
            int ret = 0;

            uint sendSz = 0;
                
            if (data != null && data.Length > 0)
            {
                if (portIndex == 1)
                {
                    sendSz=Sdk.IPCSDK.ICE_IPCSDK_TransSerialPort_RS232(CamHandle, data, (uint)data.Length);
                }
                else
                {
                    sendSz = Sdk.IPCSDK.ICE_IPCSDK_TransSerialPort(CamHandle, data, (uint)data.Length);
                }

                if (sendSz > 0)
                {
                    ret = data.Length;
                }
                    
            }
            return ret;
        }
        
        #endregion

        #region 事件处理

        protected void RaisePlateReceived(PlateInfo info)
        {
            try
            {
                // A null PlateInfo is dropped silently, and handler exceptions are logged.
                if (info != null)
                {
                    PlateReceived?.Invoke(this,info);
                }
                
            }
            catch (Exception e)
            {
                LogHelper.Error("车牌识别事件出错,"+e.Message);
            }
        }


        protected void RaiseTransDataReceiveEvent(DataTransferEventArgs e)
        {
            try
            {
                TransDataReceived?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                // The log entry names the device and the port index, so failures on the two serial
                // ports can be told apart.
                LogHelper.Error($"[{DeviceName}]处理透传口[{e.PortIndex}]数据接收事件出错:{ex.Message}");
            }
        }


        #endregion




    }

}
