/// <summary>
/// Holds two related strings together, with no rules on their values.
/// </summary>
public sealed class TextPair
{
    public string First { get; set; }

    public string Second { get; set; }
}
