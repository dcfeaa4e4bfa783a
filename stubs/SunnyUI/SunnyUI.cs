// Stand-in for the Sunny.UI control library (not served): UIButton and UIMessageTip, as plain
// WinForms with the members the program calls.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIButton : Button
    {
        public Font TipsFont { get; set; }

        public Rectangle ZoomScaleRect { get; set; }
    }

    /// <summary>
    /// A borderless tip that shows its text for delay milliseconds without taking the focus: at
    /// point, at the screen's centre, or beside the mouse pointer; floating keeps it above every
    /// window.
    /// </summary>
    public sealed class UIMessageTip : Form
    {
        private UIMessageTip(string text, Color backColor, int delay, bool floating, Point? point, bool center)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = floating;
            BackColor = backColor;
            var label = new Label { Text = text, AutoSize = true, ForeColor = Color.White, Padding = new Padding(12) };
            Controls.Add(label);
            ClientSize = label.PreferredSize;
            StartPosition = center ? FormStartPosition.CenterScreen : FormStartPosition.Manual;
            if (!center)
            {
                Location = point ?? Cursor.Position + new Size(16, 16);
            }
            var timer = new Timer { Interval = delay > 0 ? delay : 1 };
            timer.Tick += (s, e) => Close();
            FormClosed += (s, e) => timer.Dispose();
            Shown += (s, e) => timer.Start();
        }

        protected override bool ShowWithoutActivation => true;

        private static void Show(string text, Color backColor, int delay, bool floating, Point? point, bool center)
        {
            new UIMessageTip(text, backColor, delay, floating, point, center).Show();
        }

        public static void ShowOk(string text, int delay, bool floating, Point? point, bool center)
        {
            Show(text, Color.SeaGreen, delay, floating, point, center);
        }

        public static void ShowError(string text, int delay, bool floating, Point? point, bool center)
        {
            Show(text, Color.Firebrick, delay, floating, point, center);
        }

        public static void ShowWarning(string text, int delay, bool floating, Point? point, bool center)
        {
            Show(text, Color.DarkOrange, delay, floating, point, center);
        }
    }
}
