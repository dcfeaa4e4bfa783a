/*
 * Shows an add or edit dialog for any database table, building its inputs from the table's column
 * list. Column 0 is treated as the primary key and gets no input, and the other columns are laid
 * out two per row, each as a label and either a date-time picker or a combo box. The constructor's
 * order matters: Init fills the field lists that LoadControl reads, and LoadControl creates the
 * controls that UpdateData fills from the row with the given id. On OK, the first input must be
 * non-empty and unique (the first and third together for t_entrance_guard_host). All input texts
 * are then written, in column order, as an insert or an update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Alvimex.Comm;

/// <summary>
/// 标识窗体
/// </summary>
public class RecordEditDialog : Form
{
    /// <summary>
    /// 表名
    /// </summary>
    string _tableName;
    /// <summary>
    /// 模型ID
    /// </summary>
    string _modelid;
    /// <summary>
    /// 是否添加
    /// </summary>
    bool _isAdd;

    /// <summary>
    /// 控件
    /// </summary>
    Control[] _conLeft;
    /// <summary>
    /// 输入框
    /// </summary>
    Control[] _conRight;

    /// <summary>
    /// 日期时间字段
    /// </summary>
    string[] _dateTimeFields;
    /// <summary>
    /// 无法编辑的字段
    /// </summary>
    string[] _cannotModify;

    private System.Windows.Forms.Panel panel;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="modelId"></param>
    public RecordEditDialog(string tableName, string modelId = "")
    {
        InitializeComponent();

        this.Font = new System.Drawing.Font("微软雅黑", 11F);
        this.Size = new System.Drawing.Size(700, 600);

        _tableName = tableName;
        _modelid = modelId;
        // An empty model id means add mode. This also decides whether read-only fields are
        // disabled and whether validation excludes the current id.
        _isAdd = string.IsNullOrEmpty(_modelid);

        this.Text = string.IsNullOrEmpty(modelId) ? MultiLanguage.Instance.Trans("设备属性", "") : MultiLanguage.Instance.Trans("修改设备", "") + "_" + modelId;
        btnOk.Text = MultiLanguage.Instance.Trans("确定", "");
        btnCancel.Text = MultiLanguage.Instance.Trans("取消", "");

        Init();
        LoadControl();
        UpdateData();
    }

    /// <summary>
    /// 初始化日期时间字段 和 不可修改的字段
    /// </summary>
    private void Init()
    {
        List<string> dateTimeFields = new List<string>();
        dateTimeFields.Add("创建人");
        dateTimeFields.Add("创建时间");
        dateTimeFields.Add("最后修改人");
        dateTimeFields.Add("最后修改时间");
        // These names are compared with table name plus column name, while the read-only list
        // below is compared with the plain column name.
        _dateTimeFields = dateTimeFields.ToArray();

        List<string> cannotModify = new List<string>();
        cannotModify.AddRange(new string[] { "设备类型", "创建人", "最后修改人", "设备连接状态" });
        _cannotModify = cannotModify.ToArray();
    }    

    /// <summary>
    /// 加载控件
    /// </summary>
    private void LoadControl()
    {

        //检查表字段
        string[] dbFlds = DataAccess2.GetTableColumnValues(_tableName);

        _conLeft = new Control[dbFlds.Length];
        _conRight = new Control[dbFlds.Length];
        // A placeholder so that control indexes match column indexes. It is never added to the
        // panel, and _conLeft[0] stays null.
        _conRight[0] = new Label();//占位用的,因为第一个字段是主键

        //设置控件位置
        int row = 1, col = 0;
        int xBase = 0, yBase = 60;
        int lbW = 100, tbW = 200, tbH = 23, spaceW = 25, spaceH = 15;

        for (int i = 1; i < dbFlds.Length; i++)
        {
            //计算行列
            row = (i - 1) / 2;
            // Fields fill two columns per row. For example, i = 4 gives row 1, col 1, so the label
            // sits at x = 325, y = 98 and the input at x = 425.
            col = (i - 1) % 2;


            string fieldName = dbFlds[i];
            // Field names are matched against the table name plus the column name. Translations
            // and the date-time list use this combined key; the read-only list, which applies when
            // editing, uses the column name.
            string tbId = _tableName + dbFlds[i];
            _conLeft[i] = new Label
            {
                Text = MultiLanguage.Instance.Trans(tbId, fieldName),
                BackColor = System.Drawing.Color.Transparent,
                ForeColor = System.Drawing.Color.White,
                Location = new System.Drawing.Point(xBase + col * (lbW + tbW + spaceW), yBase + row * (tbH + spaceH))
            };

            //日期时间字段
            if (_dateTimeFields.Contains(tbId))
            {
                _conRight[i] = new DateTimePicker
                {
                    Format = DateTimePickerFormat.Custom,
                    CustomFormat = "yyyy-MM-dd HH:mm:ss.fff"
                };
            }
            else
            {
                _conRight[i] = new ComboBox();
            }

            //不可编辑字段
            if (!_isAdd && _cannotModify.Contains(fieldName))
            {
                // Read-only fields are only disabled when editing; in add mode every field can be
                // filled.
                _conRight[i].Enabled = false;
            }

            _conRight[i].Size = new System.Drawing.Size(tbW, tbH);
            _conRight[i].Location = new System.Drawing.Point(xBase + col * (lbW + tbW + spaceW) + lbW, yBase + row * (tbH + spaceH));
            // The column name in Tag is what the validation queries use in their WHERE clauses.
            _conRight[i].Tag = dbFlds[i];

            this.panel.Controls.Add(_conLeft[i]);
            this.panel.Controls.Add(_conRight[i]);
        }
     }

    /// <summary>
    /// 绑定表数据
    /// </summary>
    private void UpdateData()
    {
        int i;
        // 加载数据
        DataSet ds;
        // The column list is read again; it must be in the same order used by LoadControl, since
        // values are matched to controls by index.
        string[] dbFlds = DataAccess2.GetTableColumnValues(_tableName);

        if (!_isAdd)
        {
            string strSql = "SELECT * FROM " + _tableName + " WHERE id=" + _modelid;
            ds = DataAccess2.ExecuteQuery(strSql);

            // Nothing is filled if the query reports an "@error" table or finds no row, so every
            // input stays blank.
            if (!(ds.Tables.Contains("@error") || ds.Tables[0].Rows.Count == 0))
            {
                DataTable dt = ds.Tables[0];
                DataRow dr = ds.Tables[0].Rows[0];

                for (i = 0; i < dbFlds.Length; i++)
                {
                    if (dt.Columns.Contains(dbFlds[i]) && !dr.IsNull(dbFlds[i]))
                    {
                        // When i is 0, the row's key is written into the placeholder label, which
                        // is not shown.
                        _conRight[i].Text = dr[dbFlds[i]].ToString();
                    }
                }
            }
        }
    }
    #region   载入时间  关闭事件

    /// <summary>
    /// Reaches here because KeyPreview is set, so Escape closes the dialog even while an input has
    /// focus.
    /// </summary>
    private void RecordEditDialog_KeyDown(object sender, KeyEventArgs e)
    {
        if (Keys.Escape == e.KeyCode)
        {
            Close();
        }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void RecordEditDialog_Load(object sender, EventArgs e)
    {
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
    }

    #endregion


    /// <summary>
    /// 确定
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnOk_Click(object sender, EventArgs e)
    {
        // Only the first editable field is checked for emptiness; the other fields may be blank.
        if (string.IsNullOrWhiteSpace(_conRight[1].Text))
        {
            MessageBox.Show(_conLeft[1].Text + " " + MultiLanguage.Instance.Trans("不能为空!", ""));
            return;
        }

        // The host table is checked on two fields together, and every other table on its first
        // field alone.
        bool valid = _tableName == "t_entrance_guard_host" ? DoubleFieldValid() : FirstFieldValid();
        if (!valid)
        {
            return;
        }

        string sql;
        //绑定数据
        List<string> dbFlds = DataAccess2.GetTableColumnValues(_tableName).ToList();
        //移除第一个列表名

        dbFlds.RemoveAt(0);
        // The key column was removed just above, so these values, which also skip index 0, line up
        // one-to-one with dbFlds.
        string[] vals = Fields();
        if (_isAdd)
        {
            // Every value is written as a quoted string, whatever the column type.
            sql = "insert into " + _tableName + "(" + string.Join(",", dbFlds) +
                ") values('" + string.Join("','", vals.Select(EscapeSql)) + "')";
        }
        else
        {
            sql = "update " + _tableName + " set " + CombineFieldAndValue(dbFlds.ToArray(), vals)
              + " where id = '" + _modelid + "'";
        }

        DataSet ds = DataAccess2.ExecuteQuery(sql);

        // Treated as success when there is no "@error" table and the first cell of the first
        // result table is greater than zero.
        if (!ds.Tables.Contains("@error") && Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0)
        {
            MessageBox.Show(MultiLanguage.Instance.Trans(_isAdd ? "添加成功!" : "修改成功，修改后需要重启软件才能生效!", ""));
            this.Close();
        }
        else
        {
            MessageBox.Show(MultiLanguage.Instance.Trans(_isAdd ? "添加失败!" : "修改失败!", ""));
        }
    }

    private string[] Fields()
    {
        // One value per non-key column. For example, a table with 5 columns gives 4 values, taken
        // from inputs 1 to 4.
        string[] vals = new string[_conRight.Length - 1];
        for (int i = 1; i < _conRight.Length; i++)
        {
            vals[i - 1] = _conRight[i].Text;
        }
        return vals;
    }

    /// <summary>
    /// 字段验证
    /// </summary>
    /// <returns></returns>
    private bool FirstFieldValid()
    {
        bool flag = true;
        string sql = "select 0 from " + _tableName + " where " + _conRight[1].Tag + "='" + EscapeSql(_conRight[1].Text) + "'";
        // When editing, the current row is excluded, so saving a record under its own unchanged
        // value does not count as a duplicate.
        sql += !_isAdd ? " and id <> " + _modelid : string.Empty;

        if (DataAccess2.CountRows(sql) > 0)
        {
            MessageBox.Show(_conLeft[1].Text + "_" + _conRight[1].Text + " " + MultiLanguage.Instance.Trans("已经存在，不能重复添加!", ""));
            flag = false;
        }

        return flag;
    }

    /// <summary>
    /// 双字段组合验证
    /// </summary>
    /// <returns></returns>
    private bool DoubleFieldValid()
    {
        bool flag = true;
        // Uses inputs 1 and 3, so the table needs at least four columns.
        string sql = "select 0 from " + _tableName + " where " + _conRight[1].Tag + "='" + EscapeSql(_conRight[1].Text)
            + "' and " + _conRight[3].Tag + "='" + EscapeSql(_conRight[3].Text) + "'";
        sql += !_isAdd ? " and id <> " + _modelid : string.Empty;

        if (DataAccess2.CountRows(sql) > 0)
        {
            MessageBox.Show(_conLeft[1].Text + "_" + _conRight[1].Text + "," + _conLeft[3].Text + "_" + _conRight[3].Text + " " + MultiLanguage.Instance.Trans("已经存在，不能重复添加!", ""));
            flag = false;
        }

        return flag;
    }

    /// <summary>
    /// 组合字段和值
    /// </summary>
    /// <param name="fields"></param>
    /// <param name="values"></param>
    /// <returns></returns>
    private string CombineFieldAndValue(string[] fields, string[] values)
    {
        if (fields.Length != values.Length)
        {
            MessageBox.Show("字段与值数量不一致!");
            return string.Empty;
        }

        List<string> pairs = new List<string>();
        for (int i = 0; i < fields.Length; i++)
        {
            // Produces pairs such as name='x', joined by commas, with each value's quotes escaped.
            pairs.Add(fields[i] + "='" + EscapeSql(values[i]) + "'");
        }
        return string.Join(",", pairs);
    }

    /// <summary>
    /// 转义单引号
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private static string EscapeSql(string value)
    {
        // Doubles each single quote, for example O'Neil becomes O''Neil. A null input stays null.
        return value?.Replace("'", "''");
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The designer sets the font and size here, but the constructor later replaces them with an
    /// 11-point font and a 700×600 window.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditDialog));
        this.panel = new System.Windows.Forms.Panel();
        this.btnOk = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // panel
        // 
        this.panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.panel.Location = new System.Drawing.Point(14, 14);
        this.panel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.panel.Name = "panel";
        this.panel.Size = new System.Drawing.Size(547, 359);
        this.panel.TabIndex = 0;
        // 
        // btnOk
        // 
        this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.btnOk.Location = new System.Drawing.Point(103, 394);
        this.btnOk.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(105, 41);
        this.btnOk.TabIndex = 1;
        this.btnOk.Text = "确定";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.btnCancel.Location = new System.Drawing.Point(359, 394);
        this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(105, 41);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "取消";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // RecordEditDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(575, 460);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.panel);
        this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.Name = "RecordEditDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "RecordEditDialog";
        this.Load += new System.EventHandler(this.RecordEditDialog_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecordEditDialog_KeyDown);
        this.ResumeLayout(false);
    }
}
