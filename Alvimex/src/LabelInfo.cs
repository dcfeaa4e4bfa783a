using Newtonsoft.Json;

/// <summary>
/// Holds the title, subtitle and code values; it does not check or convert any of them. Read from
/// the platform's record lookup (passage, plate, record type) by the gate-permission poll.
/// </summary>
public sealed class LabelInfo
{
    [JsonProperty("station_ip")]
    private string _LedString;

    [JsonProperty("plate_number")]
    private string _CurrentUserName;

    [JsonProperty("type")]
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
