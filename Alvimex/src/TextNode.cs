/// <summary>
/// Holds a settable string; GetByte returns the fixed value 4 whatever the text is.
/// </summary>
internal sealed class TextNode : ByteSource
{
    private string text;

    public TextNode()
    {
    }

    public string GetText()
    {
        return text;
    }

    public void SetText(string value)
    {
        text = value;
    }

    public override byte GetByte()
    {
        return 4;
    }
}
