/*
 * Keeps a subclass's Tip-marked properties in step with rows of the TipMessage table reached
 * through TipMessageDb.GetInstance(). Each subclass supplies a tip type through GetTipType, which
 * selects its rows and is stamped on every row it writes. Each property's TipAttribute name
 * matches a row's tip_name. SyncTips pulls stored messages in and queues missing or blank rows,
 * LoadTip fills properties from a name-to-text dictionary, and SaveTips writes every property back
 * through UpdateMessages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Alvimex.Comm;
using Alvimex.Entity;
using Alvimex.Guard;

public abstract class TipsBase
{
    protected abstract string GetTipType();

    private TipMessageDb GetTipMessageManager()
    {
        return TipMessageDb.GetInstance();
    }

    /// <summary>
    /// 用该类型的默认值给各个 Tip 属性重新赋值
    /// </summary>
    /// <returns></returns>
    public bool ApplyDefaultTips()
    { 
        bool result = false;
        // Defaults come from a fresh instance, so this returns true when at least one default was
        // non-null. Nothing is saved to the database here.
        Dictionary<string, string> data = GetDefaultTipValues();
        result = LoadTip(data) > 0;
        return result;
    }

    /// <summary>
    /// A row with non-blank text overrides the property, and a row with blank text is updated with
    /// the property's value when they differ. A property with no row is inserted with its current
    /// value. Any exception ends the whole pass and is logged, so queued batches may go unwritten.
    /// </summary>
    protected void SyncTips()
    {
        try
        {
            var manager = GetTipMessageManager();
            var tips = manager.GetList().Where(IsMatch);
            IEnumerable<PropertyInfo> props = GetTipProperties();
            var updates = new List<TipMessageEntity>();
            var inserts = new List<TipMessageEntity>();
            foreach (var p in props)
            {
                var name = p.GetCustomAttribute<TipAttribute>()?.Name;
                var value = p.GetValue(this)?.ToString();
                TipMessageEntity tip = tips.FirstOrDefault(x => x.tip_name == name);
                if (tip!=null)
                {
                    var v = tip.message;
                    if(!string.IsNullOrWhiteSpace( v ))
                    {
                        p.SetValue(this,v);
                    }
                    else if (v != value)
                    {
                        tip.message = value;
                        updates.Add(tip);
                    }
                }
                else
                {
                    tip = new TipMessageEntity { tip_type = GetTipType(), tip_name = name,message=value };
                    inserts.Add(tip);
                }
            }
            if(inserts.Count>0)
            manager.InsertMessages(inserts);
            if (updates.Count > 0)
                manager.UpdateMessages(updates);
        }
        catch (Exception exp)
        {
            LogHelper.Error($"从数据库读取 {GetTipType()} 时出错：" + exp.Message);
        }
    }

    /// <summary>
    /// 从指定的字典对象为各个 Tip{EnumGlobalTipType}Attribute 类型的属性自动根据其 Key 值赋值
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private int LoadTip(Dictionary<string, string> data)
    {
        // Counts only properties actually assigned, skipping a missing key or a null value. For
        // example, data {a: "x", b: null} against properties a, b and c gives 1. A setter that
        // throws is logged and skipped.
        int count = 0;
        try
        {
            if (data != null && data.Count() > 0)
            {
                //获取所有被特性标记的属性
                var props = GetTipProperties();
                foreach (PropertyInfo p in props)
                {
                    var name = p.GetCustomAttribute<TipAttribute>().Name;
                    try
                    { 
                        data.TryGetValue(name, out string value);
                        if (value != null)
                        {
                            p.SetValue(this, value);
                            count++;
                        }
                    }
                    catch (Exception exp)
                    {
                        LogHelper.Error($"解析 {GetTipType()} 的属性 {name} 时出错：" + exp.Message);
                    }
                } 
            }
        }
        catch (Exception exp)
        {
            LogHelper.Error($"解析 {GetTipType()} 时出错：" + exp.Message);
        }
        return count;
    }

    /// <summary>
    /// 获取所有被 Tip 特性修饰的属性
    /// </summary>
    /// <returns></returns>
    private IEnumerable<PropertyInfo> GetTipProperties()
    {
        var attr = typeof(TipAttribute);
        var props = GetType().GetProperties().Where(p => p.IsDefined(attr, true));
        return props;
    }

    /// <summary>
    /// 将本类型对应到数据库的 TipMessage 表中，保存到数据库中
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public int ApplyTipValues(Dictionary<string, string> data)
    {
        // Saves only when at least one property was loaded, returning the save count, or 0 when
        // nothing was loaded.
        int count = LoadTip(data);
        if (count > 0)
            count=SaveTips();
        return count;
    }
    /// <summary>
    /// 将本类型对应到数据库的 TipMessage 表中，保存到数据库中
    /// </summary>
    public int SaveTips()
    { 
        int count = 0;
        try
        {
            IEnumerable<PropertyInfo> props=GetTipProperties();
            if (props != null && props.Count()>0)
            {
                // Every Tip property is sent, not only changed ones, and the count is whatever
                // UpdateMessages reports. An exception gives 0.
                var tips = props.Select(NewTipMessage);
                count= GetTipMessageManager().UpdateMessages(tips);
            }
        }
        catch (Exception exp)
        {
            LogHelper.Error($"保存 {GetTipType()} 到TipMessage表时出错："+exp.Message);
        } 
        return count;
    }

    /// <summary>
    /// 获取 Tip 属性的名称和默认值
    /// </summary>
    /// <returns></returns>
    private Dictionary<string, string> GetDefaultTipValues()
    {
        // The true argument allows a non-public parameterless constructor. A tip name shared by
        // two properties, or a null name, makes ToDictionary throw, and ApplyDefaultTips does not
        // catch it.
        object obj = Activator.CreateInstance(GetType(), true);
        Dictionary<string, string> dict = GetTipProperties().ToDictionary(p => p.GetCustomAttribute<TipAttribute>()?.Name, p =>
          {
              return p.GetValue(obj)?.ToString();
          });
        obj = null;
        return dict;
    }


    public Dictionary<string,string> ToTipDictionary()
    {
        Dictionary<string, string> dict = new();
        var forms = GetTipProperties();
        foreach (var p in forms)
        {
            // Indexer assignment means a repeated tip name keeps the value of the last property
            // read instead of throwing.
            dict[p.GetCustomAttribute<TipAttribute>().Name]=p.GetValue(this)?.ToString( );
        }
        return dict;
    }
     

    private bool IsMatch(TipMessageEntity x)
    {
        return x.tip_type == GetTipType();
    }

    #region("私有函数")
    private TipMessageEntity NewTipMessage(PropertyInfo p)
    {
        return new TipMessageEntity
        {
            message = p.GetValue(this)?.ToString(),
            tip_name = p.GetCustomAttribute<TipAttribute>()?.Name,
            tip_type = GetTipType(),
        };
    }
    #endregion
}
