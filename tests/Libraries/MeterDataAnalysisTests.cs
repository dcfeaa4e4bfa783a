using System.Text;
using Xunit;

namespace Alvimex.Tests.Libraries
{
    public class MeterDataAnalysisTests
    {
        // Frame length 12, start STX (2), end ETX (3), 2 decimals, digits in order from index 2, 6 digits.
        private static readonly string[] D2008F = { "12", "2", "3", "2", "", "正序", "2", "6" };

        private static byte[] Frame(string body) => Encoding.ASCII.GetBytes("\u0002" + body + "\u0003");

        [Fact]
        public void ParsesAWeightFromNoiseAndAFrame()
        {
            var param = (string[])D2008F.Clone();
            param[4] = "x";
            var data = new byte[] { 0x30, 0x31 };
            var frame = Frame("+012345000");
            var all = new byte[data.Length + frame.Length];
            data.CopyTo(all, 0);
            frame.CopyTo(all, data.Length);

            Assert.Equal(123.45, new MeterDataAnalysis.MeterDataAnalysis().dataprocessing(all, param), 6);
        }

        [Fact]
        public void MinusSignMakesTheWeightNegativeAndBlankSettingsAreRefused()
        {
            var param = (string[])D2008F.Clone();
            param[4] = "x";
            Assert.Equal(-12.34, new MeterDataAnalysis.MeterDataAnalysis().dataprocessing(Frame("-001234000"), param), 6);
            Assert.Equal(-1, new MeterDataAnalysis.MeterDataAnalysis().dataprocessing(Frame("-001234000"), D2008F));
        }

        [Fact]
        public void LogWriteReturnsWhenTodaysFileCannotBeOpened()
        {
            // A folder in the place of today's log file makes every open fail with access denied.
            string path = System.AppDomain.CurrentDomain.BaseDirectory + "log\\" + System.DateTime.Now.ToString("yyyyMMdd") + ".txt";
            if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
            System.IO.Directory.CreateDirectory(path);
            try
            {
                var write = System.Threading.Tasks.Task.Run(() => new MeterDataAnalysis.MeterDataAnalysis().LogWrite("x"));
                Assert.True(write.Wait(5000));
            }
            finally
            {
                System.IO.Directory.Delete(path);
            }
        }
    }
}
