using System.Drawing;
using System.Windows.Forms;
using Alvimex.Comm;
using Xunit;

namespace Alvimex.Tests.Leftovers
{
    public class LeftoverTests
    {
        private sealed class SizeKeptForm : Form
        {
            public SizeKeptForm()
            {
                this.ConfigSizeByIni();
            }
        }

        [Fact]
        public void LicenseCheckFailsWithNoKeyPluggedIn()
        {
            Assert.False(LicenseCheck.dum());
        }

        [Fact]
        public void FormHelperGivesAFormTheSizeItHadWhenLastClosed()
        {
            try
            {
                using (var form = new SizeKeptForm())
                {
                    form.Show();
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
                new IniFile(FilePath.AppSystemIni).Write(nameof(SizeKeptForm), null, null);
            }
        }
    }
}
