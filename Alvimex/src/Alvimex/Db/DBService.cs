/*
 * Provides generic data access for one entity type T: it picks a SQL dialect and a database
 * context from a connection config, then runs inserts, updates, deletes and queries through that
 * context. The constructor fixes the order of setup: the virtual GetSuffix and GetConnString fill
 * the shared dbSet config, Initialize builds sqlAdapter and dapperContext from it, and a non-blank
 * table suffix triggers CreateTable. Most methods build SQL from TableOrView and PrimaryKey, which
 * come from the entity's mapping, or from the query, update and delete builders bound to
 * sqlAdapter. SearchSql combines WhereClause and OrderClause into a QueryBuilder2, with positional
 * arguments gathered in one shared list. FixTableStruct creates the table from ColumnInfoAttribute
 * properties, or adds the columns it lacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Entity;

namespace Alvimex.Db {
    /// <summary>
    /// 数据保存基类
    /// </summary>
    public class DBService<T> where T : BaseEntity, new() {
        /// <summary>
        /// Dapper 实例
        /// </summary>
        protected IDatabaseAccessor dapperContext;

        /// <summary>
        /// 兼容多种数据库 Sql适配器
        /// </summary>
        protected ISqlBuilder sqlAdapter;
        /// <summary>
        /// Created by the field initializer before the constructor body runs, so GetSuffix has an
        /// instance to write into; the base GetConnString fills and returns this same instance.
        /// </summary>
        protected DbConfig dbSet = new DbConfig();

        /// <summary>
        /// 数据表
        /// </summary>
        private string _tableName;

        /// <summary>
        /// 表 或 视图
        /// </summary>
        private string _tableOrView;

        /// <summary>
        /// 主键名称
        /// </summary>
        private string _pkName;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DBService() {
            // GetSuffix and GetConnString are virtual calls made from the base constructor, so a
            // derived override runs before the derived constructor body has run.
            GetSuffix();
            dbSet = GetConnString();
            // Initialize needs DatabaseType to be set by GetConnString, or it throws.
            Initialize(dbSet);
            // TableOrView is set to the mapped table name without any suffix, and every query that
            // uses TableOrView reads this value.
            dbSet.TableOrView = TableName;
            // With the default empty suffix no table is copied; a derived GetSuffix that sets a
            // suffix makes the constructor ensure the suffixed copy exists.
            if(!dbSet.DbTableSuffix.IsBlank()) {
                CreateTable();
            }
            // Rebuilt from the final config so it matches the database type actually in use, even
            // when an override of GetConnString does not set it.
            Functions = new DatabaseDialect(dbSet.DatabaseType);
        }

        /// <summary>
        /// 当前服务的实体对应的POCO 数据库映射
        /// </summary>
        private EntityMap Poco => EntityMap.GetForType(typeof(T));

        /// <summary>
        /// 创建IDbConnection
        /// </summary>
        /// <returns></returns>
        public IDbConnection CreateConnection() {
            return dapperContext.CreateConnection();
        }

        /// <summary>
        /// 表名称
        /// </summary>
        public string TableName {
            get {
                // Read from the entity map of T on every access; the value given to the setter is
                // not used by this getter.
                var tableName = Poco.Table.TableName;
                return tableName;
            }
            set { _tableName = value; }
        }

        /// <summary>
        /// 表 或 视图
        /// </summary>
        protected string TableOrView {
            get {
                // Comes from the config that the constructor filled, not from the field that the
                // setter writes.
                var tableOrView = dbSet.TableOrView;
                return tableOrView;
            }
            set { _tableOrView = value; }
        }

        /// <summary>
        /// 是否视图
        /// </summary>
        public virtual bool IsView => false;

        /// <summary>
        /// 主键名称
        /// </summary>
        public string PrimaryKey {
            get {
                // The key column name from the entity map of T; methods that key on a single
                // column, such as Save, GetModel and SetFieldValue, use it.
                var primaryKey = Poco.Table.PkName;
                return primaryKey;
            }
            set { _pkName = value; }
        }

        /// <summary>
        /// 删除标识
        /// </summary>
        private string DeleteMark {
            get {
                // Recomputed by reflection over T on every read.
                var deleteMark = GetDeleteMarkFieldValue();
                return deleteMark;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize(DbConfig dbSet) {
            if(dbSet.DatabaseType.IsNullOrEmpty()) { throw new ArgumentNullException("need connection string"); }
            // SQL Server and MySql get their own dialect classes; every other type, including the
            // local default, falls back to SqlDialect.
            switch(dbSet.DatabaseType) {
                case DatabaseType.SQLServer:
                    sqlAdapter = new SqlDialectImpl();
                    break;
                case DatabaseType.MySql:
                    sqlAdapter = new SqlDialect3();
                    break;
                default:
                    sqlAdapter = new SqlDialect();
                    break;
            }

            // All later reads and writes go through this context, built from the same config as
            // the dialect.
            dapperContext = new DbContext(dbSet);
        }

        /// <summary>
        /// 默认返回连接至本地数据的连接
        /// </summary>
        /// <returns></returns>
        public virtual DbConfig GetConnString() {
            // The default targets the local database file; subclasses override this method to
            // point at another database.
            dbSet.DatabaseType = DatabaseType.Local;
            dbSet.ConnectionString = DataAccess2.GetLocalDbPath();
            dbSet.DbTableName = "Data";
            dbSet.Log = true;
            Functions = new DatabaseDialect(dbSet.DatabaseType);

            return dbSet;
        }

        /// <summary>
        /// 检查数据库连接
        /// </summary>
        /// <param name="dbset"></param>
        /// <returns></returns>
        public async Task<bool> CheckConnection(DbConfig dbset) {
            // Runs the blocking check on a thread-pool thread; the config passed in is handed
            // straight to the context.
            var r = await Task.Run(() => dapperContext.CheckConnection(dbset));
            return r;
        }

        protected virtual void GetSuffix() {
            // Empty suffixes mean the constructor skips CreateTable and names keep their mapped
            // form.
            dbSet.DbTableSuffix = string.Empty;
            dbSet.DbFieldSuffix = string.Empty;
        }

        public virtual void CreateTable() {
            // Example: table "Orders" with suffix "_2" checks for "Orders_2" and copies "Orders"
            // into it only when it is absent.
            bool exist = dapperContext.ExistTable($"{TableName}{dbSet.DbTableSuffix}");
            if(exist == false) {
                dapperContext.CopyTable(TableName, $"{TableName}{dbSet.DbTableSuffix}");
            }
        }

        public IDatabaseAccessor Dapper {
            get { return dapperContext; }
        }

        public DatabaseDialect Functions { get; protected set; }

        /// <summary>
        /// 得到最大的id值
        /// </summary>
        /// <param name="keyName">id字段</param>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public int GetMaxId(string keyName = "", string tableName = "") {
            // Blank arguments fall back to the current table or view and the mapped primary key.
            if(tableName.IsBlank()) { tableName = TableOrView; }
            if(keyName.IsBlank()) { keyName = PrimaryKey; }
            // Both names are inserted into the SQL text as given, without quoting.
            int count = dapperContext.ExecuteScalar<int>($"SELECT MAX({keyName}) FROM {tableName}");
            return count;
        }

        /// <summary>
        /// 字段distinct新值
        /// </summary>
        /// <param name="table">表格名称</param>
        /// <param name="field">需要distinct的段</param>
        /// <returns></returns>
        public string[] GetFieldDistinct(string table, string field) {
            string[] aResult = null;

            // The first SELECT adds one empty-string row, and IIF replaces null values with '', so
            // the result starts with "" and contains no nulls.
            var sql = $"SELECT '' [{field}]  union all  SELECT DISTINCT IIF(IsNull([{field}]),'', [{field}]) FROM [{table}] ORDER BY [{field}]";
            DataTable dt = dapperContext.GetDataTable(sql);
            // Because of the leading empty row, a query that succeeds returns at least one row, so
            // the array is filled.
            if(dt.Rows.Count > 0) {
                aResult = dt.AsEnumerable().Select(b => b.Field<string>(field)).ToArray();
            }
            return aResult;
        }

        /// <summary>
        /// 保存版本
        /// </summary>
        /// <returns></returns>
        public int UpdateDbVer(string verType, string verNo) {
            int result = 0;

            // Finds the version row by VerType, then inserts a new row if none exists or updates
            // the existing one.
            try {
                //读取已有版本
                VersionEntity model = dapperContext.FirstOrDefault<VersionEntity>("where VerType=@0", verType);

                //修改版本
                if(model == null) {
                    // The first save for a version type creates a row whose key is a new GUID
                    // string.
                    model = new VersionEntity();
                    model.Id = Guid.NewGuid().ToString();
                    model.VerType = verType;
                    model.VerNo = verNo;
                    // The date is stored as a short date string in the current culture's format.
                    model.OperateDate = DateTime.Now.ToShortDateString();
                    model.Remark = "DB 更新版本";

                    result = dapperContext.Insert(model);
                } else {
                    model.VerNo = verNo;
                    model.OperateDate = DateTime.Now.ToShortDateString();
                    model.VerType = verType;
                    model.Remark = "DB 更新版本";

                    // The update is keyed by the Id read from the existing row.
                    result = dapperContext.Update(model, model.Id);
                }
            } catch(Exception ex) {
                // Any failure is logged and the method returns 0.
                LogHelper.Error("DB:UpdateDbVer", ex);
            }
            return result;
        }

        /// <summary>
        /// 本地版本
        /// </summary>
        /// <returns></returns>
        public DateTime GetLocalVer(string verType) {
            // This fixed date is the fallback when no row exists, when reading fails, or when
            // VerNo cannot be converted, since ToDateTime2 is given it as the default.
            DateTime dtRet = new DateTime(2017, 10, 1);
            try {
                var o = dapperContext.FirstOrDefault<VersionEntity>("where VerType=@0", verType);
                if(o != null) {
                    dtRet = o.VerNo.ToDateTime2(dtRet);
                }
            } catch(Exception ex) {
                LogHelper.Error("DB:获取本地版本", ex);
            }
            return dtRet;
        }

        public List<TextPair> GetTables() {
            // Lists the tables of the database named in the current config.
            return dapperContext.GetTables(dbSet.GetDbName());
        }

        /// <summary>
        /// 判断表名是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool ExistTable(string tableName) {
            // A blank name checks the current table or view.
            if(tableName.IsBlank()) { tableName = TableOrView; }
            bool exist = dapperContext.ExistTable(tableName);
            return exist;
        }

        /// <summary>
        /// 判断表是否存在指定名称的字段
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool ExistColumn(string tableName, string columnName) {
            var b = dapperContext.ExistColumn(tableName, columnName);
            return b;
        }

        /// <summary>
        /// 表或视图 字段名称
        /// </summary>
        /// <param name="tableOrView"></param>
        /// <returns></returns>
        public string[] GetFields(string tableOrView) {
            var schema = dapperContext.GetColumns(tableOrView);
            // Takes the COLUMN_NAME value of each schema row, in the order the context returns
            // them.
            var aFieldNames = schema.AsEnumerable().Select(p => p.Field<string>("COLUMN_NAME")).ToArray();
            return aFieldNames;
        }

        /// <summary>
        /// 判断当前条件的记录是否存在
        /// </summary>
        /// <param name="sql">包含where的完整sql语句</param>
        /// <param name="args">参数</param>
        /// <returns></returns>
        public bool Exist(string sql, params object[] args) {
            // The sql argument is a where fragment that the context applies to T's table.
            var exist = dapperContext.Exists<T>(sql, args);
            return exist;
        }

        /// <summary>
        /// 判断当前条件的记录是否存在
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="fieldValue">字段对应的值</param>
        /// <param name="keyValue">当前记录主键值</param>
        /// <returns></returns>
        /// <remarks>
        /// 主要用于数据保存界面 注意本方法只支持主键单个字段情形
        /// </remarks>
        public bool Exist(string fieldName, string fieldValue, string keyValue) {
            // Example: fieldName "Code", keyValue "5" gives "where Code=@0 and DeleteMark=0 and
            // Id<>@1", assuming those mapped names, so only undeleted rows count and the record
            // being edited is left out.
            string whereExpression = $"where {fieldName}=@0 and {DeleteMark}=0";
            if(!keyValue.IsBlank()) {
                // With a blank keyValue the clause stops at @0, and the extra argument passed
                // below is not referenced.
                whereExpression += $" and {PrimaryKey}<>@1";
            }
            var exist = dapperContext.Exists<T>(whereExpression, fieldValue, keyValue);
            return exist;
        }

        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="dict">业务逻辑层对象实体的字典(字段名，字段值)SqlBuilder sql = new SqlBuilder(); var key = sql.FieldParam("f_key");
        ///  Dictionary<string, object> dict = new Dictionary<string, object> {{"f_key", tKey},{"f_date4", dateRet},};</param>
        /// <returns></returns>
        public int SaveDict(Dictionary<string, object> dict) {
            // Inserts the dictionary's field/value pairs into the current table or view, keyed by
            // the mapped primary key.
            var count = dapperContext.Insert(dict, TableOrView, PrimaryKey, false);
            return count;
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="entitys"></param>
        /// <returns></returns>
        public int InsertByList(List<T> entitys) {
            // The list is inserted inside one transaction and committed as a unit; the result is 1
            // on success and 0 on failure, not a row count.
            var db = dapperContext.BeginTrans();
            try {
                db.Insert(entitys, TableOrView);
                db.Commit();
                return 1;
            } catch(Exception ex) {
                LogHelper.Error("SaveService异常", ex);
                // On failure the transaction is rolled back and the method falls through to return
                // 0.
                dapperContext.Rollback();
            }
            return 0;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="entity">数据</param>
        /// <param name="keyValue">主键值</param>
        /// <returns></returns>
        public int Save(T entity, object keyValue = null) {
            // Update-or-insert: only when a key is given and a row with that key exists is the
            // entity updated with its own column list.
            if(keyValue != null) {
                var exist = GetModel(PrimaryKey, keyValue);
                if(exist != null) {
                    // Modify receives the key before the update, so the entity carries it into the
                    // UPDATE.
                    entity.Modify(keyValue);
                    var count = dapperContext.Update(entity, keyValue, dapperContext.GetColumns(entity));
                    return count;
                }
            }
            // Reached with no key, or with a key that matches no row; Create prepares the entity
            // before the insert.
            entity.Create();
            var nId = dapperContext.Insert(entity);
            return nId;
        }

        /// <summary>
        /// 设置字段值
        /// </summary>
        /// <param name="fieldName">字段</param>
        /// <param name="fieldValue">字段值</param>
        /// <param name="keyValue">主键</param>
        /// <returns></returns>
        public int SetFieldValue(string fieldName, object fieldValue, string keyValue) {
            // Table and column names go through the dialect so they are aliased and quoted for the
            // current database; the value and key are bound as @0 and @1.
            string tableName = sqlAdapter.BuildAliasSql(TableOrView, dbSet.DbTableSuffix);
            fieldName = sqlAdapter.QuoteIdentifier(fieldName);
            string sPrieKey = sqlAdapter.QuoteIdentifier(PrimaryKey);
            var nId = dapperContext.Execute($"UPDATE {tableName} SET {fieldName} = @0 WHERE {sPrieKey} = @1", fieldValue, keyValue);
            return nId;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="fields">字段及字段值字典</param>
        /// <param name="whereExp">更新条件表达式}</param>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public int Update(Dictionary<string, object> fields, Expression<Func<T, bool>> whereExp, string tableName = "") {
            // A blank table name uses the current table or view; the where expression over T is
            // turned into SQL by UpdateBuilder.
            if(tableName.IsBlank()) { tableName = TableOrView; }
            var updateBuilder = new UpdateBuilder<T>(sqlAdapter);
            var sql = updateBuilder.WithValues(fields).WithTable(tableName).CreateUpdateWhere(whereExp).Build();
            var count = dapperContext.Execute(sql);
            return count;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="updateExp">更新查询构建表达式</param>
        /// <returns></returns>
        public int Update(UpdateBuilder<T> updateExp) {
            // The caller's builder must already hold the table, values and condition, because only
            // Build runs here.
            var sql = updateExp.Build();
            var count = dapperContext.Execute(sql);
            return count;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="deleteExp">更新条件表达式}</param>
        /// <returns></returns>
        public int Delete(Expression<Func<T, bool>> deleteExp) {
            var deleteBuilder = new DeleteBuilder<T>(sqlAdapter);
            // The FROM part is set from the current table or view before the expression condition
            // is added.
            var sql = deleteBuilder.CreateEntityQueryFromSql(TableOrView).CreateEntityQuery(deleteExp).Build();

            var count = dapperContext.Execute(sql);
            return count;
        }

        /// <summary>
        /// 查询构建表达式查询
        /// </summary>
        /// <param name="whereExp">where查询构建表达式}</param>
        /// <returns>指定对象</returns>
        public T Get(Expression<Func<T, bool>> whereExp) {
            // FirstOrDefault returns the first matching row, or the default when none match.
            var sql = new QueryBuilder<T>(sqlAdapter).From(TableOrView).Where(whereExp).Build();
            return dapperContext.FirstOrDefault<T>(sql);
        }

        /// <summary>
        /// 查询构建表达式查询
        /// </summary>
        /// <param name="whereExp">where查询构建表达式}</param>
        /// <returns>指定对象</returns>
        public T Get(QueryBuilder<T> whereExp) {
            // The caller's builder supplies the whole statement.
            var sql = whereExp.Build();
            return dapperContext.FirstOrDefault<T>(sql);
        }

        /// <summary>
        /// 通过主键获取实体
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public T GetModel(object keyValue) {
            // An empty or null key returns null without querying; this overload passes only a
            // where fragment to the context.
            if(keyValue.IsNullOrEmpty()) { return null; }
            var model = dapperContext.FirstOrDefault<T>($"WHERE {PrimaryKey}=@0", keyValue);
            return model;
        }

        /// <summary>
        /// 通过指定字段获取实体
        /// </summary>
        /// <param name="keyName"></param>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public T GetModel(string keyName, object keyValue, string tableName = "") {
            // Unlike the one-argument overload, this builds a full SELECT against the table or
            // view, with a blank key name meaning the primary key; Save uses it to test for an
            // existing row.
            if(keyName.IsBlank()) { keyName = PrimaryKey; }
            if(keyValue.IsNullOrEmpty()) { return null; }
            if(tableName.IsBlank()) { tableName = TableOrView; }
            var model = dapperContext.FirstOrDefault<T>($"SELECT * FROM {tableName} WHERE {keyName}=@0", keyValue);
            return model;
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<T> GetList() {
            // Loads every row of the current table or view, with no filter.
            return dapperContext.Fetch<T>($"SELECT * FROM {TableOrView}");
        }

        /// <summary>
        /// 查询构建表达式查询公用语句
        /// </summary>
        /// <param name="whereExp">查询构建表达式</param>
        /// <returns>指定对象</returns>
        public List<T> GetList(Expression<Func<T, bool>> whereExp) {
            var sql = new QueryBuilder<T>(sqlAdapter).From(TableOrView).Where(whereExp).Build();
            return dapperContext.Fetch<T>(sql);
        }

        /// <summary>
        /// 查询构建表达式查询公用语句
        /// </summary>
        /// <param name="whereExp">查询构建表达式</param>
        /// <param name="orderExp">排序表达式</param>
        /// <returns>指定对象</returns>
        public List<T> GetList(Expression<Func<T, bool>> whereExp, Dictionary<OrderKey, LambdaExpression> orderExp) {
            // Builds the SELECT with the where clause first and then the ordering taken from the
            // dictionary.
            var sql = new QueryBuilder<T>(sqlAdapter).From(TableOrView).Where(whereExp).OrderBy(orderExp).Build();
            return dapperContext.Fetch<T>(sql);
        }

        /// <summary>
        /// 公用语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public List<T> GetList(string sql, params object[] args) {
            return dapperContext.Fetch<T>(sql, args);
        }

        /// <summary>
        /// 查询构建表达式查询公用语句
        /// </summary>
        /// <param name="queryExp">查询构建表达式</param>
        /// <returns>指定对象</returns>
        public List<T> GetList(QueryBuilder<T> queryExp) {
            var sql = queryExp.Build();
            // Uses Query and materializes the result, unlike the other overloads, which use Fetch.
            var lst = dapperContext.Query<T>(sql).ToList();
            return lst;
        }

        /// <summary>
        /// 查询构建表达式查询公用语句 分页
        /// </summary>
        /// <param name="queryExp">查询构建表达式</param>
        /// <returns>指定对象</returns>
        public object GetPageList(QueryBuilder<T> queryExp) {
            var sql = queryExp.Build();
            // The paging object lives in the builder, so page index and size come from it.
            var pagination = queryExp.GetPage();
            var retList = dapperContext.Page<object>(pagination.GetPageIndex(), pagination.GetPageSize(), sql);
            // The total count is written back into the builder's paging object, where the caller
            // reads it after the call.
            pagination.SetTotalRecords(retList.TotalItems.ToInt32());
            var lst = retList.Items;
            return lst;
        }

        /*<########################## 公用 ######################################>*/
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public int Execute(string sql, params object[] args) {
            var nCnt = dapperContext.Execute(sql, args);
            return nCnt;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public long ExecuteScalar(string sql, params object[] args) {
            // The scalar is converted to long.
            var count = dapperContext.ExecuteScalar<long>(sql, args);
            return count;
        }

        public DataTable GetDataTable(string sql, params object[] args) {
            var dt = dapperContext.GetDataTable(sql, args);
            return dt;
        }

        /// <summary>
        /// The where fragment begins with the first rule's logic word, so sql must already end in a
        /// WHERE condition that the fragment can extend.
        /// </summary>
        protected QueryBuilder2 SearchSql(QueryBuilder2 sql, List<FilterRule> where, List<SortSpec> order) {
            var wargs = new List<object>();
            var wsql = WhereClause(where, ref wargs);
            var osql = OrderClause(order);
            if(wsql.Length > 0) {
                sql.Append(wsql, wargs.ToArray());
            }
            if(osql.Length > 0) {
                sql.Append(osql);
            }
            return sql;
        }

        protected QueryBuilder2 SearchSql(ICollection<string> fields, List<FilterRule> where, List<SortSpec> order = null) {
            // The mapping comes from the context here, not from EntityMap, and the table name gets
            // the configured suffix.
            var poco = dapperContext.GetPoco(typeof(T));
            var tableName = sqlAdapter.BuildAliasSql(poco.Table.TableName, dbSet.DbTableSuffix);

            string selectName = "*";
            // fields
            if(fields.Count > 0) {
                // Named fields are quoted one by one; with no fields, every mapped column is
                // listed, so "*" is replaced in both branches.
                selectName = string.Join(",", fields.Select(p => { return sqlAdapter.QuoteIdentifier(p); }));
            } else {
                var ColumnList = poco.Columns.Values.ToList();
                selectName = string.Join(",", ColumnList.Select(p => { return sqlAdapter.QuoteIdentifier(p.Name); }));
            }
            List<object> wargs = new List<object>();
            string wsql = WhereClause(where, ref wargs);
            string osql = OrderClause(order);
            QueryBuilder2 sql = new QueryBuilder2($"SELECT {selectName} FROM {tableName}");
            if(wsql.Length > 0) {
                // The fragment starts with its logic word, such as "AND (", so an always-true
                // condition is written after WHERE to precede it.
                sql.Append($"WHERE 1=1{wsql}", wargs.ToArray());
            }
            // ORDER BY is appended after the WHERE part, so it comes last in the statement.
            if(osql.Length > 0) {
                sql.Append(osql);
            }
            return sql;
        }

        /// <summary>
        /// where 语句片段
        /// </summary>
        /// <param name="wheres"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        protected string WhereClause(List<FilterRule> wheres, ref List<object> args) {
            // Joins the rules that have a field into one fragment: each is prefixed by its Logic
            // word, "(" comes after the first logic word and ")" after the last rule, and nested
            // Rules are appended right after their parent's condition. Example: [AND Name, OR
            // Code] with empty args gives " AND (Name op p0 OR Code op p1)".
            StringBuilder wsql = new StringBuilder();

            // count and total both skip rules with blank fields, so the closing parenthesis
            // follows the last rule that was written; if every field is blank the result is "".
            int count = 1;
            int total = wheres.Count(p => !p.Field.IsBlank());

            foreach(var item in wheres) {
                // Field is null, ignore it.
                if(item.Field.IsBlank()) {
                    continue;
                }
                if(count == 1) {
                    wsql.Append($" {item.Logic} ");
                    wsql.Append("(");
                } else {
                    wsql.Append($" {item.Logic} ");
                }
                // args is shared through recursion, so parameter numbers keep rising across nested
                // rules.
                string sql = WhereClause(item, ref args);
                wsql.Append(sql);
                if(item.Rules != null) {
                    string subssql = WhereClause(item.Rules, ref args);
                    wsql.Append(subssql);
                }
                if(total == count) {
                    wsql.Append(")");
                }
                count++;
            }
            return wsql.ToString();
        }

        /// <summary>
        /// 单词which子句
        /// </summary>
        /// <example>
        /// Field:'f_name', Operator:'Equal', Value:'abc'
        /// Field:'f_name', Operator:'Contains', Value:'def'
        /// </example>
        /// <param name="where"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        protected string WhereClause(FilterRule where, ref List<object> args) {
            // f_name=@ , f_name LIKE @ , etc .
            bool addArg = true;
            // The parameter name is the dialect's prefix plus the current argument count, which is
            // the index the value gets when added; with 2 args already held, the name ends in 2.
            string paramPrefix = sqlAdapter.GetParameterSymbol();
            string paramName = string.Concat(paramPrefix, args.Count.ToString());
            object val = where.Value;
            string fieldName = sqlAdapter.QuoteIdentifier(where.Field);
            // The SQL operator text is the description attached to the FilterOperator value.
            string operStr = EnumHelper.GetDescription<FilterOperator>(where.Operator);

            StringBuilder queryCondition = new StringBuilder();

            switch(where.Operator) {
                case FilterOperator.Equal:
                case FilterOperator.NotEqual:
                    queryCondition.Append($"{fieldName} {operStr} {paramName}");
                    break;
                case FilterOperator.Contains:
                case FilterOperator.NotContains:
                    // The value is wrapped in % signs so it matches anywhere inside the field.
                    val = $"%{val}%";
                    queryCondition.Append($"{fieldName} {operStr} {paramName}");
                    break;
                // A string such as "10,20" becomes two parameters numbered n and n+1, both
                // converted by the dialect; a string without a comma, or with a number of parts
                // other than two, throws.
                case FilterOperator.Between:
                    string[] valArr;
                    if(where.Value is string) {
                        string strVal = where.Value.ToString();
                        if(strVal.IndexOf(',') > -1) {
                            valArr = StringHelpers.SplitByText(strVal, ",");
                            if(valArr.Length == 2) {
                                string endParamName = string.Concat(paramPrefix, (args.Count + 1).ToString());
                                queryCondition.Append($"{fieldName} BETWEEN {paramName} AND {endParamName}");
                                args.Add(sqlAdapter.BuildValueSql(valArr[0]));
                                args.Add(sqlAdapter.BuildValueSql(valArr[1]));
                                addArg = false;
                            } else {
                                throw new Exception("参数Value传递错误，无法完成BETWEEN ... AND ...操作");
                            }
                        } else {
                            throw new Exception("参数Value传递错误，无法完成BETWEEN ... AND ...操作");
                        }
                    }
                    break;
                // Each element of a non-string collection gets its own numbered parameter, and
                // Guids are passed as strings; a string or a non-collection value gives an empty
                // list "()".
                case FilterOperator.In:
                case FilterOperator.NotIn:
                    var inParamNames = new List<string>();
                    var inValues = val as System.Collections.IEnumerable;
                    if(inValues != null && !(val is string)) {
                        foreach(var inValue in inValues) {
                            inParamNames.Add(string.Concat(paramPrefix, args.Count.ToString()));
                            args.Add(inValue is Guid ? inValue.ToString() : inValue);
                        }
                    }
                    queryCondition.Append($"{fieldName} {operStr} ({string.Join(",", inParamNames)})");
                    addArg = false;
                    break;
                default:
                    queryCondition.Append($"{fieldName} {operStr} {paramName}");
                    break;
            }
            // Single-parameter operators add their value here: null becomes DBNull.Value, and
            // anything else goes through the dialect's value conversion.
            if(addArg) {
                if(val == null) {
                    args.Add(DBNull.Value);
                } else {
                    val = sqlAdapter.BuildValueSql(val);
                    args.Add(val);
                }
            }
            return queryCondition.ToString();
        }

        /// <summary>
        /// InClause 拼接
        /// </summary>
        protected string InClause(object value) {
            // Guid and string collections are joined and wrapped in one pair of quotes, so
            // ["a","b"] gives "'a,b'"; int collections are joined unquoted, so [1,2] gives "1,2";
            // other types give "".
            string ret = string.Empty;
            string inStr = string.Empty;
            if(value is List<Guid>) {
                var tpValue = value as List<Guid>;
                if(tpValue != null) {
                    ret = string.Join(",", tpValue);
                }
            } else if(value is Guid[]) {
                var tpValue = value as Guid[];
                if(tpValue != null) {
                    ret = string.Join(",", tpValue);
                }
            } else if(value is List<string>) {
                var tpValue = value as List<string>;
                if(tpValue != null) {
                    ret = string.Join(",", tpValue);
                }
            } else if(value is string[]) {
                var tpValue = value as string[];
                if(tpValue != null) {
                    ret = string.Join(",", tpValue);
                }
            } else if(value is List<int>) {
                var tpValue = value as List<int>;
                if(tpValue != null) {
                    inStr = string.Join(",", tpValue);
                }
            } else if(value is int[]) {
                var tpValue = value as int[];
                if(tpValue != null) {
                    inStr = string.Join(",", tpValue);
                }
            }
            if(ret.Length > 0) {
                inStr = "'" + ret + "'";
            }
            return inStr;
        }

        /// <summary>
        /// Order By 子句
        /// </summary>
        /// <returns></returns>
        protected string OrderClause(List<SortSpec> orders) {
            var sbSql = new StringBuilder();
            if(orders != null) {
                int nIndex = 0;
                foreach(var order in orders) {
                    if(!order.Name.IsBlank()) {
                        // nIndex counts only orders with a name, so commas go only between entries
                        // that were written.
                        if(nIndex > 0) {
                            sbSql.Append(",");
                        }
                        // Only a trimmed, case-insensitive "DESC" gives DESC; any other direction
                        // is written as ASC, so only those two words appear in the SQL.
                        string direction = string.Equals(Convert.ToString(order.Direction)?.Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
                        sbSql.Append($" {sqlAdapter.QuoteIdentifier(order.Name)} {direction}");
                        ++nIndex;
                    }
                }
            }
            string strRet = sbSql.ToString();
            if(strRet.Length > 0) {
                // A leading space is kept so the clause can be appended straight after a WHERE
                // part.
                strRet = $" ORDER BY {strRet}";
            }
            return strRet;
        }

        /// <summary>
        /// 得到逻辑删除标识的值
        /// </summary>
        /// <returns></returns>
        public string GetDeleteMarkFieldValue() {
            // The default name is used when no property of T carries an AliasAttribute; when
            // several do, the last one found sets the result.
            var strRet = "DeleteMark";

            var type = typeof(T);
            var propertys = type.GetProperties();
            foreach(var property in propertys) {
                foreach(var att in property.GetCustomAttributes(true)) {
                    var deleteF = att as AliasAttribute;
                    if(deleteF != null) {
                        strRet = deleteF.GetAliasName();
                    }
                }
            }
            return strRet;
        }

        /// <summary>
        /// 按实体的列定义创建数据表或补充缺少的字段
        /// </summary>
        /// <returns></returns>
        protected bool FixTableStruct() {
            // Views are never created or altered, and the method returns false for them.
            if(IsView) { return false; }
            var result = true;
            var attributeType = typeof(ColumnInfoAttribute);
            // Only public instance properties marked with ColumnInfoAttribute count; a blank
            // attribute name is filled with the property's name.
            var columnProperties = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.IsDefined(attributeType))
                .ToDictionary(p => p, p => p.GetCustomAttribute<ColumnInfoAttribute>());
            var columns = new List<IColumnDefinition>();
            foreach(var item in columnProperties) {
                var column = item.Value;
                if(string.IsNullOrWhiteSpace(column.Name)) {
                    column.Name = item.Key.Name;
                }
                columns.Add(column);
            }
            if(columnProperties.Any()) {
                var columnNames = columns.Select(p => p.Name?.ToLower());
                // Names are compared in lower case, so "Code" and "code" clash; a clash is logged
                // and nothing is created or altered.
                if(columnNames.Count() != columnNames.Distinct().Count()) {
                    LogHelper.Error(typeof(T).Name + " 字段名称重复");
                    return false;
                }
                // A missing table is created with all the columns; otherwise each column not
                // already present, compared case-insensitively, is added.
                if(!ExistTable(TableName)) {
                    result = dapperContext.CreateTable(TableName, columns);
                } else {
                    var fieldNames = GetFields(TableName);
                    foreach(var column in columns) {
                        if(!fieldNames.Contains(column.Name, StringComparer.OrdinalIgnoreCase)) {
                            // Because of the &&, once one AddColumn fails the later missing
                            // columns are not attempted and the result stays false.
                            result = result && dapperContext.AddColumn(TableName, column);
                        }
                    }
                }
            }
            return result;
        }
    }
}
