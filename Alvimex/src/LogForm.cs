/*
 * Manages passage records in a dialog that has a grid on the left and a CredentialInputControl on
 * the right. The grid is reloaded from the repository, sorted by name, when the form is first
 * shown and after each add, edit or delete. Moving the current row copies that entity into the
 * input control and records it in _choosedEntity. Submitting the control writes the values back
 * into that same entity and saves it. The input control's remember flag, user name and password
 * carry Enable, PassageId and PassageName.
 */
using Alvimex.Comm;
using Alvimex.Db;
using Alvimex.Entity;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed partial class LogForm : Form
{
    private readonly PassageRepository _passageCrud = PassageRepository.Instance;

    /// <summary>
    /// This is the grid's bound list item itself, not a copy. It is null when no row is current.
    /// </summary>
    private PassageEntity _choosedEntity;

    public LogForm()
    {
        InitializeComponent();
        this.EscapeToQuit();
        FormExtensions.ApplyStyle(this);
        // Runs after InitializeComponent, so it overrides the designer's grid settings, such as
        // row height 23 becoming 35 and AllCells becoming Fill.
        InitDataGrid();
    }

    private PassageEntity GetChoosedEntity()
    {
        return _choosedEntity;
    }

    private void SetChoosedEntity(PassageEntity value)
    {
        _choosedEntity = value;
    }

    private void OnThisLoad(object sender, EventArgs e)
    {
    }

    private void OnThisShown(object sender, EventArgs e)
    {
        SetDgvData();
    }

    private void OnRefreshPassageBtnClick(object sender, EventArgs e)
    {
        SetDgvData();
    }

    private void OnAddPassageBtnClick(object sender, EventArgs e)
    {
        var result = 0;
        var maxCountDown = 0;
        // Tries ids after the current record count. With 4 records it tries "5", and if Save
        // returns 0 or less it tries "6", and so on. It gives up after 100 attempts without any
        // message.
        var addCount = _passageCrud.GetList().Count();
        while (result < 1 && maxCountDown < 100)
        {
            addCount = addCount + 1;
            var newEntity = new PassageEntity();
            newEntity.Enable = true;
            newEntity.PassageId = $"{addCount}";
            newEntity.PassageName = $"通道{addCount}";
            // Passes null where the edit path passes the entity's Id.
            result = _passageCrud.Save(newEntity, null);
            if (result > 0)
            {
                SetDgvData(newEntity.PassageId);
            }
            maxCountDown = maxCountDown + 1;
        }
    }

    private void OnDeletePassageBtnClick(object sender, EventArgs e)
    {
        // With no current row nothing happens, so clicking delete on an empty grid is a no-op.
        var passage = passageView.CurrentRow?.DataBoundItem as PassageEntity;
        if (passage != null)
        {
            // Button2 is No, so the default answer does not delete.
            var result = TimeoutMessageBox.Show($"确认要删除 {passage.PassageName}", "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                var deleteResult = _passageCrud.Delete(i => i.Id == passage.Id);
                if (deleteResult > 0)
                {
                    TimeoutMessageBox.Show($"{passage.PassageName} 删除成功！");
                    SetDgvData();
                }
                else
                {
                    TimeoutMessageBox.Show($"删除失败，请稍后重试！");
                }
            }
        }
    }

    private void OnPassageViewCurrentCellChanged(object sender, EventArgs e)
    {
        var choosedEntity = passageView.CurrentRow?.DataBoundItem as PassageEntity;
        SetChoosedEntity(choosedEntity);

        var passageForm = passageFormCtrl;
        if (choosedEntity == null)
        {
            passageForm.ClearInputs();
            return;
        }
        // Fields are crossed on purpose: Enable goes to the remember box, PassageId to the user
        // name, and PassageName to the password.
        passageForm.SetRemember(choosedEntity.Enable);
        passageForm.SetUserName(choosedEntity.PassageId);
        passageForm.SetPassword(choosedEntity.PassageName);
    }

    private void OnPassageFormEntityChanged(object sender, EventArgs e)
    {
        var choosedEntity = GetChoosedEntity();
        var passageForm = passageFormCtrl;
        if (choosedEntity != null)
        {
            // The bound entity is changed before saving, so if the save fails the grid object
            // keeps the edited values until the next reload.
            choosedEntity.Enable = passageForm.GetRemember();
            choosedEntity.PassageId = passageForm.GetUserName();
            choosedEntity.PassageName = passageForm.GetPassword();
        }

        if (choosedEntity == null)
        {
            return;
        }

        var result = _passageCrud.Save(choosedEntity, choosedEntity.Id);
        if (result > 0)
        {
            TipMessages.ShowSuccess($"通道修改成功！");
            SetDgvData();
        }
        else
        {
            TipMessages.ShowError($"通道修改失败，请稍后重试！");
        }
    }

    private void InitDataGrid()
    {
        var dgv = passageView;
        dgv.ShowRowNumber();
        dgv.AutoGenerateColumns = false;
        dgv.BorderStyle = BorderStyle.None;
        dgv.RowHeadersVisible = false;
        dgv.RowTemplate.Height = 35;
        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        dgv.AllowUserToResizeRows = false;
        dgv.ForeColor = SystemColors.ControlText;
    }

    private void SetDgvData(string focusPassageId = null)
    {
        var dgv = passageView;
        // Each reload builds a new sorted list, and the sort is by string, so a name ending "10"
        // comes before one ending "2". Resetting the data source also raises CurrentCellChanged,
        // which refreshes the input control.
        dgv.DataSource = _passageCrud.GetList().OrderBy(i => i.PassageName).ToList();
        if (!string.IsNullOrWhiteSpace(focusPassageId))
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // The loop does not stop at the first match, so with duplicate PassageIds the last
                // matching row becomes current.
                if ((row.DataBoundItem as PassageEntity)?.PassageId == focusPassageId)
                {
                    // Setting CurrentCell raises CurrentCellChanged, which loads the new row into
                    // the input control.
                    dgv.CurrentCell = row.Cells[dgv.FirstDisplayedScrollingColumnIndex];
                }
            }
        }
    }
}
