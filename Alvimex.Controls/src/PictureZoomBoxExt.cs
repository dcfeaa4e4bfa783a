using System.Drawing;

namespace Alvimex.Controls
{
    /// <summary>
    /// PictureZoomBox的复制与缩放(同ALVIMEX.Controls.ZoomPictureBoxExt的Copy/Zoom)
    /// </summary>
    internal static class PictureZoomBoxExt
    {
        public static Point Copy(this Point p) => new Point(p.X, p.Y);

        public static PointF Copy(this PointF p) => new PointF(p.X, p.Y);

        public static Size Copy(this Size s) => new Size(s.Width, s.Height);

        /// <summary>
        /// The cast truncates toward zero rather than rounding, so a width of 101 at factor 0.5
        /// becomes 50.
        /// </summary>
        public static Size Zoom(this Size s, float factor) => new Size((int)(s.Width * factor), (int)(s.Height * factor));

        public static Rectangle Copy(this Rectangle r) => new Rectangle(r.X, r.Y, r.Width, r.Height);
    }
}
