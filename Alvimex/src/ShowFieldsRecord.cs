/*
 * Row type that the Table attribute maps to ShowFieldsView. It holds one column's title, position
 * and visibility behind plain getter and setter methods that apply no checks.
 */
using Alvimex.Comm;

[Table("ShowFieldsView")]
public sealed class ShowFieldsRecord
{
    /// <summary>
    /// 标题
    /// </summary>
    private string title;
    /// <summary>
    /// 列索引
    /// </summary>
    private int order;
    /// <summary>
    /// 是否显示
    /// </summary>
    private bool visible;

    public string Title()
    {
        return title;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    public int Order()
    {
        return order;
    }

    public void SetOrder(int value)
    {
        order = value;
    }

    public bool Visible()
    {
        return visible;
    }

    public void SetVisible(bool value)
    {
        visible = value;
    }
}
