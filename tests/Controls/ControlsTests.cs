using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Controls;
using Xunit;

namespace Alvimex.Tests.Controls
{
    public class ControlsTests
    {
        /// <summary>
        /// This walks depth-first, with each child ahead of its own children. The starting control
        /// itself is not included.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// The form is shown only once however many controls are added. DoEvents runs the pending
        /// messages so each control is laid out before the test reads it.
        /// </summary>
        private static T Shown<T>(Form form, T control) where T : Control
        {
            form.Controls.Add(control);
            if (!form.Visible) form.Show();
            Application.DoEvents();
            return control;
        }

        [Fact]
        public void SqlFieldPanelTurnsFieldOperatorAndValueIntoAParameterisedCondition()
        {
            using (var form = new Form())
            {
                var panel = Shown(form, new SqlFieldPanel());
                panel.FieldList = new[] { new SqlFieldItem("Age", "年龄", typeof(int)), new SqlFieldItem("Name", "姓名", typeof(string)) };
                // Result stays null until an operator and values are set.
                Assert.Null(panel.Result);

                // The operator is looked up in OperatorList by value, so the test does not depend
                // on the order of that list.
                panel.OperatorIndex = panel.OperatorList.ToList().FindIndex(o => o.Operator == SqlFieldOperator.Between);
                panel.FirstValue = "20";
                panel.SecondValue = "30";
                var between = panel.Result;
                // For Between, the second parameter gets a generated name that starts with
                // "Age2_". The test therefore takes whichever key is not the field name.
                var p2 = between.Parameters.Keys.Single(k => k != "Age");
                Assert.Equal("(Age Between @Age And @" + p2 + ")", between.Sql);
                Assert.StartsWith("Age2_", p2);
                // The text values are converted to the field's type, so "20" becomes the int 20.
                Assert.Equal(20, between.Parameters["Age"]);
                Assert.Equal(30, between.Parameters[p2]);

                panel.FieldIndex = 1;
                panel.OperatorIndex = panel.OperatorList.ToList().FindIndex(o => o.Operator == SqlFieldOperator.Include);
                panel.SetValueList(new[] { new BindingItem("未完成", "undone") });
                var include = panel.Result;
                // Include becomes Like with the value wrapped in %, and there are two spaces on
                // each side of Like. The value comes from the BindingItem's second argument, not
                // from its display text.
                Assert.Equal("Name  Like  @Name", include.Sql);
                Assert.Equal("%undone%", include.Parameters["Name"]);
            }
        }

        [Fact]
        public void SqlTimePanelGivesATimeRangeWithDateTimeParameters()
        {
            using (var form = new Form())
            {
                var panel = Shown(form, new SqlTimePanel());
                panel.FieldList = new[] { new SqlFieldItem("InTime", "入场时间", typeof(DateTime)) };
                var day = new DateTime(2024, 5, 10);
                panel.FirstValue = day;
                // The range covers the whole day, from 2024-05-10 00:00:00 to 23:59:59.
                panel.SecondValue = day.AddDays(1).AddSeconds(-1);
                var result = ((ISqlQuery)panel).Result;
                // Unlike SqlFieldPanel, the second time parameter is just the field name plus "2",
                // with no generated suffix.
                Assert.Equal("(InTime Between @InTime And @InTime2)", result.Sql);
                Assert.Equal(day, result.Parameters["InTime"]);
                Assert.Equal(day.AddDays(1).AddSeconds(-1), result.Parameters["InTime2"]);
            }
        }

        [Fact]
        public void SqlFieldConditionBuildsTheWhereTextOfItsOperator()
        {
            using (var form = new Form())
            {
                var condition = Shown(form, new SQLFieldCondition { ValueType = SQLFieldCondition.ValueControlType.AnyText });
                condition.FieldItems = new Dictionary<string, string> { ["car_number"] = "车牌" };
                condition.FieldIndex = 0;
                // The value box is taken as the first TextBox in depth-first order.
                var value = All(condition).OfType<TextBox>().First();
                value.Text = "O'Neil";
                condition.SqlOperator = SQLFieldCondition.SqlOperators.Equal;
                // This condition writes literal SQL rather than parameters. A single quote is
                // doubled, so O'Neil becomes 'O''Neil'.
                Assert.Equal("car_number = 'O''Neil'", condition.SqlEx);
                value.Text = "5";
                condition.SqlOperator = SQLFieldCondition.SqlOperators.LargeThan;
                // Under AnyText even a number is quoted as text.
                Assert.Equal("car_number > '5'", condition.SqlEx);
                condition.SqlOperator = SQLFieldCondition.SqlOperators.Between;
                // Between and None both give an empty string, not a partial condition.
                Assert.Equal(string.Empty, condition.SqlEx);
                condition.SqlOperator = SQLFieldCondition.SqlOperators.None;
                Assert.Equal(string.Empty, condition.SqlEx);
            }
        }

        [Fact]
        public void DtPageControlShowsOnePageOfTheTableAndDtPageMovesBetweenPages()
        {
            // 25 rows at 10 per page make 3 pages, and the last page holds ids 20 to 24.
            var table = new DataTable();
            table.Columns.Add("id", typeof(int));
            for (int i = 0; i < 25; i++) table.Rows.Add(i);
            using (var form = new Form())
            {
                var grid = Shown(form, new DataGridView());
                var pager = Shown(form, new DTPageControl { Grid = grid, PageSize = 10 });
                pager.DataSource = table;
                var shown = (DataTable)grid.DataSource;
                Assert.Equal(Enumerable.Range(0, 10), shown.Rows.Cast<DataRow>().Select(r => (int)r["id"]));
                // Changing PageSize pages the data again from the first page.
                pager.PageSize = 5;
                Assert.Equal(5, pager.PageSize);
                Assert.Equal(Enumerable.Range(0, 5), ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => (int)r["id"]));
            }

            var page = new DTPage { PageSize = 10, DataSource = table };
            Assert.Equal(3, page.TotalPages);
            page.NextPage();
            Assert.Equal(10, (int)page.PageData.Rows[0]["id"]);
            page.LastPage();
            Assert.Equal(Enumerable.Range(20, 5), page.PageData.Rows.Cast<DataRow>().Select(r => (int)r["id"]));
            // A page number past TotalPages is clamped to the last page, 3.
            page.CurrPageNum = 4;
            Assert.Equal(3, page.CurrPageNum);
        }

        [Fact]
        public void OptionalListMovesItemsBetweenItsLists()
        {
            using (var form = new Form())
            {
                var list = Shown(form, new OptionalList());
                // Keys listed in the second argument start on the right. The rest stay on the left
                // in their original order.
                list.SetListItems(new Dictionary<string, string> { ["a"] = "A", ["b"] = "B", ["c"] = "C" }, new[] { "b" }, true);
                Assert.Equal(new[] { "a", "c" }, list.LeftItems.Cast<KeyValuePair<string, string>>().Select(x => x.Key));
                Assert.Equal(new[] { "b" }, list.RightItems.Cast<KeyValuePair<string, string>>().Select(x => x.Key));

                // The left ListBox is found by its Items collection, not by name or position.
                var left = All(list).OfType<ListBox>().Single(lb => lb.Items == list.LeftItems);
                // Index 1 of the left list is "c". The move appends it after "b" on the right.
                left.SelectedIndex = 1;
                list.Buttons[1].PerformClick();
                Assert.Equal(new[] { "b", "c" }, list.RightItems.Cast<KeyValuePair<string, string>>().Select(x => x.Key));
                Assert.Equal(new[] { "a" }, list.LeftItems.Cast<KeyValuePair<string, string>>().Select(x => x.Key));

                // Buttons[4] moves every item back to the left list.
                list.Buttons[4].PerformClick();
                Assert.Empty(list.RightItems);
                Assert.Equal(3, list.LeftItems.Count);
            }
        }
    }
}
