/*
 * Describes an LED area in pixels by left, top, width and height. Right and Bottom give inclusive
 * edges, so left 16 with width 32 ends at 47. The ushort cast wraps a zero width at left 0 to
 * 65535.
 */
namespace Alvimex.Devices
{
    /// <summary>
    /// LED坐标和矩型
    /// </summary>
    public struct LedRectangle
    {
        public ushort Left;
        public ushort Top;
        public ushort Width;
        public ushort Height;

        public LedRectangle(ushort left, ushort top, ushort width, ushort height)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// 多出一个像素点位,
        /// 例如宽度是10,那么右边坐标是0~9,多出一个点位10.那么右坐标是Left + Width -1;
        /// </summary>
        public ushort Right => (ushort)(this.Left + this.Width - 1);

        /// <summary>
        /// 参考右边坐标
        /// </summary>
        public ushort Bottom => (ushort)(this.Top + this.Height - 1);
    }
}
