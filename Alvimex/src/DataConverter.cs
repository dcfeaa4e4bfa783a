/*
 * Converts between ADO.NET data (DataRow, DataTable) and plain objects by matching public instance
 * property names to column names through reflection. It also reshapes tables: PivotTable and
 * PivotToObjects turn each non-key column of a row into a record of its own, and SummarizeTable
 * goes the other way, turning the distinct values of one column into columns. ConvertByTypeCode is
 * the string-parsing fallback that DataRowToObject and ConvertTo share. The To* helpers turn
 * loosely typed values into primitives and return a fallback value instead of throwing. Every
 * member is static, and no state is shared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

/// <summary>
/// 数据转换工具类。
/// </summary>
public sealed class DataConverter
{
    /// <summary>
    /// 根据源对象相同属性名称复制数据。
    /// </summary>
    /// <typeparam name="T">目标对象类型。</typeparam>
    /// <typeparam name="K">源对象类型。</typeparam>
    /// <param name="model">源对象。</param>
    /// <returns>新对象（浅拷贝方式）。</returns>
    public static T ConvertObject<K, T>(K model) where T : new()
    {
        // The cast to object lets the null check compile for an unconstrained K. A null source
        // gives default(T), which is null when T is a reference type.
        if ((object)model == null) return default(T);
        var paraTs = typeof(K).GetProperties(BindingFlags.Public | BindingFlags.Instance);
        var paraTd = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
        // When T has no public instance properties, the result is default(T) rather than an empty
        // new instance.
        if (paraTd.Length == 0) return default(T);
        var tDinfo = new T();
        // Each writable target property is compared with every readable source property by exact,
        // case-sensitive name. A matched pair needs assignable types, or SetValue throws.
        foreach (var d in paraTd)
        {
            var destSetMethod = d.GetSetMethod();
            if (destSetMethod == null) continue;
            foreach (var s in paraTs)
            {
                var destGetMethod = s.GetGetMethod();
                if (destGetMethod == null) continue;
                if (d.Name == s.Name)
                {
                    var obj = s.GetValue(model, null);
                    d.SetValue(tDinfo, obj, null);
                }
            }
        }
        return tDinfo;
    }

    /// <summary>
    /// Builds one T per row by matching property names to the row's table columns,
    /// case-sensitively. Null or DBNull cells leave the property at its default. A null array, or a
    /// T with no public properties, returns null rather than an empty list.
    /// </summary>
    public static List<T> DataRowsToList<T>(DataRow[] dr) where T : new()
    {
        if (dr == null) return null;
        var paraTd = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
        if (paraTd.Length == 0) return null;
        var ret = new List<T>();
        foreach (var r in dr)
        {
            var tDinfo = new T();
            foreach (var d in paraTd)
            {
                foreach (DataColumn c in r.Table.Columns)
                {
                    if (d.Name == c.ColumnName)
                    {
                        var t = r[c.ColumnName];
                        if (t == null || t == DBNull.Value) continue;
                        // Bool properties are only ever set to true, so a cell that
                        // ConversionExtensions.ToBool does not accept leaves the default false.
                        // Other property types get the cell value as-is, so it must already match
                        // the property type.
                        if (d.PropertyType == typeof(bool))
                        {
                            if (ConversionExtensions.ToBool(t)) d.SetValue(tDinfo, true, null);
                        }
                        else d.SetValue(tDinfo, t, null);
                    }
                }
            }
            ret.Add(tDinfo);
        }
        return ret;
    }

    /// <summary>
    /// Maps rows the same way as DataRowsToList, but reads the table's own column set and adds a
    /// separate decimal case.
    /// </summary>
    public static List<T> DataTableToList<T>(DataTable dt) where T : new()
    {
        if (dt == null) return null;
        var paraTd = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
        if (paraTd.Length == 0) return null;
        var ret = new List<T>();
        foreach (DataRow r in dt.Rows)
        {
            var tDinfo = new T();
            foreach (var d in paraTd)
            {
                foreach (DataColumn c in dt.Columns)
                {
                    if (d.Name == c.ColumnName)
                    {
                        var t = r[c.ColumnName];
                        if (t == null || t == DBNull.Value) continue;
                        // Decimal properties are parsed from the cell's text. "12.50" becomes
                        // 12.50m, while text such as "n/a" sets 0, because TryParse leaves its
                        // output at zero.
                        if (d.PropertyType == typeof(decimal))
                        {
                            decimal.TryParse(t.ToString(), out decimal td);
                            d.SetValue(tDinfo, td, null);
                        }
                        else if (d.PropertyType == typeof(bool))
                        {
                            if (ConversionExtensions.ToBool(t)) d.SetValue(tDinfo, true, null);
                        }
                        else d.SetValue(tDinfo, t, null);
                    }
                }
            }
            ret.Add(tDinfo);
        }
        return ret;
    }

    /// <summary>
    /// Matches property names to column names ignoring case, so a column "CARNO" fills a property
    /// CarNo. The row must not be null, because its table's columns are read directly.
    /// </summary>
    public static T DataRowToObject<T>(DataRow dr) where T : new()
    {
        var paraTd = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
        if (paraTd.Length == 0) return default(T);
        T tDinfo = new T();
        foreach (var d in paraTd)
        {
            foreach (DataColumn dataColumn in dr.Table.Columns)
            {
                if (d.Name.ToLower() == dataColumn.ColumnName.ToLower())
                {
                    object t = dr[dataColumn.ColumnName];
                    if (t == null || t == DBNull.Value) continue;
                    // A direct assignment is tried first. If the cell type does not fit, for
                    // example the string "42" going into an int property, the value is re-parsed
                    // through ConvertByTypeCode. A Nullable<int> property has the type code
                    // Object, so that fallback yields null.
                    try
                    {
                        d.SetValue(tDinfo, t, null);
                    }
                    catch
                    {
                        var code = Type.GetTypeCode(d.PropertyType);
                        var value = ConvertByTypeCode(code, t);
                        d.SetValue(tDinfo, value, null);
                    }
                }
            }
        }
        return tDinfo;
    }

    /// <summary>
    /// Maps each public property to the result of its getter. The key is the property name, or a
    /// ColumnAttribute's Name when that is not empty. obj must not be null.
    /// </summary>
    public static Dictionary<string, object> ObjectToDictionary(object obj, bool filterNotMap)
    {
        var dicObj = new Dictionary<string, object>();
        Type type = obj.GetType();
        var propertyInfos = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
        foreach (var prop in propertyInfos)
        {
            var propName = prop.Name;
            var attributes = prop.GetCustomAttributes(false);
            var success = false;
            // With filterNotMap true, a NotMapAttribute drops the property entirely. The break
            // then ends the attribute scan, which does not matter because the property is skipped
            // anyway.
            foreach (var attr in attributes)
            {
                if (filterNotMap)
                {
                    if (attr is Alvimex.Comm.NotMapAttribute)
                    {
                        success = true;
                        break;
                    }
                }
                if (attr is Alvimex.Db.ColumnAttribute)
                {
                    var ca = attr as Alvimex.Db.ColumnAttribute;
                    if (!string.IsNullOrEmpty(ca.Name)) propName = ca.Name;
                }
            }
            if (success) continue;
            MethodInfo method = prop.GetGetMethod();
            if (method != null && method.IsPublic)
            {
                // Add throws if two properties end up with the same key, for example when a
                // ColumnAttribute renames one property to another property's name.
                dicObj.Add(propName, method.Invoke(obj, new object[] { }));
            }
        }
        return dicObj;
    }

    /// <summary>
    /// Unpivots rows into objects, one T per non-key column. Example: the row {Id=1, Jan=10,
    /// Feb=20} with colKeys [Id], keyName "Month" and keyValue "Amount" gives (Id=1, Month="Jan",
    /// Amount=10) and (Id=1, Month="Feb", Amount=20).
    /// </summary>
    public static List<T> PivotToObjects<T>(DataTable dt, List<string> colKeys, string keyName, string keyValue) where T : class, new()
    {
        var empList = new List<T>();
        foreach (DataRow dr in dt.Rows)
        {
            var drDics = new Dictionary<string, object>();
            var otherDics = new Dictionary<string, object>();
            foreach (DataColumn col in dt.Columns)
            {
                // Columns are sorted into key and non-key by case-sensitive List.Contains on
                // colKeys.
                if (colKeys.Contains(col.ColumnName))
                {
                    drDics[col.ColumnName] = dr[col.ColumnName];
                }
                else
                {
                    otherDics[col.ColumnName] = dr[col.ColumnName];
                }
            }
            foreach (var otherDic in otherDics)
            {
                T emp = new T();
                var properties = typeof(T).GetProperties();
                // A property that matches a key column takes precedence over keyName and keyValue.
                // Properties that match none of them keep their defaults. Values are assigned raw,
                // so each property type must accept the cell values.
                foreach (var property in properties)
                {
                    if (drDics.Keys.Contains(property.Name))
                    {
                        var chargeStatus = drDics.FirstOrDefault(p => p.Key == property.Name);
                        property.SetValue(emp, chargeStatus.Value, null);
                    }
                    else if (property.Name == keyName)
                    {
                        property.SetValue(emp, otherDic.Key, null);
                    }
                    else if (property.Name == keyValue)
                    {
                        property.SetValue(emp, otherDic.Value, null);
                    }
                }
                empList.Add(emp);
            }
        }
        return empList;
    }

    /// <summary>
    /// Performs the same unpivot as PivotToObjects, but into a new DataTable. Its columns are the
    /// distinct colKeys followed by keyName and keyValue, all added without a type, so they are
    /// string columns.
    /// </summary>
    public static DataTable PivotTable(DataTable dt, List<string> colKeys, string keyName, string keyValue)
    {
        DataTable newDt = new DataTable();
        foreach (var key in colKeys)
        {
            if (!newDt.Columns.Contains(key))
            {
                newDt.Columns.Add(key);
            }
        }
        // keyName and keyValue are added unconditionally. If either repeats a key column's name,
        // Columns.Add throws DuplicateNameException.
        newDt.Columns.Add(keyName);
        newDt.Columns.Add(keyValue);

        foreach (DataRow dr in dt.Rows)
        {
            var drDics = new Dictionary<string, object>();
            var otherDics = new Dictionary<string, object>();
            foreach (DataColumn col in dt.Columns)
            {
                if (colKeys.Contains(col.ColumnName))
                {
                    drDics[col.ColumnName] = dr[col.ColumnName];
                }
                else
                {
                    otherDics[col.ColumnName] = dr[col.ColumnName];
                }
            }
            foreach (var otherDic in otherDics)
            {
                var row = newDt.NewRow();
                foreach (DataColumn property in newDt.Columns)
                {
                    // A key in colKeys that the source table lacks still gets a column, but no
                    // value is ever written to it, so its cells stay DBNull.
                    if (drDics.Keys.Contains(property.ColumnName))
                    {
                        var chargeStatus = drDics.FirstOrDefault(p => p.Key == property.ColumnName);
                        row[property.ColumnName] = chargeStatus.Value;
                    }
                    else if (property.ColumnName == keyName)
                    {
                        row[property.ColumnName] = otherDic.Key;
                    }
                    else if (property.ColumnName == keyValue)
                    {
                        row[property.ColumnName] = otherDic.Value;
                    }
                }
                newDt.Rows.Add(row);
            }
        }
        return newDt;
    }

    /// <summary>
    /// Summarizes rows into a crosstab. Each distinct combination of keyFields becomes a row, and
    /// each distinct keyName value becomes a column. Example: (Store=A, Month=Jan, Amount=10), (A,
    /// Jan, 5) and (A, Feb, 3) with keyFields [Store] give one row A with Jan=15 and Feb=3. Returns
    /// null if dt lacks keyName or keyValue.
    /// </summary>
    public static DataTable SummarizeTable(DataTable dt, List<string> keyFields, string keyName, string keyValue)
    {
        if (!dt.Columns.Contains(keyName) || !dt.Columns.Contains(keyValue)) return null;
        var newDt = new DataTable();
        foreach (var key in keyFields)
        {
            if (!newDt.Columns.Contains(key))
            {
                newDt.Columns.Add(key);
            }
        }
        // ToTable(true, ...) keeps only distinct values. Field<string> requires the keyName column
        // to hold strings.
        var keyDt = dt.DefaultView.ToTable(true, new string[] { keyName });
        foreach (DataRow dr in keyDt.Rows)
        {
            var cName = dr.Field<string>(keyName);
            if (!newDt.Columns.Contains(cName))
            {
                var column = new DataColumn();
                column.ColumnName = cName;
                column.DataType = keyDt.Columns[keyName].DataType;
                newDt.Columns.Add(column);
            }
        }

        // Each distinct key combination becomes one output row, with its key values stored as
        // text.
        var query = dt.DefaultView.ToTable(true, keyFields.ToArray());
        var whereSql = string.Empty;

        foreach (DataRow dr in query.Rows)
        {
            var row = newDt.NewRow();

            // whereSql is rebuilt for each output row. Each keyName value then appends its own
            // test in tiaojian, so dt.Select returns just the source rows that belong to that
            // cell.
            whereSql = "1=1";
            foreach (DataColumn dCol in query.Columns)
            {
                row[dCol.ColumnName] = dr[dCol.ColumnName].ToString();
                // Names go in brackets and quotes in values are doubled, so "O'Neil" or a column
                // named "Car No" still parses.
                whereSql += string.Format("and [{0}]='{1}'", dCol.ColumnName, dr[dCol.ColumnName].ToString().Replace("'", "''"));
            }

            foreach (DataRow dr1 in keyDt.Rows)
            {
                var tiaojian = whereSql;
                foreach (DataColumn dcol in keyDt.Columns)
                {
                    tiaojian += string.Format("and [{0}]='{1}'", dcol.ColumnName, dr1[dcol.ColumnName].ToString().Replace("'", "''"));
                }
                var ok = dt.Select(tiaojian);
                if (ok.Length > 0)
                {
                    // The summing path is chosen from the runtime type of the first matching row's
                    // value only. A DBNull there falls into the other branch, which copies the
                    // first row's value unchanged.
                    var type = ok[0][keyValue].GetType();
                    if (type == typeof(decimal) || type == typeof(double) || type == typeof(short) || type == typeof(int) || type == typeof(long))
                    {
                        decimal temp = 0;
                        foreach (DataRow ele in ok)
                        {
                            // Each value is rounded to two decimals before it is summed, using the
                            // default to-even rounding. So 1.004 and 2.006 add up as 1.00 + 2.01 =
                            // 3.01.
                            temp += Math.Round(Convert.ToDecimal(ele[keyValue]), 2);
                        }
                        row[dr1[keyName].ToString()] = temp;
                    }
                    else
                        row[dr1[keyName].ToString()] = ok[0][keyValue];
                }
            }
            newDt.Rows.Add(row);
        }
        return newDt;
    }

    /// <summary>
    /// The argument is added as seconds, so 86400 yields one day after the epoch. The epoch first
    /// goes through the current time zone's ToLocalTime. The nullable result is never null here.
    /// </summary>
    public static System.DateTime? UnixToDateTime(long ms)
    {
        System.DateTime Jan1st1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        DateTime? datetime = Jan1st1970.AddSeconds(ms);
        return datetime;
    }

    /// <summary>
    /// Enum.Parse is case-sensitive and also accepts numeric text, even a number the enum does not
    /// define. Any failure, including null input, becomes a plain Exception that does not carry the
    /// original cause.
    /// </summary>
    public static T ParseEnum<T>(string str)
    {
        try
        {
            return (T)Enum.Parse(typeof(T), str);
        }
        catch
        {
            throw new Exception("参数错误！");
        }
    }

    /// <summary>
    /// Returns default(T) whenever the conversion fails. For ConvertTo&lt;int&gt;("abc"),
    /// ConvertByTypeCode returns null, unboxing that null throws, and the catch returns 0.
    /// </summary>
    public static T ConvertTo<T>(object value)
    {
        try
        {
            var code = Type.GetTypeCode(typeof(T));
            return (T)ConvertByTypeCode(code, value);
        }
        catch
        {
            return default(T);
        }
    }

    /// <summary>
    /// Every conversion goes through the value's string form, parsed with the current culture. A
    /// failed parse, a null value, or an unhandled code such as Object or DBNull yields null
    /// instead of an exception.
    /// </summary>
    public static object ConvertByTypeCode(TypeCode code, object value)
    {
        if (value != null)
        {
            string v = Convert.ToString(value);
            switch (code)
            {
                // bool.TryParse accepts only "true" or "false", in any letter case, so "1" or "Y"
                // yields null.
                case TypeCode.Boolean:
                    bool bo = false;
                    if (bool.TryParse(v, out bo)) return bo;
                    break;
                // Only a one-character string converts to Char.
                case TypeCode.Char:
                    char c = ' ';
                    if (char.TryParse(v, out c)) return c;
                    break;
                case TypeCode.DateTime:
                    DateTime dateTime;
                    if (DateTime.TryParse(v, out dateTime)) return dateTime;
                    break;
                case TypeCode.Decimal:
                    decimal dt = 0;
                    if (decimal.TryParse(v, out dt)) return dt;
                    break;
                case TypeCode.Double:
                    double d = 0;
                    if (double.TryParse(v, out d)) return d;
                    break;
                case TypeCode.Int16:
                    short i16 = 0;
                    if (short.TryParse(v, out i16)) return i16;
                    break;
                case TypeCode.Int32:
                    int i32 = 0;
                    if (int.TryParse(v, out i32)) return i32;
                    break;
                case TypeCode.Int64:
                    long i64 = 0;
                    if (long.TryParse(v, out i64)) return i64;
                    break;
                case TypeCode.SByte:
                    sbyte sb = 0;
                    if (sbyte.TryParse(v, out sb)) return sb;
                    break;
                case TypeCode.Single:
                    float single = -0;
                    if (float.TryParse(v, out single)) return single;
                    break;
                // An empty string yields null. A DBNull value's string form is empty, so it comes
                // back null as well.
                case TypeCode.String:
                    if (!string.IsNullOrEmpty(v)) return v.ToString();
                    break;
                case TypeCode.UInt16:
                    ushort u16 = 0;
                    if (ushort.TryParse(v, out u16)) return u16;
                    break;
                case TypeCode.UInt32:
                    uint u32 = 0;
                    if (uint.TryParse(v, out u32)) return u32;
                    break;
                case TypeCode.UInt64:
                    ulong u64 = 0;
                    if (ulong.TryParse(v, out u64)) return u64;
                    break;
                case TypeCode.Byte:
                    byte b = 0;
                    if (byte.TryParse(v, out b)) return b;
                    break;
                default:
                    break;
            }
        }
        return null;
    }

    /// <summary>
    /// Looks up the name as a full type name in each loaded assembly first. It then falls back to
    /// an exact, case-sensitive simple-name match and returns the first hit in the order
    /// GetAssemblies lists the assemblies. Returns null when nothing matches.
    /// </summary>
    public static Type FindType(string ClassName)
    {
        Type type = null;
        var assemblies = AppDomain.CurrentDomain.GetAssemblies();
        int cnt = assemblies.Length;
        for (int i = 0; i < cnt; i++)
        {
            type = assemblies[i].GetType(ClassName);
            if (type != null) return type;
        }
        for (int j = 0; j < cnt; j++)
        {
            var types = assemblies[j].GetTypes();
            int tlen = types.Length;
            for (int k = 0; k < tlen; k++)
            {
                if (types[k].Name.Equals(ClassName))
                {
                    return types[k];
                }
            }
        }
        return type;
    }

    /// <summary>
    /// 安全转换成string类型（去除空格）。
    /// </summary>
    /// <param name="obj">需要转换的数据。</param>
    /// <returns></returns>
    public static string ToTrimmedString(object obj)
    {
        // null and DBNull give an empty string; anything else has its whitespace trimmed at both
        // ends.
        if (obj != null && obj != System.DBNull.Value)
            return obj.ToString().Trim();
        return string.Empty;
    }

    /// <summary>
    /// 转换成int类型。
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static int ToInt(object obj)
    {
        // Null, empty text, or anything int.TryParse rejects gives 0. For example, "12.5" and
        // "3000000000" both return 0.
        if (obj != null && obj.ToString() != string.Empty)
        {
            int.TryParse(obj.ToString(), out int ret);
            return ret;
        }
        return 0;
    }

    /// <summary>
    /// 转换成bool类型。
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static bool ToBool(object obj)
    {
        if (obj != null)
        {
            // Only "true" or "false" text parses; "1" returns false.
            bool.TryParse(obj.ToString(), out bool ret);
            return ret;
        }
        return false;
    }

    /// <summary>
    /// 转换成日期类型。
    /// </summary>
    public static System.DateTime ToDateTime(object obj)
    {
        // Null or empty input returns the current time, while non-empty text that cannot be parsed
        // returns DateTime.MinValue.
        if (obj != null && obj.ToString() != string.Empty)
        {
            System.DateTime.TryParse(obj.ToString(), out System.DateTime ret);
            return ret;
        }
        return System.DateTime.Now.ToLocalTime();
    }

    /// <summary>
    /// 转换成float类型。
    /// </summary>
    public static float ToFloat(object obj)
    {
        // Convert.ToString turns null into an empty string, so null returns 0, like any text that
        // cannot be parsed.
        float.TryParse(System.Convert.ToString(obj), out float ret);
        return ret;
    }

    /// <summary>
    /// 转换成double类型。
    /// </summary>
    public static double ToDouble(object obj)
    {
        double.TryParse(System.Convert.ToString(obj), out double ret);
        return ret;
    }

    public static byte ToByte(object obj)
    {
        // Values outside 0–255, such as "256", fail to parse and give 0.
        if (obj != null && obj.ToString() != string.Empty)
        {
            byte.TryParse(obj.ToString(), out byte ret);
            return ret;
        }
        return 0;
    }

    /// <summary>
    /// 转换成long类型。
    /// </summary>
    public static long ToLong(object obj)
    {
        if (obj != null && obj.ToString() != string.Empty)
        {
            long.TryParse(obj.ToString(), out long ret);
            return ret;
        }
        return 0L;
    }

    /// <summary>
    /// 转换成decimal类型。
    /// </summary>
    public static decimal ToDecimal(object obj)
    {
        // Text is parsed with the current culture, and text that cannot be parsed gives 0.
        if (obj != null && obj.ToString() != string.Empty)
        {
            decimal.TryParse(obj.ToString(), out decimal ret);
            return ret;
        }
        return decimal.Zero;
    }
}
