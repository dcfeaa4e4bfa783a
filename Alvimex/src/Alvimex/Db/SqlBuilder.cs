/*
 * Base for the statement builders of entity T: it holds the stored expressions and the SQL
 * fragments made from them, and translates a where-lambda into parameterised SQL by walking it as
 * an expression visitor. Property accesses push a column fragment onto _parts, and each constant
 * adds its value to _args and pushes a placeholder made of the parameter symbol and its index.
 * Binary nodes and method calls pop their operands and push the joined text, so one fragment
 * remains for the whole condition. WhereBuilder drives the walk and stores Arguments and SqlWhere,
 * subclasses assemble SQL in Build, and ToSql writes the arguments back into the text as literals.
 */
using Alvimex.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Alvimex.Comm;

namespace Alvimex.Db
{
    ///<summary>
    /// 查询语句构建类
    ///</summary>
    ///<typeparam name="T"></typeparam>
    public class SqlBuilder<T> : ExpressionRewriter
    {
        /// <summary>
        /// Dialect adapter that supplies the parameter symbol, column formatting (BuildValueSql),
        /// table aliasing and paging SQL for both builders.
        /// </summary>
        protected ISqlBuilder _sqlAdapter;
        /// <summary>
        /// Placeholder values in order: the constant at position n is referenced in the SQL as the
        /// parameter symbol followed by n.
        /// </summary>
        protected List<object> _args; //参数表
        /// <summary>
        /// Work stack for a visit: leaves push fragments, and combining nodes pop their operands
        /// and push the joined result.
        /// </summary>
        protected Stack<string> _parts;
        protected PagingInfo pagination;
        /// <summary>
        /// Mapping of T read once here; its Columns give the default select list and its Table the
        /// default table name.
        /// </summary>
        protected EntityMap poco;
        protected string SqlSelect { get; set; } = "*";

        #region  构造函数
        public SqlBuilder(ISqlBuilder sqlAdapter)
        {
            _sqlAdapter = sqlAdapter;
            poco = EntityMap.GetForType(typeof(T));
            if (ConversionExtensions.IsBlank(TableOrView))
            {
                // TableOrView holds no value yet while the constructor runs, so the name comes
                // from the entity map.
                TableOrView = poco.Table.TableName;
            }

            // The table name passes through the adapter's alias builder with an empty alias.
            TableOrView = _sqlAdapter.BuildAliasSql(TableOrView, string.Empty);
            // Created empty so OrderBy can Add without a null check; being keyed by OrderKey, it
            // holds at most one field per direction.
            OrderExpression = new Dictionary<OrderKey, LambdaExpression>(); //字段排序
            pagination = new PagingInfo(); //分页
        }
        #endregion

        #region 表达式字段
        /// <summary>
        /// where条件表达式
        /// </summary>
        protected LambdaExpression WhereExpression { get; set; }
        /// <summary>
        /// where条件表达式
        /// </summary>
        protected LambdaExpression ExistExpression { get; set; }
        /// <summary>
        /// select字段表达式
        /// </summary>
        protected LambdaExpression SelectExpression { get; set; }
        /// <summary>
        /// set表达式
        /// </summary>
        protected LambdaExpression SetExpression { get; set; }
        /// <summary>
        /// set值(使用实体的情况)
        /// </summary>
        protected object SetEntity { get; set; }
        /// <summary>
        /// 删除表达式
        /// </summary>
        protected LambdaExpression DeleteExpression { get; set; }
        /// <summary>
        /// set表达式
        /// </summary>
        protected LambdaExpression IfNotExistsExpression { get; set; }
        /// <summary>
        /// 排序表达式
        /// </summary>
        protected Dictionary<OrderKey, LambdaExpression> OrderExpression { get; set; }
        /// <summary>
        /// 需要返回的数量
        /// </summary>
        protected int TopNum { get; set; }
        /// <summary>
        /// 是否启用WITH (NOLOCK)
        /// </summary>
        protected bool NoLock { get; set; }
        #endregion

        #region 表达式解析结果
        /// <summary>
        /// 部分表达式
        /// </summary>
        protected string SqlSet { get; set; }
        /// <summary>
        /// 表名或视图名
        /// </summary>
        protected string TableOrView { get; set; }
        /// <summary>
        /// 部分表达式
        /// </summary>
        protected string SqlWhere { get; set; }
        /// <summary>
        /// 部分表达式
        /// </summary>
        protected string SqlOrderBy { get; set; }
        /// <summary>
        /// SQL语句
        /// </summary>
        protected string SQL { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        protected object[] Arguments { get; set; }

        #endregion

        /// <summary>
        /// 实例化参数
        /// </summary>
        protected void Init()
        {
            // Each list is created only when missing, so _args and _parts carry over between calls
            // on the same builder instance.
            if (_args == null)
            {
                _args = new List<object>();
            }
            if (_parts == null)
            {
                _parts = new Stack<string>();
            }
        }

        /// <summary>
        /// 创建查询SQL
        /// </summary>
        /// <param name="expression"></param>
        protected void WhereBuilder(LambdaExpression expression)
        {
            PartialEvaluator visitor = new PartialEvaluator();
            var newTree = visitor.Evaluate(expression);

            // Must precede Visit, since VisitConstant and the other visitors write to _args and
            // _parts.
            Init();
            Visit(newTree);
            // A snapshot of _args; QueryBuilder.Build may later replace it with the array extended
            // by paging values.
            Arguments = _args.ToArray();
            // After a complete walk the whole condition is the single fragment on top; an empty
            // stack leaves SqlWhere null.
            SqlWhere = _parts.Count > 0 ? _parts.Pop() : null;
        }

        /// <summary>
        /// 处理初始化的创建语句
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        protected override Expression VisitMemberInit(MemberInitExpression node)
        {
            MemberInitExpression m = node;
            NewExpression newExp = (NewExpression)this.Visit(m.NewExpression);
            IEnumerable<MemberBinding> bindings = this.Visit(m.Bindings);
            // When the base visitor returns rewritten children, a new MemberInit is returned and
            // no fragments are pushed for the bindings.
            if (newExp != m.NewExpression || bindings != m.Bindings)
            {
                return Expression.MemberInit(newExp, bindings);
            }
            else
            {
                string dbParam = _sqlAdapter.GetParameterSymbol();
                // The bindings' values are taken as the last Bindings.Count entries of _args, so
                // counting back gives the first binding's index.
                int index = _args.Count - m.Bindings.Count;
                foreach (MemberAssignment o in m.Bindings)
                {
                    MemberAssignment assignment = o as MemberAssignment;
                    string key = assignment.Member.Name;
                    // Each binding added one argument, so each takes its own index, e.g. with
                    // three arguments, bindings A and B end in 1 and 2.
                    _parts.Push(String.Format("{0}{1}{2}", key, dbParam, index++));
                }
                return node;
            }
        }
        /// <summary>
        /// 构造查询表达式（最外围的一般是and或者or）
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        protected override Expression VisitBinary(BinaryExpression b)
        {
            if (b == null) return b;
            // Example: for x => x.Age > 18 with symbol @ and no earlier arguments, Age pushes its
            // formatted column, 18 becomes argument 0 pushed as @0, and the result is "(" + column
            // + " > @0)"; AND and OR wrap such pieces in further parentheses.
            string opcode;
            switch (b.NodeType)
            {
                case ExpressionType.Equal:
                    opcode = "=";
                    break;
                case ExpressionType.NotEqual:
                    opcode = "<>";
                    break;
                case ExpressionType.GreaterThan:
                    opcode = ">";
                    break;
                case ExpressionType.GreaterThanOrEqual:
                    opcode = ">=";
                    break;
                case ExpressionType.LessThan:
                    opcode = "<";
                    break;
                case ExpressionType.LessThanOrEqual:
                    opcode = "<=";
                    break;
                case ExpressionType.AndAlso:
                    opcode = "AND";
                    break;
                case ExpressionType.OrElse:
                    opcode = "OR";
                    break;
                case ExpressionType.Add:
                    opcode = "+";
                    break;
                case ExpressionType.Subtract:
                    opcode = "-";
                    break;
                case ExpressionType.Multiply:
                    opcode = "*";
                    break;
                case ExpressionType.Divide:
                    opcode = "/";
                    break;
                default:
                    // Operators outside this list, such as modulo or bitwise And and Or, stop
                    // translation with NotSupportedException.
                    throw new NotSupportedException(string.Format("The  binary operator '{0}' is not supported", b.NodeType));
            }

            // Left is visited first, so its fragment lies below the right one; the pops below
            // therefore take right before left.
            this.Visit(b.Left);
            this.Visit(b.Right);

            string right = _parts.Count > 0 ? _parts.Pop() : null;
            string left = _parts.Count > 0 ? _parts.Pop() : null;

            // A comparison with null is written IS NULL or IS NOT NULL, since "= NULL" matches no
            // row; the null argument stays in the list, unreferenced.
            if (b.Right is ConstantExpression constant && constant.Value == null && (opcode == "=" || opcode == "<>"))
                _parts.Push("(" + left + (opcode == "=" ? " IS NULL)" : " IS NOT NULL)"));
            else
                _parts.Push("(" + left + " " + opcode + " " + right + ")");

            return b;
        }

        /// <summary>
        /// 输出（SQL）参数
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        protected override Expression VisitConstant(ConstantExpression c)
        {
            if (c == null) return c;
            // Every constant, null included, becomes a parameter. VisitBinary turns x.A == null
            // into IS NULL, leaving the null value unreferenced.
            _args.Add(c.Value);
            string dbParam = _sqlAdapter.GetParameterSymbol();
            // The index is the value's position in _args, e.g. the third constant gets the symbol
            // followed by 2.
            _parts.Push($"{dbParam}{(_args.Count - 1)}");
            return c;
        }

        /// <summary>
        /// 构造表达式中单个访问成员（左或者右，也可能同时存在）
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override Expression VisitMemberAccess(System.Linq.Expressions.MemberExpression m)
        {
            if (m == null) return m;
            // Only properties become column references; a field or any other member pushes
            // nothing.
            var property = m.Member as PropertyInfo;
            if (property != null)
            {
                var field = _sqlAdapter.BuildValueSql(property.Name);
                // The formatted column is padded with a space on each side.
                _parts.Push(" " + field + " ");
            }
            return m;
        }

        /// <summary>
        /// Renders a binary node as parenthesised text of left side, operator and right side, with
        /// values written inline instead of as parameters, recursing through ExpressionRouter.
        /// </summary>
        private static string BinarExpressionProvider(Expression left, Expression right, ExpressionType type)
        {
            string sb = "(";
            //先处理左边
            sb += ExpressionRouter(left);

            sb += ExpressionTypeCast(type);

            //再处理右边
            string strRight = ExpressionRouter(right);
            if (strRight == "null")
            {
                if (sb.EndsWith("="))
                    sb = sb.Substring(0, sb.Length - 1) + " IS NULL";
                else if (sb.EndsWith("<>"))
                    sb = sb.Substring(0, sb.Length - 1) + " IS NOT NULL";
            }
            else
                sb += strRight;

            sb = sb + ")";

            return sb;
        }

        /// <summary>
        /// Dispatches on the node kind and returns plain SQL text: members give their bare name,
        /// unary nodes such as conversions pass through to their operand, and unhandled kinds
        /// return null.
        /// </summary>
        private static string ExpressionRouter(Expression exp)
        {
            string sb = null;
            if (exp is BinaryExpression)
            {
                BinaryExpression b = ((BinaryExpression)exp);
                sb = BinarExpressionProvider(b.Left, b.Right, b.NodeType);
            }
            else if (exp is MemberExpression)
            {
                MemberExpression m = ((MemberExpression)exp);
                sb = (m.Member).Name;
            }
            else if (exp is NewArrayExpression)
            {
                var newArrayExpression = ((NewArrayExpression)exp);
                var newSb = new StringBuilder();
                foreach (var expression in newArrayExpression.Expressions)
                {
                    var result = ExpressionRouter(expression);
                    newSb.Append(result);
                    newSb.Append(',');
                }
                // Cuts off the comma appended after the last element.
                sb = newSb.ToString(0, newSb.Length - 1);
            }
            else if (exp is MethodCallExpression)
            {
                MethodCallExpression m = ((MethodCallExpression)exp);
                // StartsWith and Contains become LIKE patterns joined with +, Concat joins its
                // parts with +, Equals becomes =, and any other method leaves the result null.
                if (m.Method.Name == "StartsWith")
                {
                    sb = string.Format("({0} LIKE {1}+'%')", ExpressionRouter(m.Arguments[0]), ExpressionRouter(m.Arguments[1]));
                }
                else if (m.Method.Name == "Contains")
                {
                    sb = string.Format("({0} LIKE '%'+{1}+'%')", ExpressionRouter(m.Arguments[0]), ExpressionRouter(m.Arguments[1]));
                }
                else if (m.Method.Name == "Concat")
                {
                    sb = string.Format("({0}+{1})", ExpressionRouter(m.Arguments[0]), ExpressionRouter(m.Arguments[1]));
                }
                else if (m.Method.Name == "Equals")
                {
                    sb = string.Format("({0}={1})", ExpressionRouter(m.Arguments[0]), ExpressionRouter(m.Arguments[1]));
                }
            }
            else if (exp is ConstantExpression)
            {
                ConstantExpression c = ((ConstantExpression)exp);
                // Null becomes the word null, value types use ToString, and strings are wrapped in
                // single quotes.
                if (c.Value == null)
                {
                    sb = "null";
                }
                else if (c.Value is ValueType)
                {
                    sb = (c.Value).ToString();
                }
                else if (c.Value is string || c.Value is DateTime || c.Value is char)
                {
                    sb = string.Format("'{0}'", c.Value.ToString());
                }
            }
            else if (exp is UnaryExpression)
            {
                UnaryExpression u = ((UnaryExpression)exp);
                sb = ExpressionRouter(u.Operand);
            }
            return sb;
        }

        /// <summary>
        /// 表达式转换
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static string ExpressionTypeCast(ExpressionType type)
        {
            // Maps a node type to its SQL operator padded with spaces; logical and bitwise And/Or
            // both map to AND/OR, checked arithmetic maps like unchecked, and any other type gives
            // null.
            switch (type)
            {
                case ExpressionType.And:
                case ExpressionType.AndAlso:
                    return " AND ";
                case ExpressionType.Equal:
                    return " = ";
                case ExpressionType.GreaterThan:
                    return " > ";
                case ExpressionType.GreaterThanOrEqual:
                    return " >= ";
                case ExpressionType.LessThan:
                    return " < ";
                case ExpressionType.LessThanOrEqual:
                    return " <= ";
                case ExpressionType.NotEqual:
                    return " <> ";
                case ExpressionType.Or:
                case ExpressionType.OrElse:
                    return " OR ";
                case ExpressionType.Add:
                case ExpressionType.AddChecked:
                    return " + ";
                case ExpressionType.Subtract:
                case ExpressionType.SubtractChecked:
                    return " - ";
                case ExpressionType.Divide:
                    return " / ";
                case ExpressionType.Multiply:
                case ExpressionType.MultiplyChecked:
                    return " * ";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Where条件(可再简化，可继续提取)
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override Expression VisitMethodCall(System.Linq.Expressions.MethodCallExpression m)
        {
            if (m == null) return m;
            string format;
            switch (m.Method.Name)
            {
                case "StartsWith":
                    // instr returning 1 means the argument begins the column value; a result above
                    // 0 means it occurs anywhere in it.
                    format = " instr({0},{1}) = 1";
                    break;
                case "Contains":
                    format = " instr({0},{1})>0";
                    break;
                case "Equals":
                    format = "{0}={1}";
                    break;
                default:
                    throw new NotSupportedException(string.Format("The method '{0}' is not supported", m.NodeType));
            }

            // The receiver is visited first and popped as the left operand of the format.
            this.Visit(m.Object);
            string o = _parts.Pop();

            string arg;
            if (m.Method.Name == "Equals")
            {
                this.Visit(m.Arguments[0]);
                arg = _parts.Pop();
            }
            else
            {
                // For StartsWith and Contains the single argument must be a ConstantExpression, or
                // the cast throws InvalidCastException; visiting it adds the value to _args and
                // yields its placeholder.
                ConstantExpression c = ((ConstantExpression)m.Arguments[0]);
                this.Visit(c);
                arg = _parts.Pop();
            }

            // E.g. x.Name.Contains("ab") with symbol @ and no earlier arguments pushes " instr( "
            // + column + " ,@0)>0", with "ab" as argument 0.
            _parts.Push(string.Format(format, o, arg));
            return m;
        }

        /// <summary>
        /// 创建SQL语句
        /// </summary>
        /// <returns></returns>
        public virtual QueryBuilder2 Build()
        {
            // The base returns null; QueryBuilder overrides it to assemble the full statement.
            return null;
        }

        public virtual string ToSql()
        {
            // Build refills Arguments from _args. The loop below then overwrites each entry with
            // its literal text and substitutes it into the returned string only. It runs from the
            // last index down, so @1 is not replaced inside @10.
            Build();
            string sql = SQL;
            for (int i = Arguments.Length - 1; i >= 0; i--)
            {
                object obj = Arguments[i];
                if (obj == null)
                {
                    Arguments[i] = DBNull.Value;
                }
                else if (obj is string || obj is char)
                {
                    // Strings and chars are quoted with embedded quotes doubled, e.g. it's becomes
                    // 'it''s'.
                    Arguments[i] = string.Format("'{0}'", obj.ToString().Replace("'", "''"));
                }
                else if (obj is DateTime)
                {
                    // A DateTime uses its default ToString, which follows the current culture.
                    Arguments[i] = string.Format("'{0}'", obj.ToString());
                }
                else if (obj is int || obj is long || obj is short || obj is decimal || obj is double || obj is float ||
                     obj is bool || obj is byte || obj is sbyte)
                {
                    // Numbers and bool are written through ToString, so a bool appears as True or
                    // False.
                    Arguments[i] = obj.ToString();
                }
                else if (obj is ValueType)
                {
                    Arguments[i] = obj.ToString();
                }
                else
                {
                    // Any other reference type is quoted and escaped the same way as a string.
                    Arguments[i] = string.Format("'{0}'", obj.ToString().Replace("'", "''"));
                }

                // DBNull is written as NULL, so its placeholder does not vanish from the text.
                sql = sql.Replace(_sqlAdapter.GetParameterSymbol() + i.ToString(), obj == null ? "NULL" : Arguments[i].ToString());
            }
            return sql;
        }

    }
}
