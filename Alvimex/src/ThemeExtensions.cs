/*
 * Extension methods that push a ColorTheme's colours onto a form and its child controls.
 * ApplyTheme sets the form's own back and fore colours, then hands the form to
 * ApplyThemeToControls. That method walks the controls returned by SubControls and styles each one
 * by its type, sending buttons to ApplyThemeToButton. Every method does nothing when the theme or
 * the target is null.
 */
using System.Drawing;
using System.Windows.Forms;
using Alvimex.Comm;

public static class ThemeExtensions
{
    public static void ApplyTheme(this ColorTheme color, Form form)
    {
        if (color != null && form != null)
        {
            form.BackColor = color.GetBackColor();
            form.ForeColor = color.GetForeColor();
            color.ApplyThemeToControls(form as Control);
        }
    }

    public static void ApplyThemeToControls(this ColorTheme color, Control control)
    {
        if (color != null && control != null)
        {
            // SubControls is called with false; what that flag selects is decided by that helper.
            var subControl = control.SubControls(false);
            foreach (var item in subControl)
            {
                if (item is Button btn)
                {
                    color.ApplyThemeToButton(btn);
                }
                else if (item is TableLayoutPanel table)
                {
                    table.BackColor = Color.Transparent;
                }
                else if (item is GroupBox gb)
                {
                    gb.ForeColor = color.GetForeColor();
                }

                // This is a second, separate if chain, so one control can match a branch in each
                // chain; TabPage, ToolStrip and TreeView take the theme's back colour.
                if (item is TabPage tab)
                {
                    tab.BackColor = color.GetBackColor();
                }
                else if (item is ToolStrip ts)
                {
                    ts.BackColor = color.GetBackColor();
                    ts.ForeColor = color.GetForeColor();
                }
                else if (item is TreeView tv)
                {
                    tv.BackColor = color.GetBackColor();
                    tv.ForeColor = color.GetForeColor();
                }
            }
        }
    }

    public static void ApplyThemeToButton(this ColorTheme color, Button control)
    {
        if (color != null && control != null)
        {
            // Flat buttons keep their fore colour; every other style is set to the system
            // control-text colour, not to a theme colour.
            if (control.FlatStyle != FlatStyle.Flat)
            {
                control.ForeColor = SystemColors.ControlText;
            }
        }
    }

}
