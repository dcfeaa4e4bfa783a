namespace Alvimex.Guard
{

    public enum TipKeys
    {
        Undefine,
        CarNumber,
        CompanyName,
        StationName,
        PassageName
    }

    /// <summary>
    /// 数据状态
    /// </summary>
    public enum DataStatus
    {
        /// <summary>
        /// Values are stored by number, so these explicit values must stay fixed; 2 is not assigned
        /// to any status.
        /// </summary>
        undone = 0,  //未完成
        completed = 1,//完成
        obsolete = 3,//作废 
        deleted = 4, //软删除
        passby = 5, //忽略
    }
    /// <summary>
    /// Ordinal values are fixed at 0 and 1, so reordering members would change any stored task
    /// type.
    /// </summary>
    public enum SyraLixTaskType
    {
        GuardDataUpload = 0,
        GuardGatePermision = 1
    }

    public enum ReleaseCondition
    {
        /// <summary>
        /// 查询出错
        /// </summary>
        Error = 0,
        /// <summary>
        /// 匹配车牌成功
        /// </summary>
        Plate = 1,
        /// <summary>
        /// 匹配卡号成功
        /// </summary>
        CardId = 2,


    }
}
