/*
 * Searches inspection records. The user builds up to four filter rows, and each row is a field
 * combo, an operator combo and a value box; the first row is for date columns and uses two time
 * pickers. There are also radio groups for result and time window. BuildWhereClause turns these
 * into " and ..." fragments, OnSearchClick adds them to a join of BarCodeResult and BarCodeTask,
 * and the first result table is bound to ResultGrid. OnFormLoad fills the field combos from the
 * IEInfo columns and records each translated name in fieldNames, which later lookups rely on.
 * Combo selections are kept in the ini file under each control's Name.
 */
using Alvimex.Comm;
using Alvimex.Guard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public sealed partial class RecordSearchForm : Form
{
    /// <summary>
    /// Supplies PicturePath, the root folder whose files OnClearTraceHistoryClick deletes.
    /// </summary>
    private readonly AppOption appOption = AppOption.Instance;
    /// <summary>
    /// Translation source for labels, headers, messages and the 其它缺陷 cells; Trans takes a text and
    /// returns the text to show.
    /// </summary>
    private readonly MultiLanguage language = MultiLanguage.Instance;
    /// <summary>
    /// Query helper used for the IEInfo column probe, the initial defect list and the
    /// PendingVerification inserts; searches themselves go through DataAccess2.
    /// </summary>
    private readonly EntranceInfoTable entranceInfo = EntranceInfoTable.Instance;

    public List<string> ColumnNames;

    /// <summary>
    /// Maps each translated display name shown in the field combos to its raw IEInfo column name.
    /// OnFormLoad fills it, and BuildTextCondition and BuildDateCondition index it directly, so a
    /// text missing from the map throws KeyNotFoundException. OnSearchClick's catch reports that
    /// error. If two columns translate to the same text, the later column replaces the earlier one.
    /// </summary>
    private Dictionary<string, string> fieldNames = new Dictionary<string, string>();

    /// <summary>
    /// The value OnSelectAllClick last wrote to every checkbox cell; it flips on each click, so
    /// clicks alternate between checking all and clearing all.
    /// </summary>
    private bool selectAllState = false;

    private Dictionary<string, string[]> optionValues = new Dictionary<string, string[]>();

    /// <summary>
    /// Builds the designer controls and wires their events before anything else touches them.
    /// </summary>
    public RecordSearchForm()
    {
        InitializeComponent();

        this.EscapeToQuit();
    }

    /// <summary>
    /// Checks the four filter rows, builds and runs the search query, translates the 其它缺陷 column
    /// and binds the result. It also serves as the refresh that runs after the add-to-suspect and
    /// clear-history actions, which call it with null arguments.
    /// </summary>
    public void OnSearchClick(object sender, EventArgs e)
    {
        try
        {
            // Carries the query result and this form to BindResult, which runs through Invoke
            // below.
            SearchContext k = new SearchContext();
            k.Owner = this;

            // The date row counts only while both the start picker's own checkbox and timeFlag are
            // checked. combobox3 must then name a date column and combobox4 must hold an operator.
            if (startPickde.Checked && timeFlag.Checked)
            {
                if (combobox3.Text == string.Empty || combobox4.Text == string.Empty)
                {
                    MessageBox.Show(combobox3.Text + language.Trans("不能为空", ""));
                    return;
                }
            }

            // Second row: a typed value in cob_Column5 requires a field in combobox5 and an
            // operator in combobox9. Each failing row shows its message and stops the search
            // before any SQL is built.
            if (cob_Column5.Text != string.Empty)
            {
                if (combobox5.Text == string.Empty || combobox9.Text == string.Empty)
                {
                    MessageBox.Show(cob_Column5.Text + language.Trans("不能为空", ""));
                    return;
                }
            }

            // Third row: the value is in combobox8, the field in combobox2 and the operator in
            // combobox6.
            if (combobox8.Text != string.Empty)
            {
                if (combobox2.Text == string.Empty || combobox6.Text == string.Empty)
                {
                    MessageBox.Show(combobox8.Text + language.Trans("不能为空", ""));
                    return;
                }
            }

            // Fourth row: the value is in combobox7, the field in combobox1 and the operator in
            // combobox0.
            if (combobox7.Text != string.Empty)
            {
                if (combobox1.Text == string.Empty || combobox0.Text == string.Empty)
                {
                    MessageBox.Show(combobox7.Text + language.Trans("不能为空", ""));
                    return;
                }
            }

            // The folder text gets "PicDB.mdb" appended unless it already contains that name. No
            // separator is inserted, so a folder value X becomes XPicDB.mdb.
            string text = FieldRepository.DataFolderProvider.GetDataFolder();
            if (!text.Contains("PicDB.mdb"))
            {
                text += "PicDB.mdb";
            }

            // "where 1=1" lets each fragment from BuildWhereClause begin with " and". The join
            // pairs results with tasks whose 产品二维码 agree on their first 50 characters. Rows whose
            // 检测缺陷 contains 追溯历史 are excluded, and rows are sorted newest 拍摄时间 first.
            string sql = "select b.生产指令,a.拍摄时间,a.电池条码,a.检测数据,a.检测缺陷,a.检测缺陷数,b.检测机编码,b.外部机器编号,b.外部机器名称,b.操作员标识,b.操作员,a.象限,a.产品类型" +
                              ",b.产品名称,b.生产型号,b.工序名称,b.工序编号,b.工序标识,b.上料台号,b.检测机标识,b.开始时间,b.结束时间,a.检测结果,a.其它缺陷,a.检测复核结果,a.复核检测,a.工单生产编码," +
                              "a.供应商条码,a.复核时间,a.电池条码二维码,a.电池条码一维码,a.纹理度,a.搜索次数,a.复判论证结果,a.防流转否,a.投料模板号,a.工序处置状态,a.发料编号,a.注液量,a.烘烤温度,a.分选档位,b.操作员标识,b.操作员,a.检测版本,b.卷针机台编号,b.辊压机台编号,b.含量,b.合格标志,a.辊压宽度,a.辊压厚度,b.分选机台号," +
                              "b.数据校验一,b.数据校验二,a.电池厚度" +

                              " from " + text + ",DCFlys.BarCodeResult as a left join DCFlys.BarCodeTask as b on SUBSTR(a.产品二维码,1,50)=SUBSTR(b.产品二维码,1,50) where 1=1" + this.BuildWhereClause() + " and instr(a.检测缺陷,'追溯历史')=0 order by 拍摄时间 desc";

            // The code treats a table named MyErrTable in the returned DataSet as a failed query;
            // see the check below.
            k.Result = DataAccess2.ExecuteQuery(sql);
            DataTable dataTable = k.Result.Tables?[0];
            // Replaces each 其它缺陷 cell with its translation before binding, so the grid shows
            // translated defect names. This runs only when the table has rows and that column.
            if (dataTable != null && dataTable.Rows?.Count > 0 && dataTable.Columns.Contains("其它缺陷"))
            {
                int ordinal = dataTable.Columns["其它缺陷"].Ordinal;
                foreach (DataRow row in dataTable.Rows)
                {
                    row[ordinal] = language.Trans(row[ordinal]?.ToString(), "");
                }
            }//其它缺陷添加国际化

            // Invoke runs BindResult on the grid's UI thread. Because this handler already runs
            // there, the call completes before the next line.
            ResultGrid.Invoke(new Action(k.BindResult));
            // When the query did not fail, an empty table named "Result" has its SQL written to
            // the error log, so an empty search can be reproduced.
            bool flag11 = k.Result.Tables.Contains("MyErrTable");
            if (!flag11)
            {
                if (k.Result.Tables["Result"].Rows.Count < 1)
                {
                    LogHelper.Error("该SQL未查询到数据:" + sql);
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception in the steps above, including a field-map lookup failure, ends the
            // search here; the message is shown through TimeoutMessageBox with 5000 passed as its
            // last argument.
            TimeoutMessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }


    /// <summary>
    /// Repeats the four row checks from the start of OnSearchClick but only shows a message. It
    /// returns nothing, so a caller cannot tell that a row failed, and it stops at the first
    /// failing row except the last, which simply falls through.
    /// </summary>
    public void ValidateFilters()
    {
        if (startPickde.Checked && timeFlag.Checked)
        {
            if (combobox3.Text == string.Empty || combobox4.Text == string.Empty)
            {
                MessageBox.Show(combobox3.Text + language.Trans("不能为空", ""));
                return;
            }
        }

        if (cob_Column5.Text != string.Empty)
        {
            if (combobox5.Text == string.Empty || combobox9.Text == string.Empty)
            {
                MessageBox.Show(cob_Column5.Text + language.Trans("不能为空", ""));
                return;
            }
        }

        if (combobox8.Text != string.Empty)
        {
            if (combobox2.Text == string.Empty || combobox6.Text == string.Empty)
            {
                MessageBox.Show(combobox8.Text + language.Trans("不能为空", ""));
                return;
            }
        }

        if (combobox7.Text != string.Empty)
        {
            if (combobox1.Text == string.Empty || combobox0.Text == string.Empty)
            {
                MessageBox.Show(combobox7.Text + language.Trans("不能为空", ""));
            }
        }
    }

    /// <summary>
    /// Returns either an empty string or a run of " and &lt;condition&gt;" fragments, ready to
    /// append after "where 1=1". The filter rows come first, then the result radio, then the time
    /// window.
    /// </summary>
    public string BuildWhereClause()
    {
        string result = string.Empty;

        // The message here does not stop the call; BuildDateCondition runs its own emptiness
        // checks and returns an empty string, which the IsNullOrEmpty test then skips.
        if (startPickde.Checked && timeFlag.Checked)
        {
            if (combobox3.Text == string.Empty || combobox4.Text == string.Empty)
            {
                MessageBox.Show(language.Trans("不能为空", ""));
            }
            // Kase 1 labels the date row in BuildDateCondition's messages. startPickde is the
            // start time and time2Picker the end time used only by between.
            string text = this.BuildDateCondition(1, combobox3, combobox4, startPickde, time2Picker);
            if (!string.IsNullOrEmpty(text))
            {
                result = result + " and " + text;
            }
        }

        if (cob_Column5.Text != string.Empty)
        {
            // Each text row passes its field, operator and value combos in that order. An empty
            // result adds nothing, so a half-filled row is dropped rather than breaking the SQL.
            string text2 = this.BuildTextCondition(2, combobox5, combobox9, cob_Column5, cob_Column4);
            if (!string.IsNullOrEmpty(text2))
            {
                result = result + " and " + text2;
            }
        }

        if (combobox8.Text != string.Empty)
        {
            string text3 = this.BuildTextCondition(3, combobox2, combobox6, combobox8, cob_Column2);
            if (!string.IsNullOrEmpty(text3))
            {
                result = result + " and " + text3;
            }
        }

        if (combobox7.Text != string.Empty)
        {
            string text4 = this.BuildTextCondition(4, combobox1, combobox0, combobox7, cob_Column3);
            if (!string.IsNullOrEmpty(text4))
            {
                result = result + " and " + text4;
            }
        }

        // The five result radios are tested independently, but OnResultRadioCheckedChanged and the
        // shared groupBox1 leave at most one of them checked. These columns are unqualified,
        // unlike the a./b. columns in the select list.
        if (radioButton_5.Checked)
        {
            result += " and 检测结果  == 'NG' and instr(检测缺陷,'异物')>0 ";
        }
        if (rb_fujian.Checked)
        {
            result += " and 复核检测 != '' and (instr(检测缺陷, '推片') > 0 or instr(检测缺陷, '折叠') > 0) ";
        }
        if (rb_cx_ng.Checked)
        {
            result += " and 复核检测 == '' and 检测结果 == 'NG' ";
        }
        // rb_aoi_ng keeps only rows whose 检测结果 is 'OK'.
        if (rb_aoi_ng.Checked)
        {
            result += " and 检测结果 == 'OK'";
        }
        // rb_cx_ok, checked by default on load, keeps only rows whose 复核检测 is 'OK'.
        if (rb_cx_ok.Checked)
        {
            result += " and 复核检测 == 'OK'";
        }

        // Access wraps date literals in #...#; every other database type gets quoted strings. All
        // five time radios sit in groupBox5, so at most one of them adds a window, and timeFlag
        // adds none.
        if (DataAccess2.GetDatabaseTypeName() == "Microsoft Access")
        {
            // Date-only strings compare from midnight. Run on any day D, sj_qiantian yields ">=
            // D-2" as yyyy-MM-dd, meaning from the start of the day before yesterday.
            if (sj_qiantian.Checked)
            {
                result = result + " and 检测时间 >= #" + DateTime.Now.AddDays(-2.0).ToString("yyyy-MM-dd") + "# ";
            }
            if (sj_today.Checked)
            {
                result = result + " and 检测时间 >= #" + DateTime.Now.ToString("yyyy-MM-dd") + "# ";
            }
            // "yyyy-MM-dd HH:00" truncates now to the start of the current hour, so a run at 14:37
            // keeps rows from 14:00.
            if (sj_yesterday.Checked)
            {
                result = result + " and 检测时间 >= #" + DateTime.Now.ToString("yyyy-MM-dd HH:00") + "# ";
            }
            if (rb_yesterday_day2.Checked)
            {
                result = result + " and 检测时间 >= #" + DateTime.Now.AddDays(-1.0).ToString("yyyy-MM-dd") + "# ";
            }
            // A fixed night window from 19:00 yesterday up to, but not including, 07:00 today,
            // whatever the current time.
            if (rb_nowhour2.Checked)
            {
                result = string.Concat(new string[]
                {
                    result,
                    " and 检测时间 >= #",
                    DateTime.Now.AddDays(-1.0).ToString("yyyy-MM-dd"),
                    " 19:00# and 检测时间 <   #",
                    DateTime.Now.ToString("yyyy-MM-dd"),
                    " 07:00# "
                });
            }
        }
        else
        {
            // Same windows as the Access branch, with quotes in place of #. The night window adds
            // ":00" seconds.
            if (sj_qiantian.Checked)
            {
                result = result + " and 检测时间 >= '" + DateTime.Now.AddDays(-2.0).ToString("yyyy-MM-dd") + "' ";
            }
            if (sj_today.Checked)
            {
                result = result + " and 检测时间 >= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' ";
            }
            if (sj_yesterday.Checked)
            {
                result = result + " and 检测时间 >= '" + DateTime.Now.ToString("yyyy-MM-dd HH:00") + "' ";
            }
            if (rb_yesterday_day2.Checked)
            {
                result = result + " and 检测时间 >= '" + DateTime.Now.AddDays(-1.0).ToString("yyyy-MM-dd") + "' ";
            }
            if (rb_nowhour2.Checked)
            {
                result = string.Concat(new string[]
                {
                    result,
                    " and 检测时间 >= '",
                    DateTime.Now.AddDays(-1.0).ToString("yyyy-MM-dd"),
                    " 19:00:00' and 检测时间 <   '",
                    DateTime.Now.ToString("yyyy-MM-dd"),
                    " 07:00:00' "
                });
            }
        }
        return result;
    }


    /// <summary>
    /// Builds one "column op 'value'" condition. combox is the field, combox2 the operator and
    /// ComboxCoulm the value. An empty field returns an empty string and the caller drops the row.
    /// </summary>
    public string BuildTextCondition(int kase, ComboBox combox, ComboBox combox2, ComboBox ComboxCoulm, ComboBox ComboValue)
    {
        string result;
        string key = string.Empty;
        bool flag = combox.Text != string.Empty;
        string result2;
        if (flag)
        {
            // The field combos are drop-down lists filled together with fieldNames, so any listed
            // item has a key here.
            key = this.fieldNames[combox.Text];
        }
        else
        {
            result2 = string.Empty;
            return result2;
        }
        // Doubling single quotes keeps the value inside its SQL literal: O'Neil becomes O''Neil.
        string value = ComboxCoulm.Text.Replace("'", "''");

        // For the 检测时间 column only a quoted literal is returned, with no column name or operator.
        // A trailing % is added only on types other than Local and SQLServer.
        if (key == "检测时间")
        {
            DatabaseType databaseType = DataAccess2.GetDatabaseType();
            DatabaseType databaseType2 = databaseType;
            if (databaseType2 != DatabaseType.Local)
            {
                if (databaseType2 != DatabaseType.SQLServer)
                {
                    result = "'" + value + "%' ";
                }
                else
                {
                    result = "'" + value + "' ";
                }
            }
            else
            {
                result = "'" + value + "' ";
            }
        }
        else
        {
            // The operator index follows the lists FillOperatorItems builds. Indexes 0 to 2 ("=",
            // "!=", ">") and anything unmatched take the default, which pastes the operator text
            // between key and value: index 1 gives "col!= 'v' ". Index 3 gives ">=", 4 "<" and 5
            // "<=". Index 6 (左包含) matches values starting with v, and index 7 (右包含) matches v
            // anywhere.
            int selectedIndex = combox2.SelectedIndex;
            int num2 = selectedIndex;
            switch (num2)
            {
                case 3:
                    result = key + " >= '" + value + "'";
                    break;
                case 4:
                    result = key + " < '" + value + "'";
                    break;
                case 5:
                    result = key + " <= '" + value + "'";
                    break;
                case 6:
                    result = key + " like '" + value + "%'";
                    break;
                case 7:
                    result = key + " like '%" + value + "%'";
                    break;
                default:
                    result = key + combox2.Text + " '" + value + "' ";
                    break;
            }
        }
        result2 = result;
        return result2;
    }


    /// <summary>
    /// Builds the date row's condition from combobox3 (field), combobox4 (operator) and the two
    /// pickers. Each failed check shows a message numbered with kase and returns an empty string,
    /// which BuildWhereClause skips.
    /// </summary>
    public string BuildDateCondition(int kase, ComboBox combox, ComboBox combox2, DateTimePicker qidate, DateTimePicker zhidate)
    {
        bool flag = combox.Text == string.Empty;
        string result;
        if (flag)
        {
            MessageBox.Show(language.Trans("时间段", "") + kase.ToString() + language.Trans("查询条件不能为空", ""));
            result = string.Empty;
        }
        else
        {
            if (combox2.Text == string.Empty)
            {
                MessageBox.Show(language.Trans("时间段", "") + kase.ToString() + language.Trans("查询条件不能为空", ""));
                result = string.Empty;
            }
            else
            {
                DateTime value = qidate.Value;
                if (value.ToString() == string.Empty)
                {
                    MessageBox.Show(language.Trans("时间段", "") + kase.ToString() + language.Trans("时间不能为空", ""));
                    result = string.Empty;
                }
                else
                {
                    value = zhidate.Value;
                    if (value.ToString() == string.Empty && combox2.SelectedIndex == 2)
                    {
                        MessageBox.Show(language.Trans("时间段", "") + kase.ToString() + language.Trans("时间不能为空", ""));
                        result = string.Empty;
                    }
                    else
                    {
                        // On Local the column is wrapped in ifnull and on SQLServer in ISNULL, so
                        // null dates compare as an empty string; other types use the bare column.
                        string key = this.fieldNames[combox.Text];
                        DatabaseType databaseType = DataAccess2.GetDatabaseType();
                        DatabaseType databaseType2 = databaseType;
                        if (databaseType2 != DatabaseType.Local)
                        {
                            if (databaseType2 == DatabaseType.SQLServer)
                            {
                                key = string.Format("ISNULL({0}, '') ", key);
                            }
                        }
                        else
                        {
                            key = string.Format("ifnull({0}, '') ", key);
                        }
                        // The indexes match combobox4's items 小于, 大于 and 包含. Index 0 gives "<
                        // start", index 1 ">= start" and index 2 "between start and end", which is
                        // inclusive at both ends; any other index, including -1, falls back to ">=
                        // start". Example on Local with index 2: "ifnull(col, '')  between 'S' and
                        // 'E' ", where S and E are the pickers' values formatted yyyy-MM-dd HH:mm.
                        int selectedIndex = combox2.SelectedIndex;
                        int num2 = selectedIndex;
                        string text;
                        switch (num2)
                        {
                            case 0:
                                text = key + " < '" + qidate.Value.ToString("yyyy-MM-dd HH:mm") + "' ";
                                break;
                            case 1:
                                text = key + " >= '" + qidate.Value.ToString("yyyy-MM-dd HH:mm") + "' ";
                                break;
                            case 2:
                                text = string.Concat(new string[]
                                {
                                    key,
                                    " between '",
                                    qidate.Value.ToString("yyyy-MM-dd HH:mm"),
                                    "' and '",
                                    zhidate.Value.ToString("yyyy-MM-dd HH:mm"),
                                    "' "
                                });
                                break;
                            default:
                                text = key + " >= '" + qidate.Value.ToString("yyyy-MM-dd HH:mm") + "' ";
                                break;
                        }
                        result = text;
                    }
                }
            }
        }
        return result;
    }


    /// <summary>
    /// radioButton_5 sits in groupBox3, apart from the four result radios in groupBox1, so WinForms
    /// does not make it exclusive with them. This handler does: checking radioButton_5 unchecks the
    /// four, and checking any of the four unchecks radioButton_5.
    /// </summary>
    private void OnResultRadioCheckedChanged(object sender, EventArgs e)
    {
        RadioButton radioButton = (RadioButton)sender;
        if (radioButton == this.radioButton_5 && radioButton.Checked)
        {
            this.rb_cx_ok.Checked = false;
            this.rb_cx_ng.Checked = false;
            this.rb_aoi_ng.Checked = false;
            this.rb_fujian.Checked = false;
        }
        else
        {
            if (this.rb_cx_ok.Checked || this.rb_cx_ng.Checked || this.rb_aoi_ng.Checked || this.rb_fujian.Checked)
            {
                this.radioButton_5.Checked = false;
            }
        }
    }


    /// <summary>
    /// Order matters here. The radio handlers are attached before rb_cx_ok is checked, and the
    /// operator lists are rebuilt before saved indexes are restored, because the restore compares
    /// against Items.Count.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.language.Trans(this.Name, this, true);

        this.rb_cx_ok.CheckedChanged += new EventHandler(this.OnResultRadioCheckedChanged);
        this.rb_cx_ng.CheckedChanged += new EventHandler(this.OnResultRadioCheckedChanged);
        this.rb_aoi_ng.CheckedChanged += new EventHandler(this.OnResultRadioCheckedChanged);
        this.rb_fujian.CheckedChanged += new EventHandler(this.OnResultRadioCheckedChanged);
        this.radioButton_5.CheckedChanged += new EventHandler(this.OnResultRadioCheckedChanged);

        // Round-tripping through a formatted string truncates now: the start picker gets today at
        // 00:00 and the end picker the current minute.
        this.startPickde.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00"));

        this.time2Picker.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));

        this.rb_cx_ok.Checked = true;

        this.rb_cx_ok.Text = this.language.Trans("全部", "");
        this.rb_cx_ng.Text = this.language.Trans("当班", "");
        this.rb_aoi_ng.Text = this.language.Trans("今天", "");
        this.rb_fujian.Text = this.language.Trans("复检", "");
        this.radioButton_5.Text = this.language.Trans("异物", "");


        // timeFlag checked leaves the date row controlled only by the start picker's checkbox,
        // which the designer sets to unchecked.
        this.timeFlag.Checked = true;
        this.timeFlag.Text = this.language.Trans("全部", "");
        this.sj_qiantian.Text = this.language.Trans("前天", "");
        this.sj_today.Text = this.language.Trans("今天", "");
        this.sj_yesterday.Text = this.language.Trans("本小时", "");
        this.rb_yesterday_day2.Text = this.language.Trans("昨天白班", "");
        this.rb_nowhour2.Text = this.language.Trans("昨天夜班", "");

        // Only the column set matters; one row is fetched to learn the IEInfo column names.
        // Columns ending in 日期 go to the date field combo and all others to the three text field
        // combos, each under its translated name.
        DataTable dataTable = this.entranceInfo.GetDataTable("select * from `IEInfo` limit 1", Array.Empty<object>());
        string[] columnNameArray = (from p in dataTable.Columns.Cast<DataColumn>() select p.ColumnName).ToArray<string>();
        for (int i = 0; i < dataTable.Columns.Count; i++)
        {
            DataColumn dataColumn = dataTable.Columns[i];
            string columnName = dataColumn.ColumnName;
            string text = this.language.Trans(columnName, "");
            if (columnName.EndsWith("日期", StringComparison.OrdinalIgnoreCase))
            {
                combobox3.Items.Add(text);
            }
            else
            {
                combobox5.Items.Add(text);
                combobox2.Items.Add(text);
                combobox1.Items.Add(text);
            }
            this.fieldNames[text] = columnName;
        }

        // Replaces the designer items for combobox4, combobox9 and combobox6, so operator indexes
        // mean what BuildTextCondition and BuildDateCondition expect.
        this.FillOperatorItems();

        //加载默认配置
        this.PersistSelections(1);

        //页面个性化设置
        this.ResultGrid.AllowUserToAddRows = false;
        this.ResultGrid.AllowUserToDeleteRows = false;
        this.ResultGrid.ReadOnly = true;
        // Row selection replaces the designer's column selection; the context-menu actions require
        // SelectedRows to be non-empty, which column selection would not populate.
        this.ResultGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.ResultGrid.GridColor = Color.FromArgb(5, 31, 76);
        this.ResultGrid.BorderStyle = BorderStyle.None;
        this.ResultGrid.RowsDefaultCellStyle.BackColor = Color.FromArgb(24, 70, 132);
        this.ResultGrid.EnableHeadersVisualStyles = false;
        this.ResultGrid.Font = new Font("微软雅黑", 12f);
        this.ResultGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
        this.ResultGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        this.ResultGrid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);
        this.ResultGrid.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);
        this.ResultGrid.RowHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
        this.ResultGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        this.ResultGrid.GridColor = Color.FromArgb(27, 64, 148);
        this.ResultGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        this.ResultGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        this.ResultGrid.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.ResultGrid.RowHeadersWidth = 70;

        //加载数据
        this.LoadRecentDefects();
    }

    /// <summary>
    /// Fills the grid on open with result records whose 检测缺陷 is non-empty and matches the REGEXP,
    /// newest 检测时间 first. The folder text is put before the table list without the PicDB.mdb suffix
    /// that OnSearchClick adds.
    /// </summary>
    private void LoadRecentDefects()
    {
        string text = FieldRepository.DataFolderProvider.GetDataFolder();
        string cmdText = "select 检测时间,产品二维码,供应商条码,复核检测,工单生产编码,检测缺陷,外部机器编号,外部机器名称,操作员,工序名称,上料台号 from " + text + ",DCFlys.BarCodeResult where 检测缺陷 is not null  and 检测缺陷 !='' and 检测缺陷  REGEXP '|-|.' order by 检测时间 desc";
        DataTable dataTable = this.entranceInfo.GetDataTable(cmdText, Array.Empty<object>());
        this.ResultGrid.DataSource = dataTable;
    }


    /// <summary>
    /// Kase 1 restores the eight combos' selected indexes from the ini "Option" section and kase 2
    /// saves them; any other value does nothing. Keys are the controls' Name values, which differ
    /// from their field names: combobox3 is stored under "combobox7", and combobox5 under
    /// "combobox8".
    /// </summary>
    private void PersistSelections(int kase)
    {
        Alvimex.Comm.IniFile iniFile = AppRuntime.GetConfig();
        if (kase == 1)
        {
            if (!string.IsNullOrEmpty(iniFile.Read("Option", "combobox7", string.Empty)))
            {
                string text = iniFile.Read("Option", "combobox7", string.Empty);
                // The guard admits any index up to Items.Count. With 3 items, a stored "3" passes,
                // the setter throws and the catch selects index 0. A stored "-1", written when
                // nothing was selected, passes and clears the selection. Setting the index raises
                // SelectedIndexChanged, so the combo's handler runs during the restore.
                if (this.combobox3.Items.Count > 0 && this.combobox3.Items.Count >= Convert.ToInt32(text))
                {
                    try
                    {
                        this.combobox3.SelectedIndex = Convert.ToInt32(text);
                    }
                    catch
                    {
                        this.combobox3.SelectedIndex = 0;
                    }
                }
            }
            // Restoring combobox5 triggers OnFilterFieldChanged, which reloads cob_Column5's value
            // list from the dictionary.
            if (!string.IsNullOrEmpty(iniFile.Read("Option", "combobox8", string.Empty)))
            {
                string text2 = iniFile.Read("Option", "combobox8", string.Empty);
                if (this.combobox5.Items.Count > 0 && this.combobox5.Items.Count >= Convert.ToInt32(text2))
                {
                    try
                    {
                        this.combobox5.SelectedIndex = Convert.ToInt32(text2);
                    }
                    catch
                    {
                        this.combobox5.SelectedIndex = 0;
                    }
                }
            }
            if (!string.IsNullOrEmpty(iniFile.Read("Option", "combobox6", string.Empty)))
            {
                string text3 = iniFile.Read("Option", "combobox6", string.Empty);
                if (this.combobox2.Items.Count > 0 && this.combobox2.Items.Count >= Convert.ToInt32(text3))
                {
                    try
                    {
                        this.combobox2.SelectedIndex = Convert.ToInt32(text3);
                    }
                    catch
                    {
                        this.combobox2.SelectedIndex = 0;
                    }
                }
            }
            // combobox1 carries the Name "combobox0", so it restores from the same key as
            // combobox0 further down.
            if (!string.IsNullOrEmpty(iniFile.Read("Option", "combobox0", string.Empty)))
            {
                string text4 = iniFile.Read("Option", "combobox0", string.Empty);
                if (this.combobox1.Items.Count > 0 && this.combobox1.Items.Count >= Convert.ToInt32(text4))
                {
                    try
                    {
                        this.combobox1.SelectedIndex = Convert.ToInt32(text4);
                    }
                    catch
                    {
                        this.combobox1.SelectedIndex = 0;
                    }
                }
            }
            if (!string.IsNullOrEmpty(iniFile.Read("Option", "combobox4", string.Empty)))
            {
                string text5 = iniFile.Read("Option", "combobox4", string.Empty);
                if (this.combobox4.Items.Count > 0 && this.combobox4.Items.Count >= Convert.ToInt32(text5))
                {
                    try
                    {
                        this.combobox4.SelectedIndex = Convert.ToInt32(text5);
                    }
                    catch
                    {
                        this.combobox4.SelectedIndex = 0;
                    }
                }
            }
            if (!string.IsNullOrEmpty(iniFile.Read("Option", "combobox9", string.Empty)))
            {
                string text6 = iniFile.Read("Option", "combobox9", string.Empty);
                if (this.combobox9.Items.Count > 0 && this.combobox9.Items.Count >= Convert.ToInt32(text6))
                {
                    try
                    {
                        this.combobox9.SelectedIndex = Convert.ToInt32(text6);
                    }
                    catch
                    {
                        this.combobox9.SelectedIndex = 0;
                    }
                }
            }
            // combobox6's Name is "combobox2", hence this key.
            if (!string.IsNullOrEmpty(iniFile.Read("Option", "combobox2", string.Empty)))
            {
                string text7 = iniFile.Read("Option", "combobox2", string.Empty);
                if (this.combobox6.Items.Count > 0 && this.combobox6.Items.Count >= Convert.ToInt32(text7))
                {
                    try
                    {
                        this.combobox6.SelectedIndex = Convert.ToInt32(text7);
                    }
                    catch
                    {
                        this.combobox6.SelectedIndex = 0;
                    }
                }
            }
            if (!string.IsNullOrEmpty(iniFile.Read("Option", "combobox0", string.Empty)))
            {
                string text8 = iniFile.Read("Option", "combobox0", string.Empty);
                if (this.combobox0.Items.Count > 0 && this.combobox0.Items.Count >= Convert.ToInt32(text8))
                {
                    try
                    {
                        this.combobox0.SelectedIndex = Convert.ToInt32(text8);
                    }
                    catch
                    {
                        this.combobox0.SelectedIndex = 0;
                    }
                }
            }
            return;
        }
        // Writes each SelectedIndex under the control's Name, -1 when nothing is selected. Because
        // combobox1 and combobox0 share one Name, combobox0's later write is the value left in
        // that key.
        if (kase == 2)
        {
            iniFile.Write("Option", this.combobox3.Name, this.combobox3.SelectedIndex.ToString());
            iniFile.Write("Option", this.combobox5.Name, this.combobox5.SelectedIndex.ToString());
            iniFile.Write("Option", this.combobox2.Name, this.combobox2.SelectedIndex.ToString());
            iniFile.Write("Option", this.combobox1.Name, this.combobox1.SelectedIndex.ToString());
            iniFile.Write("Option", this.combobox4.Name, this.combobox4.SelectedIndex.ToString());
            iniFile.Write("Option", this.combobox9.Name, this.combobox9.SelectedIndex.ToString());
            iniFile.Write("Option", this.combobox6.Name, this.combobox6.SelectedIndex.ToString());
            iniFile.Write("Option", this.combobox0.Name, this.combobox0.SelectedIndex.ToString());
        }
    }


    private void OnOperatorChanged(object sender, EventArgs e)
    {
        ComboBox comboBox = (ComboBox)sender;
        string text = comboBox.Name.Replace("combobox", "");
        // Only "包含", index 2 in combobox4's list, shows the value box; every other choice hides
        // it.
        bool flag = comboBox.Text == "包含";
        // The value box is found by taking the sender's Name, removing "combobox", and adding
        // "cob_" in front, so "combobox4" looks for a sibling named "cob_4". When the parent has
        // no control with exactly that name, the indexer returns null and nothing is shown or hidden.
        Control valueBox = comboBox.Parent.Controls["cob_" + text];
        if (flag)
        {
            if (valueBox != null)
            {
                valueBox.Visible = true;
            }
        }
        else
        {
            if (valueBox != null)
            {
                valueBox.Visible = false;
            }
        }
        // Saves the operator choice at once rather than waiting for the form to close.
        AppRuntime.GetConfig().Write("Option", comboBox.Name, comboBox.SelectedIndex);
    }


    /// <summary>
    /// Shows the pictures for the current row's 电池条码. With no current row the null-conditional
    /// chain passes null, and any exception from ShowPictures is shown in a message box.
    /// </summary>
    private void OnViewPicturesClick(object sender, EventArgs e)
    {
        try
        {
            string text = this.ResultGrid.CurrentRow?.Cells["电池条码"]?.Value?.ToString();
            PictureFiles.Instance.ShowPictures(text);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Opens FieldsViewForm through FormHelper, activating an existing one or creating a new one.
    /// </summary>
    private void OnFieldsViewClick(object sender, EventArgs e)
    {
        FormHelper.ActivateOrCreateForm<FieldsViewForm>(false, Array.Empty<object>());
    }

    /// <summary>
    /// Only controls placed directly in panel1 are reset, so the radio buttons inside the group
    /// boxes keep their state. Each combo is set to index -1, which raises its SelectedIndexChanged
    /// handler and writes -1 to the ini file.
    /// </summary>
    private void OnClearConditionsClick(object sender, EventArgs e)
    {
        foreach (Control control in this.panel1.Controls)
        {
            if (control is ComboBox)
            {
                ComboBox comboBox = control as ComboBox;
                comboBox.SelectedIndex = -1;
                comboBox.Text = string.Empty;
            }
            else
            {
                if (control is DateTimePicker)
                {
                    DateTimePicker dateTimePicker = control as DateTimePicker;
                    dateTimePicker.Value = DateTime.Now;
                }
            }
        }
    }


    /// <summary>
    /// Saves the date or field choice to the ini file as soon as it changes.
    /// </summary>
    private void OnFieldSelectionChanged(object sender, EventArgs e)
    {
        ComboBox comboBox = (ComboBox)sender;
        Alvimex.Comm.IniFile iniFile = AppRuntime.GetConfig();
        iniFile.Write("Option", comboBox.Name, comboBox.SelectedIndex.ToString());
    }

    /// <summary>
    /// Final save of all eight combo selections, matching the restore done in OnFormLoad.
    /// </summary>
    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        this.PersistSelections(2);
    }

    /// <summary>
    /// Numbers row headers from 1 whenever a row's state changes: row index 0 shows "1", index 4
    /// shows "5".
    /// </summary>
    private void OnGridRowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
    {
        e.Row.HeaderCell.Value = (e.Row.Index + 1).ToString();
    }


    /// <summary>
    /// Column 0 is the designer's checkbox column (ChooseColumn, Name "Column1"), added before any
    /// bound columns.
    /// </summary>
    private void OnSelectAllClick(object sender, EventArgs e)
    {
        for (int i = 0; i < this.ResultGrid.Rows.Count; i++)
        {
            this.ResultGrid.Rows[i].Cells[0].Value = !this.selectAllState;
        }
        this.selectAllState = !this.selectAllState;
    }


    /// <summary>
    /// Inserts a PendingVerification row, stamped with the current minute, for every grid row whose
    /// first cell reads "1". The partCode comes from the second cell with quotes doubled. The
    /// current row is marked first, so at least that row is considered. When any insert ran, it
    /// reports success and reruns the search.
    /// </summary>
    private void OnAddToSuspectClick(object sender, EventArgs e)
    {
        if (this.ResultGrid.SelectedRows.Count < 1)
        {
            MessageBox.Show(language.Trans("产线数据未选中", ""));
        }
        else
        {
            if (MessageBox.Show(language.Trans("你确定加入疑似不良区?", ""), "确认操作", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                int num = 0;
                this.ResultGrid.CurrentRow.Cells["Column1"].Value = "1";
                for (int i = 0; i < this.ResultGrid.Rows.Count; i++)
                {
                    if (this.ResultGrid.Rows[i].Cells[0].FormattedValue.ToString() == "1")
                    {
                        string cmdText = "insert into panduanduan.PendingVerification(createtime,partCode)values('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "','" + this.ResultGrid.Rows[i].Cells[1].Value?.ToString().Replace("'", "''") + "');";
                        this.entranceInfo.Execute(cmdText, Array.Empty<object>());
                        num++;
                    }
                }
                if (num > 0)
                {
                    MessageBox.Show("加入到疑似不良区成功");
                    this.OnSearchClick(null, null);
                }
            }
        }
    }


    /// <summary>
    /// For each marked row, takes the code in the second cell and queries BarCodeResult for later
    /// records containing it. Unless the query failed, it deletes that code's picture files, and
    /// after at least one it reports completion and reruns the search. The query's row count does
    /// not matter, only the absence of MyErrTable.
    /// </summary>
    private void OnClearTraceHistoryClick(object sender, EventArgs e)
    {
        if (this.ResultGrid.SelectedRows.Count < 1)
        {
            MessageBox.Show(language.Trans("产线数据未选中", ""));
        }
        else
        {
            if (MessageBox.Show(language.Trans("你确定将追溯历史标志给抹掉?", ""), "确认操作", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                int num = 0;
                this.ResultGrid.CurrentRow.Cells["Column1"].Value = "1";
                int num2 = 0;
                while (num2 < this.ResultGrid.Rows.Count)
                {
                    // Value.ToString() needs a value in the second cell of every row, marked or
                    // not.
                    string text = this.ResultGrid.Rows[num2].Cells[1].Value.ToString();
                    if (this.ResultGrid.Rows[num2].Cells[0].FormattedValue.ToString() == "1")
                    {
                        string sql = "select * from DCFlys.BarCodeResult where 检测时间>'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "' and 产品二维码 like '%" + text.Replace("'", "''") + "%'";
                        DataSet dataSet = DataAccess2.ExecuteQuery(sql);
                        if (!dataSet.Tables.Contains("MyErrTable"))
                        {
                            num++;
                            // Folders nest by code prefixes of 4, 6 and 8 characters: a code
                            // ABCDEFGH12 maps to PicturePath + ABCD\ABCDEF\ABCDEFGH\. A code
                            // shorter than 8 characters makes Substring throw, and this handler
                            // has no catch.
                            string path = this.appOption.PicturePath + text.Substring(0, 4) + "\\" + text.Substring(0, 6) + "\\" + text.Substring(0, 8) + "\\";
                            // Creating a missing folder keeps GetFiles from throwing; the search
                            // then just finds nothing.
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            // Matches any file whose name contains the code, including in
                            // subfolders.
                            string[] files = Directory.GetFiles(path, "*" + text + "*", SearchOption.AllDirectories);
                            for (int i = files.Length - 1; i >= 0; i--)
                            {
                                File.Delete(files[i]);
                            }
                        }
                    }
                    num2++;
                }
                if (num > 0)
                {
                    MessageBox.Show(language.Trans("操作完成", ""));
                    this.OnSearchClick(null, null);
                }
            }
        }
    }

    /// <summary>
    /// Saves the field choice, then refills the matching value combo with the distinct values of
    /// that field. The source table and column come from a SysDict row whose DictCode is the raw
    /// column name.
    /// </summary>
    private void OnFilterFieldChanged(object sender, EventArgs e)
    {
        ComboBox comboBox = (ComboBox)sender;
        AppRuntime.GetConfig().Write("Option", comboBox.Name, comboBox.SelectedIndex.ToString());
        string text = string.Empty;
        string text2 = string.Empty;
        DataSet dataSet = null;
        string key = string.Empty;
        // An unmapped text, as after clearing conditions, leaves key null, so the filter below
        // becomes DictCode='' and most likely finds no row.
        this.fieldNames.TryGetValue(comboBox.Text, out key);
        text = "select distinct DictCode,DictName,DictValue from panduanduan.SysDict order by 1";
        dataSet = DataAccess2.ExecuteLocalQuery(text);
        text2 = string.Empty;
        string text3 = string.Empty;
        string text4 = string.Empty;
        DataRow[] array = dataSet.Tables[0].Select("DictCode='" + key + "'");
        // With no dictionary entry, the value box tied to this field combo is emptied. Names map
        // combobox5 ("combobox8") to cob_Column5, combobox2 ("combobox6") to combobox8, and the
        // Name "combobox0" to combobox7.
        if (array.Length == 0)
        {
            if (comboBox.Name == "combobox8")
            {
                this.cob_Column5.DataSource = null;
                this.cob_Column5.Text = string.Empty;
            }
            if (comboBox.Name == "combobox6")
            {
                this.combobox8.DataSource = null;
                this.combobox8.Text = string.Empty;
            }

            if (comboBox.Name == "combobox0")
            {
                this.combobox7.DataSource = null;
                this.combobox7.Text = string.Empty;
            }
        }
        else
        {
            if (array.Length != 0)
            {
                text2 = array[0]["DictName"].ToString();
            }
            if (text2 != string.Empty)
            {
                // DictName holds "table#column", split at the first '#': "T#C" gives table T and
                // column C. A DictName without '#' makes Substring(0, -1) throw.
                text3 = text2.Substring(0, text2.IndexOf('#'));
                text4 = text2.Substring(text2.IndexOf('#') + 1);
                // Each database type builds the same statement: select distinct C as item from T
                // where C <> '' and C is not null order by 1.
                DatabaseType databaseType = DataAccess2.GetDatabaseType();
                DatabaseType databaseType2 = databaseType;
                if (databaseType2 != DatabaseType.Local)
                {
                    if (databaseType2 != DatabaseType.SQLServer)
                    {
                        text = string.Concat(new string[]
                        {
                            "select distinct ",
                            text4,
                            " as item from ",
                            text3,
                            " where ",
                            text4,
                            " <> '' and  ",
                            text4,
                            " is not null order by 1"
                        });
                    }
                    else
                    {
                        text = string.Concat(new string[]
                        {
                            "select distinct ",
                            text4,
                            " as item from ",
                            text3,
                            " where ",
                            text4,
                            " <> '' and  ",
                            text4,
                            " is not null order by 1"
                        });
                    }
                }
                else
                {
                    text = string.Concat(new string[]
                    {
                        "select distinct ",
                        text4,
                        " as item from ",
                        text3,
                        " where ",
                        text4,
                        " <> '' and  ",
                        text4,
                        " is not null order by 1"
                    });
                }
                DataSet dataSet2 = DataAccess2.ExecuteQuery(text);
                // A failed or empty lookup leaves the value box's current list as it was.
                if (!dataSet2.Tables.Contains("MyErrTable") && dataSet2.Tables[0].Rows.Count > 0)
                {
                    string[] array2 = new string[dataSet2.Tables[0].Rows.Count];
                    for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
                    {
                        array2[i] = dataSet2.Tables[0].Rows[i][0].ToString();
                    }
                    if (comboBox.Name == "combobox8")
                    {
                        // Text is cleared after binding so no value is picked automatically.
                        // IntegralHeight false lets the list hold 10 visible items regardless of
                        // item height.
                        this.cob_Column5.DataSource = array2;
                        this.cob_Column5.MaxDropDownItems = 10;
                        this.cob_Column5.IntegralHeight = false;
                        this.cob_Column5.Text = string.Empty;
                    }
                    if (comboBox.Name == "combobox6")
                    {
                        this.combobox8.DataSource = array2;
                        this.combobox8.MaxDropDownItems = 10;
                        this.combobox8.IntegralHeight = false;
                        this.combobox8.Text = string.Empty;
                    }
                    if (comboBox.Name == "combobox0")
                    {
                        this.combobox7.DataSource = array2;
                        this.combobox7.MaxDropDownItems = 10;
                        this.combobox7.IntegralHeight = false;
                        this.combobox7.Text = string.Empty;
                    }
                }
            }
        }
    }


    /// <summary>
    /// combobox4's three items line up with BuildDateCondition's indexes 0 to 2. combobox9 and
    /// combobox6 list "=" through "右包含" at indexes 0 to 7, as BuildTextCondition's switch expects.
    /// combobox0 keeps its designer list.
    /// </summary>
    private void FillOperatorItems()
    {
        this.combobox4.Items.Clear();
        this.combobox4.Items.Add("小于");
        this.combobox4.Items.Add("大于");
        this.combobox4.Items.Add("包含");

        this.combobox9.Items.Clear();
        this.combobox9.Items.Add("=");
        this.combobox9.Items.Add("!=");
        this.combobox9.Items.Add(">");
        this.combobox9.Items.Add(">=");
        this.combobox9.Items.Add("<");
        this.combobox9.Items.Add("<=");
        this.combobox9.Items.Add("左包含");
        this.combobox9.Items.Add("右包含");
        this.combobox9.Items.Add("b_c");
        this.combobox6.Items.Clear();
        this.combobox6.Items.Add("=");
        this.combobox6.Items.Add("!=");
        this.combobox6.Items.Add(">");
        this.combobox6.Items.Add(">=");
        this.combobox6.Items.Add("<");
        this.combobox6.Items.Add("<=");
        this.combobox6.Items.Add("左包含");
        this.combobox6.Items.Add("右包含");
        this.combobox9.Items.Add("b_c");
    }


    /// <summary>
    /// Bound columns are named after the query's column names, so each header shows that name's
    /// translation; any failure is only logged.
    /// </summary>
    private void OnGridDataSourceChanged(object sender, EventArgs e)
    {
        try
        {
            if (this.ResultGrid.Columns?.Count > 0)
            {
                foreach (DataGridViewColumn dataGridViewColumn in this.ResultGrid.Columns)
                {
                    dataGridViewColumn.HeaderText = this.language.Trans(dataGridViewColumn.Name, "");
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(ex.Message);
        }
    }

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        // components owns the context menu strip created with it, so disposing it releases that
        // menu as well.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码
    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();

        this.button1 = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.Panel();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.radioButton_5 = new System.Windows.Forms.RadioButton();
        this.groupBox5 = new System.Windows.Forms.GroupBox();
        this.rb_nowhour2 = new System.Windows.Forms.RadioButton();
        this.rb_yesterday_day2 = new System.Windows.Forms.RadioButton();
        this.timeFlag = new System.Windows.Forms.RadioButton();
        this.sj_yesterday = new System.Windows.Forms.RadioButton();
        this.sj_today = new System.Windows.Forms.RadioButton();
        this.sj_qiantian = new System.Windows.Forms.RadioButton();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.rb_fujian = new System.Windows.Forms.RadioButton();
        this.rb_aoi_ng = new System.Windows.Forms.RadioButton();
        this.rb_cx_ng = new System.Windows.Forms.RadioButton();
        this.rb_cx_ok = new System.Windows.Forms.RadioButton();
        this.cob_Column4 = new System.Windows.Forms.ComboBox();
        this.cob_Column5 = new System.Windows.Forms.ComboBox();
        this.cob_Column3 = new System.Windows.Forms.ComboBox();
        this.cob_Column2 = new System.Windows.Forms.ComboBox();
        this.combobox9 = new System.Windows.Forms.ComboBox();
        this.time2Picker = new System.Windows.Forms.DateTimePicker();
        this.combobox5 = new System.Windows.Forms.ComboBox();
        this.combobox3 = new System.Windows.Forms.ComboBox();
        this.startPickde = new System.Windows.Forms.DateTimePicker();
        this.combobox8 = new System.Windows.Forms.ComboBox();
        this.combobox7 = new System.Windows.Forms.ComboBox();
        this.combobox2 = new System.Windows.Forms.ComboBox();
        this.combobox1 = new System.Windows.Forms.ComboBox();
        this.combobox4 = new System.Windows.Forms.ComboBox();
        this.combobox6 = new System.Windows.Forms.ComboBox();
        this.combobox0 = new System.Windows.Forms.ComboBox();
        this.btn_check = new System.Windows.Forms.Button();
        this.button4 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.sj_spopRefresh = new System.Windows.Forms.Button();
        this.panel2 = new System.Windows.Forms.Panel();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.btnSJ = new System.Windows.Forms.Button();
        this.btnVisualization = new System.Windows.Forms.Button();
        this.panel3 = new System.Windows.Forms.Panel();
        this.ResultGrid = new System.Windows.Forms.DataGridView();
        this.ChooseColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.选中延用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.全选ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.查看图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.加入不良区ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.抹去追溯历史ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.panel1.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.panel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ResultGrid)).BeginInit();
        this.contextMenuStrip.SuspendLayout();
        this.SuspendLayout();

        this.button1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.button1.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.button1.FlatAppearance.BorderSize = 0;
        this.button1.ForeColor = System.Drawing.Color.Black;
        this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.button1.Location = new System.Drawing.Point(0, 0);
        this.button1.Margin = new System.Windows.Forms.Padding(0);
        this.button1.Name = "tb_query";
        this.button1.Size = new System.Drawing.Size(80, 53);
        this.button1.TabIndex = 1;

        this.button1.Text = "查询";

        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.OnSearchClick);

        this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel1.CausesValidation = false;
        this.panel1.Controls.Add(this.groupBox3);
        this.panel1.Controls.Add(this.groupBox5);
        this.panel1.Controls.Add(this.groupBox1);
        this.panel1.Controls.Add(this.cob_Column4);
        this.panel1.Controls.Add(this.cob_Column5);
        this.panel1.Controls.Add(this.cob_Column3);
        this.panel1.Controls.Add(this.cob_Column2);
        this.panel1.Controls.Add(this.combobox9);
        this.panel1.Controls.Add(this.time2Picker);
        this.panel1.Controls.Add(this.combobox5);
        this.panel1.Controls.Add(this.combobox3);
        this.panel1.Controls.Add(this.startPickde);
        this.panel1.Controls.Add(this.combobox8);
        this.panel1.Controls.Add(this.combobox7);
        this.panel1.Controls.Add(this.combobox2);
        this.panel1.Controls.Add(this.combobox1);
        this.panel1.Controls.Add(this.combobox4);
        this.panel1.Controls.Add(this.combobox6);
        this.panel1.Controls.Add(this.combobox0);

        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 57);
        this.panel1.MaximumSize = new System.Drawing.Size(9999, 9999);
        this.panel1.Name = "panel2";
        this.panel1.Size = new System.Drawing.Size(1187, 153);
        this.panel1.TabIndex = 8;

        this.groupBox3.Controls.Add(this.radioButton_5);

        this.groupBox3.ForeColor = System.Drawing.Color.White;
        this.groupBox3.Location = new System.Drawing.Point(1048, 47);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(126, 39);
        this.groupBox3.TabIndex = 54;
        this.groupBox3.TabStop = false;

        this.radioButton_5.AutoSize = true;
        this.radioButton_5.Location = new System.Drawing.Point(6, 17);
        this.radioButton_5.Name = "yiwu";
        this.radioButton_5.Size = new System.Drawing.Size(47, 16);
        this.radioButton_5.TabIndex = 4;
        this.radioButton_5.TabStop = true;
        this.radioButton_5.Text = "异物";
        this.radioButton_5.UseVisualStyleBackColor = true;

        this.groupBox5.Controls.Add(this.rb_nowhour2);
        this.groupBox5.Controls.Add(this.rb_yesterday_day2);
        this.groupBox5.Controls.Add(this.timeFlag);
        this.groupBox5.Controls.Add(this.sj_yesterday);
        this.groupBox5.Controls.Add(this.sj_today);
        this.groupBox5.Controls.Add(this.sj_qiantian);

        this.groupBox5.ForeColor = System.Drawing.Color.White;
        this.groupBox5.Location = new System.Drawing.Point(586, 5);
        this.groupBox5.Name = "groupBox5";
        this.groupBox5.Size = new System.Drawing.Size(588, 39);
        this.groupBox5.TabIndex = 53;
        this.groupBox5.TabStop = false;

        this.groupBox5.Text = "时间选择";

        this.rb_nowhour2.AutoSize = true;
        this.rb_nowhour2.Location = new System.Drawing.Point(114, 17);
        this.rb_nowhour2.Name = "nowhour";
        this.rb_nowhour2.Size = new System.Drawing.Size(71, 16);
        this.rb_nowhour2.TabIndex = 6;
        this.rb_nowhour2.TabStop = true;
        this.rb_nowhour2.Text = "白班";
        this.rb_nowhour2.UseVisualStyleBackColor = true;

        this.rb_yesterday_day2.AutoSize = true;
        this.rb_yesterday_day2.Location = new System.Drawing.Point(203, 17);
        this.rb_yesterday_day2.Name = "rb_yesterday_day2";
        this.rb_yesterday_day2.Size = new System.Drawing.Size(71, 16);
        this.rb_yesterday_day2.TabIndex = 5;
        this.rb_yesterday_day2.TabStop = true;
        this.rb_yesterday_day2.Text = "昨天白班";
        this.rb_yesterday_day2.UseVisualStyleBackColor = true;

        this.timeFlag.AutoSize = true;
        this.timeFlag.Location = new System.Drawing.Point(19, 16);
        this.timeFlag.Name = "timeFlag";
        this.timeFlag.Size = new System.Drawing.Size(47, 16);
        this.timeFlag.TabIndex = 4;
        this.timeFlag.TabStop = true;
        this.timeFlag.Text = "全部";
        this.timeFlag.UseVisualStyleBackColor = true;

        this.sj_yesterday.AutoSize = true;
        this.sj_yesterday.Location = new System.Drawing.Point(488, 17);
        this.sj_yesterday.Name = "sj_yesterday";
        this.sj_yesterday.Size = new System.Drawing.Size(71, 16);
        this.sj_yesterday.TabIndex = 3;
        this.sj_yesterday.TabStop = true;
        this.sj_yesterday.Text = "本小时";
        this.sj_yesterday.UseVisualStyleBackColor = true;

        this.sj_today.AutoSize = true;
        this.sj_today.Location = new System.Drawing.Point(393, 16);
        this.sj_today.Name = "sj_today";
        this.sj_today.Size = new System.Drawing.Size(71, 16);
        this.sj_today.TabIndex = 2;
        this.sj_today.TabStop = true;
        this.sj_today.Text = "今天";
        this.sj_today.UseVisualStyleBackColor = true;

        this.sj_qiantian.AutoSize = true;
        this.sj_qiantian.Location = new System.Drawing.Point(292, 16);
        this.sj_qiantian.Name = "sj_qiantian";
        this.sj_qiantian.Size = new System.Drawing.Size(71, 16);
        this.sj_qiantian.TabIndex = 1;
        this.sj_qiantian.TabStop = true;
        this.sj_qiantian.Text = "前天";
        this.sj_qiantian.UseVisualStyleBackColor = true;

        this.groupBox1.Controls.Add(this.rb_fujian);
        this.groupBox1.Controls.Add(this.rb_aoi_ng);
        this.groupBox1.Controls.Add(this.rb_cx_ng);
        this.groupBox1.Controls.Add(this.rb_cx_ok);
        this.groupBox1.ForeColor = System.Drawing.Color.White;
        this.groupBox1.Location = new System.Drawing.Point(586, 47);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(457, 39);
        this.groupBox1.TabIndex = 52;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "检测结果";

        this.rb_fujian.AutoSize = true;
        this.rb_fujian.Location = new System.Drawing.Point(304, 16);
        this.rb_fujian.Name = "rb_fujian";
        this.rb_fujian.Size = new System.Drawing.Size(95, 16);
        this.rb_fujian.TabIndex = 3;
        this.rb_fujian.TabStop = true;
        this.rb_fujian.Text = "rb_fujian";
        this.rb_fujian.UseVisualStyleBackColor = true;
        this.rb_fujian.Visible = false;

        this.rb_aoi_ng.AutoSize = true;
        this.rb_aoi_ng.Location = new System.Drawing.Point(209, 16);
        this.rb_aoi_ng.Name = "rb_aoi_ng";
        this.rb_aoi_ng.Size = new System.Drawing.Size(59, 16);
        this.rb_aoi_ng.TabIndex = 2;
        this.rb_aoi_ng.TabStop = true;
        this.rb_aoi_ng.Text = "复检";
        this.rb_aoi_ng.UseVisualStyleBackColor = true;

        this.rb_cx_ng.AutoSize = true;
        this.rb_cx_ng.Location = new System.Drawing.Point(114, 16);
        this.rb_cx_ng.Name = "rb_cx_ng";
        this.rb_cx_ng.Size = new System.Drawing.Size(47, 16);
        this.rb_cx_ng.TabIndex = 1;
        this.rb_cx_ng.TabStop = true;
        this.rb_cx_ng.Text = "MARK";
        this.rb_cx_ng.UseVisualStyleBackColor = true;

        this.rb_cx_ok.AutoSize = true;
        this.rb_cx_ok.Location = new System.Drawing.Point(19, 16);
        this.rb_cx_ok.Name = "rb_cx_ok";
        this.rb_cx_ok.Size = new System.Drawing.Size(47, 16);
        this.rb_cx_ok.TabIndex = 0;
        this.rb_cx_ok.TabStop = true;
        this.rb_cx_ok.Text = "全部";
        this.rb_cx_ok.UseVisualStyleBackColor = true;

        this.cob_Column4.FormattingEnabled = true;
        this.cob_Column4.Location = new System.Drawing.Point(420, 43);
        this.cob_Column4.Name = "cob_Column4";
        this.cob_Column4.Size = new System.Drawing.Size(153, 20);
        this.cob_Column4.TabIndex = 50;
        this.cob_Column4.Visible = false;

        this.cob_Column5.FormattingEnabled = true;
        this.cob_Column5.Location = new System.Drawing.Point(257, 43);
        this.cob_Column5.Name = "cob_Column5";
        this.cob_Column5.Size = new System.Drawing.Size(153, 20);
        this.cob_Column5.TabIndex = 49;

        this.cob_Column3.FormattingEnabled = true;
        this.cob_Column3.Location = new System.Drawing.Point(420, 111);
        this.cob_Column3.Name = "cob_Column3";
        this.cob_Column3.Size = new System.Drawing.Size(153, 20);
        this.cob_Column3.TabIndex = 39;
        this.cob_Column3.Visible = false;

        this.cob_Column2.FormattingEnabled = true;
        this.cob_Column2.Location = new System.Drawing.Point(420, 75);
        this.cob_Column2.Name = "cob_Column2";
        this.cob_Column2.Size = new System.Drawing.Size(153, 20);
        this.cob_Column2.TabIndex = 41;
        this.cob_Column2.Visible = false;

        this.combobox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.combobox9.FormattingEnabled = true;
        this.combobox9.Items.AddRange(new object[] {
        "=",
        "!=",
        ">",
        ">=",
        "<",
        "<=",
        "左包含",
        "右包含",
        string.Empty});
        this.combobox9.Location = new System.Drawing.Point(177, 44);
        this.combobox9.Name = "combobox9";
        this.combobox9.Size = new System.Drawing.Size(71, 20);
        this.combobox9.TabIndex = 11;
        this.combobox9.SelectedIndexChanged += new System.EventHandler(this.OnOperatorChanged);

        this.time2Picker.CustomFormat = "yyyy-MM-dd HH:mm";
        this.time2Picker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.time2Picker.Location = new System.Drawing.Point(420, 11);
        this.time2Picker.Name = "time2Picker";
        this.time2Picker.ShowCheckBox = true;
        this.time2Picker.Size = new System.Drawing.Size(153, 21);
        this.time2Picker.TabIndex = 38;
        this.time2Picker.Value = new System.DateTime(2020, 5, 14, 15, 32, 11, 0);
        this.time2Picker.Visible = false;

        this.combobox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.combobox5.FormattingEnabled = true;
        this.combobox5.Location = new System.Drawing.Point(11, 44);
        this.combobox5.Name = "combobox8";
        this.combobox5.Size = new System.Drawing.Size(161, 20);
        this.combobox5.TabIndex = 5;
        this.combobox5.SelectedIndexChanged += new System.EventHandler(this.OnFilterFieldChanged);

        this.combobox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.combobox3.FormattingEnabled = true;
        this.combobox3.Location = new System.Drawing.Point(11, 11);
        this.combobox3.Name = "combobox7";
        this.combobox3.Size = new System.Drawing.Size(161, 20);
        this.combobox3.TabIndex = 4;
        this.combobox3.SelectedIndexChanged += new System.EventHandler(this.OnFieldSelectionChanged);

        this.startPickde.Checked = false;
        this.startPickde.CustomFormat = "yyyy-MM-dd HH:mm";
        this.startPickde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.startPickde.Location = new System.Drawing.Point(257, 11);
        this.startPickde.Name = "startPickde";
        this.startPickde.ShowCheckBox = true;
        this.startPickde.Size = new System.Drawing.Size(153, 21);
        this.startPickde.TabIndex = 24;
        this.startPickde.Value = new System.DateTime(2020, 5, 14, 0, 0, 0, 0);

        this.combobox8.FormattingEnabled = true;
        this.combobox8.Location = new System.Drawing.Point(257, 75);
        this.combobox8.Name = "combobox6";
        this.combobox8.Size = new System.Drawing.Size(153, 20);
        this.combobox8.TabIndex = 14;

        this.combobox7.FormattingEnabled = true;
        this.combobox7.Location = new System.Drawing.Point(257, 111);
        this.combobox7.Name = "combobox0";
        this.combobox7.Size = new System.Drawing.Size(153, 20);
        this.combobox7.TabIndex = 12;

        this.combobox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.combobox2.FormattingEnabled = true;
        this.combobox2.Location = new System.Drawing.Point(11, 75);
        this.combobox2.Name = "combobox6";
        this.combobox2.Size = new System.Drawing.Size(161, 20);
        this.combobox2.TabIndex = 2;
        this.combobox2.SelectedIndexChanged += new System.EventHandler(this.OnFilterFieldChanged);

        this.combobox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.combobox1.FormattingEnabled = true;
        this.combobox1.Location = new System.Drawing.Point(11, 111);
        this.combobox1.Name = "combobox0";
        this.combobox1.Size = new System.Drawing.Size(161, 20);
        this.combobox1.TabIndex = 0;
        this.combobox1.SelectedIndexChanged += new System.EventHandler(this.OnFieldSelectionChanged);

        this.combobox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.combobox4.FormattingEnabled = true;
        this.combobox4.Items.AddRange(new object[] {
        "小于",
        "大于",
        "包含"});
        this.combobox4.Location = new System.Drawing.Point(177, 11);
        this.combobox4.Name = "combobox4";
        this.combobox4.Size = new System.Drawing.Size(71, 20);
        this.combobox4.TabIndex = 10;
        this.combobox4.SelectedIndexChanged += new System.EventHandler(this.OnOperatorChanged);

        this.combobox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.combobox6.FormattingEnabled = true;
        this.combobox6.Items.AddRange(new object[] {
        "=",
        "!=",
        ">",
        ">=",
        "<",
        "<=",
        "左包含",
        "右包含",
        ""});
        this.combobox6.Location = new System.Drawing.Point(177, 75);
        this.combobox6.Name = "combobox2";
        this.combobox6.Size = new System.Drawing.Size(71, 20);
        this.combobox6.TabIndex = 8;
        this.combobox6.SelectedIndexChanged += new System.EventHandler(this.OnOperatorChanged);

        this.combobox0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.combobox0.FormattingEnabled = true;
        this.combobox0.Items.AddRange(new object[] {
        "=",
        "!=",
        ">",
        ">=",
        "<",
        "<=",
        "左包含",
        "右包含",
        ""});
        this.combobox0.Location = new System.Drawing.Point(177, 111);
        this.combobox0.Name = "combobox0";
        this.combobox0.Size = new System.Drawing.Size(71, 20);
        this.combobox0.TabIndex = 6;
        this.combobox0.SelectedIndexChanged += new System.EventHandler(this.OnOperatorChanged);

        // btn_check
        // 
        this.btn_check.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.btn_check.FlatAppearance.BorderSize = 0;
        this.btn_check.ForeColor = System.Drawing.Color.Black;
        this.btn_check.Location = new System.Drawing.Point(480, 0);
        this.btn_check.Margin = new System.Windows.Forms.Padding(0);
        this.btn_check.Name = "btn_check";
        this.btn_check.Size = new System.Drawing.Size(80, 53);
        this.btn_check.TabIndex = 9;

        this.btn_check.Text = "视觉可视化";

        this.btn_check.UseVisualStyleBackColor = true;
        this.btn_check.Visible = false;
        // 
        // button4
        // 
        this.button4.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.button4.FlatAppearance.BorderSize = 0;
        this.button4.ForeColor = System.Drawing.Color.Black;
        this.button4.Location = new System.Drawing.Point(400, 0);
        this.button4.Margin = new System.Windows.Forms.Padding(0);
        this.button4.Name = "button4";
        this.button4.Size = new System.Drawing.Size(80, 53);
        this.button4.TabIndex = 8;

        this.button4.Text = "数据管理";

        this.button4.UseVisualStyleBackColor = true;
        this.button4.Visible = false;
        // 
        // button2
        // 
        this.button2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.button2.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.button2.FlatAppearance.BorderSize = 0;
        this.button2.ForeColor = System.Drawing.Color.Black;
        this.button2.Location = new System.Drawing.Point(240, 0);
        this.button2.Margin = new System.Windows.Forms.Padding(0);
        this.button2.Name = "tb_reviewofsigns";
        this.button2.Size = new System.Drawing.Size(80, 53);
        this.button2.TabIndex = 7;

        this.button2.Text = "清除数据";

        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.OnViewPicturesClick);
        // 
        // sj_spopRefresh
        // 
        this.sj_spopRefresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.sj_spopRefresh.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.sj_spopRefresh.FlatAppearance.BorderSize = 0;
        this.sj_spopRefresh.ForeColor = System.Drawing.Color.Black;
        this.sj_spopRefresh.Location = new System.Drawing.Point(80, 0);
        this.sj_spopRefresh.Margin = new System.Windows.Forms.Padding(0);
        this.sj_spopRefresh.Name = "tb_refresh";
        this.sj_spopRefresh.Size = new System.Drawing.Size(80, 53);
        this.sj_spopRefresh.TabIndex = 5;

        this.sj_spopRefresh.Text = "清空条件";

        this.sj_spopRefresh.UseVisualStyleBackColor = true;
        this.sj_spopRefresh.Click += new System.EventHandler(this.OnFieldsViewClick);


        this.panel2.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel2.Controls.Add(this.tableLayoutPanel1);

        this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel2.Location = new System.Drawing.Point(0, 0);
        this.panel2.MaximumSize = new System.Drawing.Size(9999, 9999);
        this.panel2.Name = "panel1";
        this.panel2.Size = new System.Drawing.Size(1187, 57);
        this.panel2.TabIndex = 10;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 12;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 305F));
        this.tableLayoutPanel1.Controls.Add(this.button1, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.sj_spopRefresh, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnSJ, 2, 0);
        this.tableLayoutPanel1.Controls.Add(this.button2, 3, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnVisualization, 4, 0);
        this.tableLayoutPanel1.Controls.Add(this.button4, 5, 0);
        this.tableLayoutPanel1.Controls.Add(this.btn_check, 6, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(1185, 55);
        this.tableLayoutPanel1.TabIndex = 53;

        this.btnSJ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnSJ.Font = new System.Drawing.Font("微软雅黑", 12f);
        this.btnSJ.ForeColor = System.Drawing.Color.Black;
        this.btnSJ.Location = new System.Drawing.Point(160, 0);
        this.btnSJ.Margin = new System.Windows.Forms.Padding(0);
        this.btnSJ.Name = "putInData";
        this.btnSJ.Size = new System.Drawing.Size(80, 53);
        this.btnSJ.TabIndex = 51;

        this.btnSJ.Text = "录入数据";

        this.btnSJ.UseVisualStyleBackColor = true;
        this.btnSJ.Click += new System.EventHandler(this.OnClearConditionsClick);

        this.btnVisualization.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnVisualization.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.btnVisualization.FlatAppearance.BorderSize = 0;
        this.btnVisualization.ForeColor = System.Drawing.Color.Black;
        this.btnVisualization.Location = new System.Drawing.Point(320, 0);
        this.btnVisualization.Margin = new System.Windows.Forms.Padding(0);
        this.btnVisualization.Name = "tb_visualization";
        this.btnVisualization.Size = new System.Drawing.Size(80, 53);
        this.btnVisualization.TabIndex = 52;

        this.btnVisualization.Text = "比对分析";

        this.btnVisualization.UseVisualStyleBackColor = true;

        this.panel3.Controls.Add(this.ResultGrid);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel3.Location = new System.Drawing.Point(0, 210);
        this.panel3.Name = "gridpanel";
        this.panel3.Size = new System.Drawing.Size(1187, 552);
        this.panel3.TabIndex = 13;

        this.ResultGrid.AllowUserToAddRows = false;
        this.ResultGrid.AllowUserToDeleteRows = false;
        this.ResultGrid.BackgroundColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ResultGrid.ColumnHeadersHeight = 29;
        this.ResultGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.ChooseColumn});
        this.ResultGrid.ContextMenuStrip = this.contextMenuStrip;
        this.ResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ResultGrid.Location = new System.Drawing.Point(0, 0);
        this.ResultGrid.MultiSelect = false;
        this.ResultGrid.Name = "desgv1";
        this.ResultGrid.ReadOnly = true;
        this.ResultGrid.RowHeadersWidth = 51;
        this.ResultGrid.RowTemplate.Height = 23;
        this.ResultGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect;
        this.ResultGrid.Size = new System.Drawing.Size(1187, 552);
        this.ResultGrid.TabIndex = 13;
        this.ResultGrid.DataSourceChanged += new System.EventHandler(this.OnGridDataSourceChanged);
        this.ResultGrid.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.OnGridRowStateChanged);

        this.ChooseColumn.HeaderText = "选择";

        this.ChooseColumn.Name = "Column1";
        this.ChooseColumn.ReadOnly = true;
        this.ChooseColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        // 
        // contextMenuStrip
        // 
        this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.选中延用ToolStripMenuItem,
        this.全选ToolStripMenuItem1,
        this.查看图片ToolStripMenuItem,
        this.加入不良区ToolStripMenuItem,
        this.抹去追溯历史ToolStripMenuItem});
        this.contextMenuStrip.Name = "contextMenuStrip1";
        this.contextMenuStrip.Size = new System.Drawing.Size(149, 114);
        // 
        // 选中延用ToolStripMenuItem
        // 
        this.选中延用ToolStripMenuItem.Name = "选中延用ToolStripMenuItem";
        this.选中延用ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
        this.选中延用ToolStripMenuItem.Text = "查看图片";
        // 
        // 全选ToolStripMenuItem1
        // 
        this.全选ToolStripMenuItem1.Name = "全选ToolStripMenuItem1";
        this.全选ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
        this.全选ToolStripMenuItem1.Text = "复核检测";
        // 
        // 查看图片ToolStripMenuItem
        // 
        this.查看图片ToolStripMenuItem.Name = "查看图片ToolStripMenuItem";
        this.查看图片ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
        this.查看图片ToolStripMenuItem.Text = "全选";
        this.查看图片ToolStripMenuItem.Click += new System.EventHandler(this.OnSelectAllClick);
        // 
        // 加入不良区ToolStripMenuItem
        // 
        this.加入不良区ToolStripMenuItem.Name = "加入不良区ToolStripMenuItem";
        this.加入不良区ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
        this.加入不良区ToolStripMenuItem.Text = "加入不良区";
        this.加入不良区ToolStripMenuItem.Click += new System.EventHandler(this.OnAddToSuspectClick);
        // 
        // 抹去追溯历史ToolStripMenuItem
        // 
        this.抹去追溯历史ToolStripMenuItem.Name = "抹去追溯历史ToolStripMenuItem";
        this.抹去追溯历史ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
        this.抹去追溯历史ToolStripMenuItem.Text = "抹去追溯历史";
        this.抹去追溯历史ToolStripMenuItem.Click += new System.EventHandler(this.OnClearTraceHistoryClick);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ClientSize = new System.Drawing.Size(1187, 762);
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.panel2);
        this.ForeColor = System.Drawing.Color.White;
        this.Name = "ProductDefectSummaryForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "产品缺陷综合";
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.panel1.ResumeLayout(false);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.panel3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ResultGrid)).EndInit();
        this.contextMenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion


    private System.Windows.Forms.Button button1;

    private System.Windows.Forms.Panel panel1;

    /// <summary>
    /// Operator for the second row; its changes also go through OnOperatorChanged.
    /// </summary>
    private System.Windows.Forms.ComboBox combobox9;

    /// <summary>
    /// Field for the fourth row; its designer Name is "combobox0".
    /// </summary>
    private System.Windows.Forms.ComboBox combobox1;

    /// <summary>
    /// Field for the second row; its designer Name is "combobox8", which routes its dictionary
    /// values into cob_Column5.
    /// </summary>
    private System.Windows.Forms.ComboBox combobox5;

    /// <summary>
    /// Date-column field for the first row; its designer Name is "combobox7", used as its ini key.
    /// </summary>
    private System.Windows.Forms.ComboBox combobox3;

    /// <summary>
    /// Start time of the date row; its own checkbox decides whether the row is applied.
    /// </summary>
    private System.Windows.Forms.DateTimePicker startPickde;

    private System.Windows.Forms.Panel panel2;

    private System.Windows.Forms.Panel panel3;

    /// <summary>
    /// Public so SearchContext can bind results to it.
    /// </summary>
    public System.Windows.Forms.DataGridView ResultGrid;

    private System.Windows.Forms.Button btnSJ;

    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;

    private System.Windows.Forms.ToolStripMenuItem 选中延用ToolStripMenuItem;

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.GroupBox groupBox1;

    private System.Windows.Forms.RadioButton rb_fujian;

    private System.Windows.Forms.RadioButton rb_aoi_ng;

    private System.Windows.Forms.RadioButton rb_cx_ng;

    private System.Windows.Forms.RadioButton rb_cx_ok;

    private System.Windows.Forms.ToolStripMenuItem 全选ToolStripMenuItem1;

    private System.Windows.Forms.ToolStripMenuItem 查看图片ToolStripMenuItem;

    private System.Windows.Forms.ToolStripMenuItem 加入不良区ToolStripMenuItem;

    private System.Windows.Forms.GroupBox groupBox3;

    private System.Windows.Forms.RadioButton radioButton_5;

    private System.Windows.Forms.GroupBox groupBox5;

    private System.Windows.Forms.RadioButton rb_nowhour2;

    private System.Windows.Forms.RadioButton rb_yesterday_day2;

    /// <summary>
    /// While checked, no time-window fragment is added and the date row becomes eligible.
    /// </summary>
    private System.Windows.Forms.RadioButton timeFlag;

    private System.Windows.Forms.RadioButton sj_yesterday;

    private System.Windows.Forms.RadioButton sj_today;

    private System.Windows.Forms.RadioButton sj_qiantian;

    /// <summary>
    /// Value box for the third row, filled from the dictionary when combobox2 changes.
    /// </summary>
    private System.Windows.Forms.ComboBox combobox8;

    /// <summary>
    /// Value box for the fourth row, filled from the dictionary for the Name "combobox0".
    /// </summary>
    private System.Windows.Forms.ComboBox combobox7;

    /// <summary>
    /// End time, used only when combobox4 selects between.
    /// </summary>
    private System.Windows.Forms.DateTimePicker time2Picker;

    /// <summary>
    /// Field for the third row; its designer Name is "combobox6".
    /// </summary>
    private System.Windows.Forms.ComboBox combobox2;

    /// <summary>
    /// Operator for the third row; its designer Name is "combobox2".
    /// </summary>
    private System.Windows.Forms.ComboBox combobox6;

    /// <summary>
    /// Operator for the date row: 小于, 大于 or 包含.
    /// </summary>
    private System.Windows.Forms.ComboBox combobox4;

    /// <summary>
    /// Operator for the fourth row.
    /// </summary>
    private System.Windows.Forms.ComboBox combobox0;

    private System.Windows.Forms.ComboBox cob_Column4;

    /// <summary>
    /// Value box for the second row, filled from the dictionary when combobox5 changes.
    /// </summary>
    private System.Windows.Forms.ComboBox cob_Column5;

    private System.Windows.Forms.ComboBox cob_Column3;

    private System.Windows.Forms.ComboBox cob_Column2;

    private System.Windows.Forms.Button btn_check;

    private System.Windows.Forms.Button button4;

    private System.Windows.Forms.Button button2;

    private System.Windows.Forms.Button sj_spopRefresh;

    private System.Windows.Forms.ToolStripMenuItem 抹去追溯历史ToolStripMenuItem;

    /// <summary>
    /// Checkbox column whose first-cell value marks rows for the add-to-suspect and clear-history
    /// actions.
    /// </summary>
    private System.Windows.Forms.DataGridViewCheckBoxColumn ChooseColumn;

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    private System.Windows.Forms.Button btnVisualization;

    private sealed partial class SearchContext
    {
        /// <summary>
        /// The DataSet from the search query; BindResult uses its first table.
        /// </summary>
        public DataSet Result;

        /// <summary>
        /// The form whose grid BindResult updates; OnSearchClick sets it before invoking.
        /// </summary>
        public RecordSearchForm Owner;

        public void BindResult()
        {
            // Binds the first table by position, while OnSearchClick's empty check reads the table
            // named "Result".
            Owner.ResultGrid.DataSource = Result.Tables[0];
        }
    }
}
