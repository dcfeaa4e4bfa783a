/*
 * Holds a theme's style and its foreground, background and border colors. The constructor is
 * private, so Default is the only instance this part creates: white text and border on an RGB 0,
 * 9, 40 background.
 */
using System.Diagnostics;
using System.Drawing;

public sealed partial class ColorTheme
{
    private ColorTheme.ThemeStyle style;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Color foreColor = Color.White;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Color backColor = Color.FromArgb(0, 9, 40);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Color borderColor = Color.White;

    private ColorTheme()
    {
    }

    public static readonly ColorTheme Default = new ColorTheme();
}
