/*
 * A WinForms user control that lets a user build one SQL WHERE condition from a field drop-down,
 * an operator drop-down and one or two value editors, and returns it as text through SqlEx.
 * Operator positions in OpeList line up one-to-one with SqlOperators values, so the selected index
 * is cast straight to the enum wherever an operator is read. The value editors are created at run
 * time by SetValueControlType in table columns 2 and 3. onOpeChanged shows, hides and resizes them
 * for the chosen operator. GetCondition reads the selected field key, the operator index and the
 * editors' text to assemble the clause.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace Alvimex.Controls
{
    [ToolboxItem(true)]
    public partial class SQLFieldCondition : UserControl
    {
        #region Declare
        /// <summary>
        /// Last field index read or written through FieldIndex; the getter refreshes it from the
        /// combo box on every read, so the combo box, not this field, holds the real selection.
        /// </summary>
        private int _fIndex = -1;
        /// <summary>
        /// Operator counterpart of _fIndex, kept in step by OperatorIndex in the same way.
        /// </summary>
        private int _oIndex = -1;

        /// <summary>
        /// Editor for the first value, placed in table column 2; SetValueControlType rebuilds it
        /// together with _value2Control as the same control type.
        /// </summary>
        private Control _value1Control;
        /// <summary>
        /// Editor for the upper bound in column 3; GetCondition reads it only for Between.
        /// </summary>
        private Control _value2Control;

        /// <summary>
        /// The constructor passes this default to SetValueControlType, which builds a pair of
        /// ComboBoxes because no editor exists yet.
        /// </summary>
        private ValueControlType _valueControlType = ValueControlType.Combo;

        /// <summary>
        /// Display texts for the operator drop-down, one per SqlOperators value in the same order,
        /// 12 in all. Index 0 is the empty text for None, which makes GetCondition return an empty
        /// string.
        /// </summary>
        private string[] _sqlOperators = new string[] { "", "包含", "等于", "不等于", "不包含", "大于", "小于", "大于等于", "小于等于", "区间", "空值", "非空" };

        #endregion ////

        #region Define

        /// <summary>
        /// 值控件类型
        /// </summary>
        public enum ValueControlType
        {
            /// <summary>
            /// 文本
            /// </summary>
            AnyText,

            /// <summary>
            /// 组合框
            /// </summary>
            Combo,

            /// <summary>
            /// 日期
            /// </summary>
            DateTimeValue,

            /// <summary>
            /// 时长(文本)
            /// </summary>
            TimeSpanValue
        }

        /// <summary>
        /// 运算符类型枚举
        /// </summary>
        public enum SqlOperators
        {
            /// <summary>
            /// Values must keep this order and stay consecutive from 0, because
            /// OpeList.SelectedIndex is cast directly to this enum, and SetOperatorText and
            /// OperatorIndex use the enum value as the item position.
            /// </summary>
            None = 0,
            /// <summary>
            /// 包含
            /// </summary>
            Include,
            /// <summary>
            /// 等于
            /// </summary>
            Equal,
            /// <summary>
            /// 不等于
            /// </summary>
            NotEqual,
            /// <summary>
            /// 不包含
            /// </summary>
            Exclude,
            /// <summary>
            /// 大于
            /// </summary>
            LargeThan,
            /// <summary>
            /// 小于
            /// </summary>
            SmallThan,
            /// <summary>
            /// 大于等于
            /// </summary>
            LargeEqual,
            /// <summary>
            /// 小于等于
            /// </summary>
            SmallEqual,
            /// <summary>
            /// 区间
            /// </summary>
            Between,
            /// <summary>
            /// 空值
            /// </summary>
            IsNull,
            /// <summary>
            /// 非空
            /// </summary>
            NotNull
        }

        #endregion ////

        #region Event

        /// <summary>
        /// 字段事件响应方法
        /// </summary>
        public delegate void FieldChangedEventHandler(object sender, string fieldName);

        /// <summary>
        /// 字段改变事件
        /// </summary>
        public event FieldChangedEventHandler FieldChanged;

        /// <summary>
        /// 运算符Event响应方法
        /// </summary>
        public delegate void OperatorChangedEventHandler(object sender, SqlOperators op);

        /// <summary>
        /// 运算符改变事件
        /// </summary>
        public event OperatorChangedEventHandler OperatorChanged;

        #endregion ////

        #region Construct

        /// <summary>
        /// 构造方法
        /// </summary>
        public SQLFieldCondition()
        {
            // The designer controls must exist before the value editors are added to the table.
            InitializeComponent();

            // Must run before initOperators: selecting index 0 there raises SelectedIndexChanged,
            // and onOpeChanged dereferences _value1Control, which would otherwise still be null.
            SetValueControlType(_valueControlType);
            initOperators();
        }

        #endregion ////

        #region API

        /// <summary>
        /// 字段项集合
        /// </summary>
        [Description("字段元素")]
        [Browsable(false)]
        public Dictionary<string, string> FieldItems
        {
            get
            {
                // Rebuilds a new dictionary on each read from the bound DataTable, mapping the
                // ValueMember column to the DisplayMember column. With no DataTable bound it
                // returns an empty dictionary. Edits to the returned dictionary do not reach the
                // combo box.
                Dictionary<string, string> items = new Dictionary<string, string>();
                if (FieldList.DataSource is DataTable)
                {
                    items = (FieldList.DataSource as DataTable).AsEnumerable().ToDictionary(x => string.Format("{0}", x[FieldList.ValueMember]), x => string.Format("{0}", x[FieldList.DisplayMember]));
                }
                return items;
            }
            set
            {
                // The binding is dropped first because ComboBox.Items.Clear throws while a
                // DataSource is set. A null or empty value leaves the list empty, since
                // AddComboboxItem then adds nothing.
                FieldList.DataSource = null;
                FieldList.Items.Clear();

                // Keys become the SelectedValue that FieldName returns and the SQL uses; values
                // are the shown text. For example, { "age": "Age" } shows Age and yields field
                // name age.
                AddComboboxItem(FieldList, value, true);
            }
        }

        /// <summary>
        /// 当前选择的字段名
        /// </summary>
        public string FieldName
        {
            get
            {
                // Null when nothing is selected; GetCondition then returns an empty string.
                return FieldList.SelectedValue?.ToString();
            }
        }

        /// <summary>
        /// 当前选择的字段索引
        /// </summary>
        [Description("当前字段索引")]
        [Browsable(true)]
        [Localizable(true)]
        public int FieldIndex
        {
            get
            {
                _fIndex = FieldList.SelectedIndex;
                return _fIndex;
            }
            set
            {
                // Out-of-range values are ignored without notice, and -1 clears the selection. A
                // change of selection raises SelectedValueChanged and, through it, FieldChanged.
                if (value >= -1 && value < FieldList.Items.Count)
                {
                    _fIndex = value;
                    FieldList.SelectedIndex = _fIndex;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 操作符
        /// </summary>
        public SqlOperators SqlOperator
        {
            get
            {
                SqlOperators op = SqlOperators.None;
                int index = OpeList.SelectedIndex;

                // Falls back to None when nothing is selected, as with index -1.
                if (index > -1 && index < OpeList.Items.Count)
                {
                    op = (SqlOperators)index;
                }
                return op;
            }

            set
            {
                // Goes through OperatorIndex, so a value past the last item is ignored. A valid
                // value that changes the index raises onOpeChanged and OperatorChanged.
                OperatorIndex = (int)value;
            }
        }

        /// <summary>
        /// 当前选择的运算符索引
        /// </summary>
        [Description("当前运算符索引")]
        [Browsable(true)]
        [Localizable(true)]
        public int OperatorIndex
        {
            get
            {
                _oIndex = OpeList.SelectedIndex;
                return _oIndex;
            }
            set
            {
                // Same range rule as FieldIndex: values below -1 or past the last item are
                // ignored.
                if (value >= -1 && value < OpeList.Items.Count)
                {
                    _oIndex = value;
                    OpeList.SelectedIndex = _oIndex;
                }
            }
        }

        /// <summary>
        /// 条件字符串
        /// </summary>
        [Browsable(true)]
        public string SqlEx
        {
            get
            {
                // Built anew on every read from the current selections and editor texts.
                return GetCondition();
            }
        }

        /// <summary>
        /// 值控件的类型
        /// </summary>
        [Browsable(true)]
        [Category("值控件的类型")]
        [Description("设置或返回值控件的类型")]
        public ValueControlType ValueType
        {
            get
            {
                return _valueControlType;
            }

            set
            {
                // Must run before _valueControlType is updated. SetValueControlType compares the
                // new type with the stored one and rebuilds the editors only when they differ.
                // Rebuilt editors start with no text and no items.
                SetValueControlType(value);
                _valueControlType = value;
            }
        }

        /// <summary>
        /// 操作符集合
        /// </summary>
        public string[] Operators
        {
            get
            {
                // Returns the enum member names such as None and Include, not the display texts
                // shown in the drop-down.
                var items = Enum.GetNames(typeof(SqlOperators));
                List<string> temp = new List<string>();

                foreach (var item in items)
                {
                    temp.Add(item);
                }

                return temp.ToArray();
            }
        }


        #endregion ////

        #region Event Trigger

        /// <summary>
        /// 字段改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onFieldChanged(object sender, EventArgs e)
        {
            // Passes the selected key, or null when the list is cleared or unbound.
            FieldChanged?.Invoke(

                this,
                FieldList.SelectedValue?.ToString());
        }

        /// <summary>
        /// 运算符改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onOpeChanged(object sender, EventArgs e)
        {
            // Index -1 (no selection) casts to an undefined value and falls into the default case.
            var index = OpeList.SelectedIndex;
            var op = (SqlOperators)index;

            // Shown again here because IsNull or NotNull may have hidden it earlier.
            _value1Control.Visible = true;

            switch (op)
            {
                case SqlOperators.Between:
                    // Between splits the remaining width evenly between the two editors.
                    _value2Control.Visible = true;

                    tableLayoutPanel1.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, 25.0f);
                    tableLayoutPanel1.ColumnStyles[3] = new ColumnStyle(SizeType.Percent, 25.0f);
                    break;

                case SqlOperators.IsNull:
                case SqlOperators.NotNull:
                    // Null tests need no value; column widths are left as they were.
                    _value1Control.Visible = false;
                    _value2Control.Visible = false;
                    break;

                default:
                    // Single-value operators give column 2 the width and collapse column 3 to 0%,
                    // so the second editor stays in the table but has no width.
                    tableLayoutPanel1.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, 50.0f);
                    tableLayoutPanel1.ColumnStyles[3] = new ColumnStyle(SizeType.Percent, 0);
                    break;
            }

            // Raised after the layout change, so handlers see the editors already shown or hidden.
            OperatorChanged?.Invoke(this, op);
        }

        #endregion ////

        #region Combo

        /// <summary>
        /// 新增组合框元素
        /// </summary>
        /// <param name="comboBox">组合框</param>
        /// <param name="items">元素</param>
        /// <param name="key">字段名作为Key标识2,true键名为字段名否则为字段属性</param>
        private void AddComboboxItem(ComboBox comboBox, Dictionary<string, string> items, bool key)
        {
            // Null or empty input leaves the combo box untouched and without a DataSource.
            if (items != null && items.Count > 0)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("FName");
                dt.Columns.Add("FText");

                foreach (var item in items)
                {
                    dt.Rows.Add(item.Key, item.Value);
                }

                // DataSource is set before the member names, so the columns exist when ValueMember
                // and DisplayMember are applied.
                comboBox.DataSource = dt;

                // With key true, as FieldItems uses it, the dictionary key becomes the value and
                // the dictionary value becomes the display text; false swaps the two.
                comboBox.ValueMember = key ? "FName" : "FText";
                comboBox.DisplayMember = key ? "FText" : "FName";
            }
        }

        /// <summary>
        /// 新增值组合框选项
        /// </summary>
        /// <param name="valueIndex">组合框索引2,1或2</param>
        /// <param name="list">选项集合</param>
        public void SetValueDropDownList(int valueIndex, string[] list)
        {
            // With an index other than 1 or 2, or a null or empty list, the call does nothing.
            if (valueIndex < 1 || valueIndex > 2 || list == null || list.Length < 1)
            {
                return;
            }

            // Only _value1Control is tested, since both editors are created as the same type; for
            // text or date editors the list is ignored.
            if (_value1Control is ComboBox)
            {
                var cbo = valueIndex == 1 ? _value1Control as ComboBox : _value2Control as ComboBox;
                // Replaces the previous options instead of appending to them.
                cbo.Items.Clear();
                cbo.Items.AddRange(list);
            }
        }

        /// <summary>
        /// 设置运算符显示文本
        /// <paramref name="op">SqlOperatos枚举</paramref>
        /// <paramref name="text">替换的文本</paramref>
        /// </summary>
        public void SetOperatorText(SqlOperators op, string text)
        {
            // The enum value is the item position, so only the shown text changes and the
            // index-to-operator mapping stays the same. A value outside 0 to 11 makes the Items
            // indexer throw ArgumentOutOfRangeException.
            int index = (int)op;
            OpeList.Items[index] = text;
        }

        #endregion ////

        #region Initial

        /// <summary>
        /// 初始化值控件类型
        /// </summary>
        /// <param name="type"></param>
        private void SetValueControlType(ValueControlType type)
        {
            // Rebuilds on a type change, or on the first call when no editor exists yet; otherwise
            // the current editors and their contents are kept.
            if (type != _valueControlType || _value1Control == null)
            {
                // On the first call both fields are null, which Controls.Remove accepts without
                // effect.
                tableLayoutPanel1.Controls.Remove(_value1Control);
                tableLayoutPanel1.Controls.Remove(_value2Control);
                // The old editors are disposed because nothing keeps them after removal.
                _value1Control?.Dispose();
                _value2Control?.Dispose();

                switch (type)
                {
                    case ValueControlType.AnyText:
                    case ValueControlType.TimeSpanValue:
                        _value1Control = new TextBox();
                        _value2Control = new TextBox();
                        break;

                    case ValueControlType.Combo:
                        _value1Control = new ComboBox();
                        _value2Control = new ComboBox();
                        break;

                    case ValueControlType.DateTimeValue:
                        _value1Control = new DateTimePicker
                        {
                            Format = DateTimePickerFormat.Custom,
                            CustomFormat = ("yyyy-MM-dd")
                        };
                        _value2Control = new DateTimePicker
                        {
                            Format = DateTimePickerFormat.Custom,
                            CustomFormat = ("yyyy-MM-dd")
                        };
                        break;
                }

                // New editors start visible; onOpeChanged applies its visibility rules again only
                // on the next operator change.
                _value1Control.Dock = DockStyle.Fill;
                _value2Control.Dock = DockStyle.Fill;

                tableLayoutPanel1.Controls.Add(_value1Control, 2, 0);
                tableLayoutPanel1.Controls.Add(_value2Control, 3, 0);
                Invalidate();
            }
        }

        /// <summary>
        /// 初始化运算符集合
        /// </summary>
        private void initOperators()
        {
            // Checks that every enum value has a display text; on a mismatch it only shows a
            // message and still loads the list.
            if (_sqlOperators.Length != Enum.GetNames(typeof(SqlOperators)).Length)
            {
                MessageBox.Show("错误的运算符文本数量。");
            }

            OpeList.Items.AddRange(_sqlOperators);
            // Selects None, which raises onOpeChanged and applies the single-value layout.
            OpeList.SelectedIndex = 0;
        }

        #endregion ////

        #region Private API

        /// <summary>
        /// 获取Sql条件语句
        /// </summary>
        /// <returns></returns>
        private string GetCondition()
        {
            string sql = string.Empty;

            // OpeList.Text is empty for None or when no operator is selected, so no clause is
            // built.
            if (string.IsNullOrEmpty(OpeList.Text))
            {
                return string.Empty;
            }

            string fieldName = FieldList.SelectedValue?.ToString();

            if (string.IsNullOrEmpty(fieldName))
            {
                return string.Empty;
            }

            // The index maps to SqlOperators by position, as in the SqlOperator property.
            var ope = (SqlOperators)OpeList.SelectedIndex;

            // Single quotes in the value are doubled so the text stays one SQL string literal,
            // while the field name is inserted unchanged. For example, O'Neil becomes 'O''Neil'.
            var val1 = (_value1Control.Text ?? string.Empty).Replace("'", "''");

            switch (ope)
            {
                // Each comparison writes the value as a quoted literal: field age, Equal and text
                // 30 give age = '30'.
                case SqlOperators.Equal:
                    sql = fieldName + " = '" + val1 + "'";
                    break;

                case SqlOperators.NotEqual:
                    sql = fieldName + " <> '" + val1 + "'";
                    break;

                // Include wraps the value in % wildcards: field name and text ab give name like
                // '%ab%'.
                case SqlOperators.Include:
                    sql = fieldName + " like '%" + val1 + "%'";
                    break;

                case SqlOperators.Exclude:
                    sql = fieldName + " not like '%" + val1 + "%'";
                    break;

                case SqlOperators.LargeThan:
                    sql = fieldName + " > '" + val1 + "'";
                    break;

                case SqlOperators.LargeEqual:
                    sql = fieldName + " >= '" + val1 + "'";
                    break;

                case SqlOperators.SmallThan:
                    sql = fieldName + " < '" + val1 + "'";
                    break;

                case SqlOperators.SmallEqual:
                    sql = fieldName + " <= '" + val1 + "'";
                    break;

                case SqlOperators.Between:
                    // Between needs a non-blank second value; without one the result stays empty
                    // even when the first value is filled. The first value may be empty.
                    if (!string.IsNullOrWhiteSpace(_value2Control?.Text))
                    {
                        string val2 = _value2Control.Text.Replace("'", "''");
                        // For example, field n with values 1 and 9 gives " (n >= '1') and (n <=
                        // '9') ", including the surrounding spaces.
                        sql = string.Format(" ({0} >= '{1}') and ({0} <= '{2}') ", FieldList.SelectedValue, val1, val2);
                    }

                    break;

                // Null tests ignore both editors.
                case SqlOperators.IsNull:
                    sql = fieldName + " is null";
                    break;

                case SqlOperators.NotNull:
                    sql = fieldName + " is not null ";
                    break;

                default:
                    sql = string.Empty;
                    break;
            }

            return sql;
        }

        #endregion ////

    }
}
