using System.Windows.Forms;

public interface IFormHost
{
    Form MainForm();
    bool TryOpenForm(PassageSession connForm);
}
