namespace Alvimex.Controls
{
    /// <summary>
    /// Sql逻辑运算符项
    /// </summary>
    public class SqlOperatorItem
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="op">运算方式</param>
        /// <param name="text">显示文本</param>
        public SqlOperatorItem(SqlFieldOperator op = SqlFieldOperator.None, string text = null)
        {
            this.Operator = op;
            this.Text = text;
        }

        /// <summary>
        /// 运算符
        /// </summary>
        public SqlFieldOperator Operator { get; set; }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 显示文本
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Without display text the enum name is shown in the operator list.
            return this.Text ?? this.Operator.ToString();
        }
    }

    /// <summary>
    /// 选项
    /// </summary>
    public class SqlOptionItem
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlOptionItem()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="text"></param>
        /// <param name="cond"></param>
        public SqlOptionItem(string text, System.Func<SqlCondition> cond)
        {
            Text = text;
            // The delegate is run each time the panel's Result is read, so the condition is built
            // at query time rather than stored.
            ResultHandler = cond;
        }

        private string _Text;

        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get => _Text; set => _Text = value; }

        private System.Func<SqlCondition> _ResultHandler;

        /// <summary>
        /// May be null, in which case the option yields no condition.
        /// </summary>
        public System.Func<SqlCondition> ResultHandler { get => _ResultHandler; set => _ResultHandler = value; }
    }
}
