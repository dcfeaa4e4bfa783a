/*
 * Collects the parts of a SELECT statement for entity type T through chained calls and turns them
 * into SQL text and a parameter array in Build. Select, From, Where, OrderBy, Top and Page only
 * store values in the base class's properties, and nothing is translated before Build. Build runs
 * SelectBuilder, WhereBuilder and OrderByBuilder in that order and joins their fragments. When the
 * page index reads 0 and a Top count is set, Build has the dialect adapter rewrite the statement
 * into its paging form, then returns SQL and Arguments as a QueryBuilder2.
 */
using Alvimex.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Alvimex.Db
{
    ///<summary>
    /// Query builder
    ///</summary>
    ///<typeparam name="T"></typeparam>
    public partial class QueryBuilder<T> : SqlBuilder<T>, IQueryBuilder<T>
    {
        /// <summary>
        /// The base constructor resolves the entity map and default table and creates the order map
        /// and paging info that the methods below write to.
        /// </summary>
        public QueryBuilder(ISqlBuilder sqlAdapter) : base(sqlAdapter)
        {
        }
        /// <summary>
        /// 指定查询字段
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="selector"></param>
        /// <returns></returns>
        public QueryBuilder<T> Select<TResult>(Expression<Func<T, TResult>> selector)
        {
            // Only stored here, and SelectBuilder reads it during Build; a later call replaces the
            // earlier selector.
            SelectExpression = selector;
            return this;
        }
        public QueryBuilder<T> Select(string fields)
        {
            // A non-blank list given here is used verbatim, because SelectBuilder builds nothing
            // while SqlSelect is not blank.
            SqlSelect = fields;
            return this;
        }
        /// <summary>
        /// 指定表或视图
        /// </summary>
        /// <param name="tableOrView"></param>
        /// <returns></returns>
        public QueryBuilder<T> From(string tableOrView)
        {
            // Replaces the table resolved in the constructor; this text goes into the FROM clause
            // as given, without the adapter's alias step.
            TableOrView = tableOrView;
            return this;
        }
        /// <summary>
        /// 查询条件
        /// </summary>
        public QueryBuilder<T> Where(Expression<Func<T, bool>> expression)
        {
            // Each call replaces the previous condition, so several conditions must be joined with
            // && or || inside one lambda.
            WhereExpression = expression;
            return this;
        }
        /// <summary>
        /// 升序排序(根据指定字段排序)
        /// </summary>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="field"></param>
        /// <returns></returns>
        public QueryBuilder<T> OrderBy<TProperty>(Expression<Func<T, TProperty>> field)
        {
            if (field != null)
            {
                // OrderExpression is keyed by direction, so a second ascending field makes
                // Dictionary.Add throw ArgumentException.
                OrderExpression.Add(OrderKey.Asc, field);
            }
            return this;
        }
        /// <summary>
        /// 降序排序(根据指定字段排序)
        /// </summary>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="field"></param>
        /// <returns></returns>
        public QueryBuilder<T> OrderByDescing<TProperty>(Expression<Func<T, TProperty>> field)
        {
            if (field != null)
            {
                OrderExpression.Add(OrderKey.Desc, field);
            }
            return this;
        }
        /// <summary>
        /// 排序(可同时指定排序方式及排序字段 如Dictionary<OrderKey, LambdaExpression>）
        /// eg：Query<Person>().OrderBy(new Dictionary<OrderKey, LambdaExpression> { {OrderKey.Asc, Predicate.Lambda<Person>(x => x.Age) }, { OrderKey.Desc, Predicate.Lambda<Person>(x => x.Name) } });
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public QueryBuilder<T> OrderBy(Dictionary<OrderKey, LambdaExpression> dic)
        {
            // An empty dictionary keeps the current order, and a non-empty one replaces it whole,
            // dropping fields added earlier by OrderBy or OrderByDescing.
            if (dic.Count > 0)
            {
                OrderExpression = dic;
            }
            return this;
        }
        /// <summary>
        /// 取顶部Top数据
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public QueryBuilder<T> Top(int num)
        {
            // Build applies this only while the page index reads 0 and the count is above 0; zero
            // or a negative count adds no limit.
            TopNum = num;
            return this;
        }
        /// <summary>
        /// 查询语句统计总数
        /// </summary>
        /// <returns></returns>
        public QueryBuilder<T> Count()
        {
            return this;
        }
        /// <summary>
        /// 分页
        /// 指定分页查询时当前页码、每页数量（PS：如指定此项则将忽略TOP数量，仅返回对应页码的结果集）
        /// </summary>
        /// <param name="pageIndex">当前页码(从1开始)</param>
        /// <param name="pageSize">每页显示数量</param>
        public QueryBuilder<T> Page(int pageIndex, int pageSize)
        {
            pagination.SetPageIndex(pageIndex);
            pagination.SetPageSize(pageSize);
            return this;
        }
        /// <summary>
        /// 获取分页信息
        /// </summary>
        /// <returns></returns>
        public PagingInfo GetPage()
        {
            return this.pagination;
        }
        /// <summary>
        /// 构建排序语句
        /// </summary>
        /// <param name="dic"></param>
        protected void OrderByBuilder(Dictionary<OrderKey, LambdaExpression> dic)
        {
            if (dic?.Count > 0)
            {
                List<string> list = dic.Select(b =>
                {
                    // Each lambda body must be a member access, or the cast yields null; the bare
                    // member name is used, not passed through BuildValueSql.
                    var name = (b.Value.Body as MemberExpression).Member.Name;
                    // E.g. {Asc: x => x.Age, Desc: x => x.Name} gives " ORDER BY Age ASC,Name
                    // DESC", in the dictionary's enumeration order.
                    var orderby = name + (b.Key == OrderKey.Asc ? " ASC" : " DESC");
                    return orderby;
                }).ToList();

                if (list?.Count > 0)
                {
                    SqlOrderBy = " ORDER BY " + string.Join(",", list);
                }
            }
        }
        /// <summary>
        /// 构建统计语句
        /// </summary>
        protected void CountBuilder()
        {

            SqlSelect = " COUNT(0) ";
        }
        /// <summary>
        /// 构建查询列表语句
        /// </summary>
        /// <param name="selector"></param>
        protected void SelectBuilder(LambdaExpression selector)
        {
            // SqlSelect starts as "*", so a list is built here only after SqlSelect has been set
            // to a blank value.
            if (ConversionExtensions.IsBlank(SqlSelect))
            {
                string fieldStr = string.Empty;
                //全部指定字段
                if (selector == null)
                {
                    //默认全部字段
                    var propertyArray = poco.Columns.Values.ToArray();
                    fieldStr = string.Join(",", propertyArray.Select(p => _sqlAdapter.BuildValueSql(p.Name)));
                }
                else
                {
                    //指定字段
                    var nodeType = selector.Body.NodeType;
                    // A single member gives one bare name; an initializer such as new T { A = x.A,
                    // B = x.B } gives "A,B"; any other body, such as an anonymous type, leaves the
                    // list empty.
                    if (nodeType == ExpressionType.MemberAccess)
                    {
                        var m = (selector.Body as MemberExpression);
                        fieldStr = m.Member.Name;
                    }
                    else if (nodeType == ExpressionType.MemberInit)
                    {
                        var m = (selector.Body as MemberInitExpression);
                        fieldStr = string.Join(",", m.Bindings.Select(b => b.Member.Name));
                    }
                }
                SqlSelect = fieldStr;
            }
        }

        public override QueryBuilder2 Build()
        {
            // These must run before the concatenation that reads their results, and WhereBuilder
            // must run before paging so the paging values follow the condition's arguments.
            SelectBuilder(SelectExpression);
            WhereBuilder(WhereExpression);
            OrderByBuilder(OrderExpression);
            
            // E.g. "SELECT * FROM " + table + " WHERE (...) ORDER BY Age ASC"; with no condition a
            // single space takes the WHERE part's place.
            var sql = "SELECT " + SqlSelect + " FROM " + TableOrView + (ConversionExtensions.IsBlank(SqlWhere) ? " " : " WHERE " + SqlWhere) + " " + SqlOrderBy;

            if (pagination.GetPageIndex() == 0 && TopNum > 0)
            {
                // The paging builder limits the statement to its first TopNum rows, as a page
                // that skips none; it appends the two paging values to the arguments.
                var args = Arguments;
                sql = _sqlAdapter.BuildPagingSql(0, TopNum, QueryBuilder2.ParseQuery(sql), ref args);
                Arguments = args;
            }

            // Kept on the builder so ToSql can read the text after calling Build.
            SQL = sql;
            return new QueryBuilder2(SQL, Arguments);
        }
    }
}
