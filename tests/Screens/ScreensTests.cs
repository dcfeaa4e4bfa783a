using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alvimex.Comm;
using Alvimex.Controls;
using Alvimex.Entity;
using Alvimex.Guard;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Alvimex.Tests.Screens
{
    public class ScreensTests
    {
        /// <summary>
        /// Reads a private instance field by name. A renamed or missing field makes GetField return
        /// null, and the test then fails with a NullReferenceException.
        /// </summary>
        private static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Invokes a private instance method by name. Exceptions thrown inside it arrive wrapped in
        /// a TargetInvocationException.
        /// </summary>
        private static object Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        private static string TempDir()
        {
            // The folder name comes from a fresh Guid, so every call gets an empty folder of its
            // own.
            string dir = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Saves a picture of the given width into the record's day folder.</summary>
        private static string Picture(string root, string name, int width)
        {
            // The day folder comes from the name's first 4, 6 and 8 characters.
            // "2024051012345_in.jpg" lands in 2024/202405/20240510. A name shorter than eight
            // characters throws ArgumentOutOfRangeException.
            string folder = Path.Combine(root, name.Substring(0, 4), name.Substring(0, 6), name.Substring(0, 8));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            // The height is always 8. Only the width differs, and the tests use it to tell
            // pictures apart.
            using (var bmp = new Bitmap(width, 8))
            {
                bmp.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        [Fact]
        public void MainFormKeepsItsConditionsInTheFiltersIni()
        {
            // Load fills the conditions from the car plan table, which sits behind hidden text, so
            // the test hands them the field list and drives the ini path directly.
            File.Delete(TableFilters.IniPath);
            var fields = new Dictionary<string, string> { { "car_number", "车牌" }, { "consignee", "收货单位" }, { "variety", "品种" }, { "memo1", "备注" } };
            Func<MainForm, SQLFieldCondition[]> conditions = form =>
            {
                var list = Enumerable.Range(1, 4).Select(i => Get<SQLFieldCondition>(form, "condition" + i)).ToArray();
                foreach (var c in list) c.FieldItems = fields;
                // Replaces the form's conditions array, so Save and Load work on the four that
                // were given the field list.
                form.GetType().GetField("conditions", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, list);
                return list;
            };
            using (var form = new MainForm())
            {
                var saved = conditions(form);
                // Only conditions 0 and 2 are changed. The others keep index 0, which gives the
                // expected restore of {3, 0, 1, 0}.
                saved[0].FieldIndex = 3;
                saved[2].FieldIndex = 1;
                saved[2].OperatorIndex = 2;
                Call(form, "SaveConditions");
            }
            // Ini keys count from zero: condition0 holds the first condition's field index.
            Assert.Contains("condition0=3", File.ReadAllText(TableFilters.IniPath));
            // A second form proves the values come back from the file and not from the first
            // form's state.
            using (var form = new MainForm())
            {
                var restored = conditions(form);
                Call(form, "LoadConditions");
                Assert.Equal(new[] { 3, 0, 1, 0 }, restored.Select(c => c.FieldIndex));
                Assert.Equal(2, restored[2].OperatorIndex);
            }
        }

        [Fact]
        public void DataBrowserFormReadsSpreadsheetsWithHeaderNumbersAndDates()
        {
            string dir = TempDir();
            var day = new DateTime(2024, 5, 10);
            // The same sheet is written once as xlsx and once as xls, so both workbook formats are
            // read.
            foreach (IWorkbook book in new IWorkbook[] { new XSSFWorkbook(), new HSSFWorkbook() })
            {
                string path = Path.Combine(dir, book is XSSFWorkbook ? "plan.xlsx" : "plan.xls");
                ISheet sheet = book.CreateSheet("plan");
                IRow head = sheet.CreateRow(0);
                head.CreateCell(0).SetCellValue("车牌");
                head.CreateCell(1).SetCellValue("重量");
                head.CreateCell(2).SetCellValue("日期");
                IRow row = sheet.CreateRow(1);
                row.CreateCell(0).SetCellValue("粤A12345");
                row.CreateCell(1).SetCellValue(12.5);
                ICell date = row.CreateCell(2);
                date.SetCellValue(day);
                ICellStyle style = book.CreateCellStyle();
                // Built-in format 14 is Excel's short date, so the cell reads as a date and not as
                // a serial number.
                style.DataFormat = 14;
                date.CellStyle = style;
                // Row 2 is never created, and row 3 gets only its first cell.
                sheet.CreateRow(3).CreateCell(0).SetCellValue("粤B00001");
                using (var stream = File.Create(path))
                {
                    book.Write(stream);
                }

                DataTable table = DataBrowserForm.ReadSpreadsheet(path, true);
                Assert.Equal(new[] { "车牌", "重量", "日期" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // The missing row 2 is skipped; the cells missing from row 3 read as empty text.
                Assert.Equal(2, table.Rows.Count);
                // The number comes back as text "12.5". The date is compared through
                // DateTime.ToString, so it follows the current culture.
                Assert.Equal(new object[] { "粤A12345", "12.5", day.ToString() }, table.Rows[0].ItemArray.Select(x => x.ToString()));
                Assert.Equal(new object[] { "粤B00001", "", "" }, table.Rows[1].ItemArray);

                DataTable plain = DataBrowserForm.ReadSpreadsheet(path, false);
                // Without a header row the columns are named F1, F2 and so on, and the header line
                // becomes the first data row.
                Assert.Equal("F1", plain.Columns[0].ColumnName);
                Assert.Equal("车牌", plain.Rows[0][0]);
            }
            // A missing file gives null instead of throwing.
            Assert.Null(DataBrowserForm.ReadSpreadsheet(Path.Combine(dir, "missing.xlsx"), true));
        }

        [Fact]
        public void PictureFilesFindsTheRecordsPicturesInItsDayFolder()
        {
            string root = TempDir();
            string first = Picture(root, "2024051012345_in.jpg", 8);
            string second = Picture(root, "2024051012345_out.jpg", 8);
            // This picture belongs to another record on the same day and must not be found.
            Picture(root, "2024051099999_in.jpg", 8);
            // This file has the record's name but is not a picture, and it must not be listed.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(first), "2024051012345.txt"), "");

            // The result is sorted because the search order is not part of the check.
            var found = PictureFiles.Instance.FindPictureFiles("2024051012345", root).Select(Path.GetFileName).OrderBy(x => x);
            Assert.Equal(new[] { Path.GetFileName(first), Path.GetFileName(second) }, found);
            // Eight characters or fewer name no day folder.
            Assert.Empty(PictureFiles.Instance.FindPictureFiles("20240510", root));
        }

        [Fact]
        public void GateLogFormShowsTheSelectedLogWithItsPicturesAndChecksTheRange()
        {
            string root = TempDir();
            // This is a setting on the shared AppOption singleton, so it is visible to every test
            // in the process.
            AppOption.Instance.GateLogPictureDir = root;
            Picture(root, "2024051012345_a.jpg", 16);
            // Each picture has a different width, so each picture box can be matched to its file.
            Picture(root, "2024051012345_b.jpg", 24);
            using (var form = new GateLogForm())
            {
                var grid = Get<DataGridView>(form, "dgvHistory");
                var logs = new[]
                {
                    new GatesLogEntity { serial_number = "2024051012345", lane_name = "东门", message = "手动开闸", created_by = "admin" },
                    new GatesLogEntity { serial_number = "2024051100001", lane_name = "西门" },
                };
                // Binding selects the first row, and that fills the detail text and both pictures.
                grid.DataSource = logs.ToBindingCollection();

                string detail = Get<TextBox>(form, "txtHistoryDetail").Text;
                Assert.Contains("通道名称：东门", detail);
                Assert.Contains("日志内容：手动开闸", detail);
                var widths = new[] { "pbxBeforeCapture", "pbxAfterCapture" }.Select(n => Get<PictureBox>(form, n).BackgroundImage.Width);
                // The widths are sorted because which box shows which picture is not part of the
                // check.
                Assert.Equal(new[] { 16, 24 }, widths.OrderBy(x => x));

                // The second log has no pictures, so moving to it clears the boxes.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Assert.Null(Get<PictureBox>(form, "pbxBeforeCapture").BackgroundImage);

                Get<DateTimePicker>(form, "dtpEndTime").Value = DateTime.Today;
                // The begin time is set one day after the end time.
                Get<DateTimePicker>(form, "dtpBeginTime").Value = DateTime.Today.AddDays(1);
                Assert.False(form.IsRangeValid());
                Assert.Equal("开始时间必须小于结束时间", Get<TextBox>(form, "txtHistoryDetail").Text);
            }
        }

        [Fact]
        public void DayLogFormShowsTheSelectedLogAndOffersItsReference()
        {
            using (var form = new DayLogForm())
            {
                var grid = Get<DataGridView>(form, "dataGridView1");
                var log = new DayLogEntity { stationid = "PC-01", editor = "admin", editdate = new DateTime(2024, 5, 10, 12, 0, 0), logtext = "补录记录 <2024051012345> 完成", app = "guard" };
                grid.DataSource = new[] { log }.ToBindingCollection();
                Assert.Contains("PC-01", Get<TextBox>(form, "textView").Text);

                // Calls the handler directly. Opening the menu takes the item texts from the
                // current log.
                Call(form, "contextMenuStrip1_Opening", null, new System.ComponentModel.CancelEventArgs());
                var copy = Get<ToolStripMenuItem>(form, "tsmiCopy");
                // The <...> reference found in the log text is wrapped in 《》 in the menu item.
                Assert.Equal("复制《<2024051012345>》", copy.Text);
                Assert.Equal("删除来自PC-01的所有日志", Get<ToolStripMenuItem>(form, "txtDelSameStation").Text);

                Get<DateTimePicker>(form, "dtpFrom").Value = DateTime.Today.AddDays(1);
                Get<DateTimePicker>(form, "dtpTo").Value = DateTime.Today;
                Assert.False(form.IsTimeRangeValid());
            }
        }

        [Fact]
        public void DetailFormListsTheGridRowsHeadersAndValues()
        {
            using (var host = new Form())
            {
                // With no new-row placeholder, the added row is the only row.
                var grid = new DataGridView { AllowUserToAddRows = false };
                grid.Columns.Add("car", "车牌");
                // The header is empty, so the detail falls back to the column Name "paid".
                grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "paid", HeaderText = "" });
                host.Controls.Add(grid);
                host.Show();
                grid.Rows.Add("粤A12345", true);

                DetailForm.ShowGridRow(grid.Rows[0]);
                // ShowGridRow does not return the form, so it is looked up among the open forms.
                // Single fails if one is left open from earlier.
                var detail = Application.OpenForms.OfType<DetailForm>().Single();
                var texts = ControlsOf(detail).OfType<TextBox>().Select(t => t.Text).ToArray();
                // Text boxes come in control order: header, value, then the check box column's
                // name. That column's value is shown as a CheckBox.
                Assert.Equal(new[] { "车牌", "粤A12345", "paid" }, texts);
                Assert.True(ControlsOf(detail).OfType<CheckBox>().Single().Checked);
                detail.Close();
            }
        }

        /// <summary>
        /// Lists all nested controls depth-first, each parent before its children.
        /// </summary>
        private static IEnumerable<Control> ControlsOf(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(ControlsOf(x)));

        [Fact]
        public void ImageViewerFormShowsEveryPicture()
        {
            string root = TempDir();
            var paths = new[] { Picture(root, "2024051012345_a.jpg", 16), Picture(root, "2024051012345_b.jpg", 24) };
            using (var form = new ImageViewerForm(paths))
            {
                form.Show();
                // DoEvents lets the load and show handlers run before the viewer is read.
                Application.DoEvents();
                var images = Get<UcImagesViewer>(form, "_iva").ImageList.ToArray();
                Assert.Equal(new[] { "2024051012345_a.jpg", "2024051012345_b.jpg" }, images.Select(i => i.Name));
                Assert.Equal(new[] { 16, 24 }, images.Select(i => i.Image.Width));
            }
        }

        [Fact]
        public void ReportScreensOpenTheReportTemplate()
        {
            string dir = TempDir();
            Directory.CreateDirectory(Path.Combine(dir, "Tmpl"));
            const string frx = "<Report><Dictionary><Parameter Name=\"Station\"/></Dictionary><ReportPage Name=\"Page1\"><DataBand Name=\"Data1\"><TextObject Name=\"Text1\" Text=\"过车记录\"/><TextObject Name=\"Text2\" Text=\"[Station]\"/></DataBand></ReportPage></Report>";
            File.WriteAllText(Path.Combine(dir, "Tmpl", "Report.frx"), frx);
            // This .frx holds only a Locale element. After SetLocale(EnUs), its Name is read as
            // the designer's locale.
            File.WriteAllText(Path.Combine(dir, "Tmpl", "Report.Passage.EmergencyPass.EntryStandby.frx"), "<Locale Name=\"English\"/>");
            string cwd = Environment.CurrentDirectory;
            // The template path is relative, so the current directory is switched and then
            // restored in finally. The setting is process-wide.
            Environment.CurrentDirectory = dir;
            try
            {
                using (var designer = new ReportDesignerForm("Tmpl/Report.frx"))
                {
                    designer.SetLocale(ReportLocale.EnUs);
                    designer.Show();
                    Application.DoEvents();
                    var control = Get<FastReport.Design.StandardDesigner.DesignerControl>(designer, "designerControl1");
                    Assert.Equal("Page1", (string)control.Report.Document.Root.Element("ReportPage").Attribute("Name"));
                    Assert.Equal("English", (string)FastReport.Utils.Res.Locale.Root.Attribute("Name"));
                }
                using (var preview = new ReportPreviewForm())
                {
                    preview.Show();
                    Application.DoEvents();
                    var lines = ControlsOf(preview).OfType<FastReport.Preview.PreviewControl>().Single().Lines;
                    // The preview lists each text object's Text as written, with [Station] left
                    // unreplaced.
                    Assert.Equal(new[] { "过车记录", "[Station]" }, lines);
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        private sealed class SizeKeptForm : Form
        {
            public SizeKeptForm()
            {
                // The saved size is applied at construction. As this test shows, the size is
                // recorded when the form closes.
                this.ConfigSizeByIni();
            }
        }

        [Fact]
        public void FormHelperGivesAFormTheSizeItHadWhenLastClosed()
        {
            try
            {
                using (var form = new SizeKeptForm())
                {
                    form.Show();
                    // The size is set after Show, so it is the size the form has when it closes.
                    form.Size = new Size(431, 297);
                    form.Close();
                }
                using (var form = new SizeKeptForm())
                {
                    Assert.Equal(new Size(431, 297), form.Size);
                }
            }
            finally
            {
                // Clears the entry kept under this form's class name, so a later run does not
                // start from this size.
                new IniFile(FilePath.AppSystemIni).Write(nameof(SizeKeptForm), null, null);
            }
        }
    }
}
