using Alvimex.Controls;
using System.Windows.Forms;

/// <summary>
/// 字段选择: the fields on the right of the list are shown, in their order.
/// </summary>
public class FieldPickerForm : Form
{
    public OptionalList fieldList;
    protected Button btnOk;
    private Button btnCancel;

    public FieldPickerForm()
    {
        fieldList = new OptionalList { Dock = DockStyle.Fill, LeftTitle = "可选字段", RightTitle = "显示字段" };
        btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
        Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
        // Right-docked controls added later are placed nearer the edge, so Cancel sits at the far
        // right and OK to its left.
        buttons.Controls.Add(btnOk);
        buttons.Controls.Add(btnCancel);
        // The fill control is added before the bottom panel so the panel docks first and the list
        // takes the remaining space.
        Controls.Add(fieldList);
        Controls.Add(buttons);
        // Enter and Escape press these buttons, and their DialogResult closes the form when it is
        // shown modally.
        AcceptButton = btnOk;
        CancelButton = btnCancel;
        ClientSize = new System.Drawing.Size(520, 420);
        StartPosition = FormStartPosition.CenterParent;
        Text = "字段";
    }
}
