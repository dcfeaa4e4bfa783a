/*
 * Runs one lane's entry and exit traffic. RefreshDevices resets the tip values and loads the
 * enabled devices whose passage id matches this lane, and it wires plate cameras and card readers
 * to OnPlateReceived and OnCardReceived. Each recognition fills the PassageSession for its
 * direction, captures photos and runs CheckAccess, which either marks the session released or
 * refuses it and clears it. A 100 ms timer polls both sessions, and a released session goes
 * through SaveGuardRecord, which stores the record, opens gates, updates lights, LEDs and speech,
 * saves photos and clears the session. The session fields, the per-direction tip dictionaries and
 * the two handler delegates are shared between the timer thread and device callbacks.
 */
using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Entity;
using Alvimex.Guard;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using ActionResult = Alvimex.Devices.ActionResult;

public sealed partial class LaneDevice
{
	/// <summary>
	/// Direction of the latest plate recognition. A card reader with no direction of its own uses
	/// it; before any plate arrives it holds the enum's default value.
	/// </summary>
	private InOutDirection lastDirection;
	/// <summary>
	/// Multicast target for log lines. It changes only through the compare-exchange loops below,
	/// and WriteLog invokes each target asynchronously.
	/// </summary>
	private EventHandler<MqttMessageEventArgs> messageHandler;
	/// <summary>
	/// Raised by NotifyRefresh after a guard record has been saved and the vehicle released.
	/// </summary>
	private EventHandler refreshHandler;
	private string passageId;
	private string passageName;
	/// <summary>
	/// Current entry session. ClearPassage sets it to null, and the next GetInRecord call builds a
	/// fresh session, so clearing is how a finished or refused entry gets dropped.
	/// </summary>
	private PassageSession inRecord;
	private PassageSession outRecord;
	/// <summary>
	/// Last entry session that received a plate or card. ClearPassage does not touch it, so it can
	/// still point at a session that has already been replaced.
	/// </summary>
	private PassageSession activeInRecord;
	private PassageSession activeOutRecord;
	/// <summary>
	/// Interval is 100 ms. The constructor starts it, and OnTimerElapsed switches it off while it
	/// works.
	/// </summary>
	private System.Timers.Timer timer = new System.Timers.Timer(100d) { Enabled = false };
	/// <summary>
	/// Values for [Key] placeholders in entry tips. The recognised plate or card vehicle goes under
	/// CarNumber, and InitTipValues fills the other keys.
	/// </summary>
	private readonly ConcurrentDictionary<TipKeys, string> entryTips = new ConcurrentDictionary<TipKeys, string>();
	private readonly ConcurrentDictionary<TipKeys, string> exitTips = new ConcurrentDictionary<TipKeys, string>();
	/// <summary>
	/// Guards only the lazy creation of inRecord and outRecord; the setters and ClearPassage write
	/// the fields without it.
	/// </summary>
	private readonly object syncRoot = new object();
	/// <summary>
	/// LoadDevices only appends to this list, and every device action below selects from it by
	/// interface type and direction.
	/// </summary>
	private List<IDevice> devices = new List<IDevice>();

	/// <summary>
	/// The timer starts here, before RefreshDevices. Early ticks therefore create sessions from
	/// whatever passage id and name are set at that moment.
	/// </summary>
	public LaneDevice()
	{
		this.timer.Elapsed += this.OnTimerElapsed;
		this.timer.Enabled = true;
	}
	/// <summary>
	/// These helpers return process-wide singletons, so every lane shares the same databases,
	/// options and tip texts.
	/// </summary>
	private DeviceDB GetDeviceDb()
	{
		return DeviceDB.Instance;
	}
	private AppOption GetOption()
	{
		return AppOption.Instance;
	}
	private EntranceGuardInfoRepository GetGuardRepository()
	{
		return EntranceGuardInfoRepository.Instance;
	}
	private CarPlanDb GetCarPlanDb()
	{
		return CarPlanDb.GetInstance();
	}
	private WeightInformationDb GetWeightDb()
	{
		return WeightInformationDb.GetInstance();
	}
	private GuardTips GetTips()
	{
		return GuardTips.GetInstance();
	}
	private GuardTipMessages GetTipMessages()
	{
		return GuardTipMessages.GetInstance();
	}
	/// <summary>
	/// 日志输出事件
	/// </summary>
	public void AddMessageHandler(EventHandler<MqttMessageEventArgs> handler)
	{
		// Adds a handler without a lock. It combines the handler with the delegate it read and
		// swaps the result in only if the field still holds that delegate; if another thread
		// changed it in between, it retries with the newer value.
		EventHandler<MqttMessageEventArgs> eventHandler = this.messageHandler;
		EventHandler<MqttMessageEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<MqttMessageEventArgs> value = (EventHandler<MqttMessageEventArgs>)Delegate.Combine(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler<MqttMessageEventArgs>>(ref this.messageHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}
	/// <summary>
	/// Same retry loop as AddMessageHandler. Delegate.Remove takes the last matching occurrence,
	/// leaves the delegate unchanged if the handler is absent, and yields null once the last
	/// handler is gone.
	/// </summary>
	public void RemoveMessageHandler(EventHandler<MqttMessageEventArgs> handler)
	{
		EventHandler<MqttMessageEventArgs> eventHandler = this.messageHandler;
		EventHandler<MqttMessageEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<MqttMessageEventArgs> value = (EventHandler<MqttMessageEventArgs>)Delegate.Remove(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler<MqttMessageEventArgs>>(ref this.messageHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}
	/// <summary>
	/// 用于清理窗口相关显示的事件
	/// </summary>
	public void AddRefreshHandler(EventHandler handler)
	{
		// Same lock-free combine loop as AddMessageHandler, applied to the refresh delegate.
		EventHandler eventHandler = this.refreshHandler;
		EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.refreshHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}
	/// <summary>
	/// Same lock-free removal loop as RemoveMessageHandler, applied to the refresh delegate.
	/// </summary>
	public void RemoveRefreshHandler(EventHandler handler)
	{
		EventHandler eventHandler = this.refreshHandler;
		EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.refreshHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}
	/// <summary>
	/// 车道ID
	/// </summary>
	public string GetPassageId()
	{
		return this.passageId;
	}
	/// <summary>
	/// 车道ID
	/// </summary>
	public void SetPassageId(string value)
	{
		this.passageId = value;
	}
	/// <summary>
	/// 车道名称
	/// </summary>
	public string GetPassageName()
	{
		return this.passageName;
	}
	/// <summary>
	/// 车道名称
	/// </summary>
	public void SetPassageName(string value)
	{
		this.passageName = value;
	}
	/// <summary>
	/// 注册到系统的设备
	/// </summary>
	public List<IDevice> GetDevices()
	{
		return this.devices;
	}
	/// <summary>
	/// 当前入口任务
	/// </summary>
	public PassageSession GetInRecord()
	{
		// Double-checked creation. The outer test skips the lock in the common case, and the inner
		// test stops two threads that both saw null from building two sessions. The session copies
		// the passage id and name as they are at creation time.
		if (this.inRecord == null)
		{
			lock (this.syncRoot)
			{
				if (this.inRecord == null)
				{
					// The new session takes the lane's passage id and name.
					PassageSession session = new PassageSession(InOutDirection.Entry);
					session.SetPassageId(this.GetPassageId());
					session.PassageName = this.GetPassageName();
					this.inRecord = session;
				}
			}
		}
		return this.inRecord;
	}
	/// <summary>
	/// Writes the field outside syncRoot. Passing null makes the next GetInRecord create a new
	/// session.
	/// </summary>
	private void SetInRecord(PassageSession session)
	{
		this.inRecord = session;
	}
	/// <summary>
	/// 当前出口任务
	/// </summary>
	public PassageSession GetOutRecord()
	{
		// Same double-checked creation as GetInRecord, but the new session has the Exit direction.
		if (this.outRecord == null)
		{
			lock (this.syncRoot)
			{
				if (this.outRecord == null)
				{
					PassageSession session = new PassageSession(InOutDirection.Exit);
					session.SetPassageId(this.GetPassageId());
					session.PassageName = this.GetPassageName();
					this.outRecord = session;
				}
			}
		}
		return this.outRecord;
	}
	private void SetOutRecord(PassageSession session)
	{
		this.outRecord = session;
	}
	/// <summary>
	/// 最近一个入口任务
	/// </summary>
	public PassageSession GetActiveInRecord()
	{
		return this.activeInRecord;
	}
	/// <summary>
	/// Set by the plate and card callbacks each time they pick the entry session.
	/// </summary>
	private void SetActiveInRecord(PassageSession session)
	{
		this.activeInRecord = session;
	}
	/// <summary>
	/// 最近一个出口任务
	/// </summary>
	public PassageSession GetActiveOutRecord()
	{
		return this.activeOutRecord;
	}
	private void SetActiveOutRecord(PassageSession session)
	{
		this.activeOutRecord = session;
	}
	/// <summary>
	/// 初始化车道
	/// </summary>
	public void RefreshDevices()
	{
		// Tip values are reset before devices load. Failures for a single device are caught inside
		// LoadDevices, so this catch only sees errors outside that loop, such as reading the
		// device list.
		try
		{
			this.InitTipValues();
			this.LoadDevices();
		}
		catch (Exception ex)
		{
			LogHelper.Error("入口车道（" + this.GetPassageName() + "）设备启动失败：" + ex.Message);
		}
	}
	/// <summary>
	/// 向本车道注册设备
	/// </summary>
	private void RegisterDevice(IDevice device)
	{
		// A null device is ignored rather than added to the list.
		if (device != null)
		{
			this.GetDevices().Add(device);
		}
	}
	private void LoadDevices()
	{
		DeviceFactory deviceFactory = DeviceFactory.Instance;
		// Selects enabled device rows whose PassageId equals this lane's id by string equality.
		// The query runs when the loop starts, using the id set at that moment.
		foreach (DeviceEntity current in from p in this.GetDeviceDb().GetList((DeviceEntity p) => p.Enable)
			where this.BelongsToPassage(p)
			select p)
		{
			try
			{
				IPlateCamera plateCamera = null;
				Device previewer = null;
				DeviceType deviceType;
				// The parse result is not checked. On failure deviceType keeps the enum's default
				// value and the switch acts on that value; a name with no matching case registers
				// nothing but raises no error. The overload used is case-sensitive.
				Enum.TryParse<DeviceType>(current.DeviceType, out deviceType);
				switch (deviceType)
				{
					case DeviceType.Gate:
						{
							// Gates are registered without a Connect call, unlike the other device
							// types.
							NormalGate normalGate = new NormalGate();
							DeviceExtensions.LoadNormalGate(normalGate, current);
							this.RegisterDevice(normalGate);
							break;
						}
					case DeviceType.SnapCamera:
						{
							// Snap cameras become the previewer, so their NewMessage text reaches
							// WriteLog, but they raise no plate events.
							Alvimex.Devices.Camera camera = deviceFactory.CreateSnapCamera(current.DeviceModel);
							DeviceExtensions.LoadCamera(camera, current);
							this.RegisterDevice(camera);
							previewer = camera;
							camera.Connect();
							break;
						}
					case DeviceType.PLC:
						{
							Plc plc = deviceFactory.CreatePlc(current.DeviceModel);
							DeviceExtensions.LoadDataPort((IDataPort)plc, current);
							this.RegisterDevice(plc);
							plc.Connect();
							break;
						}
					case DeviceType.PlateCamera:
						{
							Alvimex.Devices.Camera camera2 = deviceFactory.CreatePlateCamera(current.DeviceModel);
							DeviceExtensions.LoadCamera(camera2, current);
							this.RegisterDevice(camera2);
							plateCamera = (camera2 as IPlateCamera);
							// Devices are registered before they connect, so a device whose
							// Connect throws stays in the list; the catch below only logs it.
							plateCamera.IsDrawRecArea = this.GetOption().DrawCameraRecognitionArea;
							// A camera with DisablePlate set is still registered, captures photos
							// and previews, but never starts a session.
							if (!plateCamera.DisablePlate)
							{
								plateCamera.PlateReceived += this.OnPlateReceived;
							}
							previewer = camera2;
							camera2.Connect();
							break;
						}
					case DeviceType.Led:
						{
							Led led = deviceFactory.CreateLED(current.DeviceModel);
							DeviceExtensions.LoadLed(led, current);
							this.RegisterDevice(led);
							led.Connect();
							break;
						}
					case DeviceType.Speaker:
						{
							// Speakers are created with a null model rather than the row's
							// DeviceModel.
							NetSpeaker netSpeaker = deviceFactory.CreateSpeaker(null);
							DeviceExtensions.LoadNetSpeaker(netSpeaker, current);
							this.RegisterDevice(netSpeaker);
							netSpeaker.Connect();
							break;
						}
					case DeviceType.CardReader:
						{
							ICardReader cardReader = deviceFactory.CreateCardReader(current.DeviceModel);
							DeviceExtensions.LoadCardReader(cardReader, current);
							this.RegisterDevice(cardReader);
							// Card readers feed OnCardReceived, which maps the card to a vehicle
							// code and runs the same access checks as a plate.
							cardReader.CardReceived += this.OnCardReceived;
							cardReader.Connect();
							break;
						}
				}
				// Only snap and plate cameras set previewer, so only camera messages are forwarded
				// to the lane log.
				if (previewer != null)
				{
					previewer.NewMessage += this.OnDeviceMessage;
				}
			}
			catch (Exception ex)
			{
				// One failing device is logged and skipped, and loading continues with the next
				// row.
				this.WriteLog("实例化设备‘" + current?.DeviceName + "’出错，初始化失败：" + ex.Message);
			}
		}
	}
	private void OnDeviceMessage(object sender, string message)
	{
		this.WriteLog(message);
	}
	/// <summary>
	/// 定时处理出入口闸机任务
	/// </summary>
	private void OnTimerElapsed(object sender, ElapsedEventArgs e)
	{
		// The timer is switched off so no further ticks start while both sessions are processed.
		// The finally block turns it back on even after an exception, which keeps polling alive.
		// Calling GetInRecord and GetOutRecord here also recreates any session that ClearPassage
		// dropped.
		System.Timers.Timer timer = sender as System.Timers.Timer;
		try
		{
			timer.Enabled = false;
			PassageSession[] array = new PassageSession[]
			{
				this.GetInRecord(),
				this.GetOutRecord()
			};
			for (int i = 0; i < array.Length; i++)
			{
				PassageSession session = array[i];
				this.ProcessSession(session);
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error("闸机主时序异常：" + ex.Message);
		}
		finally
		{
			timer.Enabled = true;
		}
	}
	/// <summary>
	/// An enabled session is idle: once its end time passes, ResetSession shows standby and moves
	/// the end time on. A disabled session is busy with a vehicle: a released one is saved and the
	/// vehicle let through, and one busy longer than ProcessResetSeconds is cleared. Exceptions
	/// stay inside this method, so the exit session is still processed when the entry one fails.
	/// </summary>
	private void ProcessSession(PassageSession session)
	{
		try
		{
			if (session.GetEnabled())
			{
				if (DateTime.Now > session.GetEndTime())
				{
					this.ResetSession(session);
				}
			}
			else
			{
				if (session.IsReleased())
				{
					this.SaveGuardRecord(session, false);
				}
				if (this.CheckRetry(session))
				{
					this.SaveGuardRecord(session, false);
				}
				if (session.GetElapsedSeconds() > this.GetOption().ProcessResetSeconds)
				{
					LogHelper.Trace(string.Format("强制重置闸机状态，时序线程没有运行{0}秒。", session.GetElapsedSeconds()));
					this.ClearPassage(session.Direction);
					this.ResetSession(session);
				}
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error("处理闸机任务出错：" + ex.Message);
		}
	}
	private bool CheckRetry(PassageSession session)
	{
		bool result = false;
		try
		{
		}
		catch (Exception ex)
		{
			LogHelper.Error("执行过闸任务失败：" + ex.Message);
		}
		return result;
	}
	/// <summary>
	/// 策略处理完成后会过渡到此方法准备业务
	/// </summary>
	public bool SaveGuardRecord(PassageSession session, bool notWeighed)
	{
		bool result = false;
		try
		{
			EntranceGuardInfoEntity entranceGuardInfo;
			InOutDirection direction = session.Direction;
			string text = session.GetDeviceCode();
			// One timestamp string is shared by every time field on the record, so in, out, create
			// and update times match exactly.
			string text2 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			bool flag = true;
			if (direction == InOutDirection.Entry)
			{
				flag = true;
				entranceGuardInfo = new EntranceGuardInfoEntity();
				entranceGuardInfo.in_carnumber = text;
				entranceGuardInfo.in_time = text2;
				entranceGuardInfo.in_passage = this.GetPassageName();
				entranceGuardInfo.in_pass_id = this.GetPassageId();
				entranceGuardInfo.data_status = DataStatus.undone.ToString();
				entranceGuardInfo.create_user = UserSession.UserName();
				entranceGuardInfo.create_time = text2;
				entranceGuardInfo.update_user = UserSession.UserName();
				entranceGuardInfo.update_time = text2;
				// Consignee and variety come from the car plan that CheckCarPlan copied into the
				// session's plate number and toll id; without a plan they are whatever the session
				// held.
				entranceGuardInfo.consignee = session.GetPlateNo();
				entranceGuardInfo.variety = session.GetTollId();
			}
			else
			{
				// Looks for the open entry record that this exit should complete; records older
				// than EntryExpireHours are not matched.
				EntranceGuardInfoEntity entranceGuardInfoEntity = this.GetGuardRepository().FindLatestRecord(text, this.GetOption().EntryExpireHours);
				if (entranceGuardInfoEntity == null)
				{
					flag = true;
					entranceGuardInfo = new EntranceGuardInfoEntity();
					entranceGuardInfo.in_carnumber = text;
					entranceGuardInfo.create_user = UserSession.UserName();
					entranceGuardInfo.create_time = text2;
				}
				else
				{
					flag = false;
					entranceGuardInfo = entranceGuardInfoEntity;
				}
				entranceGuardInfo.out_carnumber = text;
				entranceGuardInfo.out_passage = this.GetPassageName();
				entranceGuardInfo.out_pass_id = this.GetPassageId();
				entranceGuardInfo.out_time = text2;
				entranceGuardInfo.update_user = UserSession.UserName();
				entranceGuardInfo.update_time = text2;
				entranceGuardInfo.data_status = DataStatus.completed.ToString();
			}
			entranceGuardInfo.upload_status = new int?(0);
			int num = 0;
			// Only new records receive a generated serial number. An updated exit record keeps the
			// serial it got at entry.
			if (flag)
			{
				if (session.GetChannelConfig() != ChannelConfig.None)
				{
					entranceGuardInfo.remark = session.GetChannelConfig().GetDescription<ChannelConfig>();
				}
				entranceGuardInfo.serial_number = this.GetGuardRepository().GenerateSerialNumber(this.GetPassageId());
			}
			// Only marks the record in memo1; ProcessSession always passes false.
			if (notWeighed)
			{
				entranceGuardInfo.memo1 = "过磅过车未成功称重！";
			}
			num = this.GetGuardRepository().Save(entranceGuardInfo, entranceGuardInfo.ID);
			string serial_number = entranceGuardInfo.serial_number;
			result = (num > 0);
			if (result)
			{
				if (direction == InOutDirection.Entry)
				{
					// Runs only after a successful save, so the newly generated serial is already
					// stored when it is passed along with the plate.
					this.GetGuardRepository().DeleteByDeviceIdAndSerial(text, serial_number);
				}
				string text3 = (direction == InOutDirection.Entry) ? "进" : "出";
				OperationLogger.Log(string.Concat(new object[]
				{
					"通行事件：",
					text3,
					"车",
					text,
					"，单号",
					serial_number,
					"，备注：",
					entranceGuardInfo?.memo1
				}), this.GetPassageName());
				this.WriteLog(text3 + "闸道任务（" + entranceGuardInfo.serial_number + "）已启动：" + entranceGuardInfo.in_carnumber);
				// Release comes before saving photos, so the gate does not wait on file writes.
				// SavePhotos needs the serial number to build its folder and file names.
				this.ReleaseVehicle(session);
				this.SavePhotos(session, entranceGuardInfo.serial_number);
				this.NotifyRefresh();
			}
			else
			{
				this.WriteLog("更新闸道任务失败。");
			}
			this.ClearPassage(session.Direction);
			if (this.GetOption().DordadorUpLoadData)
			{
				// Uploading runs on the thread pool whether or not the save succeeded, and it uses
				// the same entity object that was just saved.
				Task.Run(delegate
				{
					UploadGuardRecord(entranceGuardInfo);
				});
			}
		}
		catch (Exception ex)
		{
			this.WriteLog("过渡到业务环节出错：" + ex.Message);
		}
		return result;
	}
	/// <summary>
	/// 抓拍图片
	/// </summary>
	public void CapturePhotos(PassageSession session)
	{
		DateTime now = DateTime.Now;
		InOutDirection direction = session.Direction;
		IEnumerable<Alvimex.Devices.Camera> cameras = from p in this.GetDevices()
			where p is Alvimex.Devices.Camera && (p.Direction == InOutDirection.None || p.Direction == direction)
			select p as Alvimex.Devices.Camera;
		if (session.Handlers.ContainsKey("抓拍"))
		{
			cameras = cameras.Where(NeedsCapture);
		}
		foreach (Alvimex.Devices.Camera current in cameras)
		{
			try
			{
				byte[] array = current.Capture();
				if (array != null && array.Length != 0)
				{
					CacheRecord cacheRecord = new CacheRecord();
					cacheRecord.SetKey("抓拍" + current.DeviceName);
					cacheRecord.SetData(array);
					session.Handlers[cacheRecord.GetKey()] = cacheRecord;
				}
				else
				{
					LogHelper.Error("设备（" + current.DeviceName + "）未拍摄到有效图片。");
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error(current?.DeviceName + "抓拍失败：" + ex.Message);
			}
		}
		// Elapsed time across all cameras, in milliseconds rounded to three decimals, for debug
		// logging.
		double num = Math.Round((DateTime.Now - now).TotalMilliseconds, 3);
		LogHelper.Debug(string.Format("抓拍照片耗时（{0}ms）。", num));
	}
	/// <summary>
	/// 保存抓拍图片文件
	/// </summary>
	private void SavePhotos(PassageSession session, string serialNumber)
	{
		try
		{
			CacheRecord[] array = session.Handlers.Values.ToArray<CacheRecord>();
			string text = string.Concat(new string[]
			{
				serialNumber.Substring(0, 4),
				"/",
				serialNumber.Substring(0, 6),
				"/",
				serialNumber.Substring(0, 8)
			});
			string fullPath = Path.GetFullPath(this.GetOption().PicturePath + "/" + text);
			InOutDirection inOutDirection = session.Direction;
			FileHelper.CreateDirectory(fullPath, null);
			CacheRecord[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				CacheRecord cacheRecord = array2[i];
				byte[] data = cacheRecord.GetData();
				if (data != null && data.Length != 0)
				{
					try
					{
						// The file name is serial-direction-key.jpg, where the direction is the
						// enum name such as Entry. One image that fails to encode is logged while
						// the rest are still written.
						string fullPath2 = Path.GetFullPath(string.Format("{0}/{1}-{2}-{3}.jpg", new object[]
						{
							fullPath,
							serialNumber,
							inOutDirection,
							cacheRecord.GetKey()
						}));
						KDImage.EncodeFromBytes(data, fullPath2);
					}
					catch (Exception ex)
					{
						LogHelper.Error("保存图片‘" + cacheRecord.GetKey() + "’出错：" + ex.Message);
					}
				}
			}
			this.WriteLog("\r\n图片保存完毕。");
		}
		catch (Exception ex2)
		{
			this.WriteLog("保存图片失败：" + ex2.Message);
			LogHelper.Error(ex2.Message);
		}
	}
	/// <summary>
	/// 抓拍资源文件
	/// </summary>
	public void CaptureCameraImages(InOutDirection direction, string folder, string prefix)
	{
		foreach (Camera current in from p in this.GetDevices()
			where p is Camera && p.Direction == direction
			select p as Camera)
		{
			try
			{
				byte[] array = current.Capture();
				if (array != null && array.Length != 0)
				{
					string text = string.Format("{0}/{1}-{2}-{3}.jpg", new object[]
					{
						folder,
						prefix,
						direction,
						current.DeviceName
					});
					text = Path.GetFullPath(text);
					KDImage.EncodeFromBytes(array, text);
				}
				else
				{
					LogHelper.Error("设备（" + current.DeviceName + "）未拍摄到有效图片。");
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error(current?.DeviceName + "抓拍失败：" + ex.Message);
			}
		}
	}
	/// <summary>
	/// 播报提示
	/// </summary>
	private void SpeakTip(InOutDirection direction, string text)
	{
		if (!string.IsNullOrWhiteSpace(text))
		{
			text = this.ReplaceTipKeys(direction, text);
			this.Speak(direction, text);
		}
	}
	/// <summary>
	/// 播报显示的同一提示信息
	/// </summary>
	public void Speak(InOutDirection direction, string text)
	{
		// PC speech and device speech are separate switches, so a tip can be spoken in both
		// places, one place or neither.
		if (this.GetOption().PCSpeechEnable)
		{
			MsSpeech.Instance.SpeakAsync(text);
		}
		if (this.GetOption().DeviceSpeechEnable)
		{
			this.SpeakOnDevices(direction, text);
		}
	}
	/// <summary>
	/// 播报显示的同一提示信息
	/// </summary>
	public void SpeakOnDevices(InOutDirection direction, string text)
	{
		// Speakers facing this direction or facing none all get the same text. A failure on one
		// speaker is logged and the rest still speak.
		foreach (Alvimex.Devices.ISpeech current in from p in this.GetDevices()
			where p is Alvimex.Devices.ISpeech && (p.Direction == InOutDirection.None || p.Direction == direction)
			select p as Alvimex.Devices.ISpeech)
		{
			try
			{
				if (current == null)
				{
					continue;
				}
				current.Speak(text);
			}
			catch (Exception ex)
			{
				LogHelper.Error("播报异常：" + ex.Message);
			}
		}
	}
	/// <summary>
	/// 发送带样式的提示
	/// </summary>
	public void ShowOnLeds(InOutDirection direction, string text)
	{
		// After placeholders are filled, the text is split on the exact "<br/>" marker into LED
		// lines. For example, "[CarNumber]<br/>Welcome" becomes the car number and "Welcome".
		if (!string.IsNullOrWhiteSpace(text))
		{
			text = this.ReplaceTipKeys(direction, text);
			string[] array = text.Split(new string[]
			{
				"<br/>"
			}, StringSplitOptions.None);
			this.DisplayOnLeds(direction, array);
		}
	}
	/// <summary>
	/// 发送多行提示
	/// </summary>
	public void DisplayOnLeds(InOutDirection direction, string[] lines)
	{
		// Each LED displays on its own thread-pool task, so this returns before any display
		// finishes. A failed ActionResult is logged from inside the task, while the surrounding
		// catch only covers starting the task.
		foreach (Alvimex.Devices.ILed current in from p in this.GetDevices()
			where p is Alvimex.Devices.ILed && (p.Direction == InOutDirection.None || p.Direction == direction)
			select p as Alvimex.Devices.ILed)
		{
			try
			{
				if (current != null)
				{
					// Copies the loop variable into a local so each task keeps the LED it was
					// started for.
					Alvimex.Devices.ILed led = current;
					Task.Run(delegate
					{
						ActionResult actionResult = led.DisplayLines(lines);
						if (!actionResult.Success)
						{
							this.WriteLog(string.Concat(new string[]
							{
								"LED",
								led.DeviceName,
								"(",
								led.IP,
								") 显示提示失败：",
								actionResult.Message
							}));
						}
					});
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error("LED异常：" + ex.Message);
			}
		}
	}
	/// <summary>
	/// 抬杆
	/// </summary>
	public void OpenGates(InOutDirection direction, string reason)
	{
		// Gates facing this direction or facing none open one after another on the calling thread,
		// so a slow gate delays the ones after it. The reason text is included in the log line.
		foreach (IGate current in from p in this.GetDevices()
			where p is IGate && (p.Direction == InOutDirection.None || p.Direction == direction)
			select p as IGate)
		{
			try
			{
				if (current != null)
				{
					DateTime now = DateTime.Now;
					current.OpenGate();
					double num = Math.Round((DateTime.Now - now).TotalMilliseconds, 2);
					this.WriteLog(this.GetPassageName() + "执行" + current.DeviceName + "时长(" + reason);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error("关闸异常：" + ex.Message);
			}
		}
	}
	/// <summary>
	/// 落闸
	/// </summary>
	public void CloseGates(InOutDirection direction)
	{
		// Uses the same direction rule as OpenGates, sending CloseGate to each matching gate and
		// isolating failures per gate.
		foreach (IGate current in from p in this.GetDevices()
			where p is IGate && (p.Direction == InOutDirection.None || p.Direction == direction)
			select p as IGate)
		{
			try
			{
				if (current == null)
				{
					continue;
				}
				current.CloseGate();
			}
			catch (Exception ex)
			{
				LogHelper.Error("关闸异常：" + ex.Message);
			}
		}
	}
	/// <summary>
	/// 触发绿灯
	/// </summary>
	public void TurnGreenLights(InOutDirection direction)
	{
		// Lights facing this direction or facing none switch to green. ReleaseVehicle calls this
		// right after opening the gates.
		foreach (ITrafficLight current in from p in this.GetDevices()
			where p is ITrafficLight && (p.Direction == InOutDirection.None || p.Direction == direction)
			select p as ITrafficLight)
		{
			try
			{
				if (current == null)
				{
					continue;
				}
				current.TurnGreenLight();
			}
			catch (Exception ex)
			{
				LogHelper.Error("关闸异常：" + ex.Message);
			}
		}
	}
	/// <summary>
	/// 触发红灯
	/// </summary>
	public void TurnRedLights(InOutDirection direction)
	{
		// Lights facing this direction or facing none switch to red. ResetSession calls this when
		// a session returns to standby.
		foreach (ITrafficLight current in from p in this.GetDevices()
			where p is ITrafficLight && (p.Direction == InOutDirection.None || p.Direction == direction)
			select p as ITrafficLight)
		{
			try
			{
				if (current == null)
				{
					continue;
				}
				current.TurnRedLight();
			}
			catch (Exception ex)
			{
				LogHelper.Error("关闸异常：" + ex.Message);
			}
		}
	}
	/// <summary>
	/// Decides whether a recognised vehicle may pass. The checks run in a fixed order: simple-guard
	/// mode releases at once; then come the disabled time window, the unknown-vehicle rule, the
	/// blacklist, the whitelist and the plugin form; last come the direction-specific record
	/// checks. A refusal speaks and shows a tip and clears the session. A pass only sets the
	/// released flag, and the timer's next tick does the saving and gate opening.
	/// </summary>
	private void CheckAccess(PassageSession session)
	{
		string text = session.GetDeviceCode();
		InOutDirection direction = session.Direction;
		EnumHelper.GetDescription<InOutDirection>(direction);
		if (this.GetOption().IsSimpleGuard)
		{
			session.SetReleased(true);
		}
		else if (this.IsInDisabledTime())
		{
			this.SpeakTip(direction, this.GetTipMessages().DisabledTime);
			this.ShowOnLeds(direction, this.GetTips().DisabledTimeTip);
			this.WriteLog(text + "处于不受控名单中。");
			this.ClearPassage(direction);
		}
		else if (this.GetOption().UnknownCarForbidden && KeywordChecker.MatchesKnownValue(text))
		{
			this.SpeakTip(direction, this.GetTipMessages().UnknownVehicle);
			this.ShowOnLeds(direction, this.GetTips().UnknownVehicleTip);
			this.WriteLog(text + "未发放电子标签。");
			this.ClearPassage(direction);
		}
		else if (this.IsInBlackList(text))
		{
			this.SpeakTip(direction, this.GetTipMessages().Blacklist);
			this.ShowOnLeds(direction, this.GetTips().BlacklistTip);
			this.WriteLog(text + "处于黑名单");
			this.ClearPassage(direction);
		}
		else
		{
			// The latest record within EntryExpireHours is kept as the session payload. Entry
			// treats it as unfinished business, while exit requires it unless
			// AllowExitWithoutEntryRecord is set.
			EntranceGuardInfoEntity entranceGuardInfoEntity = this.GetGuardRepository().FindLatestRecord(text, this.GetOption().EntryExpireHours);
			session.SetPayload(entranceGuardInfoEntity);
			if (this.IsInWhiteList(text))
			{
				session.SetChannelConfig(ChannelConfig.过磅过车);
				session.SetReleased(true);
				this.SpeakTip(direction, this.GetTipMessages().Whitelist);
				this.ShowOnLeds(direction, this.GetTips().WhitelistTip);
			}
			else
			{
				// A missing plugin gives null, which is handled like a false result, so the
				// direction checks below still run.
				bool? flag2 = AppRuntime.GetPlugin()?.TryOpenForm(session);
				if (flag2 == true)
				{
					session.SetReleased(true);
				}
				else if (direction == InOutDirection.Entry)
				{
					if (entranceGuardInfoEntity != null)
					{
						// With ObsoleteUndoneRecord on, old unfinished records are deleted and
						// entry goes on to the car plan check; with it off, the vehicle is
						// refused.
						if (this.GetOption().ObsoleteUndoneRecord)
						{
							int num = this.GetGuardRepository().DeleteByDeviceId(text, "2020-01-01");
							if (num > 0)
							{
								string text2 = string.Format("{0}发现未完成记录有（{1}）个！", text, num);
								this.WriteLog(text2);
								LogHelper.Trace(text2);
							}
						}
						else
						{
							this.WriteLog(text + "还未完成（" + entranceGuardInfoEntity.serial_number + "），不允许入闸！");
							this.Speak(direction, text + "未完成预约投标，不允许入闸！");
							this.DisplayOnLeds(direction, new string[]
							{
								text,
								"车未完成预约投标",
								"不许进入！"
							});
							this.ClearPassage(direction);
							return;
						}
					}
					// Entry is released only when CheckCarPlan returns true. A false return has
					// already shown its own refusal and cleared the session.
					if (this.CheckCarPlan(session, text))
					{
						session.SetReleased(true);
					}
				}
				else if (entranceGuardInfoEntity == null && !this.GetOption().AllowExitWithoutEntryRecord)
				{
					this.WriteLog(text + "没有入闸记录");
					this.Speak(direction, text + "车没有入闸记录，不允许出闸。");
					this.DisplayOnLeds(direction, new string[]
					{
						text,
						"车没有入闸记录",
						"不允许出闸！"
					});
					this.ClearPassage(direction);
				}
				else if (this.GetOption().NotAllowUndoneWeighing)
				{
					weight_informationEntity weight_informationEntity = this.GetWeightDb().FindIfNotBlank(text);
					// The stored weighing status is lowercased before it is compared with the
					// undone enum name, and a null status counts as empty. Exit is refused only
					// when such a record exists and is still undone.
					string text3 = (weight_informationEntity != null) ? (weight_informationEntity.data_status ?? string.Empty).ToLower() : null;
					if (weight_informationEntity != null && text3 == DataStatus.undone.ToString())
					{
						this.WriteLog(text + "过磅未完成（" + weight_informationEntity?.serial_number + "）");
						this.Speak(direction, text + "过磅未完成");
						this.DisplayOnLeds(direction, new string[]
						{
							text,
							"过磅未完成",
							"不许离开！"
						});
						this.ClearPassage(direction);
					}
					else
					{
						session.SetReleased(true);
					}
				}
				else
				{
					session.SetReleased(true);
				}
			}
		}
	}
	/// <summary>
	/// 识别系统回调
	/// </summary>
	private void OnPlateReceived(object sender, PlateInfo plateInfo)
	{
		Camera camera = sender as Camera;
		try
		{
			string plate = plateInfo.Plate;
			InOutDirection inOutDirection = camera.Direction;
			if (inOutDirection == InOutDirection.None)
			{
				inOutDirection = InOutDirection.Entry;
			}
			// Updated before the duplicate check, so a card read with no direction follows this
			// plate's direction even when the plate is then ignored.
			this.lastDirection = inOutDirection;
			string description = inOutDirection.GetDescription<InOutDirection>();
			PassageSession session;
			if (inOutDirection == InOutDirection.Exit)
			{
				session = this.GetOutRecord();
				this.SetActiveOutRecord(session);
				this.exitTips[TipKeys.CarNumber] = plate;
			}
			else
			{
				session = this.GetInRecord();
				this.SetActiveInRecord(session);
				this.entryTips[TipKeys.CarNumber] = plate;
			}
			string text = description + "方向进行车牌识别:" + plate;
			this.RecordDayLog(text);
			this.WriteLog(text);
			if (plate != session.GetDeviceCode())
			{
				session.SetDeviceCode(plate);
			}
			session.SetDeviceCode(plate);
			// Marking the session busy happens before the duplicate check, so an ignored plate
			// still leaves it disabled without release. Here ProcessSession's ProcessResetSeconds
			// check is what eventually clears it.
			session.SetEnabled(false);
			session.BeginTime = DateTime.Now;
			CacheRecord cacheRecord = new CacheRecord();
			cacheRecord.SetKey("抓拍");
			cacheRecord.SetData(plateInfo.PlateImage);
			session.Handlers[cacheRecord.GetKey()] = cacheRecord;
			// Cut-off for duplicate reads: with a SamePlateInterval of 60, any record for this
			// plate and direction from the last 60 seconds makes the plate be ignored.
			DateTime now = DateTime.Now.AddSeconds((double)(-(double)this.GetOption().SamePlateInterval));
			EntranceGuardInfoEntity entranceGuardInfoEntity = this.GetGuardRepository().FindLatestByDirection(plate, now, inOutDirection);
			if (entranceGuardInfoEntity != null)
			{
				this.WriteLog(string.Format("车辆上次记录离现在准确时间差小于系统设置的{0}秒,{1}单据，出闸时间{2},进闸时间{3}。", new object[]
				{
					plate,
					this.GetOption().SamePlateInterval,
					entranceGuardInfoEntity.serial_number,
					entranceGuardInfoEntity?.out_time ?? entranceGuardInfoEntity.in_time
				}));
				return;
			}
			this.CapturePhotos(session);
			this.CheckAccess(session);
		}
		catch (Exception ex)
		{
			this.WriteLog("处理车牌识别事件失败：" + ex.Message);
			LogHelper.Error("处理车牌识别事件失败：" + ex.Message);
		}
	}
	/// <summary>
	/// 读卡机回调
	/// </summary>
	private void OnCardReceived(object sender, CardEventArgs e)
	{
		try
		{
			string cardId = e.CardId;
			string text = "读卡器识别到卡号:" + cardId;
			this.RecordDayLog(text);
			this.WriteLog(text);
			string text2 = ConfigDB.Instance.GetValueByKey(cardId);
			if (!string.IsNullOrWhiteSpace(text2))
			{
				ICardReader cardReader = sender as ICardReader;
				InOutDirection direction = cardReader.Direction;
				if (direction == InOutDirection.None)
				{
					direction = this.lastDirection;
					string description = direction.GetDescription<InOutDirection>();
					this.WriteLog("使用上次识别到通行方向" + description);
				}
				PassageSession session;
				if (direction == InOutDirection.Exit)
				{
					session = this.GetOutRecord();
					this.SetActiveOutRecord(session);
					this.exitTips[TipKeys.CarNumber] = text2;
				}
				else
				{
					session = this.GetInRecord();
					this.SetActiveInRecord(session);
					this.entryTips[TipKeys.CarNumber] = text2;
				}
				session.SetDeviceCode(text2);
				session.SetDeviceName(text2);
				session.SetEnabled(false);
				// Photos are taken only if the session holds no images yet, so images from an
				// earlier plate read on the same session are kept.
				if (session.Handlers.Count < 1)
				{
					this.CapturePhotos(session);
				}
				this.CheckAccess(session);
			}
			else
			{
				this.WriteLog(cardId + "未绑定车辆");
			}
		}
		catch (Exception ex)
		{
			string text3 = "处理读卡事件出错：" + ex.Message;
			LogHelper.Error(text3);
			this.WriteLog(text3);
		}
	}
	/// <summary>
	/// Returns true when DisableEveryday is on and the current time falls in the daily window. Both
	/// bounds are reduced to hour-and-minute text and reparsed, so only their time of day counts; a
	/// failed parse leaves DateTime.MinValue. When begin is later than end, the window wraps past
	/// midnight: begin 22:00 and end 06:00 gives today 00:00–06:00 and 22:00–24:00. Both ends of
	/// each range are inclusive.
	/// </summary>
	private bool IsInDisabledTime()
	{
		bool result = false;
		if (this.GetOption().DisableEveryday)
		{
			DateTime dateTime;
			DateTime.TryParse(this.GetOption().DisableBeginTime.ToString("HH:mm:"), out dateTime);
			DateTime dateTime2;
			DateTime.TryParse(this.GetOption().DisableEndTime.ToString("HH:mm:"), out dateTime2);
			List<DateTime[]> list = new List<DateTime[]>();
			if (dateTime > dateTime2)
			{
				list.Add(new DateTime[]
				{
					DateTime.Today,
					dateTime2
				});
				list.Add(new DateTime[]
				{
					dateTime,
					DateTime.Today.AddDays(1.0)
				});
			}
			else
			{
				list.Add(new DateTime[]
				{
					dateTime,
					dateTime2
				});
			}
			DateTime now = DateTime.Now;
			foreach (DateTime[] array in list)
			{
				if (now >= array.First<DateTime>() && now <= array.Last<DateTime>())
				{
					result = true;
					break;
				}
			}
		}
		return result;
	}
	/// <summary>
	/// 是否存在于黑名单
	/// </summary>
	private bool IsInBlackList(string plate)
	{
		// Returns false whenever the blacklist option is off or the plate is blank, without
		// touching the database.
		bool flag = false;
		if (this.GetOption().BlackListEnable && !string.IsNullOrWhiteSpace(plate))
		{
			BlackListEntity blackListEntity = BlackListDb.Instance.FindByKey(plate);
			flag = (blackListEntity != null);
		}
		return flag;
	}
	/// <summary>
	/// 是否存在于白名单
	/// </summary>
	private bool IsInWhiteList(string plate)
	{
		// Returns false whenever the whitelist option is off or the plate is blank; otherwise any
		// row found for the plate counts as a match.
		bool result = false;
		if (this.GetOption().WhiteListEnable && !string.IsNullOrWhiteSpace(plate))
		{
			result = (WhiteListDB.Instance.GetByKey(plate) != null);
		}
		return result;
	}
	/// <summary>
	/// 校验车辆预约计划
	/// </summary>
	private bool CheckCarPlan(PassageSession session, string plate)
	{
		InOutDirection direction = session.Direction;
		bool flag = false;
		if (this.GetOption().EntranceNeedCarPlan)
		{
			car_planEntity car_planEntity = this.GetCarPlanDb().FindActivePlan(plate);
			if (car_planEntity != null)
			{
				session.SetChannelConfig(ChannelConfig.限制车辆);
				session.SetPlateNo(car_planEntity.consignee);
				session.SetTollId(car_planEntity.variety);
				session.SetRemark(car_planEntity.driver);
				if (this.GetOption().CheckMinBalance)
				{
					string consignee = car_planEntity.consignee;
					flag = PresetChecker.Instance.IsPresetAllowed(consignee);
					if (!flag)
					{
						this.WriteLog(plate + "收货户" + consignee + "账户余额不足！");
						this.Speak(direction, plate + "收货户" + consignee + "账户余额不足！");
						this.DisplayOnLeds(direction, new string[]
						{
							plate,
							consignee,
							"账户余额不足",
							"不允许进入"
						});
						OperationLogger.Log(plate + "收货户" + consignee + "账户余额不足！", this.GetPassageName());
						this.ClearPassage(direction);
					}
				}
				else
				{
					flag = true;
				}
			}
			else
			{
				this.WriteLog(plate + "未登记预约信息！");
				this.SpeakTip(direction, this.GetTipMessages().MissingCarPlan);
				this.ShowOnLeds(direction, this.GetTips().MissingCarPlanTip);
				this.ClearPassage(direction);
			}
		}
		else
		{
			flag = true;
		}
		return flag;
	}
	/// <summary>
	/// 复位闸机任务
	/// </summary>
	private void ResetSession(PassageSession session)
	{
		if (session.GetEnabled())
		{
			InOutDirection direction = session.Direction;
			InOutDirection inOutDirection = direction;
			if (inOutDirection != InOutDirection.None)
			{
				if (inOutDirection == InOutDirection.Entry)
				{
					this.ShowOnLeds(direction, this.GetTips().EntryStandbyTip);
				}
				else if (inOutDirection == InOutDirection.Exit)
				{
					this.ShowOnLeds(direction, this.GetTips().ExitStandbyTip);
				}
			}
			else
			{
				LogHelper.Error("无法判断闸机通行方向！");
			}
			this.TurnRedLights(direction);
			session.SetEndTime(DateTime.Now.AddMinutes(5.0));
		}
	}
	/// <summary>
	/// 放行车辆
	/// </summary>
	private void ReleaseVehicle(PassageSession session)
	{
		DateTime now = DateTime.Now;
		InOutDirection direction = session.Direction;
		string text = session.GetDeviceCode();
		string[] array = new string[0];
		InOutDirection inOutDirection = direction;
		if (inOutDirection != InOutDirection.Entry)
		{
			if (inOutDirection == InOutDirection.Exit)
			{
				array = new string[]
				{
					session.GetDeviceCode(),
					"车完成出场过磅",
					"落闸启动！",
					this.GetOption().CompanyName
				};
			}
		}
		else
		{
			array = new string[]
			{
				session.GetDeviceCode(),
				"车比对成功",
				"抬杆启动！",
				this.GetOption().CompanyName
			};
		}
		this.OpenGates(direction, "100");
		this.TurnGreenLights(direction);
		this.DisplayOnLeds(direction, array);
		this.Speak(direction, session.GetDeviceCode() + "，请通行。");
		// On exit the vehicle's car plans are deleted, so a plan covers one entry-and-exit trip.
		if (direction == InOutDirection.Exit && this.GetOption().EntranceNeedCarPlan)
		{
			this.GetCarPlanDb().DeletePlans(text);
		}
		double num = Math.Round((DateTime.Now - now).TotalMilliseconds, 3);
		LogHelper.Debug(string.Format("最终上岗阶段耗时（{0}ms）。", num));
	}
	/// <summary>
	/// 通知业务更新
	/// </summary>
	private void NotifyRefresh()
	{
		try
		{
			EventHandler eventHandler = this.refreshHandler;
			if (eventHandler != null)
			{
				eventHandler(this, EventArgs.Empty);
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error("业务刷新出错：" + ex.Message);
		}
	}
	/// <summary>
	/// 输出日志信息
	/// </summary>
	private void WriteLog(string message)
	{
		try
		{
			LogHelper.Trace("车道" + this.GetPassageName() + "日志输出:" + message);
			MqttMessageEventArgs eventArgs = new MqttMessageEventArgs(this, message);
			EventHandler<MqttMessageEventArgs> eventHandler = this.messageHandler;
			if (eventHandler != null)
			{
				foreach (EventHandler<MqttMessageEventArgs> handler in eventHandler.GetInvocationList())
				{
					handler.BeginInvoke(this, eventArgs, null, null);
				}
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error("输出日志出错：" + ex.Message);
		}
	}
	/// <summary>
	/// 清理车道当前任务
	/// </summary>
	public void ClearPassage(InOutDirection direction)
	{
		InOutDirection inOutDirection = direction;
		if (inOutDirection != InOutDirection.Entry)
		{
			if (inOutDirection == InOutDirection.Exit)
			{
				this.SetOutRecord(null);
			}
		}
		else
		{
			this.SetInRecord(null);
		}
		LogHelper.Trace(string.Format("清理窗口临时数据（{0}）。", direction));
	}
	/// <summary>
	/// Called by RefreshDevices. It empties CarNumber for both directions and copies the company,
	/// station and passage names as they are at that time, so later name changes show in tips only
	/// after another refresh.
	/// </summary>
	private void InitTipValues()
	{
		IDictionary<TipKeys, string>[] array = new IDictionary<TipKeys, string>[]
		{
			this.entryTips,
			this.exitTips
		};
		for (int i = 0; i < array.Length; i++)
		{
			IDictionary<TipKeys, string> dictionary = array[i];
			dictionary[TipKeys.CarNumber] = string.Empty;
			dictionary[TipKeys.CompanyName] = this.GetOption().CompanyName;
			dictionary[TipKeys.StationName] = this.GetOption().StationName;
			dictionary[TipKeys.PassageName] = this.GetPassageName();
		}
	}
	/// <summary>
	/// Replaces each [Name] placeholder with the value for that key in the given direction's tips.
	/// Names are parsed ignoring case, but the replacement searches for the enum's own spelling, so
	/// "[carnumber]" is left as it is while "[CarNumber]" becomes the stored plate. The enum's
	/// default member is never substituted, and a key with no value leaves its placeholder in
	/// place.
	/// </summary>
	private string ReplaceTipKeys(InOutDirection direction, string tip)
	{
		if (!string.IsNullOrWhiteSpace(tip))
		{
			string[] array = tip.ExtractPairSignWords('[', ']');
			ConcurrentDictionary<TipKeys, string> concurrentDictionary = (direction == InOutDirection.Exit) ? this.exitTips : this.entryTips;
			if (array != null && array.Count<string>() > 0)
			{
				string[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					string value = array2[i];
					TipKeys tipKeys = EnumHelper.ToEnum<TipKeys>(value, true);
					if (tipKeys != default(TipKeys))
					{
						string text;
						concurrentDictionary.TryGetValue(tipKeys, out text);
						if (text != null)
						{
							tip = tip.Replace(string.Format("[{0}]", tipKeys), text);
						}
					}
				}
			}
		}
		return tip;
	}
	/// <summary>
	/// 记录日志
	/// </summary>
	private void RecordDayLog(string message)
	{
		DayLogStore.Instance.AddLog(message, this.GetPassageName(), UserSession.UserName());
	}
	/// <summary>
	/// 设备是否属于本车道
	/// </summary>
	private bool BelongsToPassage(DeviceEntity device)
	{
		return device.PassageId == this.GetPassageId();
	}
}
