using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Alvimex.Controls
{
    /// <summary>
    /// 主界面横幅:标志、标题与菜单标签
    /// </summary>
    public class DordadorBanner : UserControl
    {
        /// <summary>
        /// Docked 100 pixels wide on the left. Zoom keeps the logo's aspect ratio inside that
        /// strip.
        /// </summary>
        private readonly PictureBox pbLogo = new PictureBox { Dock = DockStyle.Left, Width = 100, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Label lblTitle = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(SystemFonts.DefaultFont.FontFamily, 20F) };
        private readonly FlowLayoutPanel flpMenus = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false };
        private string _logoPath;
        private Label[] _menusLabels;

        public DordadorBanner()
        {
            BackColor = Color.Transparent;
            // Docking is laid out from the end of the collection backwards. The logo and the menu
            // panel claim their edges first, and the Fill title takes the space left between them.
            Controls.AddRange(new Control[] { lblTitle, flpMenus, pbLogo });
        }

        public string Title { get => lblTitle.Text; set => lblTitle.Text = value; }

        /// <summary>
        /// 标志图片文件;文件不存在时不显示标志
        /// </summary>
        public string LogoPath
        {
            get => _logoPath;
            set
            {
                _logoPath = value;
                // File.Exists returns false for null or empty paths, so those clear the logo
                // instead of throwing. Image.FromFile keeps the file open while the image is in
                // use.
                pbLogo.Image = File.Exists(value) ? Image.FromFile(value) : null;
            }
        }

        /// <summary>
        /// 横幅右侧的菜单标签
        /// </summary>
        public Label[] MenusLabels
        {
            get => _menusLabels;
            set
            {
                _menusLabels = value;
                // Old labels are removed on every set, including when the new value is null, which
                // leaves the panel empty.
                flpMenus.Controls.Clear();
                if (value != null) flpMenus.Controls.AddRange(value);
            }
        }
    }
}
