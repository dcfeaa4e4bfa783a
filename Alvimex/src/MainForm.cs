/*
 * Runs a query window over a car-plan table: four condition editors, a ranking combo box and a
 * sort combo box are turned into a SQL select that is loaded into the paging control tied to the
 * grid. Load fills the editors and restores their saved field and operator choices from an ini
 * file, and Shown enables filtering and loads an empty result so the grid gets its columns. Each
 * filter change reloads that empty result, while the query button adds a where clause built from
 * the non-empty conditions. Closing the form writes the condition choices back to the ini file.
 */
using Alvimex.Comm;
using Alvimex.Controls;
using Alvimex.Guard;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// 车辆计划查询窗口
/// </summary>
public sealed partial class MainForm : Form
{
    private readonly AppOption option = AppOption.Instance;
    private readonly MultiLanguage language = MultiLanguage.Instance;
    /// <summary>
    /// Created in InitConditions; LoadConditions, SaveConditions and BtnQuery_Click index it
    /// outside any try block, so InitConditions must run first.
    /// </summary>
    private SQLFieldCondition[] conditions;
    /// <summary>
    /// Row count for which the row header width was last sized; RefreshGridView re-measures only
    /// when the count changes.
    /// </summary>
    private int lastRowCount;
    /// <summary>
    /// Fields that switch a condition's value editor to date/time input and fill its drop-down with
    /// the field's distinct values.
    /// </summary>
    private readonly static string[] timeFields = new string[]
    {
        "createTime",
        "inTime",
        "inched_time",
        "reservationDate",
        "modi_time"
    };
    /// <summary>
    /// Duration fields that switch a condition's value editor to time-span input; any field in
    /// neither list gets free text.
    /// </summary>
    private readonly static string[] timeSpanFields = new string[]
    {
        "preStayTime",
        "stayTime",
        "inTime_to_inched_time_minutes",
        "reservationDate_to_inTime_hours",
        "reservationDate_to_inched_time_hours",
        "waitTime"
    };
    /// <summary>
    /// Stays false through Load, so the SelectedIndexChanged events raised while InitConditions
    /// fills the combo boxes do not run queries.
    /// </summary>
    private bool isShown = false;
    private IniFile iniFile;

    public MainForm()
    {
        InitializeComponent();
        this.EscapeToQuit();
        // The ini file holds each condition's field and operator index between sessions.
        iniFile = new IniFile(TableFilters.IniPath);
    }
    private void MainForm_Load(object sender, EventArgs e)
    {
        // Grid setup comes before the conditions, and LoadConditions must follow InitConditions
        // because it overwrites the field indexes that InitConditions assigns.
        InitGrid();
        InitConditions();
        LoadConditions();
    }

    private void MainForm_Shown(object sender, EventArgs e)
    {
        // The flag has to be set before the call, since Filter_Changed returns at once while it is
        // false.
        isShown = true;
        Filter_Changed(default, default);
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        SaveConditions();
    }

    private void Grid_DataSourceChanged(object sender, EventArgs e)
    {
        // Headers are translated before the color codes, and both run again on every data source
        // change because each load brings new columns and rows.
        RefreshGridView();
        TranslateColorField();
    }

    /// <summary>
    /// 显示选中的车辆计划详情
    /// </summary>
    private void Grid_DoubleClick(object sender, EventArgs e)
    {
        DetailForm.ShowGridRow(dataGridView1.CurrentRow);
    }

    private void BtnQuery_Click(object sender, EventArgs e)
    {
        // Only conditions with non-empty SQL are joined; for example "a = 1" and "b = 2" give "
        // where a = 1 and b = 2", then the order clause and " limit 10000" are appended.
        string where = string.Join(" and ", conditions.Select(x => x.SqlEx).Where(x => !string.IsNullOrEmpty(x)));
        if (!string.IsNullOrEmpty(where))
        {
            where = " where " + where;
            string order = BuildOrderBy();
            if (!string.IsNullOrEmpty(order))
            {
                where = where + " order by " + order;
            }
            string[] fields = GetShowFields();
            // A null field list, or one that joins to empty text, falls back to selecting only
            // "id".
            string fieldText = fields == null ? "id" : string.Join(", ", GetShowFields());
            if (string.IsNullOrEmpty(fieldText)) fieldText = "id";
            string sql = "select " + fieldText + " from " + TableStruct.CarPlanFields[2] + where + " limit 10000";
            LoadData(sql);
        }
        else
        {
            // With no usable condition the query falls back to the empty schema-only result
            // instead of loading the whole table.
            Filter_Changed(default, default);
        }
    }

    /// <summary>
    /// 配置显示列
    /// </summary>
    private void BtnFields_Click(object sender, EventArgs e)
    {
        FieldPickerForm box = new FieldPickerForm();
        string[] allFields = CarPlanDb.GetInstance().GetFields(TableStruct.CarPlanFields[0]);
        // Keys are raw column names and values their translated captions, as the picker shows
        // them.
        var members = allFields.ToDictionary(x => x, TranslateText);

        string text = option.CarPlanFields;
        // The saved selection is a '|'-joined list of raw column names; an empty setting yields
        // one empty entry, which matches no column.
        var selected = text.Split('|');

        box.fieldList.SetListItems(members, selected, true);
        box.ShowDialog();
        if (box.DialogResult == DialogResult.OK)
        {
            // With nothing picked the stored setting becomes empty, which GetShowFields turns into
            // null and the queries turn into "id" only.
            string show = string.Empty;
            if (box.fieldList.RightItems.Count > 0)
            {
                var items = box.fieldList.RightItems.Cast<KeyValuePair<string, string>>().Select(x => x.Key).ToArray();
                if (items != null && items.Length > 0)
                {
                    show = string.Join("|", items);
                }
            }
            option.CarPlanFields = show;
            OptionExtensions.SaveOptions(option);
            // The new column set is saved first, then an empty result is reloaded so the grid
            // shows the chosen columns.
            Filter_Changed(default, default);
        }
    }

    /// <summary>
    /// 查询条件已经发生变化
    /// </summary>
    private void Filter_Changed(object sender, EventArgs e)
    {
        if (!isShown) return;

        string[] showFields = GetShowFields();
        string showText = showFields == null ? "id" : string.Join(", ", showFields);
        string orderText = BuildOrderBy();
        if (!string.IsNullOrEmpty(orderText))
        {
            orderText = " order by " + orderText;
        }
        // The condition 1=2 is always false, so the select returns no rows but still carries the
        // chosen columns and their order.
        string sql = "select " + showText + " from " + TableStruct.CarPlanFields[2] + " where 1=2 " + orderText + " limit 10000";
        LoadData(sql);
    }

    #region 服务

    /// <summary>
    /// 指定的字段发生变化事件。这个事件会由系统触发
    /// </summary>
    /// <param name="sender">SQLFieldCondition</param>
    /// <param name="changedFieldName">发生变化的rawFieldName字段名</param>
    private void Condition_FieldChanged(object sender, string changedFieldName)
    {
        // The same handler serves all four condition editors, so the editor to change is taken
        // from the sender.
        SQLFieldCondition condition = sender as SQLFieldCondition;

        bool isTimeField = timeFields.Contains(changedFieldName);
        bool isSpanTime = timeSpanFields.Contains(changedFieldName);
        if (isTimeField)
        {
            condition.ValueType = SQLFieldCondition.ValueControlType.DateTimeValue;
            // Date/time fields get a drop-down of the values the field already holds in the table.
            var times = CarPlanDb.GetInstance().GetFieldDistinct(TableStruct.CarPlanFields[0], changedFieldName);
            condition.SetValueDropDownList(1, times);
        }
        else if (isSpanTime)
        {
            condition.ValueType = SQLFieldCondition.ValueControlType.TimeSpanValue;
        }
        else
        {
            condition.ValueType = SQLFieldCondition.ValueControlType.AnyText;
        }
    }
    #endregion
    #region 功能

    /// <summary>
    /// 刷新表格显示
    /// </summary>
    private void RefreshGridView()
    {
        #region 视图改进
        // Auto-sizing is switched off while headers are rewritten and switched back on at the end,
        // so sizing runs on the translated text.
        dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        for (int i = 0; i < dataGridView1.Columns.Count; i++)
        {
            string field = dataGridView1.Columns[i].HeaderText;
            dataGridView1.Columns[i].HeaderText = language.Trans(field, string.Empty);
        }
        #endregion
        int len = dataGridView1.Rows.Count;
        if (len != lastRowCount)
        {
            // The width fits the digit count of the row total plus 40 pixels; for 1234 rows "0000"
            // is measured.
            dataGridView1.RowHeadersWidth = TextRenderer.MeasureText(new string('0', len.ToString().Length), dataGridView1.Font).Width + 40;
            lastRowCount = len;
        }
        dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
    }

    /// <summary>
    /// 数据已改变
    /// </summary>
    private void TranslateColorField()
    {
        // Nothing is translated unless the source is a DataTable with at least one row.
        if (!(dataGridView1.DataSource is DataTable dt) || dt.Rows.Count < 1)
        {
            return;
        }

        string fieldColor = TableStruct.CarPlanFields[0];
        // The array is indexed by the column's integer code, so codes 0 to 6 are covered; 0, 5 and
        // 6 become empty text.
        var colorChinese = new string[]
        {
                string.Empty,
                language.Trans("warn_complete_time", string.Empty),
                language.Trans("not_confirm_entry_into_effect_time", string.Empty),
                language.Trans("early_to_from_time_start_execution_waiting_time", string.Empty),
                language.Trans("early_to_from_time_start_waiting_time", string.Empty),
                string.Empty,
                string.Empty,
        };
        if (dt.Columns.Contains(fieldColor))
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int value = dt.Rows[i][fieldColor].ToInt32();
                // Each code in the cell is replaced in place by its translated caption, so the
                // column shows text instead of numbers.
                dt.Rows[i][fieldColor] = colorChinese[value];
            }
        }
    }

    /// <summary>
    /// 初始化表格
    /// </summary>
    private void InitGrid()
    {
        dataGridView1.ShowRowNumber();
        dataGridView1.SetManualScrollMode(); // 优化滚动；放弃滚动条自动机制
        //设置表格的只读属性 
        dataGridView1.AllowUserToAddRows = false;
        dataGridView1.AllowUserToDeleteRows = false;
        dataGridView1.ReadOnly = true;
        dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dataGridView1.MultiSelect = false;
        dataGridView1.BorderStyle = BorderStyle.None;
        dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dataGridView1.EnableHeadersVisualStyles = false;
        // The grid font is one point larger than the form's font.
        dataGridView1.Font = new Font(this.Font.Name, this.Font.Size + 1);
        dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
    }

    private void InitConditions()
    {
        #region 排队
        var list = new string[]
        {
            "maximumQueuing",
            "hourQueuing",
            "todayQueuing",
            "yerdQueuing",
            "weekQueuing",
            "monthQueuing",
            "yearQueuing",
        };
        comboBox1.Items.AddRange(list.Select(x => language.Trans(x, string.Empty)).ToArray());
        // Selecting index 0 raises SelectedIndexChanged, which Filter_Changed ignores because the
        // form is not shown yet.
        comboBox1.SelectedIndex = 0;
        #endregion
        #region 排序
        var list2 = new string[]
        {
            "recentTime",
            "createTime",
            "inTime",
        };
        cbOrder.Items.AddRange(list2.Select(x => language.Trans(x, string.Empty)).ToArray());
        cbOrder.SelectedIndex = 0;
        #endregion
        //构建查询窗口
        string[] fields = CarPlanDb.GetInstance().GetFields(TableStruct.CarPlanFields[0]);
        string[] excludedFields = new string[] { "id" };
        // "id" is kept out of the condition field lists.
        fields = fields.Where(x => !excludedFields.Contains(x)).ToArray();

        var members = fields.ToDictionary(x => x, x => language.Trans(x, string.Empty));
        conditions = new SQLFieldCondition[]
        {
            condition1, condition2, condition3, condition4
        };
        int i = 0;
        foreach (var condition in conditions)
        {
            condition.FieldItems = members;
            // Each editor starts on a different field, 0 to 3, before LoadConditions applies saved
            // choices.
            condition.FieldIndex = i++;
        }
    }


    #endregion

    #region 帮助

    private void LoadData(string sql)
    {
        // The grid's source is cleared before the new table is handed to the paging control.
        dataGridView1.DataSource = null;
        DataTable dt = CarPlanDb.GetInstance().GetDataTable(sql);
        dtPage.DataSource = dt;
    }

    /// <summary>
    /// 显示的列
    /// </summary>
    /// <returns></returns>
    private string[] GetShowFields()
    {
        var fields = CarPlanDb.GetInstance().GetFields(TableStruct.CarPlanFields[0]);

        string userSelect = option.CarPlanFields;
        if (!string.IsNullOrWhiteSpace(userSelect))
        {
            var co = userSelect.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            // Saved names no longer present in the table are dropped; if none remain, null is
            // returned so callers fall back to "id".
            var valid = co.Where(x => fields.Contains(x)).ToArray();
            return valid != null && valid.Length > 0 ? valid : null; // 防止字段被修改
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 生成order by ...语句
    /// </summary>
    /// <returns></returns>
    private string BuildOrderBy()
    {
        string val = string.Empty;
        List<string> arr = new List<string>();

        string dateTxt = string.Empty;
        // The index picks a cut-off date: 0 today, 1 yesterday, 2 two days back, 3 seven days
        // back, 4 first day of this month, 5 first day of this year, 6 none.
        switch (comboBox1.SelectedIndex)
        {
            case 0:
                dateTxt = DateTime.Today.ToString("yyyy-MM-dd");
                break;
            case 1:
                dateTxt = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
                break;
            case 2:
                dateTxt = DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd");
                break;
            case 3:
                dateTxt = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd");
                break;
            case 4:
                dateTxt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).ToString("yyyy-MM-dd");
                break;
            case 5:
                dateTxt = new DateTime(DateTime.Now.Year, 1, 1).ToString("yyyy-MM-dd");
                break;
            case 6:
                dateTxt = string.Empty;
                break;
        }
        if (!string.IsNullOrEmpty(dateTxt)) // 为空表示为全年最长排队
        {
            // Rows whose recentTime is on or after the cut-off rank 1 and sort first; for example
            // with index 3 and today 2024-05-10 the cut-off is 2024-05-03.
            dateTxt = "case when recentTime < '" + dateTxt + "' then 0 else 1 end desc";
            arr.Add(dateTxt);
        }

        string orderMode = string.Empty;
        // Index 0 adds no second key, so only the cut-off ranking orders the rows; 1 sorts by
        // newest createTime and 2 by earliest inTime.
        switch (cbOrder.SelectedIndex)
        {
            case 0:
                break;
            case 1:
                orderMode = "createTime desc";
                break;
            case 2:
                orderMode = "inTime asc";
                break;
        }

        bool has = !string.IsNullOrEmpty(orderMode);
        if (has) arr.Add(orderMode);

        // The parts are joined with commas, so an empty list gives an empty string and callers
        // skip " order by ".
        return val = string.Join(", ", arr) ?? string.Empty;
    }

    /// <summary>
    /// 初始化查询
    /// </summary>
    private void LoadConditions()
    {
        for (int i = 0; i < conditions.Length; i++)
        {
            try
            {
                SQLFieldCondition condition = conditions[i];
                // Missing keys fall back to field index i and operator index int.MinValue; a
                // failure is caught per editor so the rest still load.
                condition.FieldIndex = iniFile.Read("data", $"condition{i}", i.ToString()).ToInt32();
                condition.OperatorIndex = iniFile.Read("data", $"condition{i}Operator", int.MinValue.ToString()).ToInt32();
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// 保存查询记录
    /// </summary>
    private void SaveConditions()
    {
        for (int i = 0; i < conditions.Length; i++)
        {
            try
            {
                SQLFieldCondition condition = conditions[i];
                // The keys mirror those read in LoadConditions, so a saved index is restored into
                // the same editor next time.
                iniFile.Write("data", $"condition{i}", condition.FieldIndex.ToString());
                iniFile.Write("data", $"condition{i}Operator", condition.OperatorIndex.ToString());
            }
            catch
            {
            }
        }
    }

    private void BtnAdjust_Click(object sender, EventArgs e)
    {
        // The dialog is modal and owned by this form, and the using block disposes it once it
        // closes.
        using (CarPlanForm form = new CarPlanForm())
        {
            form.SetMode(0);
            form.Text = "selectTime";
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Location = new Point(500, 500);
            form.Owner = this;
            form.ShowDialog();
        }
    }
    #endregion
}
