/*
 * Shows an image fitted and centered in the control, zooms it around the cursor with the mouse
 * wheel, pans it by a left-button drag, and refits it after a right click outside the image. The
 * mouse handlers only record state in shared fields (autoFit, isDrag with currentOffset, needZoom
 * with zoomScale, wheelLocation and imageCenterPoint) and then call Invalidate. OnPaint consumes
 * that state, recomputes imageRectangle in client coordinates and draws the image into it.
 * Refitting takes precedence over dragging, and dragging over a pending zoom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvimex.Controls
{/// <summary> 
    /// 一个支持放大镜功能的图片显示框 
    /// </summary> 
    public class PictureZoomBox : PictureBox
    {
        #region 字段 
        /// <summary>  
        /// 实际显示图片的内容部分的尺寸  
        /// </summary>  
        private Rectangle imageRectangle; 
        /// <summary>
        /// Taken only around the work in OnPaint.
        /// </summary>
        private readonly object imageMutex = new object();
        private Size oldClientSize;
        /// <summary>
        /// Starts true so the first paint with an image fits it; while it stays true, every paint
        /// recomputes the fitted rectangle.
        /// </summary>
        private bool autoFit = true;
        /// <summary>  
        /// 图像的缩放比例  
        /// </summary>  
        private float zoomScale = 1;

        /// <summary>  
        /// 鼠标滚轮所在的位置，缩放图形时作为图形中心  
        /// </summary>  
        private System.Drawing.Point wheelLocation = new Point(0, 0);

        /// <summary>  
        /// 图形中心点在图形中的比例位置  
        /// </summary>  
        private PointF imageCenterPoint = new PointF(0, 0);

        /// <summary>  
        /// 图形是否需要缩放  
        /// </summary>  
        private bool needZoom;

        /// <summary>  
        /// 是否处于拖动图像中  
        /// </summary>  
        private bool isDrag;

        /// <summary>  
        /// 鼠标点下时的位置  
        /// </summary>  
        private Point mousePoint;

        /// <summary>  
        /// 当前图形的偏移量  
        /// </summary>  
        private Point currentOffset = new Point(0, 0);
        #endregion

        #region 构造函数
        /// <summary> 
        /// 创建PictureZoomBox的实例 
        /// </summary> 
        public PictureZoomBox()
        {
            // 显示模式为zoom 
            this.SizeMode = PictureBoxSizeMode.Zoom;
            this.oldClientSize = this.ClientSize;
        }
        #endregion

        #region 事件
        /// <summary>  
        /// ImageZoomed 事件在图片放大时引发。  
        /// </summary>  
        public event EventHandler ImageZoomed;
        #endregion
        #region 属性
        /// <summary>
        /// Hides the base property rather than overriding it, so only assignments through this type
        /// reset the view; the next paint then fits the new image.
        /// </summary>
        public Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
                this.AutoFit();
            }
        }
        /// <summary>
        /// Position and size of the image as last painted, in client coordinates; when zoomed in,
        /// its origin can be negative and it can extend past the client area.
        /// </summary>
        public Rectangle ImageRectangle
        {
            get
            {
                // A copy of the value is returned.
                return imageRectangle.Copy();
            }
        }
        /// <summary>  
        /// 显示的图像大小与原图像大小的比值，小于1：缩小显示，等于1：原始尺寸，大于1：放大显示  
        /// </summary>  
        public float DisplayScale
        {
            get
            {
                // A 1000-pixel-wide image drawn 500 pixels wide gives 0.5, and no image gives 0;
                // imageRectangle changes only in OnPaint, so this reflects the last paint.
                float scale = 0.0f;
                var image = Image;
                int imgWidth = image?.Width  ?? 0;
                if(imgWidth > 0)
                {
                    scale = (float)imageRectangle.Width / (float)imgWidth;
                }
                return scale;
            }
        }
        #endregion
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var testPoint = new Point(e.X, e.Y);
            // Only the part of the image inside the client area counts as a hit. A left press
            // there starts a drag and discards any unpainted offset; a right press outside it
            // requests a refit, and one inside does nothing.
            Rectangle visibleImgRect = imageRectangle.Copy();
            visibleImgRect.Intersect(this.ClientRectangle);
            if(e.Button == MouseButtons.Left)
            {
                if(visibleImgRect.Contains(testPoint))
                {
                    mousePoint = new Point(e.X, e.Y);
                    currentOffset = Point.Empty;
                    isDrag = true;
                    this.Cursor = Cursors.Hand;
                }
            }
            else if(e.Button == MouseButtons.Right)
            {
                if(!visibleImgRect.Contains(testPoint))
                {
                    autoFit = true;
                    this.Invalidate();
                }
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if(e.Button == MouseButtons.Left)
            {
                // Ends the drag, so later moves no longer change currentOffset.
                isDrag = false;
                this.Cursor = Cursors.Default;
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if(this.isDrag)
            {
                // Clearing autoFit stops the next paint from refitting over the drag.
                autoFit = false;
                Point newPoint = new Point(e.X, e.Y);
                var p0 = new Point(mousePoint.X, mousePoint.Y).Copy();
                // The difference is taken from the previous move event, not from the press point,
                // and steps are accumulated until the next paint applies them.
                Point diffPoint = new Point(newPoint.X - p0.X, newPoint.Y - p0.Y);
                this.mousePoint = newPoint.Copy();
                this.currentOffset = new Point(currentOffset.X + diffPoint.X, currentOffset.Y + diffPoint.Y);
                // Repaints only when the pointer actually moved.
                if(diffPoint.X * diffPoint.X + diffPoint.Y * diffPoint.Y > 0)
                {
                    this.Invalidate();
                }
            }
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            autoFit = false;
            wheelLocation = new Point(e.X, e.Y);
            Rectangle visibleImgRect = imageRectangle.Copy();
            // The cursor as a fraction of the image rectangle: with X = 100, width 400 and the
            // cursor at 300, the horizontal fraction is 0.5; a cursor outside the image gives a
            // value outside 0 to 1.
            imageCenterPoint = new PointF((float)(e.X - visibleImgRect.X) / (float)visibleImgRect.Width, (float)(e.Y - visibleImgRect.Y) / (float)visibleImgRect.Height);
            // Each event scales by a fixed step whatever the size of Delta; zoomScale is relative
            // to the fitted size, so two steps up give 1.21 times the fitted size, and AutoFit
            // returns it to 1.
            if(e.Delta > 0)
            {
                // 鼠标向上，放大
                zoomScale *= 1.1f;
            }
            else
            {
                // 鼠标向下，缩小
                zoomScale *= 0.9f;
            }
            needZoom = true;
            this.Invalidate();
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                lock(imageMutex)
                {
                    if(Image == null)
                    {
                        base.OnPaint(pe);
                    }
                    else
                    {
                        Size picSize = Image.Size;
                        Size clientSize = this.ClientSize;
                        // A wheel zoom made during a drag waits, with needZoom still set, for the
                        // first paint after the drag ends.
                        if(autoFit)
                        {
                            imageRectangle = GetImageRectangle(picSize, clientSize);
                            // Resets zoomScale to 1 after a right-click refit, so the next wheel
                            // step starts again from the fitted size.
                            this.AutoFit();
                        }
                        else
                        {
                            if(isDrag)
                            {
                                // If the offset would move the image wholly out of the client
                                // area, the image is refitted instead; otherwise the offset is
                                // applied and then consumed.
                                Rectangle visibleImgRect = imageRectangle.Copy();
                                visibleImgRect.Offset(currentOffset);
                                visibleImgRect.Intersect(this.ClientRectangle);
                                if(visibleImgRect.IsEmpty)
                                {
                                    imageRectangle = GetImageRectangle(picSize, clientSize);
                                    this.AutoFit();
                                }
                                else
                                {
                                    imageRectangle.Offset(currentOffset);
                                }
                                currentOffset = Point.Empty;
                            }
                            else if(needZoom)
                            {
                                needZoom = false;
                                // The fitted size is passed through Zoom with zoomScale.
                                Size newImageSize = GetSizeInBox(picSize, clientSize).Zoom(zoomScale);
                                if(newImageSize.Width > 0 && newImageSize.Height > 0)
                                {
                                    PointF scaledCenter = imageCenterPoint.Copy();
                                    // Keeps the same fraction of the image under the cursor: width
                                    // 440, fraction 0.5 and cursor X 300 give x1 = 220 - 300 =
                                    // -80, so the image starts at X = 80.
                                    float x1 = newImageSize.Width * scaledCenter.X - wheelLocation.X;
                                    float y1 = newImageSize.Height * scaledCenter.Y - wheelLocation.Y;
                                    imageRectangle = new Rectangle((int)-x1, (int)-y1, newImageSize.Width, newImageSize.Height);
                                    this.ImageZoomed?.Invoke(this,  EventArgs.Empty);
                                }
                                else
                                {
                                    // After enough zoom-out steps the truncated size reaches zero,
                                    // and the view is refitted instead of drawing an empty
                                    // rectangle.
                                    imageRectangle = GetImageRectangle(picSize, clientSize);
                                    this.AutoFit();
                                }
                            }
                        }
                        pe.Graphics.DrawImage(Image, imageRectangle);
                    }
                }
                oldClientSize = this.ClientSize.Copy();
            }
            catch (Exception ex)
            {
                // Any failure resets the flags so that the next paint refits; the message goes to
                // the console, not to the caller.
                this.AutoFit();
                Console.WriteLine($"OnPaintError: {ex.Message}, imgRec={imageRectangle}");
            }
        }

        /// <summary>
        /// Resets the zoom and drag state and requests fitting but computes nothing; the next
        /// OnPaint rebuilds the rectangle.
        /// </summary>
        private void AutoFit()
        {
            autoFit = true;
            zoomScale = 1;
            isDrag = false;
            needZoom = false;
        }

        /// <summary>
        /// 该方法计算图片在不改变长宽比值并在指定区域中完全显示时的大小和位置
        /// </summary>
        /// <param name="imageSize">图像大小</param>
        /// <param name="boxSize">放图像的框大小</param>
        /// <returns>图像长宽比不变的情况下能够达到框内最大时的大小与放置图像的偏移量</returns>
        private static Rectangle GetImageRectangle(Size imageSize, Size boxSize)
        {
            var size = boxSize;
            Size boxInSize = GetSizeInBox(imageSize, size);
            // Centers the fitted size in the box: an 800x600 image in a 500x400 box fits to
            // 500x375 and is offset by (0, 12).
            Point offsetPoint = new Point((size.Width - boxInSize.Width) / 2, (size.Height - boxInSize.Height) / 2);
            return new Rectangle(offsetPoint.X, offsetPoint.Y, boxInSize.Width, boxInSize.Height);
        }

        /// <summary>
        /// 该方法计算选中图片在按zoomFactor比例放大或缩小后大小
        /// </summary>
        /// <param name="image">当前图片</param>
        /// <param name="boxSize">存放图片的框大小</param>
        /// <param name="zoomFactor">当前放大或缩小比例</param>
        /// <returns>当前图片放大或缩小比例后的大小</returns>
        public static Size CalImageSize(Image image, Size boxSize, double zoomFactor)
        {
            Size newImageSize = new Size(0, 0);
            if (image != null)
            {
                // Fits the image into the box, then scales both sides by zoomFactor, truncating to
                // whole pixels: 200x100 in 300x300 with factor 1.5 is limited by width and gives
                // 450x225.
                float fRatio = (float)image.Width / (float)image.Height;

                if ((float)boxSize.Width / (float)boxSize.Height > fRatio)
                {
                    newImageSize = new Size(
                        (int)(boxSize.Height * zoomFactor * fRatio),
                        (int)(boxSize.Height * zoomFactor));
                }
                else
                {
                    newImageSize = new Size(
                        (int)(boxSize.Width * zoomFactor),
                        (int)(boxSize.Width * zoomFactor / fRatio));
                }
            }
            return newImageSize;
        }

        private static Size GetSizeInBox(Size imageSize, Size boxSize)
        {
            Size sizeAfterZoom = Size.Empty;
            Single imgRatio = (Single)imageSize.Width / (Single)imageSize.Height;
            // The height limits the fit when the box is relatively wider than the image, so
            // 100x200 in 400x300 gives 150x300; otherwise the width limits it, and the other side
            // is truncated.
            if((Single)boxSize.Width / (Single)boxSize.Height > imgRatio)
            {
                sizeAfterZoom = new Size((int)(boxSize.Height * imgRatio), boxSize.Height);
            }
            else
            {
                sizeAfterZoom = new Size(boxSize.Width, (int)(boxSize.Width / imgRatio));
            }
            return sizeAfterZoom;
        }
    }
}
