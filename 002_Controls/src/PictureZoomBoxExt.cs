using System.Drawing;

namespace Alvimex.Controls
{
    /// <summary>
    /// PictureZoomBox的复制与缩放(同ALVIMEX.Controls.ZoomPictureBoxExt的Copy/Zoom)
    /// </summary>
    internal static class PictureZoomBoxExt
    {
        public static Point Chg(this Point p) => new Point(p.X, p.Y);

        public static PointF Chg(this PointF p) => new PointF(p.X, p.Y);

        public static Size Chg(this Size s) => new Size(s.Width, s.Height);

        public static Size Chg(this Size s, float factor) => new Size((int)(s.Width * factor), (int)(s.Height * factor));

        public static Rectangle Chg(this Rectangle r) => new Rectangle(r.X, r.Y, r.Width, r.Height);
    }
}
