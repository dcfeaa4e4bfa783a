/*
 * Exposes the main Form and a boolean attempt to open a PassageSession.
 */
using System.Windows.Forms;

public interface IFormHost
{
    Form MainForm { get; }
    bool TryOpenForm(PassageSession connForm);
}
