using System.Windows.Forms;

namespace Alvimex.Devices
{
    /// <summary>
    /// Adds no members; the options grid is created as this type.
    /// </summary>
    public class MyTableLayoutPanel : TableLayoutPanel
    {
    }
}
