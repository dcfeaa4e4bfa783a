/*
 * Uploads gate entry and exit records, with their pictures and videos, to the cloud platform, and
 * polls the cloud for gate-open permissions. A singleton builds one ScheduledTask per task type,
 * enables them from configuration, and starts a 15-second timer. On each tick, Check starts the
 * callback of every active, idle, due task on the thread pool. The upload callback first clears
 * stored records at most every three minutes, then uploads up to 100 pending serial numbers one
 * per second and writes the result status back. The permission callback checks every pending
 * passage/plate pair and raises the permission event for each plate the cloud approves.
 */
using Alvimex.Comm;
using Alvimex.Entity;
using Alvimex.Guard;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;

/// <summary>
/// 云平台业务类
/// </summary>
public sealed class GuardSyncService
{
    /// <summary>
    /// 收到开杆许可事件
    /// </summary>
    public sealed class GatePermissionEventArgs : EventArgs
    {
        /// <summary>
        /// 关卡Ip
        /// </summary>
        public string passage { get; set; }

        /// <summary>
        /// 车牌
        /// </summary>
        public string carNumber { get; set; }

        /// <summary>
        /// 是否是入场车辆
        /// </summary>
        public bool isInCar { get; set; }
    }
    /// <summary>
    /// 任务状态信息集合
    /// </summary>
    private readonly ConcurrentDictionary<SyraLixTaskType, ScheduledTask> _taskInfos = new ConcurrentDictionary<SyraLixTaskType, ScheduledTask>();

    /// <summary>
    /// Pending permission checks, keyed by passage with the plate as value. Each passage holds one
    /// plate, so a later registration for the same passage replaces the earlier plate.
    /// </summary>
    private readonly ConcurrentDictionary<string, string> _needOpenGate = new ConcurrentDictionary<string, string>();

    /// <summary>
    /// Cloud api
    /// </summary>
    private readonly RemoteApiClient _api = RemoteApiClient.Instance;

    /// <summary>
    /// 程序配置
    /// </summary>
    private readonly AppOption appOption = AppOption.Instance;

    /// <summary>
    /// 数据访问仓储
    /// </summary>
    private readonly EntranceGuardInfoRepository _repository = EntranceGuardInfoRepository.Instance;

    /// <summary>
    /// Starts disabled so no tick can fire before the constructor has built the task table and
    /// attached the handler.
    /// </summary>
    private System.Timers.Timer timer = new System.Timers.Timer() { Enabled = false, Interval = 15000 };

    /// <summary>
    /// 日志清理时间记录
    /// </summary>
    private DateTime lastRemoveLog = DateTime.Now;

    /// <summary>
    /// 单例
    /// </summary>
    public static readonly GuardSyncService Instance = new GuardSyncService();

    /// <summary>
    /// 收到开杆许可事件
    /// </summary>
    private event EventHandler<GatePermissionEventArgs> ReceivedGatesPermision;

    /// <summary>
    /// 构造函数
    /// </summary>
    private GuardSyncService()
    {
        // Must run before RefreshTaskInfos, because SetTaskEnabled indexes the dictionary and
        // would throw KeyNotFoundException for a type that has not been added yet.
        InitTaskInfos();
        RefreshTaskInfos();

        //每15s执行下任务操作
        timer.Elapsed += new ElapsedEventHandler(Check);
        timer.Enabled = true;
    }

    /// <summary>
    /// 尝试改变任务是否需要执行的状态
    /// </summary>
    /// <param name="type"></param>
    /// <param name="enable"></param>
    public void SetTaskEnabled(SyraLixTaskType type, bool enable)
    {
        // The type must already be in the table; InitTaskInfos adds every enum value, so any
        // defined value works.
        _taskInfos[type].SetIsActive(enable);
    }

    /// <summary>
    /// 初始化任务集合
    /// </summary>
    private void InitTaskInfos()
    {
        // Creates one task for every enum value, all inactive and idle. Only the two types
        // configured below get a callback and a retry count here.
        foreach (var type in (SyraLixTaskType[])Enum.GetValues(typeof(SyraLixTaskType)))
        {
            var task = new ScheduledTask();
            task.SetTaskType(type);
            task.SetIsActive(false);
            task.SetIsRunning(false);
            _taskInfos[task.GetTaskType()] = task;
        }

        var taskInfo = _taskInfos[SyraLixTaskType.GuardDataUpload];
        taskInfo.SetRetryCount(15);
        taskInfo.SetCallback(QueueGuardData);

        //开放开杆许可
        taskInfo = _taskInfos[SyraLixTaskType.GuardGatePermision];
        taskInfo.SetRetryCount(3);
        taskInfo.SetCallback(QueueGuardGatesPermision);
    }

    /// <summary>
    /// 初始化任务是否需要执行
    /// </summary>
    private void RefreshTaskInfos()
    {
        //判断车辆进出记录任务是否需要执行
        var needTask = appOption.DordadorUpLoadData || appOption.DordadorUpLoadPicture || appOption.DordadorUpLoadVideo;
        // Uploading is needed if any of data, picture or video upload is switched on.
        SetTaskEnabled(SyraLixTaskType.GuardDataUpload, needTask);

        //判断是否需要云端发开杆许可
        needTask = appOption.NeedCloudPermisionToOpenGate;
        SetTaskEnabled(SyraLixTaskType.GuardGatePermision, needTask);
    }

    /// <summary>
    ///  定时检查，添加任务进队列
    /// </summary>
    private void Check(object sender, ElapsedEventArgs e)
    {
        // The timer is switched off for the whole scan and switched back on in finally, so ticks
        // never overlap even if a scan runs past 15 seconds.
        var timer = sender as System.Timers.Timer;
        timer.Enabled = false;
        try
        {
            foreach (var singleTask in _taskInfos.Values)
            {
                // A task starts only if it is enabled, its previous run has finished, and IsDue
                // reports it ready.
                var needDoTask = singleTask.GetIsActive()
                    && !singleTask.GetIsRunning()
                    && singleTask.IsDue();
                if (needDoTask)
                {
                    try
                    {
                        var action = singleTask.GetCallback();
                        if (action != null)
                        {
                            // Stamps the task with the current time plus its retry count in
                            // seconds (15 for upload, 3 for permission) before the callback is
                            // started.
                            singleTask.SetCreatedAt(DateTime.Now.AddSeconds(singleTask.GetRetryCount()));
                            // Fire-and-forget. The callback marks itself running, and any
                            // exception it throws is caught inside the callback, not here.
                            Task.Run(() => action());
                        }
                    }
                    catch (Exception exc)
                    {
                        LogHelper.Error($"执行任务类型 {singleTask.GetTaskType()} 时出错 : {exc.Message}");
                    }
                }
            }
        }
        catch (Exception exc)
        {
            LogHelper.Error("检查执行任务时出错 : " + exc.Message);
        }
        finally
        {
            timer.Enabled = true;
        }
    }

    /// <summary>
    /// 出入口数据队列处理
    /// </summary>
    private void QueueGuardData()
    {
        // The running flag is held for the whole batch, which can take over 100 seconds, so Check
        // will not start a second upload while one is in progress.
        ScheduledTask taskInfo = _taskInfos[SyraLixTaskType.GuardDataUpload];
        try
        {
            taskInfo.SetIsRunning(true);
            RemoveUploadedLogInfo();
            UploadGateInfos();
        }
        catch (Exception exc)
        {
            LogHelper.Error("出入口数据队列处理出错 : " + exc.Message);
        }
        finally
        {
            taskInfo.SetIsRunning(false);
        }
    }

    /// <summary>
    /// 出口数据队列处理
    /// </summary>
    private void UploadGateInfos()
    {
        // Without a station id nothing is uploaded, and the pending records stay as they are.
        if (string.IsNullOrWhiteSpace(appOption.DordadorStationId))
        {
            return;
        }

        var guid = _repository.QueryAllSerialNumbers();
        // Caps each run at 100 records; the rest are picked up on later runs.
        if (guid.Count() > 100)
        {
            guid = guid.Take(100);
        }
        if (guid.Any())
        {
            LogHelper.Trace($" 开始上传序号 {guid.Count()} 数据");
        }

        foreach (var id in guid)
        {
            UploadEntranceRecord(id);
            // One-second pause between records, so a full batch of 100 takes at least 100 seconds
            // plus request time.
            System.Threading.Thread.Sleep(1000);
        }
    }

    /// <summary>
    /// 删除已上传的记录
    /// </summary>
    private void RemoveUploadedLogInfo()
    {
        // Clears at most once every 180 seconds. lastRemoveLog starts at construction, so the
        // first clear comes no sooner than three minutes after startup.
        var needRemove = DateTime.Now > lastRemoveLog.AddSeconds(180);
        if (needRemove)
        {
            var count = _repository.ClearAll();
            if (count > 0)
            {
                LogHelper.Trace($"小于当前时间 {count} 条数据已被清理");
            }
            // The timestamp is updated even when nothing was removed, so the next attempt waits
            // another full 180 seconds.
            lastRemoveLog = DateTime.Now;
        }
    }

    /// <summary>
    /// 上传单个序号数据到云平台
    /// </summary>
    /// <param name="id"></param>
    public void UploadEntranceRecord(string id)
    {
        try
        {
            var para = new Dictionary<string, dynamic>();
            var info = _repository.GetModel("serial_number", id, string.Empty);
            if (info != null)
            {
                // Joins whichever of the entry and exit passages are non-blank, for example "A,B"
                // for both or just "A" when only one is set.
                var outs = new[] { info.in_passage, info.out_passage }.Where(s => !string.IsNullOrWhiteSpace(s));
                para["station_id"] = appOption.DordadorStationId;
                para["station_ip"] = string.Join(",", outs);
                para["num"] = info.serial_number;
                para["plate_number"] = info.in_carnumber;
                // A record with no exit time is sent as type 1 (entry) with the entry time;
                // otherwise it is sent as type 2 (exit) with the exit time.
                if (string.IsNullOrWhiteSpace(info.out_time))
                {
                    para["type"] = 1;
                    para["time"] = info.in_time;
                }
                else
                {
                    para["type"] = 2;
                    para["time"] = info.out_time;
                }

                LogHelper.Trace("上传通行记录 : " + para?.SerializeObject(datetimeFormat: "yyyy-MM-dd HH:mm:ss.fff"));
                var files = new List<HttpHelper.FormDataFile>();
                if (appOption.DordadorUpLoadPicture)
                {
                    // Each picture is decoded by KDImage and sent under the form field "file" with
                    // a .jpg name built from the file's base name.
                    var pictures = PictureFiles.Instance.FindPictureFiles(id, appOption.PicturePath);
                    LogHelper.Trace($"上传序号 {id} 图片集 : { pictures?.Count()}");
                    foreach (var picture in pictures)
                    {
                        var formDataFile = new HttpHelper.FormDataFile
                        {
                            ParamName = "file",
                            ContentType = HttpContentType.multipart_form_data,
                            FileName = Path.GetFileNameWithoutExtension(picture) + ".jpg",
                            Data = KDImage.DecodeToBytes(picture)
                        };
                        files.Add(formDataFile);
                    }
                }

                if (appOption.DordadorUpLoadVideo)
                {
                    // Video paths are filtered to existing files and read as raw bytes, also under
                    // the form field "file".
                    var videos = PictureFiles.Instance.FindPictureFiles(id, appOption.VideoPath).Where(f => File.Exists(f));
                    LogHelper.Trace($"上传序号 {id} 视频集 : { videos?.Count()}");
                    foreach (var video in videos)
                    {
                        var formDataFile = new HttpHelper.FormDataFile
                        {
                            ParamName = "file",
                            ContentType = HttpContentType.multipart_form_data,
                            FileName = Path.GetFileNameWithoutExtension(video) + ".mp4",
                            Data = File.ReadAllBytes(video)
                        };
                        files.Add(formDataFile);
                    }
                }

                //以post方式上传数据
                var response = _api.UploadFormData(para, files);

                //更新记录状态
                if (response == null)
                {
                    LogHelper.Trace($"上传序号 {id} 数据到云平台出错 !");
                    // Record status written back: 2 when no response arrived, 1 when the response
                    // code is 0, and 3 for any other code. An exception skips this step entirely
                    // and leaves the status untouched.
                    _repository.SetPassageId(id, 2);
                }
                else if (response.code == 0)
                {
                    LogHelper.Trace($"上传序号 {id} 数据到云平台成功 !");
                    _repository.SetPassageId(id, 1);
                }
                else
                {
                    LogHelper.Trace($"上传序号 {id} 数据到云平台出错 ! " + response.SerializeObject(datetimeFormat: "yyyy-MM-dd HH:mm:ss.fff"));
                    _repository.SetPassageId(id, 3);
                }
            }
        }
        catch (Exception exc)
        {
            LogHelper.Error("上传记录出错 : " + exc.Message);
        }
    }

    /// <summary>
    /// 添加出口日志数据
    /// </summary>
    /// <param name="guid">数据标识</param>
    public void UploadGateLog(string guid)
    {
        // A separate path from the record upload. It uses the gate-log service, the "file_list"
        // field and UploadImage, and it only logs the outcome without storing any status.
        // Exceptions are not caught here and reach the caller.
        if (!string.IsNullOrWhiteSpace(guid))
        {
            var info = GateLogService.Instance.GetModel(guid);
            if (info != null)
            {
                var para = new Dictionary<string, dynamic>();
                para["station_id"] = appOption.DordadorStationId;
                para["num"] = guid;
                para["lane_name"] = info.lane_name;

                var files = new List<HttpHelper.FormDataFile>();
                var pictures = PictureFiles.Instance.FindPictureFiles(guid, appOption.GateLogPictureDir);
                LogHelper.Trace($"上传序号 {guid} 图片集 : { pictures?.Count()}");
                foreach (var picture in pictures)
                {
                    var formDataFile = new HttpHelper.FormDataFile
                    {
                        ParamName = "file_list",
                        ContentType = HttpContentType.multipart_form_data,
                        FileName = Path.GetFileNameWithoutExtension(picture) + ".jpg",
                        Data = KDImage.DecodeToBytes(picture)
                    };
                    files.Add(formDataFile);
                }
                //以post方式上传数据
                var response = _api.UploadImage(para, files);
                LogHelper.Trace("上传序号 " + para?.SerializeObject(datetimeFormat: "yyyy-MM-dd HH:mm:ss.fff") + " 数据如下 " + response?.SerializeObject(datetimeFormat: "yyyy-MM-dd HH:mm:ss.fff"));
                LogHelper.Trace(response?.code == 0 ? "上传通行记录 : 成功" : "上传通行记录 : 失败");
            }
        }
    }

    /// <summary>
    /// 注册开杆许可事件处理
    /// </summary>
    /// <param name="handler"></param>
    public void AddPermissionHandler(EventHandler<GatePermissionEventArgs> handler)
    {
        // The event itself is private, so these two methods are the only way to subscribe or
        // unsubscribe.
        ReceivedGatesPermision += handler;
    }

    /// <summary>
    /// 注销开杆许可事件处理
    /// </summary>
    /// <param name="handler"></param>
    public void RemovePermissionHandler(EventHandler<GatePermissionEventArgs> handler)
    {
        ReceivedGatesPermision -= handler;
    }

    public void RegisterPermissionKey(string passage, string plate)
    {
        // Both passage and plate must be non-blank. Registering also turns the permission task on,
        // even if configuration had left it disabled.
        var needSend = !(string.IsNullOrWhiteSpace(passage) || string.IsNullOrWhiteSpace(plate));
        if (needSend)
        {
            _needOpenGate[passage] = plate;
            SetTaskEnabled(SyraLixTaskType.GuardGatePermision, true);
        }
    }

    /// <summary>
    /// 查询开杆许可
    /// </summary>
    private void QueueGuardGatesPermision()
    {
        var task = _taskInfos[SyraLixTaskType.GuardGatePermision];
        try
        {
            task.SetIsRunning(true);

            // Works on a snapshot, so registrations made during the loop do not change the
            // iteration; they are checked on the next run.
            var needCheck = _needOpenGate.ToDictionary(k => k.Key, v => v.Value);
            foreach (var check in needCheck)
            {
                try
                {
                    var plate = check.Value;
                    var res = _api.LookupRecord(appOption.DordadorStationId, plate);
                    LogHelper.Debug("检查车牌 " + plate + " 结果 : " + res?.SerializeObject(datetimeFormat: "yyyy-MM-dd HH:mm:ss.fff"));
                    // Both 200 and 0 are accepted as success codes. The data is deserialized as a
                    // list, and only its first item is used.
                    if (res?.code == 200 || res?.code == 0)
                    {
                        var passMap = res?.data?.ToString()?.DeserializeObject<RemoteApiClient.DordadorList<LabelInfo>>()?.list?.FirstOrDefault();
                        // A code above 1 means permission was granted. Code 2 marks an entering
                        // car, and any higher code marks a leaving one. A null item compares as
                        // false, so the pair stays pending and is checked again on the next run.
                        if (passMap?.GetCode() > 1)
                        {
                            var isInCar = passMap.GetCode() == 2;
                            var arg = new GatePermissionEventArgs();
                            // The event's passage and plate come from the cloud reply's title and
                            // subtitle, not from the registered pair.
                            arg.passage = passMap.GetTitle();
                            arg.carNumber = passMap.GetSubtitle();
                            arg.isInCar = isInCar;
                            ((ICollection<KeyValuePair<string, string>>)_needOpenGate).Remove(check);
                            // The pair is removed before raising the event. The explicit
                            // ICollection.Remove deletes it only if the passage still maps to the
                            // same plate, so a newer plate registered meanwhile stays pending.
                            // Handlers run on a thread-pool thread.
                            ReceivedGatesPermision?.Invoke(this, arg);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one plate is logged, and the loop continues with the next pair.
                    LogHelper.Error($"添加开杆许可出错 ! {check.Value},{ex.Message}");
                }
            }
        }
        catch (Exception exc)
        {
            LogHelper.Error($"添加开杆许可出错 ! {exc.Message}");
        }
        finally
        {
            task.SetIsRunning(false);
        }
    }
}
