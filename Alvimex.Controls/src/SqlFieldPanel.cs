/*
 * Presents one query condition as a row of drop-downs: a field list, an operator list and one or
 * two value boxes, the second shown only while the selected operator is Between. Callers fill
 * FieldList and, if they want, a value list, then read Result. Result turns the current selections
 * into a SqlCondition holding a parameterised SQL fragment and a dictionary of parameter values.
 * The operator list is filled in the constructor, but 运算符切换 is attached only on Load, so operator
 * changes before Load neither show the second box nor raise OperatorChanged. Field selection
 * changes and key presses in the value boxes are re-raised as the panel's own events.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;

namespace Alvimex.Controls
{
    /// <summary>
    /// SQL查询条件(单个字段)
    /// </summary>
    public partial class SqlFieldPanel : UserControl, ISqlFieldQuery, ISqlQuery
    {
        /// <summary>
        /// Five characters of a new GUID, used only to keep the second Between parameter name apart
        /// from the first; for field Age and id 3f2a1 it gives Age2_3f2a1.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString().Substring(0, 5);

        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlFieldPanel()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it fills cboOperator and hides cboValue2,
            // both created there.
            InitControls();
        }

        #region 事件

        /// <summary>
        /// 查询条件变化事件
        /// </summary>
        public event EventHandler FieldChanged;

        /// <summary>
        /// 运算符变化时间
        /// </summary>
        public event EventHandler OperatorChanged;

        /// <summary>
        /// 值KeyDown
        /// </summary>
        public event KeyEventHandler ValueKeyDown;
        #endregion

        #region 属性

        /// <summary>
        /// 常见字段列表
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Collections.Generic.IEnumerable<SqlFieldItem> FieldList
        {
            get => cboField.Items.OfType<SqlFieldItem>();
            set
            {
                var cbo = cboField;
                cbo.Items.Clear();
                // A null or empty sequence leaves the list empty with no selection, so FieldIndex
                // reads -1 and FieldName null; otherwise the first item is selected, which raises
                // FieldChanged through 字段切换.
                if (value != null && value.Count() > 0)
                {
                    cbo.Items.AddRange(value.ToArray());
                    cbo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 绑定值列表
        /// </summary>
        /// <param name="list"></param>
        public void SetValueList(System.Collections.Generic.IEnumerable<BindingItem> list)
        {
            var cbo = cboValue1;
            // Clearing DataSource first drops the previous binding; the sequence is copied into a
            // List because DataSource needs a list rather than a bare IEnumerable, and a null list
            // leaves the box unbound. Only cboValue1 is bound, so cboValue2 stays free text.
            cbo.DataSource = null;
            cbo.DataSource = list?.ToList();

        }

        public void SetValueList(System.Collections.Generic.IEnumerable<string> list)
        {
            // Each string becomes both Binding and Value, so FirstValue returns the same string
            // when that item is selected; a null list passes through and clears the binding.
            var valueList = list?.Select(s => new BindingItem { Binding = s, Value = s });
            SetValueList(valueList);
        }
        /// <summary>
        /// 字段宽度
        /// </summary>
        public int FieldWidth
        {
            get => cboField.Width;
            set => cboField.Width = value;
        }

        /// <summary>
        /// 运算符列表
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Collections.Generic.IEnumerable<SqlOperatorItem> OperatorList
        {
            get => cboOperator.Items.OfType<SqlOperatorItem>();
            set
            {
                var cbo = cboOperator;
                cbo.Items.Clear();
                if (value != null && value.Count() > 0)
                {
                    cbo.Items.AddRange(value.ToArray());
                    // Same rule as FieldList: empty input leaves no selection, so Operator reads
                    // None; once 运算符切换 is attached on Load, selecting index 0 here also updates
                    // the second box and raises OperatorChanged.
                    cbo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 当前选中字段的选中索引
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int FieldIndex
        {
            get => cboField.SelectedIndex;
            set
            {
                var cbo = cboField;
                // Out-of-range values, including -1, are ignored, so the selection cannot be
                // cleared through this property.
                if (value > -1 && value < cbo.Items.Count) cbo.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 运算符选中索引
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int OperatorIndex
        {
            get => cboOperator.SelectedIndex;
            set
            {
                var cbo = cboOperator;
                if (value > -1 && value < cbo.Items.Count) cbo.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 运算符宽度
        /// </summary>
        public int OperatorWidth
        {
            get => cboOperator.Width;
            set => cboOperator.Width = value;
        }

        /// <summary>
        /// 查询内容宽度
        /// </summary>
        public int ValueWidth { get => cboValue1.Width; set => cboValue1.Width = cboValue2.Width = value; }

        /// <summary>
        /// 第一个数值
        /// </summary>
        public string FirstValue
        {
            // A selected BindingItem supplies its Value; when nothing bound is selected, or Value
            // is null, the typed text is used instead.
            get => (cboValue1.SelectedItem as BindingItem)?.Value?.ToString() ?? cboValue1.Text;
            set => cboValue1.Text = value;
        }

        /// <summary>
        /// 第二个数值
        /// </summary>
        public string SecondValue { get => (cboValue2.SelectedItem as BindingItem)?.Value?.ToString() ?? cboValue2.Text; set => cboValue2.Text = value; }

        /// <summary>
        /// 当前字段的名称
        /// </summary>
        public string FieldName { get => (cboField.SelectedItem as SqlFieldItem)?.Field; }

        /// <summary>
        /// 当前运算符
        /// </summary>
        public SqlFieldOperator Operator { get => (cboOperator.SelectedItem as SqlOperatorItem)?.Operator ?? SqlFieldOperator.None; }

        /// <summary>
        /// Explicit interface member exposing the control's Name, which the designer sets to
        /// SqlFieldPanel unless the host renames it.
        /// </summary>
        string ISqlFieldQuery.Name => this.Name;

        private SqlFieldItem 获取字段项()
        {
            // Null when no field is selected.
            return cboField.SelectedItem as SqlFieldItem;
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        public SqlCondition Result
        {
            get
            {
                SqlCondition con = null;
                var value1 = FirstValue;
                // An empty first value means no condition: Result returns null, and the field,
                // operator and second value are not read.
                if (!string.IsNullOrEmpty(value1))
                {
                    var field = FieldName; //获取字段名
                    // When the field's Type is null the values stay strings; otherwise
                    // Convert.ChangeType converts them, so the text 42 becomes an int for an int
                    // field, while text such as abc throws out of this getter.
                    var type = 获取字段项().Type;
                    var value2 = SecondValue;
                    // The field name doubles as the first parameter name, so field Age with Equal
                    // yields the fragment Age  = @Age.
                    var p1 = field;
                    var p2 = field + "2_" + id;
                    var pmts = new System.Collections.Generic.Dictionary<string, object>();
                    pmts[p1] = type == null ? (object)value1 : Convert.ChangeType(value1, type);
                    con = new SqlCondition(null, null) { Parameters = pmts };
                    var fop = Operator;
                    switch (fop)
                    {
                        case SqlFieldOperator.Equal:
                            con.Sql = field + "  = @" + p1;
                            break;
                        case SqlFieldOperator.Include:
                            con.Sql = field + "  Like  @" + p1;
                            // Include and NotInclude replace the converted value with a string
                            // wrapped in percent signs, so the value abc becomes %abc% and matches
                            // anywhere in the column.
                            pmts[p1] = "%" + value1 + "%";
                            break;
                        case SqlFieldOperator.NotInclude:
                            con.Sql = field + " NOT Like  @" + p1;
                            pmts[p1] = "%" + value1 + "%";
                            break;
                        case SqlFieldOperator.NotEqual:
                            con.Sql = field + " <> @" + p1;
                            break;
                        case SqlFieldOperator.GreaterThan:
                            con.Sql = field + "  > @" + p1;
                            break;
                        case SqlFieldOperator.LessThan:
                            con.Sql = field + " < @" + p1;
                            break;
                        case SqlFieldOperator.Between:
                            con.Sql = "(" + field + " Between @" + p1 + " And @" + p2 + ")";
                            // Only Between reads the second value; for Age with 10 and 20 the
                            // fragment is (Age Between @Age And @Age2_ plus the id), with both
                            // bounds converted to the field type.
                            pmts[p2] = type == null ? (object)value2 : Convert.ChangeType(value2, type);
                            break;
                        case SqlFieldOperator.GreaterEqual:
                            con.Sql = field + "  >= @" + p1;
                            break;
                        case SqlFieldOperator.LessEqual:
                            con.Sql = field + "  <= @" + p1;
                            break;
                    }
                }

                // For an operator no case matches, such as None, Sql is never assigned here and
                // keeps whatever the SqlCondition constructor gave it.
                return con;
            }
        }
        #endregion

        /// <summary>
        /// 填充运算符列表(None除外),第二个值框只在区间时显示
        /// </summary>
        private void InitControls()
        {
            var texts = new[] { "等于", "包含", "不包含", "不等于", "大于", "小于", "区间", "大于等于", "小于等于" };
            // The texts map by position: the first to SqlFieldOperator value 1 and the ninth to 9,
            // so reordering the array changes which operator each entry means.
            OperatorList = texts.Select((text, i) => new SqlOperatorItem((SqlFieldOperator)(i + 1), text)).ToList();
            // Set explicitly because the first operator is selected above before 运算符切换 is
            // attached, so that selection runs no visibility update.
            cboValue2.Visible = false;
        }

        #region 事件处理
        private void 加载(object sender, EventArgs e)
        {
            // Attached here rather than in the designer, so the constructor's initial operator
            // selection triggers nothing.
            cboOperator.SelectedIndexChanged += 运算符切换;
        }

        private void 字段切换(object sender, EventArgs e)
        {
            // Raised for every selection change, including the one made when FieldList is
            // assigned.
            FieldChanged?.Invoke(this, EventArgs.Empty);
        }

        private void 运算符切换(object sender, EventArgs e)
        {
            try
            {
                // The second box is hidden for every operator except Between, but its text is kept
                // and comes back when Between is chosen again.
                bool vis = Operator == SqlFieldOperator.Between;
                cboValue2.Visible = vis;
                OperatorChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // Exceptions from OperatorChanged subscribers are logged by message and not
                // rethrown.
                LogHelper.Error(ex.Message);
            }
        }

        private void ValueKeyDown_handler(object sender, KeyEventArgs e)
        {
            // Both value boxes share this handler and the panel is passed as sender, so
            // subscribers cannot tell which box received the key.
            ValueKeyDown?.Invoke(this, e);
        }
        #endregion
    }
}
