/*
 * A single shared instance over the DeviceEntity table finds, saves, lists and deletes devices by
 * their DeviceId string. The private constructor calls FixTableStruct, which its comment says
 * syncs the table structure. SaveByDeviceId relies on GetByDeviceId to choose between an insert
 * and an update, and GetDefault is the lookup for id "1".
 */
using Alvimex.Comm;
using Alvimex.Db;
using Alvimex.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

public sealed class DeviceDB : BaseDB<DeviceEntity>
{
    private DeviceDB()
    {
        // 自动同步数据表结构
        this.FixTableStruct();
    }
    public static DeviceDB Instance = new DeviceDB();
    public DeviceEntity GetDefault()
    {
        return this.GetByDeviceId("1");
    }
    public int SaveByDeviceId(DeviceEntity m)
    {
        // Returns 0 without touching the table when m is null or its DeviceId is blank; otherwise
        // it returns the result of the insert or the update.
        int result = 0;
        var deviceId = m?.DeviceId;
        if (!string.IsNullOrWhiteSpace(deviceId))
        {
            var info = this.GetByDeviceId(deviceId);
            if (info == null)
            {
                result = this.dapperContext.Insert(m);
            }
            else
            {
                // The update targets the Id of the row already stored, not any Id carried on m,
                // and writes every column reported for m.
                result = this.dapperContext.Update(m, info.Id, this.dapperContext.GetColumns(m));
            }
        }
        return result;
    }
    public DeviceEntity GetByDeviceId(string deviceId)
    {
        DeviceEntity result = null;
        // A blank id returns null without any query.
        if (!string.IsNullOrWhiteSpace(deviceId))
        {
            result = this.Get(x => x.DeviceId == deviceId);
        }
        return result;
    }
    public IEnumerable<DeviceEntity> GetEnabledDevices()
    {
        // The Enable filter runs on whatever GetList returns.
        return this.GetList().Where(x => x.Enable == true);
    }
    /// <summary>
    /// True when another device already uses this number; an empty table or a failed query
    /// returns false.
    /// </summary>
    public bool HasMatch(string deviceId, string deviceNumber)
    {
        bool result = false;
        var list = this.GetList();
        bool rowExists = list != null && list.Count() > 0;
        if (rowExists)
        {
            try
            {
                // With deviceId "3" and deviceNumber "5", the result is true only if some row has
                // DeviceId "5". When both arguments are equal, the result is always false.
                result = list.Any(x => x.DeviceId != deviceId && x.DeviceId == deviceNumber);
            }
            catch (Exception ex)
            {
                // An exception during the scan is only logged, and result stays false.
                LogHelper.Error(ex.Message);
            }
        }
        return result;
    }
    public int DeleteByDeviceId(string deviceId)
    {
        // Returns whatever the base Delete returns for rows matching this DeviceId.
        return this.Delete(x => x.DeviceId == deviceId);
    }
}
