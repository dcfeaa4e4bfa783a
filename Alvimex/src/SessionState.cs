/// <summary>
/// Holds a window's title, subtitle, footer, caption, source handle and enabled flag as plain
/// fields. No setter validates or copies its value, so a null string or handle is stored as given.
/// </summary>
public sealed class SessionState
{
    private string title;

    private string subtitle;

    private string footer;

    private object source;

    private string caption;

    private bool enabled;

    public string GetTitle()
    {
        return this.title;
    }

    public void SetTitle(string value)
    {
        this.title = value;
    }

    public string GetSubtitle()
    {
        return this.subtitle;
    }

    public void SetSubtitle(string value)
    {
        this.subtitle = value;
    }

    public string GetFooter()
    {
        return this.footer;
    }

    public void SetFooter(string value)
    {
        this.footer = value;
    }

    public object GetSource()
    {
        return this.source;
    }

    /// <summary>
    /// Stores the handle reference as passed; callers that later change the handle see the change
    /// here too.
    /// </summary>
    public void SetSource(object value)
    {
        this.source = value;
    }

    public string GetCaption()
    {
        return this.caption;
    }

    public void SetCaption(string value)
    {
        this.caption = value;
    }

    public bool GetEnabled()
    {
        return this.enabled;
    }

    public void SetEnabled(bool value)
    {
        this.enabled = value;
    }
}
