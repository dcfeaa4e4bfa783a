/*
 * Holds the application's settings in one shared object, and each stored setting is a public
 * property that carries an OptionAttribute key. Property initializers supply the defaults. The
 * single instance is built when the static Instance field is initialized. Its private constructor
 * then passes the object to OptionExtensions.FindDuplicateOptions and afterwards to
 * OptionExtensions.SyncOptions. If either call throws, the error message is logged and
 * construction still completes. Callers read and write the properties through Instance, so a
 * change made by one caller is seen by every other.
 */
using Alvimex.Comm;
using System;
using System.IO;

namespace Alvimex.Guard
{
    /// <summary>
    /// Option key and property name are usually the same string but not always: MainWindowTitle
    /// maps to AppTitle, PictureDir to PicturePath, and ThirdDb* to OverloadLimitDb*. Anything
    /// matching by key must use the attribute text. String options without an initializer start as
    /// null, while numeric ones start at their written defaults, e.g. MqttPort 1883 and
    /// SamePlateInterval 180.
    /// </summary>
    public class AppOption : AppConfig2
    {
        /// <summary>
        /// Being private, this constructor is reachable only from inside the class, so the Instance
        /// field is the one place an object is made. Auto-property initializers run before this
        /// body, so all defaults are already set when the calls below receive this.
        /// </summary>
        private AppOption()
        {
            // Both calls share one try. If the first throws, the second is skipped and the object
            // keeps whatever values it had at that moment.
            try
            {
                // Runs first, on the object with only its initializer defaults, before any syncing
                // has happened.
                OptionExtensions.FindDuplicateOptions(this);
                // Runs second, so it sees the object only after the call above returned normally.
                OptionExtensions.SyncOptions(this);
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, after a fixed Chinese prefix, not the stack trace.
                // The exception is swallowed, so creating Instance does not fail because of either
                // call.
                LogHelper.Error("初始化参数选项失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Created once during type initialization and never reassigned. Every caller gets the same
        /// object, and because the setters are public, values written by one part of the program
        /// are read by all others.
        /// </summary>
        public static readonly AppOption Instance = new AppOption();

        /// <summary>
        /// 入场过期的小时数，超过后置为无效
        /// </summary>
        [OptionAttribute("EntryExpireHours")]
        public uint EntryExpireHours { get; set; }

        /// <summary>
        /// 图表统计区间秒数
        /// </summary>
        [OptionAttribute("ChartSummaryPeriod")]
        public int ChartSummaryPeriod { get; set; }

        /// <summary>
        /// 保存调试日志
        /// </summary>
        [OptionAttribute("SaveDebugLog")]
        public bool SaveDebugLog { get; set; } = false;




        /// <summary>
        /// 检测智能地磅是否存在最小称重值
        /// </summary>
        [OptionAttribute("CheckMinBalance")]
        public bool CheckMinBalance { get; set; } = false;

        /// <summary>
        /// 启用通过云端控制出入口
        /// </summary>
        [OptionAttribute("AllowGateControlFromCloud")]
        public bool AllowGateControlFromCloud { get; set; } = false;


        /// <summary>
        /// 启用MQTT消息
        /// </summary>
        [OptionAttribute("MqttEnable")]
        public bool MqttEnable { get; set; } = false;

        /// <summary>
        /// MQTT服务器的IP
        /// </summary>
        [OptionAttribute("MqttServer")]
        public string MqttServer { get; set; }

        /// <summary>
        /// MQTT服务器的端口
        /// </summary>
        [OptionAttribute("MqttPort")]
        public int MqttPort { get; set; } = 1883;

        /// <summary>
        /// MQTT服务器的用户名
        /// </summary>
        [OptionAttribute("MqttUserName")]
        public string MqttUserName { get; set; } = null;

        /// <summary>
        /// MQTT服务器的密码
        /// </summary>
        [OptionAttribute("MqttPassword")]
        public string MqttPassword { get; set; } = null;

        /// <summary>
        /// 同一车辆抓拍的距离间隔为秒
        /// </summary>
        [OptionAttribute("SamePlateInterval")]
        public uint SamePlateInterval { get; set; } = 180;

        /// <summary>
        /// Has no summary. Its key matches the property name, and it defaults to true, unlike most
        /// of the bool options here, which default to false.
        /// </summary>
        [OptionAttribute("PreviewBySubStream")]
        public bool PreviewBySubStream { get; set; } = true;

        /// <summary>
        /// 电脑是否发声
        /// </summary>
        [OptionAttribute("PCSpeechEnable")]
        public bool PCSpeechEnable { get; set; } = false;

        /// <summary>
        /// 车牌识别设备是否发声
        /// </summary>
        [OptionAttribute("DeviceSpeechEnable")]
        public bool DeviceSpeechEnable { get; set; } = true;

        /// <summary>
        /// 计算机码
        /// </summary>
        [OptionAttribute("MachineKey")]
        public string MachineKey { get; set; } = string.Empty;

        /// <summary>
        /// 在流水号前面插入车道号
        /// </summary>
        [OptionAttribute("InsertPassageIdIntoSerialNumber")]
        public bool InsertPassageIdIntoSerialNumber { get; set; } = true;

        /// <summary>
        /// 通过云端控制出入口时需要界面授权
        /// </summary>
        [OptionAttribute("NeedCloudPermisionToOpenGate")]
        public bool NeedCloudPermisionToOpenGate { get; set; }

        /// <summary>
        /// 是否允许存在未完成的过磅记录
        /// </summary>
        [OptionAttribute("NotAllowUndoneWeighing")]
        public bool NotAllowUndoneWeighing { get; set; }

        /// <summary>
        /// 允许上传的车辆计划字段名称
        /// </summary>
        [OptionAttribute("CarPlanFields")]
        public string CarPlanFields { get; set; }

        /// <summary>
        /// 程序标题
        /// </summary>
        [OptionAttribute("MainWindowTitle")]
        public string AppTitle { get; set; }

        /// <summary>
        /// 显示界面日志
        /// </summary>
        [OptionAttribute("ShowUILog")]
        public bool ShowUILog { get; set; } = false;

        /// <summary>
        /// 主界面logo图片
        /// </summary>
        [OptionAttribute("AppLogo")]
        public string AppLogo { get; set; }

        /// <summary>
        /// 底部公司logo图片
        /// </summary>
        [OptionAttribute("CompanyLogo")]
        public string CompanyLogo { get; set; } = "工业广告.jpg";

        /// <summary>
        /// 抓拍图像保存根目录
        /// </summary>
        [OptionAttribute("PictureDir")]
        public string PicturePath { get; set; } = Path.Combine(FileHelper.AppRootPath, "Picture");

        /// <summary>
        /// 刷卡图像保存根目录
        /// </summary>
        [OptionAttribute("GateLogPictureDir")]
        public string GateLogPictureDir { get; set; } = Path.Combine(FileHelper.AppRootPath, "GateLog");

        /// <summary>
        /// 视频文件保存根目录
        /// </summary>
        [OptionAttribute("VideoDir")]
        public string VideoPath { get; set; } = Path.Combine(FileHelper.AppRootPath, "Video");

        /// <summary>
        /// 定制键，用来恢复数据表字段，比较危险，一般不要输入
        /// </summary>
        [OptionAttribute("CustomizerKey")]
        public string CustomizerKey { get; set; }

        /// <summary>
        /// 白名单功能启用
        /// </summary>
        [OptionAttribute("WhiteListEnable")]
        public bool WhiteListEnable { get; set; } = false;

        /// <summary>
        /// 黑名单功能启用
        /// </summary>
        [OptionAttribute("BlackListEnable")]
        public bool BlackListEnable { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        [OptionAttribute("CompanyName")]
        public string CompanyName { get; set; }

        /// <summary>
        /// 地磅名称
        /// </summary>
        [OptionAttribute("StationName")]
        public string StationName { get; set; }

        /// <summary>
        /// 地磅ID
        /// </summary>
        [OptionAttribute("StationId")]
        public string StationId { get; set; }

        /// <summary>
        /// Defaults to an empty string rather than null, unlike StationId and StationName, so code
        /// reading it without a null check gets "" when nothing has set it.
        /// </summary>
        [OptionAttribute("LaneNum")]
        public string LaneNum { get; set; } = string.Empty;

        /// <summary>
        /// 废弃未完成的记录
        /// </summary>
        [OptionAttribute("ObsoleteUndoneRecord")]
        public bool ObsoleteUndoneRecord { get; set; } = true;

        /// <summary>
        /// 允许无入场记录出场
        /// </summary>
        [OptionAttribute("AllowExitWithoutEntryRecord")]
        public bool AllowExitWithoutEntryRecord { get; set; } = false;



        /// <summary>
        /// 每天指定时段禁用出入口
        /// </summary>
        [OptionAttribute("DisableEveryday")]
        public bool DisableEveryday { get; set; } = false;

        /// <summary>
        /// 禁击出入口起始时间
        /// </summary>
        [OptionAttribute("DisableBeginTime")]
        public DateTime DisableBeginTime { get; set; } = DateTime.Now;

        /// <summary>
        /// 禁用出入口结束时间
        /// </summary>
        [OptionAttribute("DisableEndTime")]
        public DateTime DisableEndTime { get; set; } = DateTime.Now;




        /// <summary>
        /// 使用简洁版，确保不能进入设置界面
        /// </summary>
        [OptionAttribute("IsSimpleGuard")]
        public bool IsSimpleGuard { get; set; } = false;

        /// <summary>
        /// 禁止识别未登记车抬杆出入
        /// </summary>
        [OptionAttribute("UnknownCarForbidden")]
        public bool UnknownCarForbidden { get; set; } = true;


        /// <summary>
        /// 流程重置时限，单位为秒，主要不推荐设置太小的值，否则可能出现抬杆监测点计数未完成就清零，为0代表不清零
        /// </summary>
        [OptionAttribute("ProcessResetSeconds")]
        public int ProcessResetSeconds { get; set; } = 180;

        /// <summary>
        /// Led和语音提示重置时限，单位为秒
        /// </summary>
        [OptionAttribute("LedAndLightResetSeconds")]
        public int LedAndLightResetSeconds { get; set; } = 10;




        #region 闸门依赖设置

        /// <summary>
        /// 入口需要车辆计划
        /// </summary>
        [OptionAttribute("EntranceNeedCarPlan")]
        public bool EntranceNeedCarPlan { get; set; } = false;


        /// <summary>
        /// 入口放行的条件
        /// </summary>
        [OptionAttribute("EntranceReleaseCondition")]
        public string EntranceReleaseCondition { get; set; } = "[CarPlan]++&[PlateRecognize]+&[ArriveSensor]+&[WatchDog1]+";

        /// <summary>
        /// 出口放行的条件
        /// </summary>
        [OptionAttribute("ExitReleaseCondition")]
        public string ExitReleaseCondition { get; set; } = "[CarPlan]++&[PlateRecognize]+&[ArriveSensor]+&[WatchDog1]+";


        #endregion



        #region 云平台配置

        /// <summary>
        /// 平台域名
        /// </summary>
        [OptionAttribute("DordadorDomain")]
        public string DordadorDomain { get; set; }


        /// <summary>
        /// 平台磅站ID
        /// </summary>
        [OptionAttribute("DordadorStationId")]
        public string DordadorStationId { get; set; }


        /// <summary>
        /// 平台账户
        /// </summary>
        [OptionAttribute("DordadorUserName")]
        public string DordadorUserName { get; set; }


        /// <summary>
        /// 平台密码
        /// </summary>
        [OptionAttribute("DordadorPassword")]
        public string DordadorPassword { get; set; }

        /// <summary>
        /// 启用数据上传到平台
        /// </summary>
        [OptionAttribute("DordadorUpLoadData")]
        public bool DordadorUpLoadData { get; set; } = false;

        /// <summary>
        /// 启用图片上传到平台
        /// </summary>
        [OptionAttribute("DordadorUpLoadPicture")]
        public bool DordadorUpLoadPicture { get; set; } = false;


        /// <summary>
        /// 启用视频上传到平台
        /// </summary>
        [OptionAttribute("DordadorUpLoadVideo")]
        public bool DordadorUpLoadVideo { get; set; } = false;

        /// <summary>
        /// 启用上传失败时重传
        /// </summary>
        [OptionAttribute("DordadorReUpload")]
        public bool DordadorReUpload { get; set; } = false;

        /// <summary>
        /// 绘制摄像头视频分析区域
        /// </summary>
        [OptionAttribute("DrawCameraRecognizeArea")]
        public bool DrawCameraRecognitionArea { get; set; } = true;

        #endregion





        #region 超载限载平台配置

        /// <summary>
        /// Option key is ThirdDbType while the property is named OverloadLimitDbType, so a lookup
        /// by key must use the ThirdDb prefix. No initializer, so it starts null.
        /// </summary>
        [OptionAttribute("ThirdDbType")]
        public string OverloadLimitDbType { get; set; }


        /// <summary>
        /// Keyed as ThirdDbIp and starts null, like the other overload-limit database settings in
        /// this region.
        /// </summary>
        [OptionAttribute("ThirdDbIp")]
        public string OverloadLimitDbIp { get; set; }

        /// <summary>
        /// Keyed as ThirdDbName and starts null until something assigns it.
        /// </summary>
        [OptionAttribute("ThirdDbName")]
        public string OverloadLimitDbName { get; set; }

        /// <summary>
        /// Key ThirdDbUser differs from the property name's ending UserId as well as from its
        /// prefix.
        /// </summary>
        [OptionAttribute("ThirdDbUser")]
        public string OverloadLimitDbUserId { get; set; }

        /// <summary>
        /// Keyed as ThirdDbPwd. Holds the database password as a plain string, with no initializer.
        /// </summary>
        [OptionAttribute("ThirdDbPwd")]
        public string OverloadLimitDbPwd { get; set; }

        /// <summary>
        /// 智能称重停用不更新环行地磅
        /// </summary>
        [OptionAttribute("DonotUpdateLoading")]
        public bool DonotUpdateLoading{ get; set; } =false;
        #endregion

        /// <summary>
        /// 图片查看的提示文字 (fixed texts, not stored as options)
        /// </summary>
        public string DefaultCarPhotoTitle => " 车辆照片";
        /// <summary>
        /// Like the other fixed texts, it has no setter and no key, and returns the same literal on
        /// every read. The leading space is part of the value.
        /// </summary>
        public string DefaultEmptyShow => " 没有找到图片";
        /// <summary>
        /// Ends with a full-width colon, so text appended after it reads as the failure detail,
        /// e.g. this prefix followed by an exception message.
        /// </summary>
        public string DefaultReadErrorMessage => "读取图片失败：";
        /// <summary>
        /// Wildcard pattern that matches only file names ending in .jpg, so other image extensions
        /// are not picked up by it.
        /// </summary>
        public string DefaultCarPicSearchFormat => "*.jpg";
        /// <summary>
        /// Ends with a full-width colon, like the read-error text above, so a detail string can
        /// follow it directly.
        /// </summary>
        public string DefaultGetHistoricalPicErroMessage => "获取历史图片失败：";

    }
}
