/*
 * Label that, after its normal painting, draws a size-grip pattern (black passed as its background
 * colour) across its bounds, starting one pixel from the left, using user painting with double
 * buffering.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ALVIMEX.Controls;

public class LabelExt : Label
{
    public LabelExt()
    {
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        ControlPaint.DrawSizeGrip(e.Graphics, Color.Black, 1, 0, Size.Width, Size.Height);
    }
}
