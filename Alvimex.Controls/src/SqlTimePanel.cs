using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Controls
{
    /// <summary>
    /// 时间字段的显示方式
    /// </summary>
    public enum DateTimeFieldType
    {
        /// <summary>
        /// 日期
        /// </summary>
        Date,

        /// <summary>
        /// 日期与时间
        /// </summary>
        DayTime
    }

    /// <summary>
    /// SQL查询条件(时间字段):字段、运算符与两个时间值
    /// </summary>
    public class SqlTimePanel : UserControl, ISqlFieldQuery, ISqlQuery
    {
        /// <summary>
        /// DropDownList allows only listed items, so there is no free text to parse.
        /// </summary>
        private readonly ComboBox cboField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cboOperator = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Custom format is required for the CustomFormat set in ApplyFormat to take effect.
        /// </summary>
        private readonly DateTimePicker dtpValue1 = new DateTimePicker { Format = DateTimePickerFormat.Custom };
        private readonly DateTimePicker dtpValue2 = new DateTimePicker { Format = DateTimePickerFormat.Custom };
        private DateTimeFieldType _fieldType = DateTimeFieldType.Date;
        private string _dateFormat = "yyyy-MM-dd";

        public SqlTimePanel()
        {
            var flp = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, Margin = new Padding(0) };
            flp.Controls.AddRange(new Control[] { cboField, cboOperator, dtpValue1, dtpValue2 });
            Controls.Add(flp);
            cboOperator.Items.AddRange(new object[]
            {
                new SqlOperatorItem(SqlFieldOperator.Between, "区间"),
                new SqlOperatorItem(SqlFieldOperator.GreaterEqual, "大于等于"),
                new SqlOperatorItem(SqlFieldOperator.LessEqual, "小于等于")
            });
            // Subscribed before the first selection, so selecting Between on the next line already
            // shows the second picker.
            cboOperator.SelectedIndexChanged += (s, e) => dtpValue2.Visible = Operator == SqlFieldOperator.Between;
            cboOperator.SelectedIndex = 0;
            // Applies the default format so that the pickers are formatted before any property is
            // set.
            ApplyFormat();
        }

        /// <summary>
        /// 时间字段列表
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<SqlFieldItem> FieldList
        {
            get => cboField.Items.OfType<SqlFieldItem>();
            set
            {
                cboField.Items.Clear();
                if (value != null && value.Any())
                {
                    cboField.Items.AddRange(value.ToArray());
                    cboField.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 时间值的显示方式
        /// </summary>
        public DateTimeFieldType FieldType
        {
            get => _fieldType;
            set { _fieldType = value; ApplyFormat(); }
        }

        /// <summary>
        /// 日期格式,也接受"2006-01-02 15:04:05"式的参照写法
        /// </summary>
        public string DateFormat
        {
            get => _dateFormat;
            set
            {
                // Reference-layout digits are mapped to .NET patterns, e.g. "2006-01-02 15:04:05"
                // becomes "yyyy-MM-dd HH:mm:ss". Text without these digit runs passes through
                // unchanged, and null becomes an empty format.
                _dateFormat = (value ?? string.Empty).Replace("2006", "yyyy").Replace("01", "MM").Replace("02", "dd")
                    .Replace("15", "HH").Replace("04", "mm").Replace("05", "ss");
                ApplyFormat();
            }
        }

        public DateTime FirstValue { get => dtpValue1.Value; set => dtpValue1.Value = value; }

        public DateTime SecondValue { get => dtpValue2.Value; set => dtpValue2.Value = value; }

        public int FieldWidth { get => cboField.Width; set => cboField.Width = value; }

        public int OperatorWidth { get => cboOperator.Width; set => cboOperator.Width = value; }

        public int ValueWidth { get => dtpValue1.Width; set => dtpValue1.Width = dtpValue2.Width = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int FieldIndex
        {
            get => cboField.SelectedIndex;
            set { if (value > -1 && value < cboField.Items.Count) cboField.SelectedIndex = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int OperatorIndex
        {
            get => cboOperator.SelectedIndex;
            set { if (value > -1 && value < cboOperator.Items.Count) cboOperator.SelectedIndex = value; }
        }

        public SqlFieldOperator Operator => (cboOperator.SelectedItem as SqlOperatorItem)?.Operator ?? SqlFieldOperator.None;

        string ISqlFieldQuery.Name => Name;

        /// <summary>
        /// 查询条件;未选字段时为null
        /// </summary>
        public SqlCondition Result
        {
            get
            {
                var field = (cboField.SelectedItem as SqlFieldItem)?.Field;
                if (string.IsNullOrEmpty(field)) return null;
                // Example: field OrderDate gives @OrderDate and @OrderDate2; there is no
                // per-instance suffix here.
                var p2 = field + "2";
                // The value is the picker's full DateTime, because the display format does not
                // change it.
                var pmts = new Dictionary<string, object> { [field] = FirstValue };
                var con = new SqlCondition(null, pmts);
                // Operator is always one of the three listed items, since the list is fixed, index
                // 0 is selected in the constructor and OperatorIndex rejects -1.
                switch (Operator)
                {
                    case SqlFieldOperator.Between:
                        con.Sql = "(" + field + " Between @" + field + " And @" + p2 + ")";
                        pmts[p2] = SecondValue;
                        break;
                    case SqlFieldOperator.GreaterEqual:
                        con.Sql = field + " >= @" + field;
                        break;
                    case SqlFieldOperator.LessEqual:
                        con.Sql = field + " <= @" + field;
                        break;
                }
                return con;
            }
        }

        private void ApplyFormat()
        {
            // DayTime appends the time part, e.g. "yyyy-MM-dd" becomes "yyyy-MM-dd HH:mm:ss"; both
            // pickers always share one format.
            var format = _fieldType == DateTimeFieldType.DayTime ? _dateFormat + " HH:mm:ss" : _dateFormat;
            dtpValue1.CustomFormat = dtpValue2.CustomFormat = format;
        }
    }
}
