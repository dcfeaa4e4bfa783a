/*
 * Extension methods that keep an AppConfig2 object's Option-marked properties in step with option
 * rows held by OptionDb.Instance. Properties are found by reflection, and each property's
 * OptionAttribute name is the key that matches a stored row. SyncOptions pulls stored values into
 * the properties and writes back rows that are missing or fail to convert. SaveOptions and
 * SetOptionValue push property values out through ReplaceOptions or SaveOption. SyncOptions and
 * SetOptionValue log failures through LogHelper, while SaveOptions, SaveOption and
 * FindDuplicateOptions catch nothing themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Alvimex.Comm;
using Alvimex.Entity;

public static class OptionExtensions
{
    private static OptionDb GetOptionsManager()
    {
        return OptionDb.Instance;
    }

    /// <summary>
    /// Turns a stored value into a property's type. For a nullable target such as int?, a null or
    /// empty value gives null, and otherwise the underlying type is used, so "5" becomes 5. Enums
    /// are parsed from the value's text, everything else goes through Convert.ChangeType, and any
    /// exception reaches the caller.
    /// </summary>
    private static object ConvertOptionValue(object raw, Type targetType)
    {
        Type t = Nullable.GetUnderlyingType(targetType);
        if (t != null && (raw == null || raw.ToString().Length == 0)) return null;
        t = t ?? targetType;
        if (t.IsEnum) return Enum.Parse(t, raw.ToString());
        return Convert.ChangeType(raw, t);
    }

    /// <summary>
        /// 从数据库读取参数并加载到该对象上
        /// </summary>
        /// <param name="guardBase"></param>
        public static void SyncOptions(this AppConfig2 guardBase)
        {
            if (guardBase == null) return;
            try
            {
                // Stored options are read once and searched in memory for each property. A name
                // with no row is queued for insert and a row that fails to convert is queued for
                // replace. Both batches are written only after the loop, inserts first.
                var optionsManager = GetOptionsManager();
                IEnumerable<OptionEntity> options = optionsManager.GetAllOptions();
                // 获取所有被特性标记的属性
                var type = typeof(string);
                IEnumerable<PropertyInfo> props = guardBase.GetOptionNameProperties();
                var updates = new List<OptionEntity>();
                var inserts = new List<OptionEntity>();
                foreach (var p in props)
                {
                    try
                    {
                        var name = p.GetCustomAttribute<OptionAttribute>().Name;
                        // The value is captured before any stored value is applied, so the
                        // in-memory value is what gets written back when a row is inserted or
                        // repaired. A null string is turned into an empty one first.
                        var v = p.GetValue(guardBase);
                        if (v == null && p.PropertyType.Equals(type))
                        {
                            v = string.Empty;
                        }
                        OptionEntity item = options.FirstOrDefault(x => x.OptionName == name);
                        if (item != null)
                        {
                            try
                            {
                                // A failed conversion, such as "abc" stored for an int property,
                                // leaves the property as it was and overwrites the row with the
                                // property's current value.
                                object value = ConvertOptionValue(item.OptionValue, p.PropertyType);
                                p.SetValue(guardBase, value);
                            }
                            catch (Exception)
                            {
                                #region("如何数据库里的参数类型有误，需要更新到正确的")
                                item.OptionValue = v?.ToString();
                                updates.Add(item);
                                #endregion
                            }
                        }
                        else
                        {
                            #region("数据库没有的参数，需要插入到数据库")
                            item = new OptionEntity()
                            {
                                OptionName = name,
                                OptionValue = v?.ToString()
                            };
                            inserts.Add(item);
                            #endregion
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure on one property is logged and the loop continues with the
                        // next.
                        LogHelper.Error("从数据库加载参数出错：" + e.Message);
                    }
                }
                if (inserts.Count > 0)
                    optionsManager.InsertOptions(inserts);
                if (updates.Count > 0)
                    optionsManager.ReplaceOptions(updates);
            }
            catch (Exception exp)
            {
                LogHelper.Error($"从数据库将参数加载到 {guardBase.GetType().Name} 上时发生异常：" + exp.Message);
            }
        }

        /// <summary>
        /// 将配置保存到数据库（不存在的参数会被自动插入）
        /// </summary>
        /// <param name="guardBase"></param>
        /// <returns></returns>
        public static int SaveOptions(this AppConfig2 guardBase)
        {
            // Returns -1 for a null object. Otherwise it returns ReplaceOptions' result, and a
            // result that differs from the number of Option properties is logged.
            int result = -1;
            if (guardBase != null)
            {
                var props = guardBase.GetOptionNameProperties();
                 
                // Every Option property is written with its current value as text, and a null
                // value gives a null OptionValue.
                result = GetOptionsManager().ReplaceOptions(props.Select(p => new OptionEntity
                {
                    OptionName = p.GetCustomAttribute<OptionAttribute>().Name,
                    OptionValue = p.GetValue(guardBase)?.ToString()
                }));
                int count = props?.Count() ?? 0; 
                if (result != count)
                    LogHelper.Error("发现错误的配置参数名");
            }
            return result;
        }

        /// <summary>
        /// Sets one Option property chosen by a lambda such as x =&gt; x.Port and saves only that
        /// option, returning the same object for chaining. The value is read back after SetValue,
        /// so the stored value is whatever the setter kept.
        /// </summary>
        public static TClass SetOptionValue<TClass, TMember>(this TClass target, System.Linq.Expressions.Expression<Func<TClass, TMember>> memberExpression, TMember value)
        where TClass : AppConfig2
        where TMember : IComparable,IConvertible
        {
            try
            {
                if (memberExpression != null)
                {
                    // A lambda whose body is not a member access gives a null name, GetProperty
                    // then throws, and the catch below logs it.
                    string propName = memberExpression.GetMemberName();
                    PropertyInfo propInfo = typeof(TClass).GetProperty(propName);
                    string optionName = propInfo?.GetCustomAttribute<OptionAttribute>()?.Name;
                    if (!string.IsNullOrWhiteSpace(optionName))
                    {
                        propInfo.SetValue(target, value);
                        var v = propInfo.GetValue(target);
                        SaveOption(optionName, v);
                    }
                    else
                    {
                        LogHelper.Error($"{typeof(TClass).Name}的属性：{propName} 没有找到可选参数名");
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error("保存参数到数据库时发生异常：" + exp.Message);
            }

            return target;
        }

        /// <summary>
        /// 保存可选参数到数据库
        /// </summary>
        /// <param name="optionName"></param>
        /// <param name="optionValue"></param>
        /// <returns></returns>
        public static int SaveOption(string optionName, object optionValue)
        {
            int count = GetOptionsManager().SaveOption(optionName, optionValue);
            return count;
        }

        /// <summary>
        /// 查找使用了重复参数名的属性
        /// </summary>
        /// <param name="guardBase"></param>
        /// <returns></returns>
        public static IEnumerable<KeyValuePair<string, string>> FindDuplicateOptions(this AppConfig2 guardBase)
        {
            // Returns property-name and option-name pairs for every option name used by more than
            // one property. For example, Port and ListenPort both named "port" give (Port, port)
            // and (ListenPort, port). A null object gives the empty list.
            IEnumerable<KeyValuePair<string, string>> duplicates = new List<KeyValuePair<string, string>>();
            if (guardBase != null)
            {
                Dictionary<string, string> names = guardBase.GetOptionNameProperties().ToDictionary(p => p.Name, p => p.GetCustomAttribute<OptionAttribute>()?.Name);
                if (names != null && names.Count() > 0)
                {
                    // The result is a deferred query, evaluated again by Count here and each time
                    // the caller enumerates it.
                    duplicates = names.GroupBy(x => x.Value).Where(g => g.Count() > 1).SelectMany(g => g);
                    if (duplicates.Count() > 0)
                        LogHelper.Error("发现重复的配置参数名：" + JsonExt.SerializeObject(duplicates, false, "yyyy-MM-dd HH:mm:ss"));
                }
            }
            return duplicates;
        }

        /// <summary>
        /// 获取所有被 Option 特性修饰的属性
        /// </summary>
        /// <param name="guardBase"></param>
        /// <returns></returns>
        private static IEnumerable<PropertyInfo> GetOptionNameProperties(this AppConfig2 guardBase)
        {
            var attr = typeof(OptionAttribute);
            // Covers public instance properties, counts attributes inherited from base types, and
            // yields null for a null object.
            var props = guardBase?.GetType().GetProperties().Where(p => p.IsDefined(attr, true));
            return props;
        }

        /// <summary>
        /// The member a lambda such as x =&gt; x.Port names.
        /// </summary>
        private static string GetMemberName(this System.Linq.Expressions.LambdaExpression expression)
        {
            // A member converted to another type, for example a value type boxed to object,
            // arrives wrapped in a UnaryExpression, so its operand is unwrapped first.
            var body = expression.Body is System.Linq.Expressions.UnaryExpression u ? u.Operand : expression.Body;
            return (body as System.Linq.Expressions.MemberExpression)?.Member.Name;
        }
}
