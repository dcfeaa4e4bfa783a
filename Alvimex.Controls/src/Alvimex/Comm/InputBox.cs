using System.Drawing;
using System.Windows.Forms;

namespace Alvimex.Comm
{
    /// <summary>
    /// 输入框
    /// </summary>
    public static class InputBox
    {
        /// <summary>
        /// 显示输入框;确定时返回输入的文本,取消时返回空字符串
        /// </summary>
        public static string ShowInputBox(string prompt, string title, string defaultText)
        {
            using (var form = new Form())
            {
                var label = new Label { Text = prompt, Location = new Point(12, 9), Size = new Size(360, 36) };
                var textBox = new TextBox { Text = defaultText, Location = new Point(12, 48), Width = 360 };
                var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(216, 80) };
                var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(297, 80) };
                form.Text = title;
                form.ClientSize = new Size(384, 112);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = false;
                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                // AcceptButton and CancelButton let Enter confirm and Escape cancel without
                // clicking a button.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Cancel, Escape and closing the window all return an empty string, so an empty
                // entry confirmed with OK looks the same as cancelling.
                return form.ShowDialog() == DialogResult.OK ? textBox.Text : string.Empty;
            }
        }
    }
}
