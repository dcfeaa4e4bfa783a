using Alvimex.Comm;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Opening forms once, Esc to close, and sizes and places kept in the system ini file.
/// </summary>
public static class FormHelper
{
    private static readonly IniFile ini = new IniFile(FilePath.AppSystemIni);

    public static T FindOpenedForm<T>() where T : Form
    {
        return Application.OpenForms.OfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// Brings an open form of type T to the front; false when none is open.
    /// </summary>
    public static bool ActivateForm<T>() where T : Form
    {
        T form = FindOpenedForm<T>();
        if (form == null)
        {
            return false;
        }
        if (form.WindowState == FormWindowState.Minimized)
        {
            form.WindowState = FormWindowState.Normal;
        }
        form.Activate();
        return true;
    }

    /// <summary>
    /// Brings an open form of type T to the front, or builds one from args and shows it, as a
    /// dialog when modal.
    /// </summary>
    public static void ActivateOrCreateForm<T>(bool modal, params object[] args) where T : Form
    {
        if (ActivateForm<T>())
        {
            return;
        }
        T form = (T)Activator.CreateInstance(typeof(T), args);
        if (modal)
        {
            using (form)
            {
                form.ShowDialog();
            }
        }
        else
        {
            form.Show();
        }
    }

    public static void EscapeToQuit(this Form form)
    {
        form.KeyPreview = true;
        form.KeyDown += (sender, e) =>
        {
            if (e.KeyCode == Keys.Escape)
            {
                form.Close();
            }
        };
    }

    /// <summary>
    /// Gives the form the size it had when last closed (section: the form's type name) and keeps
    /// its size on closing, unless it is minimized or maximized.
    /// </summary>
    public static void ConfigSizeByIni(this Form form)
    {
        string section = form.GetType().Name;
        int width = ini.Read(section, "Width", 0);
        int height = ini.Read(section, "Height", 0);
        if (width > 0 && height > 0)
        {
            form.Size = new Size(width, height);
        }
        form.FormClosed += (sender, e) =>
        {
            if (form.WindowState == FormWindowState.Normal)
            {
                ini.Write(section, "Width", form.Width);
                ini.Write(section, "Height", form.Height);
            }
        };
    }

    /// <summary>
    /// As ConfigSizeByIni, for the form's place on the screen.
    /// </summary>
    public static void ConfigLocationByIni(this Form form)
    {
        string section = form.GetType().Name;
        string left = ini.Read(section, "Left", string.Empty);
        string top = ini.Read(section, "Top", string.Empty);
        if (int.TryParse(left, out int x) && int.TryParse(top, out int y))
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(x, y);
        }
        form.FormClosed += (sender, e) =>
        {
            if (form.WindowState == FormWindowState.Normal)
            {
                ini.Write(section, "Left", form.Left);
                ini.Write(section, "Top", form.Top);
            }
        };
    }
}
