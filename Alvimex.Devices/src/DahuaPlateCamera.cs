/*
 * Connects a Dahua plate camera to the rest of the program. Connect logs in through the base class
 * and then subscribes AnalyzerDataCallBack to every intelligent-analysis event type. Each of the
 * sixteen traffic event types the callback recognises is copied out of native memory into an
 * EventInfo, split into pictures by GetImages and published as a PlateInfo through PlateReceived.
 * RaisePlateEvent starts each listener on the thread pool, so handlers run off the SDK callback
 * thread and can overlap. ManualTrigger and SetDigitalOuput send MANUAL_SNAP, OPEN_STROBE and
 * CLOSE_STROBE controls by marshaling a parameter structure into unmanaged memory around a
 * ControlDevice call. The subscription and all controls use the inherited m_LoginID handle, and
 * the callback numbers events with the inherited m_ID counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Alvimex.Devices
{
    /// <summary>
    /// Extends DahuaCamera with the event subscription, plate publishing and control commands
    /// below; the login handle, event handle, camera IP and event counter it uses are not declared
    /// here and come from the base class.
    /// </summary>
    public class DahuaPlateCamera : DahuaCamera, IPlateCamera, IDigitalOutput
    {
        /// <summary>
        /// Holds the callback delegate passed to RealLoadPicture. Keeping it in a field keeps the
        /// delegate reachable for as long as this camera object is. A delegate created only for the
        /// call could be collected by the garbage collector while native code still calls it.
        /// </summary>
        readonly Sdk.Dahua.fAnalyzerDataCallBack m_AnalyzerDataCallBack;

        public DahuaPlateCamera() : base()
        {
            // Created once here, so every Connect hands the SDK the same delegate instance, the
            // one kept alive by m_AnalyzerDataCallBack.
            m_AnalyzerDataCallBack = AnalyzerDataCallBack;
        }

        public bool IsDrawRecArea { get; set; }

        public bool DisablePlate { get; set; }

        /// <summary>
        /// Returns the base login result unchanged. The picture subscription is made after
        /// base.Connect returns, and the handle from RealLoadPicture overwrites whatever m_EventID
        /// held before.
        /// </summary>
        public override ActionResult Connect()
        {
            var result = base.Connect();
            // Subscribes on channel 0 to every IVS event type. The login handle is passed again as
            // the user value that the SDK hands back to the callback as dwUser.
            m_EventID = Sdk.Dahua.NETClient.RealLoadPicture(m_LoginID, 0, (uint)Sdk.Dahua.EM_EVENT_IVS_TYPE.ALL, true, m_AnalyzerDataCallBack, m_LoginID, IntPtr.Zero); //注册智能数据回调函数，参数1为订阅智能事件的登录句柄
            return result;
        }
        /// <summary>
        /// Asks the camera to take a picture on channel 0 and returns the SDK's answer. A false
        /// answer is logged with the SDK's last error; an exception is logged and also leaves the
        /// result false unless ControlDevice had already returned true.
        /// </summary>
        public bool ManualTrigger()
        {
            bool result = false;
            try
            {
                // The structure is filled in managed code and then copied into native memory,
                // because ControlDevice takes its parameter as a pointer.
                var param = new Sdk.Dahua.NET_MANUAL_SNAP_PARAMETER();
                param.byReserved = new byte[60];
                param.nChannel = 0;
                param.bySequence = "";
                // The buffer is sized to the marshaled layout of the structure, which can differ
                // from its managed size. It is released right after the control call.
                var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Sdk.Dahua.NET_MANUAL_SNAP_PARAMETER)));
                Marshal.StructureToPtr(param, ptrParam, true);
                // Sends the MANUAL_SNAP control over the logged-in handle with a wait value of
                // 5000. The SDK's bool result becomes this method's return value.
                result = Sdk.Dahua.NETClient.ControlDevice(m_LoginID, Sdk.Dahua.EM_CtrlType.MANUAL_SNAP, ptrParam, 5000);
                // Freed once ControlDevice has returned; nothing is read back from the structure.
                Marshal.FreeHGlobal(ptrParam);
                if (!result)
                {
                    LogHelper.Error(Sdk.Dahua.NETClient.GetLastError());
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers get a bool rather than an
                // exception.
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Invoked by the SDK for each analysed event. dwEventType decides which native structure
        /// pEventInfo points to, and pBuffer with dwBufSize gives the picture data. A recognised
        /// type produces one EventInfo and one PlateReceived notification; any other type is only
        /// traced. The method returns 0 in every case.
        /// </summary>
        private int AnalyzerDataCallBack(IntPtr lAnalyzerHandle, uint dwEventType, IntPtr pEventInfo, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser, int nSequence, IntPtr reserved)
        {
            // The raw uint is cast to the enum without any check, so a code with no listed case
            // simply falls through to default.
            var eventType = (Sdk.Dahua.EM_EVENT_IVS_TYPE)dwEventType;
            // Stays null for unrecognised types, and that null is what skips the publishing step
            // after the switch.
            EventInfo evi = null;
            // Every case follows the same pattern: marshal the event-specific structure, copy its
            // common fields into a new EventInfo, copy the picture bytes and advance m_ID. The
            // structures differ in type and in the name of the car member (stTrafficCar or
            // stuTrafficCar), so each case reads its own fields.
            switch (eventType)
            {
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFICJUNCTION: //交通卡口
                    {
                        // PtrToStructure copies the native event into a managed struct, so later
                        // field reads work on that copy. Pointer members such as szDeviceAddress
                        // still point into native memory.
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFICJUNCTION_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFICJUNCTION_INFO));
                        evi = new EventInfo();
                        // The ID is the counter value before this event's increment. With m_ID at
                        // 7, this event gets "7" and the next recognised event gets "8".
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "junction(卡口)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        // Plate text is taken exactly as the structure marshaled it, with no
                        // re-encoding; the manual-snap case differs here.
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        // nVehicleSize is cast to the size enum and turned into a bilingual label
                        // by GetVehicleSize. A value with no label becomes the unknown text.
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        // The object subtype arrives as a byte array and is decoded with the
                        // system default code page.
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        // The address is a pointer to a native ANSI string, read while the
                        // callback is still running. A zero pointer gives null.
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        // These are the length and offset of a picture inside the callback buffer;
                        // GetImages uses them to split it.
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        // When the SDK passes no data, Buffer is left null and GetImages then
                        // yields two null pictures.
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            // The bytes are copied into a managed array because RaisePlateEvent
                            // hands the result to thread-pool listeners, which may run after this
                            // callback has returned.
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        // Only recognised events advance the counter, so IDs stay consecutive
                        // across them.
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_MANUALSNAP: //手动抓拍
                    {
                        // Uses the generic PtrToStructure overload, which makes the same kind of
                        // managed copy as the typeof form in the other cases.
                        var newEvent = Marshal.PtrToStructure<Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO>(pEventInfo);
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "manual snap(手动抓拍)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        // Only this case re-encodes the plate. The marshaled string is turned back
                        // into bytes with the default code page, and those bytes are read as
                        // UTF-8. Every other case passes the marshaled string through unchanged.
                        var bytes = Encoding.Default.GetBytes(newEvent.stTrafficCar.szPlateNumber);
                        evi.PlateNumber = Encoding.UTF8.GetString(bytes);
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                // Parking-space events fill the same car fields, so an occupied space is published
                // as a plate just like a traffic event.
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_PARKINGSPACEPARKING: //车位有车
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_PARKINGSPACEPARKING_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_PARKINGSPACEPARKING_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "parking space(车位有车)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_PARKINGSPACENOPARKING: //车位无车
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_PARKINGSPACENOPARKING_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_PARKINGSPACENOPARKING_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "no spaces(车位无车)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_OVERLINE: //压线录像抓拍，仅支持压黄线
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_OVERLINE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_OVERLINE_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "over line(压车道线)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_RETROGRADE: //交通事件,逆行
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_RETROGRADE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_RETROGRADE_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "retrograde(逆行)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_PARKING: //交通事件,违章停车
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_PARKING_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_PARKING_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "parking illegally(违章停车)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_WRONGROUTE: //交通事件,不按车道行驶
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_WRONGROUTE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_WRONGROUTE_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "wrong route(不按车道行)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                // This structure names its car member stuTrafficCar rather than stTrafficCar. The
                // yellow-plate and seat-belt cases below do the same.
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_CROSSLANE: //交通事件,违章变道
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_CROSSLANE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_CROSSLANE_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "lane change illegally(违章变道)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stuTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stuTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stuTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stuTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stuTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stuTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stuTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_OVERYELLOWLINE: //交通事件，压黄线
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_OVERYELLOWLINE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_OVERYELLOWLINE_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "over yellow line(压黄线)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_YELLOWPLATEINLANE: //交通事件，黄牌车占用路
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_YELLOWPLATEINLANE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_YELLOWPLATEINLANE_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "yellow plate in line(黄牌车占道)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stuTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stuTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stuTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stuTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stuTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stuTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stuTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_PEDESTRAINPRIORITY: //交通事件，未礼让行人
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_PEDESTRAINPRIORITY_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_PEDESTRAINPRIORITY_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "not courteous(未礼让行人)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_VEHICLEINROUTE: //交通事件，有车占道越线行驶
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_VEHICLEINROUTE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_VEHICLEINROUTE_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "vehicle in route(有车占道)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_VEHICLEINBUSROUTE: //交通事件，占用公交车道
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_VEHICLEINBUSROUTE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_VEHICLEINBUSROUTE_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "vehicle in bus route(占用公交车道)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_BACKING: //交通事件,违章倒车
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_IVS_TRAFFIC_BACKING_INFO)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_IVS_TRAFFIC_BACKING_INFO));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "backing(违章倒车)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                case Sdk.Dahua.EM_EVENT_IVS_TYPE.TRAFFIC_WITHOUT_SAFEBELT: //交通事件，未系安全带
                    {
                        var newEvent = (Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_WITHOUT_SAFEBELT)Marshal.PtrToStructure(pEventInfo, typeof(Sdk.Dahua.NET_DEV_EVENT_TRAFFIC_WITHOUT_SAFEBELT));
                        evi = new EventInfo();
                        evi.ID = m_ID.ToString();
                        evi.Time = newEvent.UTC.ToString();
                        evi.Type = "without safe belt(未系安全带)";
                        evi.GroupID = newEvent.stuFileInfo.nGroupId.ToString();
                        evi.Index = newEvent.stuFileInfo.bIndex.ToString();
                        evi.Count = newEvent.stuFileInfo.bCount.ToString();
                        evi.PlateNumber = newEvent.stuTrafficCar.szPlateNumber;
                        evi.PlateColor = newEvent.stuTrafficCar.szPlateColor;
                        evi.PlateType = newEvent.stuTrafficCar.szPlateType;
                        evi.VehicleColor = newEvent.stuTrafficCar.szVehicleColor;
                        evi.VehicleSize = GetVehicleSize((Sdk.Dahua.EM_VehicleSizeType)newEvent.stuTrafficCar.nVehicleSize);
                        evi.VehicleType = Encoding.Default.GetString(newEvent.stuVehicle.szObjectSubType);
                        evi.LaneNumber = newEvent.stuTrafficCar.nLane.ToString();
                        evi.Address = Marshal.PtrToStringAnsi(newEvent.stuTrafficCar.szDeviceAddress);
                        evi.FileLenth = newEvent.stuObject.stPicInfo.dwFileLenth;
                        evi.OffSet = newEvent.stuObject.stPicInfo.dwOffSet;
                        evi.BoundingBox = newEvent.stuObject.BoundingBox;
                        if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                        {
                            evi.Buffer = new byte[dwBufSize];
                            Marshal.Copy(pBuffer, evi.Buffer, 0, (int)dwBufSize);
                        }
                        m_ID++;
                    }
                    break;
                // Any other event type delivered by the ALL subscription is written to the trace
                // log in hexadecimal and produces no EventInfo. For example, a code of 255 logs
                // "Dahua eventType FF".
                default:
                    LogHelper.Trace(string.Format("Dahua eventType {0:X}", dwEventType));
                    break;
            }
            // Publishing happens once per recognised event, after the switch, so every case shares
            // the same conversion to PlateInfo.
            if (evi != null)
            {
                // PlateInfo receives the plate text, plate colour and vehicle colour, plus the
                // camera address from the inherited IP. The other EventInfo fields are not carried
                // over.
                var info = new PlateInfo() { Plate = evi.PlateNumber, PlateColor = evi.PlateColor, VehicleColor = evi.VehicleColor, CameraIP = IP };
                // GetImages returns a two-entry list in every path. The first entry becomes
                // PlateImage. The second, which is null unless the buffer was split, is assigned
                // to CloseUpImage by the count test below.
                var images = GetImages(evi);
                info.PlateImage = images?.FirstOrDefault();
                if (images != null && images.Count() > 1)
                {
                    info.CloseUpImage = images[1];
                }
                RaisePlateEvent(info);
            }
            return 0;
        }

        /// <summary>
        /// Splits the event's picture data using the offset and length reported for the detected
        /// object. When both are positive and fit inside the buffer, the bytes before the offset
        /// become the first picture and the FileLenth bytes from the offset become the second.
        /// Otherwise the whole buffer is the first picture and the second is null.
        /// </summary>
        private List<byte[]> GetImages(EventInfo evi)
        {
            List<byte[]> result = new List<byte[]>();
            var buffer = evi.Buffer;
            uint nImageLen = evi.FileLenth;
            uint nImageOff = evi.OffSet;
            var boundingBox = evi.BoundingBox;
            byte[] image1;
            byte[] image2 = null;
            // Example: with a 50000-byte buffer, OffSet 42000 and FileLenth 6000, the sum 48000
            // fits. The first picture is bytes 0 to 41999, the second is bytes 42000 to 47999, and
            // the last 2000 bytes go into neither. An OffSet of 0 fails this test, so the buffer
            // is not split.
            if (nImageLen > 0 && nImageOff > 0 && buffer != null && buffer.Length >= nImageOff + nImageLen)
            {
                image1 = new byte[nImageOff];
                Array.Copy(buffer, 0, image1, 0, nImageOff);
                image2 = new byte[nImageLen];
                Array.Copy(buffer, nImageOff, image2, 0, nImageLen);
            }
            else
            {
                // This may be null when the callback had no picture data; the list still gets the
                // null entry.
                image1 = buffer;
            }
            // The order is fixed: the callback uses index 0 as PlateImage and index 1 as
            // CloseUpImage.
            result.Add(image1);
            result.Add(image2);
            return result;
        }

        /// <summary>
        /// Takes one PlateInfo and starts every PlateReceived subscriber with it. Failures while
        /// starting them are logged, not thrown.
        /// </summary>
        private void RaisePlateEvent(PlateInfo e)
        {
            try
            {
                // BeginInvoke queues the listeners on the thread pool, so the SDK callback thread
                // returns without waiting for them. Delegate BeginInvoke accepts only a single
                // target, so each subscriber to PlateReceived is started on its own.
                var handler = PlateReceived;
                // The local copy is both checked and iterated. A subscriber that unsubscribes on
                // another thread between the check and the loop therefore cannot turn this into a
                // null dereference.
                if (handler != null)
                {
                    foreach (EventHandler<PlateInfo> h in handler.GetInvocationList())
                    {
                        // The catch below covers only starting a listener. An exception raised
                        // inside a listener is held for EndInvoke, which this code does not call.
                        h.BeginInvoke(this, e, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Turns the SDK size enum into a label that pairs English and Chinese text. The five
        /// listed sizes have their own labels. Any other value, including an int outside the enum's
        /// defined names, keeps the unknown label assigned first.
        /// </summary>
        private static string GetVehicleSize(Sdk.Dahua.EM_VehicleSizeType nVehicleSize)
        {
            string VehicleSizeType = "UnKnow(未知)";
            switch (nVehicleSize)
            {

                case Sdk.Dahua.EM_VehicleSizeType.Light_Duty:
                    VehicleSizeType = "Light-duty(小型车)";
                    break;
                case Sdk.Dahua.EM_VehicleSizeType.Medium:
                    VehicleSizeType = "Medium(中型车)";
                    break;
                case Sdk.Dahua.EM_VehicleSizeType.Oversize:
                    VehicleSizeType = "Oversize(大型车)";
                    break;
                case Sdk.Dahua.EM_VehicleSizeType.Minisize:
                    VehicleSizeType = "Minisize(微型车)";
                    break;
                case Sdk.Dahua.EM_VehicleSizeType.Largesize:
                    VehicleSizeType = "Largesize(长车)";
                    break;
                default:
                    break;
            }
            return VehicleSizeType;
        }

        /// <summary>
        /// Sends a strobe control chosen by DOIndex for channel 0, with a wait value of 5000.
        /// Nothing is returned, so failures reach only the log.
        /// </summary>
        public void SetDigitalOuput(int DOIndex, bool state)
        {
            try
            {
                // Only indexes 0 (OPEN_STROBE) and 1 (CLOSE_STROBE) have cases. With no default,
                // any other value leaves the switch without sending a command.
                switch (DOIndex)
                {
                    case 0:
                        var param = new Sdk.Dahua.NET_CTRL_OPEN_STROBE();
                        // dwSize carries the marshaled size of the structure, the same figure used
                        // for the allocation below.
                        param.dwSize = (uint)Marshal.SizeOf(typeof(Sdk.Dahua.NET_CTRL_OPEN_STROBE));
                        param.nChannelId = 0;
                        param.szPlateNumber = "";
                        // Allocated and freed inside this case, following the same pattern as
                        // ManualTrigger.
                        var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Sdk.Dahua.NET_CTRL_OPEN_STROBE)));
                        Marshal.StructureToPtr(param, ptrParam, true);
                        // The bool result is used only to decide whether to log the SDK's last
                        // error.
                        var openResult = Sdk.Dahua.NETClient.ControlDevice(m_LoginID, Sdk.Dahua.EM_CtrlType.OPEN_STROBE, ptrParam, 5000);
                        Marshal.FreeHGlobal(ptrParam);
                        if (!openResult)
                        {
                            LogHelper.Error(Sdk.Dahua.NETClient.GetLastError());
                        }
                        break;
                    case 1:
                        var param2 = new Sdk.Dahua.NET_CTRL_CLOSE_STROBE();
                        param2.dwSize = (uint)Marshal.SizeOf(typeof(Sdk.Dahua.NET_CTRL_CLOSE_STROBE));
                        param2.nChannelId = 0;
                        param2.nLocation = 0;
                        var ptrParam2 = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Sdk.Dahua.NET_CTRL_CLOSE_STROBE)));
                        Marshal.StructureToPtr(param2, ptrParam2, true);
                        var closeResult = Sdk.Dahua.NETClient.ControlDevice(m_LoginID, Sdk.Dahua.EM_CtrlType.CLOSE_STROBE, ptrParam2, 5000);
                        Marshal.FreeHGlobal(ptrParam2);
                        if (!closeResult)
                        {
                            LogHelper.Error(Sdk.Dahua.NETClient.GetLastError());
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either case are logged and not rethrown.
                LogHelper.Error(ex.Message); ;
            }
        }

        /// <summary>
        /// Raised through RaisePlateEvent on thread-pool threads, once per recognised analyser
        /// event. Handlers for different plates may overlap and finish in any order, and a
        /// PlateInfo's CloseUpImage may be null.
        /// </summary>
        public event EventHandler<PlateInfo> PlateReceived;

        /// <summary>
        /// Intermediate form of one analyser event, filled field by field in AnalyzerDataCallBack.
        /// The plate, colour and picture fields feed PlateInfo and GetImages; the rest keep event
        /// details as text.
        /// </summary>
        public class EventInfo
        {
            /// <summary>
            /// The sequence number taken from m_ID, as text.
            /// </summary>
            public string ID { get; set; }

            /// <summary>
            /// Text produced by the ToString of the structure's UTC member.
            /// </summary>
            public string Time { get; set; }

            /// <summary>
            /// An English label followed by its Chinese counterpart in parentheses, fixed per event
            /// case.
            /// </summary>
            public string Type { get; set; }

            /// <summary>
            /// Group ID, index and count all come from the event's file information and are stored
            /// as text.
            /// </summary>
            public string GroupID { get; set; }

            public string Index { get; set; }

            public string Count { get; set; }

            public string PlateNumber { get; set; }

            public string PlateType { get; set; }

            public string PlateColor { get; set; }

            public string VehicleType { get; set; }

            public string VehicleColor { get; set; }

            /// <summary>
            /// The label returned by GetVehicleSize.
            /// </summary>
            public string VehicleSize { get; set; }

            public string LaneNumber { get; set; }

            /// <summary>
            /// Read from a native ANSI string pointer; null when that pointer is zero.
            /// </summary>
            public string Address { get; set; }

            /// <summary>
            /// Picture length in bytes inside Buffer. Together with OffSet, it decides whether
            /// GetImages splits Buffer.
            /// </summary>
            public uint FileLenth { get; set; }

            /// <summary>
            /// Start of that picture within Buffer; a value of zero means GetImages does not split.
            /// </summary>
            public uint OffSet { get; set; }

            /// <summary>
            /// Managed copy of the callback's picture data, or null when the callback passed none.
            /// </summary>
            public byte[] Buffer { get; set; }

            /// <summary>
            /// The detected object's box, copied from the event's object data.
            /// </summary>
            public Sdk.Dahua.NET_A_RECT_EX BoundingBox { get; set; }
        }
    }
}
