/*
 * Subclasses the WinForms table layout panel without adding any members or behavior.
 */
using System.Windows.Forms;

namespace Alvimex.Controls
{
    public class MyTableLayoutPanel : TableLayoutPanel
    {
    }
}
