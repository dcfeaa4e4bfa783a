/// <summary>
/// Kind flags of a query option; no kind is named yet, so only the default value is used.
/// </summary>
[System.Flags]
public enum QueryOptionKind
{
}

/// <summary>
/// 查询选项
/// </summary>
public sealed class QueryOptions
{
    #region 字段

    /// <summary>
    /// Plain backing fields; the properties add no checks, so any value, null included, is kept as
    /// is.
    /// </summary>
    private string m_strKey;

    private string m_strLabel;

    private object m_Value;

    private string m_strAlias;

    /// <summary>
    /// Holds the kind flags for this option, with the enum's default value until it is set.
    /// </summary>
    private QueryOptionKind m_Options;

    #endregion

    #region 构造函数

    public QueryOptions()
    {
        
    }

    #endregion

    #region 属性

    /// <summary>
    /// 获取或设置
    /// </summary>
    public string Key
    {
        get { return m_strKey; }
        set { m_strKey = value; }
    }

    /// <summary>
    /// 获取或设置
    /// </summary>
    public string Label
    {
        get { return m_strLabel; }
        set { m_strLabel = value; }
    }

    /// <summary>
    /// 获取或设置
    /// </summary>
    public object Value
    {
        get { return m_Value; }
        set { m_Value = value; }
    }

    /// <summary>
    /// 获取或设置
    /// </summary>
    public string Alias
    {
        get { return m_strAlias; }
        set { m_strAlias = value; }
    }

    /// <summary>
    /// 获取或设置
    /// </summary>
    public QueryOptionKind Options
    {
        get { return m_Options; }
        set { m_Options = value; }
    }

    #endregion
}
