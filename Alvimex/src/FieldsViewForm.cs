using Alvimex.Comm;
using Alvimex.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// 字段设置: which columns of the record view are shown (ShowFieldsView), in their order.
/// </summary>
public sealed class FieldsViewForm : FieldPickerForm
{
    private List<ShowFieldsViewEntity> rows;

    public FieldsViewForm()
    {
        Text = "字段设置";
        Load += FieldsViewForm_Load;
        btnOk.Click += BtnOk_Click;
    }

    private void FieldsViewForm_Load(object sender, EventArgs e)
    {
        rows = FieldRepository.DataFolderProvider.GetList();
        var table = EntranceInfoTable.Instance;
        // Shown fields come first in their order, so the right list keeps it.
        var shown = rows.Where(x => x.ShowFlag).OrderBy(x => x.DisplayOrder).Select(x => x.FieldsName).ToArray();
        // Except removes the shown fields and any repeats, so each field appears once.
        var fields = shown.Concat(table.GetFields(table.TableName).Except(shown));
        // ToDictionary throws if two shown rows share a FieldsName.
        fieldList.SetListItems(fields.ToDictionary(x => x, x => MultiLanguage.Instance.Trans(x, string.Empty)), shown, true);
    }

    private void BtnOk_Click(object sender, EventArgs e)
    {
        var shown = fieldList.RightItems.Cast<KeyValuePair<string, string>>().ToList();
        // New rows continue after the current maximum Id, e.g. a maximum of 7 gives 8, 9 and so
        // on. An empty table starts at 1.
        int nextId = rows.Count == 0 ? 1 : rows.Max(x => x.Id) + 1;
        // Fields moved off the right list are hidden but kept, so their row and LangName remain.
        foreach (var row in rows.Where(x => !shown.Any(s => s.Key == x.FieldsName)))
        {
            row.ShowFlag = false;
            FieldRepository.DataFolderProvider.Save(row, row.Id);
        }
        for (int i = 0; i < shown.Count; i++)
        {
            var row = rows.FirstOrDefault(x => x.FieldsName == shown[i].Key) ?? new ShowFieldsViewEntity { Id = nextId++, FieldsName = shown[i].Key };
            row.LangName = shown[i].Value;
            // DisplayOrder is the position in the right list, starting at 0.
            row.DisplayOrder = i;
            row.ShowFlag = true;
            FieldRepository.DataFolderProvider.Save(row, row.Id);
        }
    }
}
