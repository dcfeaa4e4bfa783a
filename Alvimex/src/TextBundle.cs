/// <summary>
/// Holds three separate pieces of display text (a title, a subtitle and a caption), each read and
/// written through a pair of same-named methods over a private field. Values are stored as given,
/// with no checks, and each one stays null until it is set.
/// </summary>
public sealed class TextBundle
{

    public TextBundle()
    {
    }

    public string Title()
    {
        return this.title;
    }

    public void Title(string value)
    {
        this.title = value;
    }

    public string Subtitle()
    {
        return this.subtitle;
    }

    public void Subtitle(string value)
    {
        this.subtitle = value;
    }

    public string Caption()
    {
        return this.caption;
    }

    public void Caption(string value)
    {
        this.caption = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string title;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string subtitle;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string caption;
}
