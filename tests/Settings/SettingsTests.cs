using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Controls;
using Alvimex.Guard;
using Sunny.UI;
using Xunit;

namespace Alvimex.Tests.Settings
{
    public class SettingsTests
    {
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static T Shown<T>(T form) where T : Form
        {
            Tips();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The texts of the tips shown since the last call, which closes them.
        /// </summary>
        private static List<string> Tips()
        {
            var tips = Application.OpenForms.OfType<UIMessageTip>().ToList();
            var texts = tips.Select(t => t.Controls[0].Text).ToList();
            tips.ForEach(t => t.Close());
            return texts;
        }

        [Fact]
        public void GuardSettingsFormShowsOptionsAndWritesEditsBackIntoAppOptionAndTheIni()
        {
            var options = AppOption.Instance;
            var ini = AppRuntime.GetConfig();
            bool inited = ini.Read("SysInited", "LprGuardInited", false);
            uint interval = options.SamePlateInterval;
            bool subStream = options.PreviewBySubStream;
            try
            {
                using (var form = Shown(new GuardSettingsForm()))
                {
                    var txtInterval = Find<TextBox>(form, "buc");
                    var chkSubStream = Find<CheckBox>(form, "btz");
                    var chkInited = Find<CheckBox>(form, "bsm");
                    Assert.Equal(interval.ToString(), txtInterval.Text);
                    Assert.Equal(subStream, chkSubStream.Checked);
                    Assert.Equal(inited, chkInited.Checked);

                    txtInterval.Text = (interval + 60).ToString();
                    chkSubStream.Checked = !subStream;
                    chkInited.Checked = !inited;
                    Find<Button>(form, "bsn").PerformClick();

                    Assert.Equal(interval + 60, options.SamePlateInterval);
                    Assert.Equal(!subStream, options.PreviewBySubStream);
                    Assert.Equal(!inited, ini.Read("SysInited", "LprGuardInited", false));
                    // Storing the options stops at the option table: its repository is built over
                    // DataAccess2, whose settings file name is hidden text. The form stays open.
                    Assert.Contains("OptionDb", Tips().Single());
                    Assert.True(form.Visible);
                }
            }
            finally
            {
                options.SamePlateInterval = interval;
                options.PreviewBySubStream = subStream;
                ini.Write("SysInited", "LprGuardInited", inited);
            }
        }

        [Fact]
        public void GuardSettingsSearchListsMatchingSettingsAndOpensTheirTab()
        {
            using (var form = Shown(new GuardSettingsForm()))
            {
                var search = Find<ComboBox>(form, "bsz");
                var tabs = Find<TabControl>(form, "bso");
                search.Text = "语音播报";
                Find<Button>(form, "bta").PerformClick();
                Assert.Equal(new[] { "启用PC端语音播报", "启用设备端语音播报" }, search.Items.Cast<Control>().Select(c => c.Text));

                search.SelectedIndex = 1;
                Assert.Equal("拍摄设置", tabs.SelectedTab.Text);
            }
        }

        [Fact]
        public void TipEditorFormShowsTheTipTextsAndAppliesEditedOnes()
        {
            var messages = GuardTipMessages.GetInstance();
            try
            {
                using (var form = Shown(new TipEditorForm()))
                {
                    var tipBoxes = All(Find<FlowLayoutPanel>(form, "flowTips")).OfType<LabelTextBox>().ToList();
                    var messageBoxes = All(Find<FlowLayoutPanel>(form, "flowMessages")).OfType<LabelTextBox>().ToList();
                    Assert.Equal(GuardTips.GetInstance().ToTipDictionary().Values, tipBoxes.Select(b => b.Text));
                    Assert.Equal(new[] { "未知车辆", "白名单中的CarNumber", "黑名单中的CarNumber", "有月租的非本车场CarNumber", "不受月租卡管控的CarNumber" },
                        messageBoxes.Select(b => b.Text));

                    Find<TabControl>(form, "tabControl").SelectedIndex = 1;
                    messageBoxes[2].Text = "黑名单车辆";
                    Find<Button>(form, "buttonSave").PerformClick();
                    Assert.Equal("黑名单车辆", messages.Blacklist);
                    // Storing the texts stops at the TipMessage table (DataAccess2's hidden settings
                    // file name), so the save reports no row written.
                    Assert.Equal(new[] { "保存失败,请检查数据是否正确" }, Tips());
                }
            }
            finally
            {
                messages.ApplyDefaultTips();
            }
        }

        [Fact]
        public void LogFormStopsAtThePassageRepository()
        {
            // The passage list is read, added to and saved through PassageRepository.Instance, a
            // field of the form: its construction reads DataAccess2, whose settings file name is
            // hidden text, so the form cannot be created and no passage is added.
            var ex = Assert.Throws<TypeInitializationException>(() => new LogForm());
            Assert.Equal("PassageRepository", ex.TypeName);
            Assert.Equal("DataAccess2", ((TypeInitializationException)ex.InnerException).TypeName);
        }

        [Fact]
        public void NotificationPopupShowsItsTextAtTheBottomRightAndClosesAfterItsSeconds()
        {
            var popup = new NotificationPopup();
            popup.ShowMessage(null, "粤A12345 已入场", 1);
            Application.DoEvents();
            Assert.True(popup.Visible);
            Assert.Equal("粤A12345 已入场", popup.GetMessage());
            Assert.EndsWith("\n粤A12345 已入场", Find<TextBox>(popup, "displayTextBox").Text);
            var area = Screen.PrimaryScreen.WorkingArea;
            Assert.Equal(new System.Drawing.Point(area.Width - popup.Width, area.Height - popup.Height), popup.Location);
            var until = DateTime.Now.AddSeconds(5);
            while (!popup.IsDisposed && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(popup.IsDisposed);
        }

        [Fact]
        public void DbSettingsFormKeepsTypedValuesAndRunsItsConnectionTest()
        {
            using (var form = Shown(new DbSettingsForm()))
            {
                var values = new Dictionary<string, string>
                {
                    ["cboDbType"] = "MySql", ["txtServer"] = "127.0.0.1", ["txtPort"] = "3306",
                    ["txtUserId"] = "guard", ["txtPassword"] = "secret", ["txtDatabase"] = "lpr",
                };
                // Loading the current settings stops at DataAccess2's hidden settings file name.
                Assert.Equal(new[] { "The type initializer for 'DataAccess2' threw an exception." }, Tips());
                foreach (var v in values) Find<Control>(form, v.Key).Text = v.Value;

                Find<Button>(form, "btnSave").PerformClick();
                // The settings file name is hidden text: the save fails and the form keeps the values.
                Assert.Single(Tips());
                Assert.True(form.Visible);
                Assert.All(values, v => Assert.Equal(v.Value, Find<Control>(form, v.Key).Text));

                Find<Button>(form, "btnTest").PerformClick();
                Application.DoEvents();
                // The service that runs the test reads DataAccess2 while it is built, before any
                // provider is looked up, so the test stops there.
                Assert.Equal(new[] { "数据库连接失败：The type initializer for 'DataAccess2' threw an exception." }, Tips());
            }
        }
    }
}
