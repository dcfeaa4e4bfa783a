/// <summary>
/// Holds the title, subtitle and code values shown in the status strip; it does not check or
/// convert any of them.
/// </summary>
public sealed class LabelInfo
{
    private string _LedString;

    private string _CurrentUserName;

    private int _TotalNum;

    public LabelInfo()
    {
    }

    public string GetTitle()
    {
        return _LedString;
    }

    public void SetTitle(string value)
    {
        _LedString = value;
    }

    public string GetSubtitle()
    {
        return _CurrentUserName;
    }

    public void SetSubtitle(string value)
    {
        _CurrentUserName = value;
    }

    public int GetCode()
    {
        return _TotalNum;
    }

    public void SetCode(int value)
    {
        _TotalNum = value;
    }
}
