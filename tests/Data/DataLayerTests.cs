using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Common;
using System.Runtime.Serialization;
using Alvimex.Db;
using Alvimex.Entity;
using Xunit;

namespace Alvimex.Tests.Data
{
    public class DataLayerTests
    {
        // The shipped dialects read their quoting and parameter prefix from hidden strings, so the
        // builders are driven through a dialect that quotes with [] and numbers parameters @n.
        private sealed class BracketDialect : SqlDialect2
        {
            public override DbProviderFactory GetProviderFactory() => null;
            public override string QuoteIdentifier(string name) => "[" + name + "]";
            public override string GetParameterSymbol() => "@";
            public override string BuildSelectSql(string tableName) => null;
            public override string BuildDeleteSql(string tableName) => null;
            public override string BuildCheckSql(string tableName) => null;
            public override string BuildExistsSql(string tableName) => null;
            public override string BuildParameterName(string name) => null;
            public override string BuildDeleteWhereSql(string tableName, string where) => null;
            public override string BuildJoinSql(string tableName, string other) => null;
        }

        private sealed class ProbeQuery : QueryBuilder<DeviceEntity>
        {
            public ProbeQuery() : base(new BracketDialect()) { }
            public string Sql => SQL;
            public object[] Args => Arguments;
        }

        private sealed class ProbeSets : SqlBuilder<DeviceEntity>
        {
            public ProbeSets() : base(new BracketDialect()) { }
            public string[] Parts => _parts.Reverse().ToArray();
            public void Visit(Expression<Func<DeviceEntity, DeviceEntity>> set)
            {
                Init();
                VisitMemberInit((MemberInitExpression)set.Body);
            }
        }

        private sealed class ProbeService : DBService<DeviceEntity>
        {
            public string Where(List<FilterRule> rules, ref List<object> args)
            {
                sqlAdapter = new BracketDialect();
                return WhereClause(rules, ref args);
            }
        }

        [Fact]
        public void QueryBuilderWritesWhereWithNumberedParametersFromLambda()
        {
            string name = "Gate 1";
            var query = new ProbeQuery();
            query.From("Device").Where(x => x.Port > 18 && x.DeviceName == name).Build();
            Assert.Equal("SELECT * FROM Device WHERE (( Port  > @0) AND ( DeviceName  = @1)) ", query.Sql);
            Assert.Equal(new object[] { 18, "Gate 1" }, query.Args);

            query = new ProbeQuery();
            query.From("Device").Where(x => x.DeviceName.StartsWith("G")).Build();
            Assert.Equal("SELECT * FROM Device WHERE  instr( DeviceName ,@0) = 1 ", query.Sql);

            query = new ProbeQuery();
            query.From("Device").Build();
            Assert.Equal("SELECT * FROM Device  ", query.Sql);
        }

        [Fact]
        public void NullInAPredicateOrValueKeepsTheSqlValid()
        {
            var query = new ProbeQuery();
            query.From("Device").Where(x => x.DeviceName == null || x.DeviceId != null).Build();
            Assert.Equal("SELECT * FROM Device WHERE (( DeviceName  IS NULL) OR ( DeviceId  IS NOT NULL)) ", query.Sql);

            var update = new UpdateBuilder<DeviceEntity>(new BracketDialect()).WithTable("Device")
                .CreateUpdate(x => new DeviceEntity { DeviceName = null })
                .CreateUpdateWhere(x => x.Id == 3);
            Assert.Equal("DeviceDeviceNameNULL( Id  = 3)", update.ToSql());

            Assert.Null(new SqlDialect3(null).BuildValueSql(null));
        }

        [Fact]
        public void PageKeepsIndexAndSizeAndCountsPagesBySize()
        {
            var query = new ProbeQuery();
            var page = query.Page(2, 10).GetPage();
            Assert.Equal(2, page.GetPageIndex());
            Assert.Equal(10, page.GetPageSize());
            page.SetTotalRecords(25);
            Assert.Equal(3, page.GetPageCount());
            page.SetTotalRecords(20);
            Assert.Equal(2, page.GetPageCount());
        }

        [Fact]
        public void UpdateAndDeleteBuildersTurnLambdasIntoSetAndWhere()
        {
            var update = new UpdateBuilder<DeviceEntity>(new BracketDialect()).WithTable("Device")
                .CreateUpdate(x => new DeviceEntity { Port = 80, DeviceName = "G'1" })
                .CreateUpdateWhere(x => x.Id == 3);
            // Each binding pushes key, the dialect's symbol and its own argument's index; the set
            // text is the last binding's, and the UPDATE/SET/WHERE words are hidden text (empty).
            Assert.Equal("DeviceDeviceName'G''1'( Id  = 3)", update.ToSql());
            var sets = new ProbeSets();
            sets.Visit(x => new DeviceEntity { Port = 80, DeviceName = "G'1", Enable = true });
            Assert.Equal(new[] { "@0", "@1", "@2", "Port@0", "DeviceName@1", "Enable@2" }, sets.Parts);

            var delete = new DeleteBuilder<DeviceEntity>(new BracketDialect()).CreateEntityQueryFromSql("Device")
                .CreateEntityQuery(x => x.DeviceId == "a" || x.Enable == true);
            Assert.EndsWith("(( DeviceId  = 'a') OR ( Enable  = True))", delete.ToSql());

            // @1 must not be replaced inside @10.
            delete = new DeleteBuilder<DeviceEntity>(new BracketDialect()).CreateEntityQueryFromSql("Device")
                .CreateEntityQuery(x => x.Port == 100 || x.Port == 101 || x.Port == 102 || x.Port == 103 || x.Port == 104 || x.Port == 105
                    || x.Port == 106 || x.Port == 107 || x.Port == 108 || x.Port == 109 || x.Port == 110);
            Assert.EndsWith("( Port  = 109)) OR ( Port  = 110))", delete.ToSql());
        }

        [Fact]
        public void DataConverterSetsBoolPropertiesFromTrueAndOneOfAnyType()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("Enable", typeof(object));
            foreach (object value in new object[] { true, 1L, 0L, false }) table.Rows.Add(value);
            Assert.Equal(new[] { true, true, false, false }, DataConverter.DataTableToList<DeviceEntity>(table).Select(x => x.Enable));
        }

        [Fact]
        public void SummarizeTableSumsPerKeyWhenNamesHaveSpacesAndValuesQuotes()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("Car No");
            table.Columns.Add("Kind");
            table.Columns.Add("Weight", typeof(decimal));
            table.Rows.Add("O'N", "A", 1.5m);
            table.Rows.Add("O'N", "A", 2m);
            table.Rows.Add("B", "A", 4m);
            var sums = DataConverter.SummarizeTable(table, new List<string> { "Car No" }, "Kind", "Weight");
            Assert.Equal(new[] { "O'N:3.5", "B:4" }, sums.Rows.Cast<System.Data.DataRow>().Select(r => r["Car No"] + ":" + Convert.ToDecimal(r["A"])));
        }

        [Fact]
        public void EmailCheckAcceptsDotsAndHyphens()
        {
            Assert.True(StringHelpers.IsEmailAddress("first.last-name@mail-host.com"));
            Assert.False(StringHelpers.IsEmailAddress("no at sign"));
        }

        [Fact]
        public void TypeMatcherRejectsGenericsWithOtherArguments()
        {
            var match = typeof(DeviceEntity).Assembly.GetType("TypeMatcher").GetMethod("Match");
            bool Matches(Type a, Type b) => (bool)match.Invoke(null, new object[] { a, b, 0 });
            Assert.False(Matches(typeof(List<int>), typeof(List<string>)));
            Assert.True(Matches(typeof(List<>), typeof(List<string>)));
            Assert.True(Matches(typeof(Dictionary<int, string>), typeof(Dictionary<int, string>)));
        }

        [Fact]
        public void TableMetadataComesFromTableAndPrimaryKeyAttributes()
        {
            var black = EntityMap.GetForType(typeof(BlackListEntity));
            Assert.Equal("PresetInfo8", black.Table.TableName);
            Assert.Equal("ID", black.Table.PkName);
            Assert.True(black.Table.AutoIncrement);
            Assert.Equal(new[] { "ID", "Field1", "Field2" }, black.ColumnNames);
            Assert.Equal(new[] { "Field1", "Field2" }, black.GetWritableNames());

            var user = EntityMap.GetForType(typeof(UserEntity2));
            Assert.Equal("Users", user.Table.TableName);
            Assert.Equal("UserId", user.Table.PkName);
            Assert.False(user.Table.AutoIncrement);

            Assert.Equal("TipMessage", EntityMap.GetForType(typeof(TipMessageEntity)).Table.TableName);
            Assert.Equal("PresetInfoEntity", EntityMap.GetForType(typeof(PresetInfoEntity)).Table.TableName);
        }

        [Fact]
        public void FilterRulesBecomeBracketedConditionsWithOperatorTextAndArguments()
        {
            var service = (ProbeService)FormatterServices.GetUninitializedObject(typeof(ProbeService));
            var rules = new List<FilterRule>
            {
                new FilterRule { Field = "", Operator = FilterOperator.Equal, Value = 1 },
                new FilterRule { Field = "DeviceName", Operator = FilterOperator.NotContains, Value = "gate", Logic = FilterLogic.And },
                new FilterRule { Field = "Port", Operator = FilterOperator.Between, Value = "1,5", Logic = FilterLogic.Or },
                new FilterRule { Field = "Id", Operator = FilterOperator.In, Value = new[] { 3, 4 }, Logic = FilterLogic.And },
            };
            var args = new List<object>();
            string sql = service.Where(rules, ref args);
            Assert.Equal(" And ([DeviceName] NOT LIKE @0 Or [Port] BETWEEN @1 AND @2 And [Id] IN (@3,@4))", sql);
            Assert.Equal(new object[] { "%gate%", "1", "5", 3, 4 }, args);

            rules = new List<FilterRule> { new FilterRule { Field = "Port", Operator = FilterOperator.Between, Value = "1" } };
            Assert.ThrowsAny<System.Exception>(() => service.Where(rules, ref args));
        }
    }
}
