/*
 * Button that paints itself as a combo-box drop-down button, drawn pushed while a mouse button is
 * held down on it and normal after release, using user painting with double buffering.
 */
using System.Windows.Forms;

namespace ALVIMEX.Controls;

public class ButtonExt : Button
{
    private ButtonState state;

    public ButtonExt()
    {
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
    }

    protected override void OnMouseDown(MouseEventArgs mevent)
    {
        state = ButtonState.Pushed;
        base.OnMouseDown(mevent);
    }

    protected override void OnMouseUp(MouseEventArgs mevent)
    {
        state = ButtonState.Normal;
        base.OnMouseUp(mevent);
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        base.OnPaint(pevent);
        // Drawn after base painting over the full client size, so the combo-button face covers the
        // normal button look.
        ControlPaint.DrawComboButton(pevent.Graphics, 0, 0, Width, Height, state);
    }
}
