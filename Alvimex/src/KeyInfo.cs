/// <summary>
/// 键信息
/// </summary>
public sealed class KeyInfo
{
    /// <summary>
    /// 名称
    /// </summary>
    private string name;

    /// <summary>
    /// 描述
    /// </summary>
    private string description;

    /// <summary>
    /// 序号
    /// </summary>
    private int ordinal;

    public KeyInfo()
    {
    }

    /// <summary>
    /// Name and Description are overloaded methods, not properties: the call with no argument reads
    /// the field and the call with one argument writes it.
    /// </summary>
    public string Name()
    {
        return name;
    }

    public void Name(string value)
    {
        name = value;
    }

    public string Description()
    {
        return description;
    }

    public void Description(string value)
    {
        description = value;
    }

    /// <summary>
    /// Ordinal uses Get and Set prefixes instead of overloads.
    /// </summary>
    public int GetOrdinal()
    {
        return ordinal;
    }

    public void SetOrdinal(int value)
    {
        ordinal = value;
    }
}
