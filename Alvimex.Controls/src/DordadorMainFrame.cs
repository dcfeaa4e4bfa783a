using System.Windows.Forms;

namespace Alvimex.Controls
{
    /// <summary>
    /// 主界面框架:铺满背景图的双缓冲面板
    /// </summary>
    public class DordadorMainFrame : Panel
    {
        public DordadorMainFrame()
        {
            // Double buffering stops the stretched background from flickering while it is redrawn
            // on resize.
            DoubleBuffered = true;
            BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
