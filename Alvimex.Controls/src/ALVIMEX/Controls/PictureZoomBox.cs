/*
 * A picture box that draws its image into its own rectangle so the user can zoom with the wheel
 * around the cursor, pan by dragging with the left button, and return to the fitted, centered view
 * by right-clicking outside the visible image. Mouse handlers only record state (drag offset, zoom
 * factor and anchor, flags) and call Invalidate. OnPaint, under a lock, checks the flags in the
 * order default view, drag, zoom and computes the new draw rectangle before drawing. ResetVars
 * returns the state to the fitted view; it runs on a new image, when a pan or zoom would leave
 * nothing visible, and after a painting error.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALVIMEX.Controls
{
    public class PictureZoomBox: PictureBox
    {
        /// <summary>
        /// Where the image was last drawn, in client coordinates; it may extend past the client
        /// area when zoomed and is empty until the first paint with an image.
        /// </summary>
        private Rectangle _imageRetangle;
        private Size _lastClientSize;
        /// <summary>
        /// Set by a wheel event and cleared by the paint that applies it; a paint during a drag
        /// does not consume it because the drag branch is checked first.
        /// </summary>
        private bool _isZooming;
        private bool _isDragging;
        private Point _lastDragPoint;

        public event EventHandler ImageZoomed;

        private readonly object _paintLock = new object();
        private bool _isDefaultView = true;
        /// <summary>
        /// Cumulative scale relative to the fitted size, not to the current rectangle: two wheel-up
        /// notches give 1.1 × 1.1 = 1.21, and up then down gives 0.99 rather than 1.
        /// </summary>
        private float _zoomFactor = 1f;
        /// <summary>
        /// Cursor position of the last wheel event; together with _offsetRatio it keeps the same
        /// image point under the cursor after zooming.
        /// </summary>
        private Point _zoomPoint = new Point(0, 0);
        private PointF _offsetRatio = new PointF(0f, 0f);
        /// <summary>
        /// Drag movement accumulated since a paint last applied it.
        /// </summary>
        private Point _dragOffset = new Point(0, 0);

        public PictureZoomBox()
        {
            this.SizeMode = PictureBoxSizeMode.Zoom;
            _lastClientSize = this.ClientSize;
        }


        #region Properties

        public new Image Image
        {
            get => base.Image;
            set
            {
                base.Image = value;
                // A new image starts in the fitted view with factor 1.
                ResetVars();
            }
        }

        /// <summary>
        /// 获取图像的显示矩形（Width可能为空）
        /// </summary>
        public Rectangle ImageRectangle => _imageRetangle.Copy();

        /// <summary>
        /// 获取图像的缩放比例
        /// </summary>
        public float DisplayScale
        {
            get
            {
                // Drawn width over original width: a 2000-pixel image shown 500 wide gives 0.25.
                // Returns 0 without an image, and also before the first paint because the
                // rectangle is still empty.
                float scale = 0;
                int originWidth = Image?.Width ?? 0;
                if (originWidth > 0)
                {
                    scale = (float)_imageRetangle.Width / originWidth;
                }
                return scale;
            }
        }

        #endregion


        #region Overrides

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var p = new Point(e.X, e.Y);
            // Hit tests use only the visible part of the image (client area intersected with the
            // drawn rectangle), so the off-screen part of a zoomed image does not count.
            var rectClientBox = this.ClientRectangle.Copy();
            rectClientBox.Intersect(_imageRetangle);
            if (e.Button == MouseButtons.Left)
            {
                // 图像区域
                if (rectClientBox.Contains(p))
                {
                    // Starts a drag from this point with no pending offset.
                    _lastDragPoint = new Point(e.X, e.Y);
                    _dragOffset = Point.Empty;
                    _isDragging = true;
                    this.Cursor = Cursors.Hand;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right-clicks on the visible image are ignored.
                if (!rectClientBox.Contains(p))
                {
                    _isDefaultView = true;
                    this.Invalidate(); // 空白区域右击，重置原状态
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                // Ends the drag, so later paints no longer take the drag branch.
                _isDragging = false;
                this.Cursor = Cursors.Default;
            }
        }


        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_isDragging)
            {
                _isDefaultView = false;
                var p = new Point(e.X, e.Y);
                // Each move adds the delta since the previous event, so _dragOffset holds the
                // movement not yet applied by a repaint.
                Point lastPoint = _lastDragPoint.Copy();
                var offset = new Point(p.X - lastPoint.X, p.Y - lastPoint.Y);
                _lastDragPoint = p.Copy();
                _dragOffset = new Point(_dragOffset.X + offset.X, _dragOffset.Y + offset.Y);
                // Zero movement skips the repaint.
                if (offset.X * offset.X + offset.Y * offset.Y > 0)
                {
                    this.Invalidate();
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            _isDefaultView = false;
            _zoomPoint = new Point(e.X, e.Y);
            var rect = _imageRetangle.Copy();
            // The ratio is measured against the rectangle as last painted: with X at 100, width
            // 200 and the cursor at 150 it is 0.25.
            _offsetRatio = new PointF((e.X - rect.X) / (float)rect.Width, (e.Y - rect.Y) / (float)rect.Height);
            if (e.Delta > 0)
            {
                // Each event scales by 1.1 up or 0.9 down whatever the size of Delta.
                _zoomFactor *= 1.1F;
            }
            else
            {
                _zoomFactor *= 0.9F;
            }
            _isZooming = true;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                // Painting reads and rewrites the shared view state, so it runs under a lock.
                lock (_paintLock)
                {
                    var image = Image;
                    if (image == null)
                    {
                        //没有图像则清白底
                        base.OnPaint(pe);
                        return;
                    }
                    var clientSize = this.ClientSize;
                    // The fitted rectangle is recomputed on every default-view paint, so resizing
                    // keeps the image fitted and centered.
                    if (_isDefaultView)
                    {
                        //默认显示的矩形
                        _imageRetangle = GetDefaultViewRetangle(image.Size, this.ClientSize);
                        ResetVars();
                    }
                    else
                    {
                        //移动或网格变化时处理
                        Size zoomSize;
                        if (_isDragging)
                        {
                            // drag
                            var rect = _imageRetangle.Copy();
                            // Tests the moved rectangle first; if none of it would fall inside the
                            // client area, the view snaps back to fitted instead of losing the
                            // image.
                            rect.Offset(_dragOffset);
                            rect.Intersect(this.ClientRectangle);
                            if (rect.IsEmpty)
                            {
                                _imageRetangle = GetDefaultViewRetangle(image.Size, this.ClientSize);
                                ResetVars();
                            }
                            else
                            {
                                _imageRetangle.Offset(_dragOffset);
                                // Clearing the offset once applied stops later paints from
                                // applying the same movement twice.
                                _dragOffset = Point.Empty;
                                // 不用计算缩放因子
                            }
                        }
                        else if (_isZooming)
                        {
                            // zoom
                            _isZooming = false;
                            // Fitted size times the cumulative factor, then placed so the anchor
                            // fraction sits under the cursor. Continuing the wheel example, width
                            // 220 gives x = 220 × 0.25 − 150 = −95, so the rectangle starts at 95
                            // and its 0.25 point lands at 95 + 55 = 150.
                            zoomSize = GetScaleSize(image.Size, this.ClientSize).Zoom(_zoomFactor);
                            if (zoomSize.Width > 0 && zoomSize.Height > 0)
                            {
                                PointF offsetRatio = _offsetRatio.Copy();
                                float x = zoomSize.Width * offsetRatio.X - _zoomPoint.X;
                                float y = zoomSize.Height * offsetRatio.Y - _zoomPoint.Y;
                                _imageRetangle = new Rectangle((int)-x, (int)-y, zoomSize.Width, zoomSize.Height);
                                // Raised only when a zoom rectangle is applied, not on fallback,
                                // drag or default-view paints.
                                this.ImageZoomed?.Invoke(this, EventArgs.Empty);
                            }
                            else
                            {
                                // Shrinking until a side truncates to 0 falls back to the fitted
                                // view.
                                _imageRetangle = GetDefaultViewRetangle(image.Size, this.ClientSize);
                                ResetVars();
                            }
                        }
                        else
                        {
                            // 什么都不做，画完会覆盖
                        }
                    }
                    // Every branch, including the empty one, ends by drawing at _imageRetangle, so
                    // a plain repaint redraws the last view.
                    pe.Graphics.DrawImage(image, _imageRetangle);
                }
                _lastClientSize = this.ClientSize.Copy();
            }
            catch (Exception ex)
            {
                // Painting errors reset to the fitted view and are written to the console instead
                // of being thrown.
                ResetVars();
                Console.WriteLine(string.Format("{0},{1}", ex.Message, _imageRetangle));
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Puts every flag back to the fitted view without repainting; the wheel anchor and
        /// _imageRetangle keep their values.
        /// </summary>
        private void ResetVars()
        {
            _isDefaultView = true;
            _zoomFactor = 1;
            _isDragging = false;
            _isZooming = false;
            _dragOffset = Point.Empty;
        }
        private static Rectangle GetDefaultViewRetangle(Size imageSize, Size clientSize)
        {
            // Centers the fitted size: an image fitted to 400 × 200 in a 400 × 300 client starts
            // at (0, 50).
            var size = clientSize;
            var imgSize = GetScaleSize(imageSize, size);
            var pointLeftTop = new Point((size.Width - imgSize.Width) / 2, (size.Height - imgSize.Height) / 2);
            return new Rectangle(pointLeftTop.X, pointLeftTop.Y, imgSize.Width, imgSize.Height);
        }

        /// <summary>
        /// 计算图片放大后的尺寸
        /// </summary>
        /// <returns></returns>
        public static Size CalImageSize(Image image, Size boxSize, double zoomFactor)
        {
            // Same fitting as GetScaleSize with a factor applied, and an empty size for a null
            // image: an 800 × 400 image in a 400 × 300 box with factor 1 gives 400 × 200.
            Size size = new Size(0, 0);
            if (image != null)
            {
                float scale = (float)image.Width / (float)image.Height; //获得了当前图片的高宽比
                //*根据容器与当前图片的比值来判断缩放，可向下或向上*
                if ((float)boxSize.Width / (float)boxSize.Height > scale)
                    size = new Size((int)(boxSize.Height * zoomFactor * scale), (int)(boxSize.Height * zoomFactor));
                else
                    size = new Size((int)(boxSize.Width * zoomFactor), (int)(boxSize.Width * zoomFactor / scale));
            }
            return size;
        }

        /// <summary>
        /// 智能缩放
        /// </summary>
        /// <param name="orgSize">原始大小</param>
        /// <param name="boxSize">目标大小</param>
        /// <returns></returns>
        private static Size GetScaleSize(Size orgSize, Size boxSize)
        {
            Size size = Size.Empty;
            // Fits inside boxSize keeping the aspect ratio: a box relatively wider than the image
            // binds the height, otherwise the width does. A 1000 × 500 image in 400 × 300 compares
            // ratio 2 with 1.33, so it is width-bound at 400 × 200.
            float scale = (float)orgSize.Width / (float)orgSize.Height;//获得了当前图片的高宽比
            if ((float)boxSize.Width / (float)boxSize.Height > scale)
                size = new Size((int)(boxSize.Height * scale), boxSize.Height);
            else
                size = new Size(boxSize.Width, (int)(boxSize.Width / scale));
            return size;
        }
        #endregion
    }

    internal static class ZoomPictureBoxExt
    {
        /// <summary>
        /// Point, Size and Rectangle are structs, so these return equal values with no link to the
        /// source.
        /// </summary>
        public static Point Copy(this Point p) => new Point(p.X, p.Y);

        public static PointF Copy(this PointF p) => new PointF(p.X, p.Y);

        public static Size Copy(this Size s) => new Size(s.Width, s.Height);

        /// <summary>
        /// Each side is scaled and truncated separately: 400 × 201 by 1.5 gives 600 × 301.
        /// </summary>
        public static Size Zoom(this Size s, float factor) => new Size((int)(s.Width * factor), (int)(s.Height * factor));

        public static Rectangle Copy(this Rectangle r) => new Rectangle(r.X, r.Y, r.Width, r.Height);
    }
}
