/*
 * Shows a Windows message box that closes itself after a timeout, calling the user32
 * MessageBoxTimeout export through P/Invoke. Both Show overloads go to ShowCore, which picks the
 * owner window, fills in the default caption that the static constructor computes once, combines
 * the button, icon and default-button options into one style value, and casts the native result to
 * DialogResult. Any exception is swallowed and reported as DialogResult.None.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.ComponentModel;


namespace Alvimex.Comm
{
    /// <summary>
    /// 带超时时间的消息提示框
    /// </summary>
    public class TimeoutMessageBox
    {
        /// <summary>
        /// The timeout is in milliseconds, so 5 * 1000 gives five seconds.
        /// </summary>
        private const int DEFAULT_TIMEOUT = (5 * 1000);

        //https://docs.microsoft.com/zh-cn/windows/win32/api/winuser/nf-winuser-messageboxtimeouta
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int MessageBoxTimeout(IntPtr hWnd, string msg, string Caption, int type, int DWORD, int time);

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern IntPtr GetActiveWindow();

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern bool IsWindow(HandleRef hWnd);



        /// <summary>
        /// Set once by the static constructor and used whenever a caller passes a null or empty
        /// caption.
        /// </summary>
        private static readonly string _defaultCaption;

        /// <summary>
        /// Initializes the default caption of the <see cref="TimeoutMessageBox"/> class.
        /// </summary>
        static TimeoutMessageBox()
        {
            // The assembly title is preferred; the executable's file name is used only when the
            // title lookup returns null or empty.
            var caption = GetEntryAssemblyTitle();
            if (!String.IsNullOrEmpty(caption))
            {
                _defaultCaption = caption;
                return;
            }

            _defaultCaption = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
        }

        /// <overloads>Displays a timeout message box</overloads>
        /// <summary>
        /// Shows the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>DialogResult.</returns>
        public static DialogResult Show(string text, string caption = null, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, int timeout = DEFAULT_TIMEOUT)
        {
            return ShowCore(null, text, caption, buttons, icon, defaultButton, timeout);
        }

        /// <summary>
        /// Shows the specified owner.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="text">The text.</param>
        /// <returns>DialogResult.</returns>
        public static DialogResult Show(IWin32Window owner, string text, string caption = null, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, int timeout = DEFAULT_TIMEOUT)
        {
            return ShowCore(owner, text, caption, buttons, icon, defaultButton, timeout);
        }

        /// <summary>
        /// Shows the core.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="defaultButton">The default button.</param>
        /// <param name="timeout">The timeout.</param>
        /// <returns>DialogResult.</returns>
        private static DialogResult ShowCore(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, int timeout)
        {
            var result = DialogResult.None;
            try
            {
                // An explicit owner goes through GetSafeHandle; without one, the calling thread's
                // active window is used, or no owner if there is none.
                var ownerWindow = owner != null ? GetSafeHandle(owner) : GetActiveWindow();

                if (String.IsNullOrEmpty(caption))
                {
                    caption = _defaultCaption;
                }

                //格式定义说明
                var type = (int)buttons | (int)icon | (int)defaultButton;

                // The WinForms enum values equal the native style flags, so OR-ing them builds the
                // style: YesNo (4) | Question (32) | Button2 (256) gives 292. The native return
                // codes for the standard buttons match DialogResult values, so the cast maps them
                // directly.
                result = (DialogResult)MessageBoxTimeout(ownerWindow, text, caption, type, 0, timeout);
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Gets the safe handle.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <returns>IntPtr.</returns>
        private static IntPtr GetSafeHandle(IWin32Window window)
        {
            var hwnd = IntPtr.Zero;
            var c = window as Control;
            // A Control's Handle property is used directly, which creates the handle if it does
            // not exist yet.
            if (c != null)
            {
                return c.Handle;
            }

            hwnd = window.Handle;

            // Any other owner must wrap a live window: a zero handle passes through as no owner,
            // while a stale handle throws, which ShowCore turns into DialogResult.None.
            if (hwnd != IntPtr.Zero && !IsWindow(new HandleRef(null, hwnd)))
            {
                throw new Win32Exception(6);
            }

            return hwnd;
        }


        /// <summary>
        /// Gets the entry assembly title.
        /// </summary>
        /// <returns>System.String.</returns>
        private static string GetEntryAssemblyTitle()
        {
            try
            {
                // Any error in the attribute lookup is ignored and falls through to the file-name
                // fallback below.
                var objs = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (objs.Length > 0)
                {
                    var titleAttr = (AssemblyTitleAttribute)objs[0];
                    // An empty title counts as absent, and only the first AssemblyTitle attribute
                    // is read.
                    if (titleAttr.Title != "")
                    {
                        return titleAttr.Title;
                    }
                }
            }
            catch
            {
            }
            // CodeBase is a URI, but its last segment is still the file name, so a path ending in
            // App.exe gives "App".
            return Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().CodeBase);
        }
    }
}
