/*
 * Wraps Sunny.UI message tips for success, error and warning text. Success and warning tips get a
 * display time of 1000 and errors 3000, so errors stay visible longer.
 */
using System.Windows.Forms;
using Sunny.UI;

public static class TipMessages
{
    // 提示
    public static void ShowSuccess(string message)
    {
        UIMessageTip.ShowOk(message, 1000, true, null, false);
    }

    // 错误提示
    public static void ShowError(string message)
    {
        UIMessageTip.ShowError(message, 3000, true, null, false);
    }

    // 警告提示
    public static void ShowWarning(string message)
    {
        UIMessageTip.ShowWarning(message, 1000, true, null, false);
    }
}
