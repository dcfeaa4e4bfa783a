using Alvimex.Comm;
using Alvimex.Guard;
using System.Collections.Generic;

/// <summary>
/// 云平台接口. Every call is a multipart form POST to a path under DordadorDomain; the platform
/// answers JSON {code, msg, data}. A failed request or an unreadable answer gives null.
/// </summary>
public sealed class RemoteApiClient
{
    public static readonly RemoteApiClient Instance = new RemoteApiClient();

    private RemoteApiClient()
    {
    }

    public sealed class Response
    {
        public int code { get; set; }
        public string msg { get; set; }
        public object data { get; set; }
    }

    public sealed class DordadorList<T>
    {
        public List<T> list { get; set; }
    }

    public sealed class DepartInfo
    {
        public string deptName { get; set; }
        public int id { get; set; }
    }

    /// <summary>
    /// 上传通行记录及其图片/视频
    /// </summary>
    public Response UploadFormData(Dictionary<string, object> para, IEnumerable<HttpHelper.FormDataFile> files)
    {
        return Post("/api/record/upload", para, files);
    }

    /// <summary>
    /// 上传开闸日志图片
    /// </summary>
    public Response UploadImage(Dictionary<string, object> para, IEnumerable<HttpHelper.FormDataFile> files)
    {
        return Post("/api/image/upload", para, files);
    }

    /// <summary>
    /// 查询站点下某车牌的记录, data = {list: [...]}
    /// </summary>
    public Response LookupRecord(string stationId, string plateNumber)
    {
        return Post("/api/record/lookup", new Dictionary<string, object> { ["station_id"] = stationId, ["plate_number"] = plateNumber });
    }

    /// <summary>
    /// 按名称查询站点; null when the platform cannot be reached, empty when nothing matches.
    /// </summary>
    public IEnumerable<DepartInfo> SearchDepartments(string deptName)
    {
        var res = Post("/api/department/search", new Dictionary<string, object> { ["dept_name"] = deptName });
        if (res == null)
        {
            return null;
        }
        return res.data?.ToString().DeserializeObject<DordadorList<DepartInfo>>()?.list ?? new List<DepartInfo>();
    }

    /// <summary>
    /// 校验站点码, msg tells the result.
    /// </summary>
    public Response FetchUser(string checkCode)
    {
        return Post("/api/user/fetch", new Dictionary<string, object> { ["check_code"] = checkCode });
    }

    /// <summary>
    /// 电脑终端注册查询; data is the registration code when the computer is registered.
    /// </summary>
    public Response SubmitReport(string computerId, string computerCode, string softCode, string regCode, int type)
    {
        var para = new Dictionary<string, object>
        {
            ["computer_id"] = computerId,
            ["computer_code"] = computerCode,
            ["soft_code"] = softCode,
            ["reg_code"] = regCode,
            ["type"] = type
        };
        return Post("/api/report/submit", para);
    }

    /// <summary>
    /// 站点注册; data is the registration code.
    /// </summary>
    public Response SubmitFullReport(string computerId, string softCode, string deptName, string deptId, string regCode, string computerCode, string checkCode, string userId)
    {
        var para = new Dictionary<string, object>
        {
            ["computer_id"] = computerId,
            ["soft_code"] = softCode,
            ["dept_name"] = deptName,
            ["dept_id"] = deptId,
            ["reg_code"] = regCode,
            ["computer_code"] = computerCode,
            ["check_code"] = checkCode,
            ["user_id"] = userId
        };
        return Post("/api/report/submit-full", para);
    }

    private static Response Post(string path, Dictionary<string, object> para, IEnumerable<HttpHelper.FormDataFile> files = null)
    {
        var url = AppOption.Instance.DordadorDomain?.TrimEnd('/') + path;
        return HttpHelper.PostFormDataCore(url, para, files).DeserializeObject<Response>();
    }
}
