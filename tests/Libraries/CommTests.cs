using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;
using Xunit;

namespace Alvimex.Tests.Libraries
{
    public class CommTests
    {
        private static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);

        [Fact]
        public void IniFileWritesAndReadsBackValuesSectionsAndKeys()
        {
            var ini = new IniFile(TempFile(".ini"));
            Assert.True(ini.Write("Db", "Server", "127.0.0.1"));
            Assert.True(ini.Write("Db", "Port", 3306));
            Assert.True(ini.Write("App", "Title", "门岗"));

            Assert.Equal("127.0.0.1", ini.Read("Db", "Server", ""));
            Assert.Equal(3306, ini.Read("Db", "port", 0));
            Assert.Equal("门岗", ini.Read("App", "Title", ""));
            Assert.Equal("none", ini.Read("App", "Missing", "none"));
            Assert.Equal(new[] { "Db", "App" }, ini.GetSections());
            Assert.Equal(new[] { "Server", "Port" }, ini.GetKeys("Db"));

            ini.Write("Db", "Server", null);
            Assert.Equal(new[] { "Port" }, ini.GetKeys("Db"));
        }

        [Fact]
        public void IniFileGrowsItsBufferForLongValues()
        {
            var ini = new IniFile(TempFile(".ini"));
            var text = new string('x', 3000);
            ini.Write("S", "K", text);
            Assert.Equal(text, ini.Read("S", "K", ""));
        }

        [Fact]
        public void KdImageKeepsThePictureThroughAKdFile()
        {
            byte[] png;
            using (var bmp = new Bitmap(3, 2))
            using (var ms = new MemoryStream())
            {
                bmp.SetPixel(1, 1, Color.Red);
                bmp.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            var kd = TempFile(".kd");
            KDImage.EncodeFromBytes(png, kd);

            Assert.NotEqual(png, File.ReadAllBytes(kd));
            Assert.Equal(png, KDImage.DecodeToBytes(kd));
            using (var image = (Bitmap)KDImage.DecodeToImage(kd))
            {
                Assert.Equal(new Size(3, 2), image.Size);
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(1, 1).ToArgb());
            }
            File.Delete(kd);
        }

        [Fact]
        public void MultiLanguageTranslatesWithPrefixAndFallsBackToTheDefault()
        {
            var lang = MultiLanguage.Instance;
            // Enum words get their description as the default-language text.
            Assert.Equal("已出场", lang.Trans(LangWords.Completed));

            lang.UpdateCustLang("TestForm_BtnOk", "确定");
            Assert.Equal("确定", lang.TransWithPrefix("TestForm", "BtnOk"));
            Assert.Equal("默认", lang.TransWithPrefix("TestForm", "NoSuchKey", "默认"));
            Assert.Equal("NoSuchKey", lang.TransWithPrefix("TestForm", "NoSuchKey"));

            // An override file that cannot be read whole is left as it is, not rewritten with part
            // of it. The read error's message box is closed from another thread.
            using (var writer = new System.Resources.ResXResourceWriter(lang.CustLangFile)) writer.AddResource("A", "1");
            string text = File.ReadAllText(lang.CustLangFile).Replace("</root>", "<data name=\"B\" type=\"No.Such.Type, NoSuchAssembly\"><value>x</value></data></root>");
            File.WriteAllText(lang.CustLangFile, text);
            var closer = new System.Threading.Timer(_ =>
            {
                foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToArray())
                    box.BeginInvoke((Action)box.Close);
            }, null, 300, 300);
            lang.UpdateCustLang("D", "4");
            closer.Dispose();
            Assert.Equal(text, File.ReadAllText(lang.CustLangFile));
            File.Delete(lang.CustLangFile);
        }
    }
}
