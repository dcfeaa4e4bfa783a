/*
 * Three WinForms controls for building SQL filter text. PngButton paints one image over a
 * see-through background and offers three placement modes. SQLFieldCondition puts a field combo,
 * an operator combo and two value inputs in one table row, and turns the current choices into a
 * single WHERE fragment. The operator combo's index is cast straight to SqlOperators, so the
 * display texts and the enum must stay in the same order. SqlFilter shows a caption followed by a
 * row of flat buttons, each holding a SQL fragment in its Tag; the highlighted button's Tag is
 * what Condition returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace ALVIMEX.Controls
{
    #region 支持透明png的PictureControl
    /// <summary>
    /// Image display control that paints its own surface, so transparent PNG areas show the parent
    /// behind it.
    /// </summary>
    public class PngButton : Control
    {
        private Image image;

        /// <summary>
        /// Defaults to PictureBoxSizeMode.Normal, the enum's zero value, so an unset control draws
        /// the image unscaled at the top-left.
        /// </summary>
        private PictureBoxSizeMode _sizeMode;

        /// <summary>
        /// 初始化PngButton实例
        /// </summary>
        public PngButton()
        {
            //优化图片闪烁
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.Opaque |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint, true);
            // Assigning a transparent BackColor is only allowed because
            // SupportsTransparentBackColor was enabled just above.
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 获取或者设置要显示的图片
        /// </summary>
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                // Repaints at once, so swapping the image needs no separate refresh call.
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置图片如何定位和缩放以适应控件。结果必须是 System.Windows.Forms.PictureBoxSizeMode 枚举的成员。缺省设置是
        /// System.Windows.Forms.PictureBoxSizeMode.Normal 指定图片放在 System.Windows.Forms.PictureBox的左上角。如果图片大于容器，则图片将被裁剪。
        /// </summary>
        public PictureBoxSizeMode SizeMode
        {
            get { return _sizeMode; }
            set
            {
                var oldvalue = _sizeMode;
                _sizeMode = value;
                // Repaints only when the mode really changed, which avoids needless redraws when
                // the same value is assigned again.
                if (oldvalue != _sizeMode) Invalidate();
            }
        }



        /// <summary>
        /// Forces a repaint of the control's own surface whenever it is moved.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// 使窗体支持透明度，必须重写CreateParams属性
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var Params = base.CreateParams;
                // 0x20 is the Win32 WS_EX_TRANSPARENT extended style, which makes the window draw
                // as transparent over what lies beneath it.
                Params.ExStyle |= 0x20;
                return Params;
            }
        }

        /// <summary>
        /// The Opaque style stops the background from being filled, so only the image is drawn
        /// here; nothing is drawn when no image is set.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null)
            {
                // Any drawing error is written to the console and swallowed, so a bad image leaves
                // the control blank instead of breaking the paint cycle.
                try
                {

                    // 重新计算尺寸
                    var sz = new SizeF(this.ClientSize.Width, this.ClientSize.Height);

                    var g = e.Graphics;
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    // The chosen mode decides the target rectangle; client size is the available
                    // space.
                    switch (SizeMode)
                    {
                        case PictureBoxSizeMode.StretchImage:
                            // Fills the whole client area, so the aspect ratio is not kept.
                            g.DrawImage(image, 0, 0, sz.Width, sz.Height);
                            break;
                        case PictureBoxSizeMode.Zoom:
                            // 原始宽高比
                            var ratio = (float)image.Width / (float)image.Height;
                            // 空间宽高比
                            var clientRatio = (float)sz.Width / sz.Height;
                            //重新计算尺寸
                            var imgSz = new SizeF(sz.Width, sz.Height);
                            // Keeps the aspect ratio by shrinking whichever side overflows.
                            // Example: image 200x100 (ratio 2) in client 300x100 (ratio 3) gives
                            // width 100*2=200; in client 100x100 (ratio 1) it gives height
                            // 100/2=50.
                            if (clientRatio > ratio)
                            {
                                imgSz.Width = imgSz.Height * ratio;
                            }
                            else
                            {
                                imgSz.Height = imgSz.Width / ratio;
                            }

                            // Centres the scaled image: for the 100x50 result in a 100x100 client
                            // it is drawn at (0, 25).
                            g.DrawImage(image, (sz.Width - imgSz.Width) / 2, (sz.Height - imgSz.Height) / 2, imgSz.Width, imgSz.Height);
                            break;
                        case PictureBoxSizeMode.Normal:
                        default:
                            // Normal and any other mode such as CenterImage or AutoSize draw at
                            // native size from the top-left, clipped by the control bounds.
                            g.DrawImage(image, 0, 0);
                            break;
                    }
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                }

            }
        }
    }
    #endregion

    #region SqlCondition
    /// <summary>
    /// SQL过滤字段数据集
    /// </summary>
    [ToolboxItem(true)]
    public partial class SQLFieldCondition : UserControl
    {
        /// <summary>
        /// 运算符定义
        /// </summary>
        public enum SqlOperators
        {
            /// <summary>
            /// Member values double as operator combo indexes, so None at 0 matches the empty first
            /// entry of _operatorTexts.
            /// </summary>
            None,
            /// <summary>
            /// 包含
            /// </summary>
            Include,
            /// <summary>
            /// =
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
            /// 介于
            /// </summary>
            Between,
            /// <summary>
            /// 空值
            /// </summary>
            IsNull,
            /// <summary>
            /// 非空值
            /// </summary>
            NotNull
        }

        /// <summary>
        /// 值输入控件类型
        /// </summary>
        public enum ValueControlType
        {
            /// <summary>
            /// Plain text input for the value.
            /// </summary>
            Text,

            /// <summary>
            /// 下拉框
            /// </summary>
            Combo,

            /// <summary>
            /// 时间
            /// </summary>
            DateTime
        }


        /// <summary>
        /// 字段发生变化时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fieldName"></param>
        public delegate void FieldChangedEventHandler(object sender, string fieldName);
        /// <summary>
        /// 运算符发生变化时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="op"></param>
        public delegate void OperatorChangedEventHandler(object sender, SqlOperators op);

        //输入控件
        private Control ctlValue1;
        /// <summary>
        /// Second value input; it only matters for Between, where it supplies the upper bound.
        /// </summary>
        private Control ctlValue2;

        /// <summary>
        /// Cached indexes; the getters refresh them from the combos, so they never lead the live
        /// selection.
        /// </summary>
        private int _fieldIndex = -1;
        private int _operatorIndex = -1;
        /// <summary>
        /// Matches the constructor's first AddValueControl call, which therefore builds ComboBoxes
        /// by default.
        /// </summary>
        private ValueControlType _valueType = ValueControlType.Combo;
        /// <summary>
        /// One display text per SqlOperators member, in declaration order; SetOperators compares
        /// the two lengths at start-up.
        /// </summary>
        private String[] _operatorTexts = { "", "包含", "=", "≠", "不包含", ">", "<", ">=", "<=", "介于", "空值", "非空值" };
        /// <summary>
        /// 构造函数
        /// </summary>
        public SQLFieldCondition()
        {
            // Must run first, since AddValueControl and SetOperators both place items into tlp and
            // cmbOperator.
            InitializeComponent();
            //默认一个值填写控件
            this.AddValueControl(_valueType);
            // Fills the operator combo and selects index 0 (None), so a new control yields an
            // empty condition.
            SetOperators();
        }

        #region 外部可以用到的属性列表

        /// <summary>
        /// 字段元素
        /// </summary>
        [Browsable(false)]
        [Description("字段元素")]
        public Dictionary<String, String> FieldItems
        {
            get
            {
                // Starts empty, so a combo without a DataTable source returns an empty dictionary
                // rather than null.
                Dictionary<String, String> ret = new Dictionary<string, string>();
                var dt = this.cmbField.DataSource as DataTable;
                if (dt != null)
                {
                    // Rebuilds the dictionary from the bound table, keyed by ValueMember; since
                    // FieldItems' setter builds that table from a dictionary, its keys are already
                    // unique.
                    ret = dt.AsEnumerable().ToDictionary<DataRow, string, string>(
                        x => string.Format("{0}", x[cmbField.ValueMember]),
                        x => string.Format("{0}", x[cmbField.DisplayMember])
                        );
                }
                return ret;
            }
            set
            {
                // The old binding is dropped first; if the new dictionary is null or empty,
                // SetComboDataSource adds nothing and the combo stays empty.
                this.cmbField.DataSource = null;
                this.cmbField.Items.Clear();
                this.SetComboDataSource(this.cmbField, value, true);
            }
        }

        /// <summary>
        /// 当前选中的字段代码
        /// </summary>
        public String FieldName
        {
            get
            {
                // Null when no field is selected.
                return this.cmbField.SelectedValue?.ToString();
            }
        }

        /// <summary>
        /// 当前字段索引
        /// </summary>
        [Browsable(true)]
        [Description("当前字段索引")]
        [Localizable(true)]
        public int FieldIndex
        {
            get
            {
                _fieldIndex = this.cmbField.SelectedIndex;
                return _fieldIndex;
            }
            set
            {
                // -1 clears the selection; any other out-of-range value is silently ignored.
                if (value < -1 || value >= this.cmbField.Items.Count) return;
                _fieldIndex = value;
                // Changing SelectedIndex raises SelectedValueChanged, which in turn fires
                // FieldChanged.
                cmbField.SelectedIndex = _fieldIndex;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 当前的SQL运算符
        /// </summary>
        public SqlOperators SqlOperator
        {
            get
            {
                SqlOperators op = SqlOperators.None;
                int index = this.cmbOperator.SelectedIndex;
                if (index > -1 && index < cmbOperator.Items.Count)
                {
                    // Relies on the combo order matching the enum, e.g. index 9 maps to Between.
                    op = (SqlOperators)index;
                }
                return op;
            }
            set
            {
                // Goes through OperatorIndex, so values outside the list are ignored; NotNull (11)
                // is accepted because the list has 12 items.
                OperatorIndex = (int)value;
            }
        }
        /// <summary>
        /// 当前运算符索引
        /// </summary>
        [Browsable(true)]
        [Description("当前运算符索引")]
        [Localizable(true)]
        public int OperatorIndex
        {
            get
            {
                _operatorIndex = this.cmbOperator.SelectedIndex;
                return _operatorIndex;
            }
            set
            {
                if (value < -1 || value >= this.cmbOperator.Items.Count) return;
                _operatorIndex = value;
                // Setting the index fires cmbOperator_SelectedIndexChanged, which updates value
                // control visibility and raises OperatorChanged.
                cmbOperator.SelectedIndex = this._operatorIndex;
            }
        }

        /// <summary>
        /// 条件表达式
        /// </summary>
        [Browsable(true)]
        public String Condition
        {
            get
            {
                // Recomputed on every read from the current control values; nothing is cached.
                return this.CalCondition();
            }
        }

        /// <summary>
        /// 设置或返回值控件的类型
        /// </summary>
        [Browsable(true)]
        [Category("值控件的类型"), Description("设置或返回值控件的类型")]
        public ValueControlType ValueType
        {
            set
            {
                // AddValueControl compares against the old _valueType, so it must run before the
                // field is updated or the controls would never be rebuilt.
                this.AddValueControl(value);
                this._valueType = value;
            }
            get { return this._valueType; }
        }

        /// <summary>
        /// 运算符列表
        /// </summary>
        public string[] Operators
        {
            get
            {
                // Returns the enum member names such as "LargeThan", not the display texts shown
                // in the combo.
                string[] strs = Enum.GetNames(typeof(SqlOperators));
                List<string> strList = new List<string>();
                foreach (var str in strs)
                {
                    strList.Add(str);
                }
                return strList.ToArray();
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 字段发生变化时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fieldName"></param>
        public event FieldChangedEventHandler FieldChanged;

        /// <summary>
        /// 运算符发生变化时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="op"></param>
        public event OperatorChangedEventHandler OperatorChanged;

        private void cmbField_ValueMemberChanged(object sender, EventArgs e)
        {
            // Passes the selected key as the field name, or null when nothing is selected.
            if (this.FieldChanged != null)
                this.FieldChanged(this, this.cmbField.SelectedValue?.ToString());
        }
        /// <summary>
        /// 运算符选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 casts to a value that matches no member, so it falls to the
            // default branch.
            SqlOperators sqlOperator = (SqlOperators)this.cmbOperator.SelectedIndex;
            // Visibility of the first input is reset before the switch so that leaving IsNull or
            // NotNull shows it again.
            this.ctlValue1.Visible = true;
            switch (sqlOperator)
            {
                case SqlOperators.Between:
                    this.ctlValue2.Visible = true;
                    // Between splits the value area into two equal 25% columns for the lower and
                    // upper bound.
                    tlp.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, 25);
                    tlp.ColumnStyles[3] = new ColumnStyle(SizeType.Percent, 25);
                    break;
                case SqlOperators.IsNull:
                case SqlOperators.NotNull:
                    // Null checks need no value, so both inputs are hidden; column widths are left
                    // as they were.
                    this.ctlValue1.Visible = false;
                    this.ctlValue2.Visible = false;
                    break;
                default:
                    tlp.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, 50);
                    // Single-value operators give the first input the whole 50% and collapse the
                    // second column to 0%.
                    tlp.ColumnStyles[3] = new ColumnStyle(SizeType.Percent, 0);
                    break;
            }
            // Raised after the layout is updated, so handlers see the final visibility.
            if (this.OperatorChanged != null) this.OperatorChanged(this, sqlOperator);
        }
        #endregion

        /// <summary>
        /// 设置Combo数据，根据字典依次加入key和value
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="dict"></param>
        /// <param name="keyAsVlueMember"></param>
        private void SetComboDataSource(ComboBox cmb, Dictionary<string, string> dict, bool keyAsVlueMember = true)
        {
            // A null or empty dictionary leaves the combo untouched.
            if (dict != null && dict.Count > 0)
            {
                DataTable dtSource = new DataTable();
                dtSource.Columns.Add(@"Key");
                dtSource.Columns.Add(@"Value");
                foreach (var de in dict)
                {
                    // Each entry becomes one row in dictionary order, with columns Key and Value.
                    dtSource.Rows.Add(de.Key, de.Value);
                }
                cmb.DataSource = dtSource;
                // With keyAsVlueMember true the Key is the selected value and the Value is shown;
                // false swaps the two roles.
                cmb.ValueMember = keyAsVlueMember ? @"Key" : @"Value";
                cmb.DisplayMember = keyAsVlueMember ? @"Value" : @"Key";
            }
        }
        /// <summary>
        /// 设置值选项
        /// </summary>
        /// <param name="valueIndex">第几项</param>
        /// <param name="list">菜单项列表</param>
        public void SetValueDropDownList(int valueIndex, String[] list)
        {
            // Only inputs 1 and 2 exist; other indexes or a null or empty list are ignored.
            if (valueIndex < 1 || valueIndex > 2 || list == null || list.Length < 1) return;//当前仅2个选项
            // Only acts when the value inputs are ComboBoxes (Combo type); for text or date inputs
            // the call does nothing.
            if (this.ctlValue1 is ComboBox)
            {
                var cmb = valueIndex == 1 ? this.ctlValue1 as ComboBox : this.ctlValue2 as ComboBox;
                cmb.Items.Clear();
                cmb.Items.AddRange(list);
            }
        }

        /// <summary>
        /// 设置指定运算符的文字
        /// </summary>
        /// <param name="op"></param>
        /// <param name="text"></param>
        public void SetOperatorText(SqlOperators op, String text)
        {
            var index = (int)op;
            // Replaces display text only; CalCondition still maps by index, but if the text is set
            // to empty, that operator yields an empty condition.
            this.cmbOperator.Items[index] = text;
        }

        private void AddValueControl(ValueControlType valueType)
        {
            // Rebuilds only when the type changes or on the first call; in the constructor the
            // type already equals the default, so the null ctlValue1 is what triggers creation.
            if (valueType != _valueType || this.ctlValue1 == null)
            {
                // The old inputs are removed from the layout and disposed before replacements are
                // made.
                tlp.Controls.Remove(this.ctlValue1);
                tlp.Controls.Remove(this.ctlValue2);
                this.ctlValue1?.Dispose();
                this.ctlValue2?.Dispose();

                switch (valueType)
                {
                    case ValueControlType.Text:
                        this.ctlValue1 = new TextBox();
                        this.ctlValue2 = new TextBox();
                        break;
                    case ValueControlType.Combo:
                        this.ctlValue1 = new ComboBox();
                        this.ctlValue2 = new ComboBox();
                        break;
                    case ValueControlType.DateTime:
                        this.ctlValue1 = new DateTimePicker()
                        {
                            Format = DateTimePickerFormat.Custom,
                            CustomFormat = "yyyy-MM-dd HH:mm:ss"
                        };
                        // Both date pickers share one format, so Between bounds are entered with
                        // the same precision.
                        this.ctlValue2 = new DateTimePicker()
                        {
                            Format = DateTimePickerFormat.Custom,
                            CustomFormat = "yyyy-MM-dd HH:mm:ss"
                        };

                        break;
                    // Covers integer values cast to the enum that name no member.
                    default:
                        this.ctlValue1 = new ComboBox();
                        this.ctlValue2 = new ComboBox();
                        break;
                }
                this.ctlValue1.Dock = DockStyle.Fill;
                this.ctlValue2.Dock = DockStyle.Fill;
                // Value inputs always occupy columns 2 and 3 of the row, next to field and
                // operator.
                tlp.Controls.Add(this.ctlValue1, 2, 0);
                tlp.Controls.Add(this.ctlValue2, 3, 0);
                this.Invalidate();
            }
        }

        private void SetOperators()
        {
            // A mismatch only shows a message; the texts are still loaded, and casts from index to
            // enum then no longer line up.
            if (this._operatorTexts.Length != Enum.GetNames(typeof(SqlOperators)).Length)
            {
                MessageBox.Show("程序设计错误");
            }
            this.cmbOperator.Items.AddRange(this._operatorTexts);
            // Selects None, whose text is empty, so CalCondition returns an empty string until an
            // operator is chosen.
            this.cmbOperator.SelectedIndex = 0;
        }

        /// <summary>
        /// 根据控件值生成查询条件
        /// </summary>
        /// <returns></returns>
        private String CalCondition()
        {
            // Returns an empty string when the operator text is empty, no field is selected, the
            // operator is None, or Between lacks a second value.
            String sqlCondition = String.Empty;
            if (String.IsNullOrEmpty(this.cmbOperator.Text)) return string.Empty;
            String sqlField = this.cmbField.SelectedValue?.ToString();
            if (String.IsNullOrEmpty(sqlField)) return string.Empty;
            SqlOperators sqlOp = (SqlOperators)this.cmbOperator.SelectedIndex;
            // Single quotes in the value are doubled, so O'Neil becomes O''Neil inside the
            // literal.
            String sqlValue = (this.ctlValue1.Text ?? string.Empty).Replace("'", "''");
            //获取值
            switch (sqlOp)
            {
                case SqlOperators.Equal:
                    // Example: field Name with value abc gives Name='abc'.
                    sqlCondition = sqlField + "='" + sqlValue + "'";
                    break;
                case SqlOperators.NotEqual:
                    sqlCondition = sqlField + "<>'" + sqlValue + "'";
                    break;
                case SqlOperators.Include:
                    // Include wraps the value in wildcards: Name LIKE '%abc%'.
                    sqlCondition = sqlField + " LIKE '%" + sqlValue + "%'";
                    break;
                case SqlOperators.Exclude:
                    sqlCondition = sqlField + " NOT LIKE '%" + sqlValue + "%'";
                    break;
                case SqlOperators.LargeThan:
                    // Comparison values are always quoted as string literals, so how they compare
                    // depends on the database's conversion of the literal to the column type.
                    sqlCondition = sqlField + ">'" + sqlValue + "'";
                    break;
                case SqlOperators.LargeEqual:
                    sqlCondition = sqlField + ">='" + sqlValue + "'";
                    break;
                case SqlOperators.SmallThan:
                    sqlCondition = sqlField + "<'" + sqlValue + "'";
                    break;
                case SqlOperators.SmallEqual:
                    sqlCondition = sqlField + "<='" + sqlValue + "'";
                    break;
                case SqlOperators.Between:
                    // Between needs a non-blank upper bound; without it the condition stays empty.
                    if (!String.IsNullOrWhiteSpace(this.ctlValue2?.Text))
                    {
                        var sqlValue2 = this.ctlValue2.Text.Replace("'", "''");
                        // Example: field Qty with values 1 and 10 gives Qty BETWEEN '1' AND '10'.
                        sqlCondition = string.Format("{0} BETWEEN '{1}' AND '{2}'", this.cmbField.SelectedValue, sqlValue, sqlValue2);
                    }
                    break;
                case SqlOperators.IsNull:
                    // Null tests ignore both value inputs.
                    sqlCondition = sqlField + " IS NULL";
                    break;
                case SqlOperators.NotNull:
                    sqlCondition = sqlField + " IS NOT NULL";
                    break;
                default:
                    sqlCondition = string.Empty;
                    break;
            }

            return sqlCondition;
        }
    }
    #endregion

    #region 应用过滤器
    /// <summary>
    /// 针对Windows Window窗口主题的应用程序设计的过滤条件组
    /// </summary>
    [DefaultProperty("FieldText")]
    [DefaultEvent("FilterChanged")]
    [ToolboxItem(true)]
    public partial class SqlFilter : UserControl
    {
        /// <summary>
        /// Mirrors the caption label; FieldText's getter refreshes it from the label text.
        /// </summary>
        private String _fieldText = "类型";
        /// <summary>
        /// Filter buttons in the order they were added; null until the first Add.
        /// </summary>
        private List<Button> _filters;
        /// <summary>
        /// The highlighted button, or null when no filter is selected.
        /// </summary>
        private Button _currFilter;
        private Color _selectionBackColor = Color.Green;
        private Color _mouseOverBackColor = Color.LightGreen;
        private Color _mouseDownBackColor = Color.LawnGreen;
        /// <summary>
        /// Stored widths; FilterWidth is the width given to each new filter column.
        /// </summary>
        private Single _fieldWidth = 80;
        private Single _filterWidth = 80;

        public SqlFilter()
        {
            InitializeComponent();
        }

        [Browsable(true)]
        [Localizable(true)]
        public String FieldText
        {
            get
            {
                // Reads the label so changes made directly in the designer are reported.
                this._fieldText = this.lblField.Text;
                return this._fieldText;
            }
            set
            {
                this._fieldText = value;
                this.lblField.Text = this._fieldText;
            }
        }

        /// <summary>
        /// Raised with null EventArgs when selection changes through SelectedIndex, and with the
        /// click's EventArgs on a user click.
        /// </summary>
        public event EventHandler FilterChanged;
        /// <summary>
        /// 当前过滤器的Tag,返回空字符串表示没有选择过滤条件
        /// </summary>
        public string Condition
        {
            get
            {
                // The Tag holds the SQL fragment passed to Add; no selection or a null fragment
                // gives an empty string.
                String sql = this._currFilter?.Tag?.ToString();
                if (sql == null) sql = string.Empty;
                return sql;
            }
        }

        public int SelectedIndex
        {
            get
            {
                // -1 when no filters exist or none is selected.
                if (this._filters == null || this._filters.Count < 1 || this._currFilter == null) return -1;
                return this._filters.IndexOf(this._currFilter); ;
            }
            set
            {
                // Out-of-range values are ignored; -1 means deselect.
                if (this._filters == null || value < -1 || value >= this._filters.Count) return;
                if (value == -1)
                {
                    if (this._currFilter == null) return;
                    // Un-highlights by restoring the control's own background colour, then raises
                    // FilterChanged.
                    this._currFilter.BackColor = this.BackColor;
                    this._currFilter = null;
                    if (this.FilterChanged != null) this.FilterChanged(this, null);
                    return;
                }
                // Reuses the click handler so programmatic selection highlights and notifies
                // exactly like a user click.
                this.FilterClicked(this._filters[value], null);
            }
        }

        [Browsable(true)]
        [Description("当前选项的背景色")]
        [Localizable(true)]
        public Color SelectionBackColor
        {
            get { return this._selectionBackColor; }
            set
            {
                // The new colour only shows on the next selection; the currently highlighted
                // button is not repainted.
                this._selectionBackColor = value;
            }
        }
        [Browsable(true)]
        [Description("光标进入时的背景色")]
        [Localizable(true)]
        public Color MouseOverBackColor
        {
            get { return this._mouseOverBackColor; }
            set
            {
                // Add copies these colours into each button's FlatAppearance, so changes only
                // affect buttons added afterwards.
                this._mouseOverBackColor = value;
            }
        }
        [Browsable(true)]
        [Description("鼠标按下时的背景色")]
        [Localizable(true)]
        public Color MouseDownBackColor
        {
            get { return this._mouseDownBackColor; }
            set
            {
                this._mouseDownBackColor = value;
            }
        }

        [Browsable(true)]
        [Description("分类标题宽度")]
        [Localizable(true)]
        public Single FieldWidth
        {
            get
            {
                // Column 0 holds the caption, so its width is read straight from the layout.
                this._fieldWidth = this.tlp.ColumnStyles[0].Width;
                return this._fieldWidth;
            }
            set
            {
                // Negative values fall back to 80.
                this._fieldWidth = value < 0 ? 80 : value;
                this.tlp.ColumnStyles[0].Width = this._fieldWidth;
            }
        }
        [Browsable(true)]
        [Description("过滤器元素宽度")]
        [Localizable(true)]
        public Single FilterWidth
        {
            get
            {
                // Before any filter is added only the caption column exists, so the stored width
                // is returned instead.
                if (this.tlp.ColumnStyles.Count > 1)
                {
                    this._filterWidth = this.tlp.ColumnStyles[1].Width;
                }
                return this._filterWidth;
            }
            set
            {
                this._filterWidth = value < 0 ? 80 : value;
                // Applies the width to every filter column, starting after the caption column.
                for (int i = 1; i < this.tlp.ColumnStyles.Count; i++)
                {
                    this.tlp.ColumnStyles[i].Width = this._filterWidth;
                }
            }
        }

        public void Add(String filterText, String filterSql)
        {
            // Each filter gets a column of its own with an absolute width of _filterWidth.
            this.tlp.ColumnCount++;
            var styleFieldWidth = this.tlp.ColumnStyles[0];
            this.tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, this._filterWidth));
            var btnFilter = new Button()
            {
                Text = filterText,
                Tag = filterSql,
                Anchor = AnchorStyles.None,
                Cursor = Cursors.Hand,
                FlatStyle = FlatStyle.Flat,
                AutoSize = true,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft
            };
            // Borderless flat buttons; hover and press colours are taken from the current settings
            // at this moment.
            btnFilter.FlatAppearance.BorderSize = 0;
            btnFilter.FlatAppearance.MouseDownBackColor = this._mouseDownBackColor;
            btnFilter.FlatAppearance.MouseOverBackColor = this._mouseOverBackColor;

            if (_filters == null) _filters = new List<Button>();
            _filters.Add(btnFilter);

            // Added without a cell position, so it goes to the next free cell, which the column
            // added above provides.
            this.tlp.Controls.Add(btnFilter);
            btnFilter.Click += this.FilterClicked;
            //刷新控件，以显示新添加的项目
            tlp.Invalidate();
        }

        public void AddRange(Dictionary<String, String> filters)
        {
            // Layout is suspended around the batch so the row is laid out once instead of once per
            // filter.
            this.SuspendLayout();
            foreach (var k in filters)
            {
                this.Add(k.Key, k.Value);
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Clears the old highlight, highlights the clicked button and raises FilterChanged only
        /// when the selection actually changes; clicking the selected button again just
        /// re-highlights it.
        /// </summary>
        private void FilterClicked(object sender, EventArgs e)
        {
            if (this._currFilter != null)//清除当前过滤器
            {
                _currFilter.BackColor = this.BackColor;
            }
            // Both callers, the Click event and SelectedIndex, pass a Button as sender.
            var btn = sender as Button;
            btn.BackColor = this._selectionBackColor;
            if (this._currFilter != btn && this.FilterChanged != null)
                this.FilterChanged(this, e);//选项发生变化时触发
            this._currFilter = btn;
        }
    }
    #endregion
}
