using System.Drawing;

public sealed partial class ColorTheme
{
    private enum ThemeStyle
    {
    }

    /// <summary>
    /// Both getters return the stored colours as they are, with no lookup.
    /// </summary>
    public Color GetForeColor() => foreColor;

    public Color GetBackColor() => backColor;
}
