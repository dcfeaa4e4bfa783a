/*
 * Adds plate recognition, barrier control and alarm handling to a Hikvision camera. The
 * constructor installs one SDK-wide message callback. After Login, SetAlarm arms the alarm channel
 * and records the instance in a static IP-keyed map, which the callback uses to pass each message
 * to the camera that sent it. AlarmMessageHandle picks one of three parsers by command code; each
 * parser builds a PlateInfo, and RaisePlateReceivedEvent fires PlateReceived. ManualTrigger
 * requests a recognition on demand and reports through the same event, and SetDigitalOuput drives
 * the barrier gate through a remote-control command.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Sdk.Hikvision;

namespace Alvimex.Devices
{
    /// <summary>
    /// 海康车牌摄像机
    /// </summary>
    public class HikPlateCamera : HikCamera, IPlateCamera,ITransPort,IDigitalOutput
    {
        public HikPlateCamera() : base()
        {
            // The delegate is kept in a field so it stays reachable while the SDK holds a native
            // pointer to it; if it lived only in a local, the garbage collector could reclaim it.
            m_falarmData_V31 = new CHCNetSDK.MSGCallBack_V31(MsgCallback_V31);
            // The callback is global to the SDK, not tied to one camera. Each new HikPlateCamera
            // replaces it, so MsgCallback_V31 hands each message on to the armed camera whose IP
            // sent it.
            CHCNetSDK.NET_DVR_SetDVRMessageCallBack_V31(m_falarmData_V31, IntPtr.Zero);//设置全局回调函数，需要在SDK初始化后、设备登录前调用
        }

        #region 属性
        /// <summary>
        /// 是否绘制识别区域
        /// </summary>
        public bool IsDrawRecArea { get; set; }
        /// <summary>
        /// 禁用自动识别
        /// </summary>
        public bool DisablePlate { get; set; }
        #endregion

        #region 事件
        /// <summary>
        /// 捕获到车牌
        /// </summary>
        public event EventHandler<PlateInfo> PlateReceived;
        #endregion

        #region 方法

        /// <summary>
        /// 海康手动触发识别
        /// </summary>
        /// <returns></returns>
        public bool ManualTrigger()
        {
            // isSuccess follows only the SDK return code. If parsing fails after a successful
            // snap, the exception is logged but the method still returns true.
            bool isSuccess=false;
            IntPtr ptrManualSnapRet = IntPtr.Zero;
            IntPtr ptrBuffer1 = IntPtr.Zero;
            IntPtr ptrBuffer2 = IntPtr.Zero;
            // Each of the three unmanaged pointers is set to IntPtr.Zero once it is freed, so that
            // the finally block can free all three without freeing any twice; FreeHGlobal ignores
            // IntPtr.Zero.
            try
            {
                var struPara = new CHCNetSDK.NET_DVR_MANUALSNAP();
                struPara.byLaneNo = 1;

                var struResultInfo = new CHCNetSDK.NET_DVR_PLATE_RESULT();
                // The SDK reads dwSize to learn the structure version, so it must be set before
                // marshalling.
                struResultInfo.dwSize = (uint)Marshal.SizeOf(struResultInfo);
                ptrManualSnapRet = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CHCNetSDK.NET_DVR_PLATE_RESULT)));
                // Two 0x200000-byte (2 MiB) blocks receive the scene picture and the plate
                // close-up. They are attached before StructureToPtr so the SDK gets their
                // addresses inside the unmanaged result block.
                struResultInfo.pBuffer1 = ptrBuffer1 = Marshal.AllocHGlobal(0x200000);
                struResultInfo.pBuffer2 = ptrBuffer2 = Marshal.AllocHGlobal(0x200000);

                Marshal.StructureToPtr(struResultInfo, ptrManualSnapRet, false);

                // Requests a recognition on lane 1. A negative return is a failure and is only
                // traced, and in that case no event is raised.
                int ret = CHCNetSDK.NET_DVR_ManualSnap(UserId, ref struPara, ptrManualSnapRet);
                isSuccess = ret >= 0;
                if (ret < 0)
                {
                    LogHelper.Trace(string.Format("手动触发车牌识别失败！错误码{0}", CHCNetSDK.NET_DVR_GetLastError()));
                }
                else
                {
                    // The SDK filled the unmanaged block, so it is read back into the managed
                    // struct and then freed at once.
                    struResultInfo = (CHCNetSDK.NET_DVR_PLATE_RESULT)Marshal.PtrToStructure(ptrManualSnapRet, typeof(CHCNetSDK.NET_DVR_PLATE_RESULT));
                    Marshal.FreeHGlobal(ptrManualSnapRet);
                    ptrManualSnapRet = IntPtr.Zero;

                    string plateID = Encoding.GetString(struResultInfo.struPlateInfo.sLicense).TrimEnd('\0');
                    byte plateLen = struResultInfo.struPlateInfo.byLicenseLen;
                    // Keeps the last byLicenseLen characters. For example, a decoded "XAB1234" (7
                    // characters) with byLicenseLen 6 becomes Substring(1, 6) = "AB1234". A length
                    // of 0, or text that is already short enough, is left as it is.
                    if (plateLen > 0 && plateID.Length > plateLen)
                    {
                        plateID = plateID.Substring(plateID.Length - plateLen, plateLen);
                    }
                    string plateColor = GetPlateColor(struResultInfo.struPlateInfo.byColor);
                    byte[] bytes = null;

                    PlateInfo info = new PlateInfo { Plate = plateID, CameraIP = this.IP, PlateColor = plateColor };

                    List<byte[]> images = new List<byte[]>();

                    // The scene picture from pBuffer1, sized by dwPicLen, becomes PlateImage.
                    if (struResultInfo.dwPicLen > 0&&struResultInfo.pBuffer1!=IntPtr.Zero)
                    {
                        int len = (int)struResultInfo.dwPicLen;
                        bytes = new byte[len];
                        Marshal.Copy(struResultInfo.pBuffer1, bytes, 0, len);
                        Marshal.FreeHGlobal(struResultInfo.pBuffer1);
                        ptrBuffer1 = IntPtr.Zero;
                        images.Add(bytes);
                    }
                    info.PlateImage = bytes;
                    // The close-up from pBuffer2, sized by dwPicPlateLen, becomes CloseUpImage.
                    if (struResultInfo.dwPicPlateLen > 0&& struResultInfo.pBuffer2 != IntPtr.Zero)
                    {
                        int len = (int)struResultInfo.dwPicPlateLen;
                        bytes = new byte[len];
                        Marshal.Copy(struResultInfo.pBuffer2, bytes, 0, len);
                        Marshal.FreeHGlobal(struResultInfo.pBuffer2);
                        ptrBuffer2 = IntPtr.Zero;
                        images.Add(bytes);
                    }

                    // bytes is not reset between the two copies. When no close-up arrives,
                    // CloseUpImage gets the same array as PlateImage, or null if neither picture
                    // came.
                    info.CloseUpImage = bytes;

                    // The event runs synchronously on the thread that called ManualTrigger.
                    RaisePlateReceivedEvent(info);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("手动触发识别出错:" + ex.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrManualSnapRet);
                Marshal.FreeHGlobal(ptrBuffer1);
                Marshal.FreeHGlobal(ptrBuffer2);
            }

            return isSuccess;
        }
        #endregion

        //处理透传数据的回调
        public event EventHandler<DataTransferEventArgs> TransDataReceived;

        public int SendTransPortData(int portIndex, byte[] data)
        {
            // Serial pass-through is not supported: the call logs an error and returns -1 without
            // contacting the device.
            LogHelper.Error("海康车牌相机未实现串口透传方法");
            return -1;
        }

        /// <summary>
        /// 海康高清地感开闸
        /// </summary>
        /// <param name="DOIndex"></param>
        /// <param name="state"></param>
        public void SetDigitalOuput(int DOIndex, bool state)
        {
            // Without a logged-in session the call returns silently.
            if (UserId >= 0)
            {
                try
                {
                    // The index is remapped before it is used as the gate-control byte: 0 becomes
                    // 1, 1 becomes 0 and 2 becomes 1. A negative index such as -2 gives -1, which
                    // the byte cast turns into 255.
                    DOIndex = (DOIndex + 1) % 2;
                    CHCNetSDK.NET_DVR_BARRIERGATE_CFG barrierGateCfg = new CHCNetSDK.NET_DVR_BARRIERGATE_CFG();
                    barrierGateCfg.dwSize = (uint)Marshal.SizeOf(barrierGateCfg);
                    barrierGateCfg.dwChannel = 1;
                    barrierGateCfg.byLaneNo = 1;
                    barrierGateCfg.byBarrierGateCtrl = (byte)DOIndex;
                    barrierGateCfg.byEntranceNo = 1;
                    barrierGateCfg.byUnlock = 0;
                    barrierGateCfg.byRes = new byte[12];
                    int dwSize = Marshal.SizeOf(barrierGateCfg);
                    IntPtr ptrbarrierCfg = Marshal.AllocHGlobal(Marshal.SizeOf(barrierGateCfg));
                    Marshal.StructureToPtr(barrierGateCfg, ptrbarrierCfg, false);
                    // The SDK return value is not checked, so the caller gets no sign that the
                    // gate command failed.
                    CHCNetSDK.NET_DVR_RemoteControl(UserId, 3128, ptrbarrierCfg, dwSize);
                    Marshal.FreeHGlobal(ptrbarrierCfg);
                }
                catch (Exception ex)
                {
                    // The message shows the remapped index, not the value the caller passed.
                    LogHelper.Error($"海康相机{IP}设置DO{DOIndex}出错,{ex.Message}");
                }
            }
        }
        /// <summary>
        /// 启动布防
        /// </summary>
        /// <returns></returns>
        public bool SetAlarm()
        {
            bool success = false;
            // Login has to succeed first; otherwise the method returns false without contacting
            // the device.
            if (UserId >= 0)
            {
                //布防配置
                CHCNetSDK.NET_DVR_SETUPALARM_PARAM struAlarmParam = new CHCNetSDK.NET_DVR_SETUPALARM_PARAM();
                struAlarmParam.dwSize = (uint)Marshal.SizeOf(struAlarmParam);
                struAlarmParam.byLevel = 1; //0- 一级布防,1- 二级布防
                struAlarmParam.byAlarmInfoType = 1;
                struAlarmParam.byFaceAlarmDetection = 1;

                // A negative handle means arming failed, and the camera is then not registered for
                // routing.
                this.m_lAlarmHandle = CHCNetSDK.NET_DVR_SetupAlarmChan_V41(UserId, ref struAlarmParam);
                if (m_lAlarmHandle < 0)
                {
                    LogHelper.Error("海康相机[" + IP + "]布防失败");
                }
                else
                {
                    // Registers this instance under its IP so that callbacks from that address
                    // reach it. Arming a second instance with the same IP replaces the first one.
                    lock (alarmCameras) alarmCameras[IP] = this;
                    success = true;
                }
            }
            return success;
        }

        /// <summary>
        /// Holds -1 until SetAlarm arms the channel.
        /// </summary>
        private int m_lAlarmHandle = -1;
        private CHCNetSDK.MSGCallBack_V31 m_falarmData_V31 = null;
        /// <summary>
        /// Shared by every instance and always accessed under a lock on itself. The keys are
        /// this.IP strings and must match the sender address text exactly, because the callback
        /// looks them up with that text.
        /// </summary>
        private static readonly Dictionary<string, HikPlateCamera> alarmCameras = new Dictionary<string, HikPlateCamera>();

        /// <summary>
        /// Every HikPlateCamera constructor installs this callback, so it runs on whichever
        /// instance registered last. It decodes the sender IP from the NUL-padded ASCII bytes and
        /// hands the message to the armed camera with that IP. If none is armed, the message stays
        /// with this instance.
        /// </summary>
        private bool MsgCallback_V31(int lCommand, ref  CHCNetSDK.NET_DVR_ALARMER pAlarmer, System.IntPtr pAlarmInfo, uint dwBufLen, System.IntPtr pUser)
        {
            string senderIP = System.Text.Encoding.ASCII.GetString(pAlarmer.sDeviceIP).TrimEnd('\0');
            HikPlateCamera camera;
            lock (alarmCameras)
            {
                if (!alarmCameras.TryGetValue(senderIP, out camera)) camera = this;
            }
            camera.AlarmMessageHandle(lCommand, ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
            // Returns true for every message, whether or not a parser handled it.
            return true; //回调函数需要有返回，表示成功接收数据
        }

        private void AlarmMessageHandle(int lCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // Writes the command code in hexadecimal to the console for every message.
            System.Console.WriteLine(Convert.ToString(lCommand, 16));
            // Any command code not listed below is ignored.
            switch (lCommand)
            {
                case CHCNetSDK.COMM_UPLOAD_PLATE_RESULT://老车牌
                    ProcessCommAlarm_Plate(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
                    break;
                case CHCNetSDK.COMM_ITS_PLATE_RESULT:
                    ProcessCommAlarm_ITSPlate(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
                    break;
                case 0x3063:
                    ProcessCommAlarm_ITSPlate_V50(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
                    break;
            }
        }
        /// <summary>
        /// 老模式
        /// </summary>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        private void ProcessCommAlarm_Plate(ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            string stringIP = System.Text.Encoding.Default.GetString(pAlarmer.sDeviceIP).TrimEnd('\0');
            CHCNetSDK.NET_DVR_PLATE_RESULT struPlateResultInfo = (CHCNetSDK.NET_DVR_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_DVR_PLATE_RESULT));
            string plateNumber = Encoding.GetString(struPlateResultInfo.struPlateInfo.sLicense).TrimEnd('\0');
            byte temp = (byte)struPlateResultInfo.struPlateInfo.byLicenseLen;
            if (temp > 0 && plateNumber.Length > temp)
            {
                plateNumber = plateNumber.Substring(plateNumber.Length - temp, temp);
            }
            string plateColor = GetPlateColor(struPlateResultInfo.struPlateInfo.byColor);
            CHCNetSDK.NET_DVR_VEHICLE_INFO struVehicle = struPlateResultInfo.struVehicleInfo;
            string carColor = GetVehicleColor(struVehicle.byColor);
            string carType = GetVehicleType(struVehicle.byVehicleType);

            int picBagLen = 0;

            byte[] img = null;

            // img is overwritten in order: scene picture (only when byResultType is 1), then plate
            // close-up, then the far-car picture, so the last non-empty one wins. For example,
            // dwPicLen 50,000 with type 1, dwPicPlateLen 3,000 and dwFarCarPicLen 0 give the
            // 3,000-byte close-up.
            if (struPlateResultInfo.byResultType == 1 && struPlateResultInfo.dwPicLen != 0)
            {
                picBagLen = (int)struPlateResultInfo.dwPicLen;
                img = new byte[picBagLen];
                Marshal.Copy(struPlateResultInfo.pBuffer1, img, 0, picBagLen);
            }

            picBagLen = (int)struPlateResultInfo.dwPicPlateLen;
            if (picBagLen > 0)
            {
                img = new byte[picBagLen];
                Marshal.Copy(struPlateResultInfo.pBuffer2, img, 0, picBagLen);
            }

            picBagLen = (int)struPlateResultInfo.dwFarCarPicLen;//车辆特征图
            if (picBagLen > 0)
            {
                img = new byte[picBagLen];
                Marshal.Copy(struPlateResultInfo.pBuffer5, img, 0, picBagLen);
            }

            // CameraIP comes from the camera the callback routed to, not from the sender address
            // in pAlarmer.
            PlateInfo info = new PlateInfo { Plate = plateNumber, CameraIP = IP, PlateColor = plateColor, PlateImage = img };

            RaisePlateReceivedEvent(info);
        }
        /// <summary>
        /// 新模式高清
        /// </summary>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        private void ProcessCommAlarm_ITSPlate(ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            CHCNetSDK.NET_ITS_PLATE_RESULT struITSPlateResultInfo = (CHCNetSDK.NET_ITS_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_ITS_PLATE_RESULT));
            string stringIP = System.Text.Encoding.Default.GetString(pAlarmer.sDeviceIP).TrimEnd('\0');
            string plateNumber = Encoding.GetString(struITSPlateResultInfo.struPlateInfo.sLicense).TrimEnd('\0');
            byte temp = (byte)struITSPlateResultInfo.struPlateInfo.byLicenseLen;
            if (temp > 0 && plateNumber.Length > temp)
            {
                plateNumber = plateNumber.Substring(plateNumber.Length - temp, temp);
            }
            string plateColor = GetPlateColor(struITSPlateResultInfo.struPlateInfo.byColor);

            CHCNetSDK.NET_DVR_VEHICLE_INFO struVehicle = struITSPlateResultInfo.struVehicleInfo;
            string carColor = GetVehicleColor(struVehicle.byColor);
            string carType = GetVehicleType(struVehicle.byVehicleType);

            byte[] img = null;

            // Walks the first dwPicNum entries, and the last non-empty picture becomes PlateImage.
            // For example, lengths 0, 80,000 and 4,000 leave the 4,000-byte picture.
            for (int i = 0; i < (int)struITSPlateResultInfo.dwPicNum; i++)
            {
                int picBagLen = (int)struITSPlateResultInfo.struPicInfo[i].dwDataLen;
                if (picBagLen > 0)
                {
                    img = new byte[picBagLen];
                    Marshal.Copy(struITSPlateResultInfo.struPicInfo[i].pBuffer, img, 0, picBagLen);
                }
            }

            PlateInfo info = new PlateInfo { Plate = plateNumber, CameraIP = IP, PlateColor = plateColor, PlateImage = img };

            RaisePlateReceivedEvent(info);
        }
        /// <summary>
        /// 新模式超高清
        /// </summary>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        private void ProcessCommAlarm_ITSPlate_V50(ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            CHCNetSDK.NET_DVR_PLATE_RESULT_V50 struITSPlateResultInfoV50 = new CHCNetSDK.NET_DVR_PLATE_RESULT_V50();
            uint dwSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(struITSPlateResultInfoV50);
            struITSPlateResultInfoV50 = (CHCNetSDK.NET_DVR_PLATE_RESULT_V50)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_DVR_PLATE_RESULT_V50));
            string stringIP = System.Text.Encoding.UTF8.GetString(pAlarmer.sDeviceIP).TrimEnd('\0');
            string plateNumber = Encoding.GetString(struITSPlateResultInfoV50.struPlateInfo.sLicense).TrimEnd('\0');
            byte temp = (byte)struITSPlateResultInfoV50.struPlateInfo.byLicenseLen;
            if (temp > 0 && plateNumber.Length > temp)
            {
                plateNumber = plateNumber.Substring(plateNumber.Length - temp, temp);
            }
            // As in the other paths, the colour is reported through GetPlateColor.
            string plateColor = GetPlateColor(struITSPlateResultInfoV50.struPlateInfo.byColor);

            CHCNetSDK.NET_DVR_VEHICLE_INFO struVehicle = struITSPlateResultInfoV50.struVehicleInfo;
            string carColor = GetVehicleColor(struVehicle.byColor);
            string carType = GetVehicleType(struVehicle.byVehicleType);

            byte[] img = null;

            // The loop covers the whole fixed-length picture array rather than a device-reported
            // count. Entries with dwDataLen 0 are skipped, and the last non-empty one is kept.
            uint dwPicNum = (uint)struITSPlateResultInfoV50.struPicInfo.Length;

            for (int i = 0; i < (int)dwPicNum; i++)
            {
                var licensePicV50 = struITSPlateResultInfoV50.struPicInfo[i];
                int picBagLen = (int)licensePicV50.dwDataLen;
                if (licensePicV50.dwDataLen > 0)
                {
                    img = new byte[licensePicV50.dwDataLen];
                    Marshal.Copy(licensePicV50.pBuffer, img, 0, picBagLen);
                }
            }

            PlateInfo info = new PlateInfo { Plate = plateNumber, CameraIP = IP, PlateColor = plateColor, PlateImage = img };

            RaisePlateReceivedEvent(info);
        }

        #region 帮助方法
        /// <summary>
        /// 获取车牌颜色
        /// </summary>
        /// <param name="byColor"></param>
        /// <returns></returns>
        public string GetPlateColor(byte byColor)
        {
            // The map is rebuilt on every call. An unmapped code returns an empty string, and the
            // labels are returned exactly as written, some in English and one in Chinese.
            string result = "";
            Dictionary<byte, string> dic = new Dictionary<byte, string>(){
                  {(byte)HKPlateColor.Blue,"Blue" },
                  {(byte)HKPlateColor.Yellow,"Yellow" },
                  {(byte)HKPlateColor.White,"White" },
                  {(byte)HKPlateColor.Black,"Black" },
                  {(byte)HKPlateColor.Green,"Green" },
                  {(byte)HKPlateColor.CIVILAVIATION_BLACK,"民航黑色"},
                  {(byte)HKPlateColor.Other,"Other" },
                };
            if (dic.ContainsKey(byColor))
            {
                result = dic[byColor];
            }
            return result;
        }
        /// <summary>
        /// 获取车辆颜色
        /// </summary>
        /// <param name="byColor"></param>
        /// <returns></returns>
        public string GetVehicleColor(byte byColor)
        {
            // The map is rebuilt on every call, and any code not listed returns an empty string.
            string result = "";
            Dictionary<byte, string> dic = new Dictionary<byte, string>(){
                  {(byte)VehicleColor.Other,"其他色" },
                  {(byte)VehicleColor.White,"白色" },
                  {(byte)VehicleColor.Silver,"银色" },
                  {(byte)VehicleColor.Gray,"灰色" },
                  {(byte)VehicleColor.Black,"黑色" },
                  {(byte)VehicleColor.Red,"红色" },
                  {(byte)VehicleColor.DarkBlue,"深蓝" },
                  {(byte)VehicleColor.Blue,"蓝色" },
                  {(byte)VehicleColor.Yellow,"黄色" },
                  {(byte)VehicleColor.Green,"绿色" },
                  {(byte)VehicleColor.Brown,"棕色" },
                  {(byte)VehicleColor.Pink,"粉色" },
                  {(byte)VehicleColor.Purple,"紫色" },
                  {(byte)VehicleColor.DarkGray,"深灰" },
                  {(byte)VehicleColor.Cyan,"青色"},
                  {(byte)VehicleColor.UnRecognition,"未进行车身颜色识别" },
                };
            if (dic.ContainsKey(byColor))
            {
                result = dic[byColor];
            }
            return result;
        }
        /// <summary>
        /// 获取车辆类型
        /// </summary>
        /// <param name="byVehicleType"></param>
        /// <returns></returns>
        public string GetVehicleType(byte byVehicleType)
        {
            // The map is rebuilt on every call, and any code not listed returns an empty string.
            string result = "";
            Dictionary<byte, string> dic = new Dictionary<byte, string>(){
                  {(byte)VehicleType.Other,"其他车辆" },
                  {(byte)VehicleType.Motor,"小型车" },
                  {(byte)VehicleType.bigCar,"大型车" },
                  {(byte)VehicleType.person,"行人触发" },
                  {(byte)VehicleType.NonMotor,"二轮车触发" },
                  {(byte)VehicleType.Tricycle,"三轮车触发" },
                  {(byte)VehicleType.MotorVehicle,"机动车触发" },
                };
            if (dic.ContainsKey(byVehicleType))
            {
                result = dic[byVehicleType];
            }
            return result;
        }

        /// <summary>
        /// Used by ManualTrigger and all three alarm parsers. If there are no subscribers, nothing
        /// happens. An exception from a handler is logged and goes no further, so it cannot escape
        /// into the SDK callback or ManualTrigger. Handlers after the one that threw do not run for
        /// that plate.
        /// </summary>
        private void RaisePlateReceivedEvent(PlateInfo p) {
            try
            {
                PlateReceived?.Invoke(this, p);
            }
            catch (Exception ex) {
                LogHelper.Error("处理车牌事件出错,"+ex.Message);
            }
        }
        #endregion
    }
}
