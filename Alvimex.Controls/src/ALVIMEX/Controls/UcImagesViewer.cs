/*
 * Shows a list of images as a grid of thumbnails and switches to one large, zoomable view when a
 * thumbnail is double-clicked. Setting ImageList or ColumnCount rebuilds the grid through
 * InitControls. Each thumbnail keeps its ImageInfo in Tag, and that Tag is passed on to the large
 * view, the status bar and the context menu items. Buttons and keys change CurrentIndex and call
 * ShowBigImage, which finds the image whose Id equals that index and shows a copy of it. Copy,
 * Save As and Export All write images to the clipboard or to files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ALVIMEX.Controls
{
    /// <summary>
    /// 多图片浏览控件
    /// </summary>
    public partial class UcImagesViewer : UserControl
    {
        /// <summary>
        /// Backing field for ImageList. Every Count() and foreach below enumerates it again, so the
        /// sequence must give the same items, in the same order, each time.
        /// </summary>
        private IEnumerable<ImageInfo> _imageList;

        /// <summary>
        /// Applied to each thumbnail PictureBox when the grid is built, so a change only affects
        /// grids built after it.
        /// </summary>
        public PictureBoxSizeMode ThumbSizeMode { get; set; } = PictureBoxSizeMode.StretchImage;

        public UcImagesViewer()
        {
            InitializeComponent();
            // Fill docking is only a starting state; InitControls docks the grid to the top and
            // sets its height.
            TlpList.Dock = DockStyle.Fill;
            PnlBigView.Visible = false;
            ClearStatusText();
            // Reparenting the button panel onto the picture makes it lie over the bottom of the
            // image. Its half-transparent back color then shows the picture underneath.
            this.TlpButtons.Parent = PbBigView;
        }

        /// <summary>
        /// Defaults to four thumbnails per row.
        /// </summary>
        private int _columnCount = 4;
        /// <summary>
        /// 水平显示图片的数量
        /// </summary>
        public int ColumnCount
        {
            get => _columnCount;
            set
            {
                // Zero, negative and unchanged values are ignored, so the grid is rebuilt only on
                // a real change.
                if (value > 0 && value != _columnCount)
                {
                    _columnCount = value;
                    InitControls();
                }
            }
        }

        /// <summary>
        /// 图片列表
        /// </summary>
        public IEnumerable<ImageInfo> ImageList
        {
            get => _imageList;
            set
            {
                // Every assignment rebuilds the grid, even the same list again. A null or empty
                // list leaves an empty table.
                _imageList = value;
                InitControls();
            }
        }

        /// <summary>
        /// 当前图片序号(0开始）
        /// </summary>
        public int CurrentIndex { get; set; }

        /// <summary>
        /// 状态条
        /// </summary>
        public StatusStrip StatusBar => this.StsInfo;
        #region Events

        private void UcImagesViewer_Load(object sender, EventArgs e)
        {
            // ParentForm is null until the control sits on a form, which is why this hookup waits
            // for Load.
            var parentFm = ParentForm;
            if (parentFm != null)
            {
                // With KeyPreview on, the form gets key events before the focused child, so arrows
                // and Ctrl shortcuts reach KeyDownEventHandler whatever control has focus.
                parentFm.KeyPreview = true;
                parentFm.KeyDown += KeyDownEventHandler;
            }

            //放大图的PictureBox处理键盘事件, KeyDown无效，改为PreviewKeyDown
            PbBigView.PreviewKeyDown += PreviewKeyDownEventHandler;
        }

        private void PreviewKeyDownEventHandler(object sender, PreviewKeyDownEventArgs e)
        {
            // When the form previews keys, its KeyDown already runs the handler. Marking the key
            // as an input key here keeps arrows from moving focus and avoids running the handler
            // twice. Without a previewing form, the key is passed on directly.
            if (ParentForm?.KeyPreview == true)
            {
                e.IsInputKey = true;
                return;
            }
            KeyDownEventHandler(this, new KeyEventArgs(e.KeyData));
        }


        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click stores the clicked control's ImageInfo on both menu items before
                // the menu opens. CmsImage_Opening then uses it to decide whether Copy and Save As
                // are shown.
                var info = (sender as Control)?.Tag;
                this.TsmiCopy.Tag = info;
                this.TsmiSaveAs.Tag = info;
            }
        }

        /// <summary>
        /// 大图双击后，恢复小图状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbBigView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The panel is hidden first and the image is detached before it is disposed, so
                // the box never paints a disposed image. ShowBigImage only ever assigns a Bitmap
                // copy here, so disposing it leaves the thumbnail's ImageInfo.Image intact.
                PnlBigView.Visible = false;
                var oldImage = PbBigView.Image;
                PbBigView.Image = null;
                oldImage?.Dispose();
                PbBigView.Tag = null;
                TlpList.Visible = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 上一张
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPre_Click(object sender, EventArgs e)
        {
            // With zero or one image nothing happens; Count() walks the whole sequence.
            if (ImageList?.Count() > 1)
            {
                var total = ImageList.Count();
                // Adding total before the modulo keeps the result from going negative. With 5
                // images at index 0: (0 - 1 + 5) % 5 = 4, which wraps to the last image.
                CurrentIndex = (CurrentIndex - 1 + total) % total;
                ShowBigImage();
            }
        }

        /// <summary>
        /// 下一张
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (ImageList?.Count() > 1)
            {
                var total = ImageList.Count();
                // Wraps forward. With 5 images at index 4: (4 + 1) % 5 = 0.
                CurrentIndex = (CurrentIndex + 1) % total;
                ShowBigImage();
            }
        }

        /// <summary>
        /// 图片旋转，不保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRotate_Click(object sender, EventArgs e)
        {
            var img = PbBigView.Image;
            if (img != null)
            {
                // Turns the shown copy 90 degrees clockwise in place. The thumbnail and the
                // ImageInfo image are not changed, and moving to another image drops the rotation.
                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                PnlBigView.Refresh();
            }

            PnlBigView.Focus();
        }

        /// <summary>
        /// 缩放事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbBigView_ImageZoomed(object sender, EventArgs e)
        {
            // Updates the size and the zoom percentage after the view is zoomed.
            ShowImageInfo(PbBigView);
        }

        /// <summary>
        /// 鼠标悬停时显示图片信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbThumb_MouseHover(object sender, EventArgs e)
        {
            var pb = sender as PictureBox;
            // The tooltip is built at hover time, so it always reflects the thumbnail's current
            // ImageInfo.
            ShowImageInfo(pb);
            ShowImageTips(pb);
        }

        /// <summary>
        /// 单击时显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbThumb_MouseClick(object sender, MouseEventArgs e)
        {
            ShowImageInfo(sender as PictureBox);
        }


        /// <summary>
        /// 显示大图
        /// </summary>
        /// <param name="sender">缩略图</param>
        /// <param name="e"></param>
        private void PbThumb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var pb = sender as PictureBox;
            if (pb?.Image != null)
            {
                // The position is worked out from the grid cell, in the same order InitControls
                // filled the cells. With 4 columns, row 2 and column 1 give 2 * 4 + 1 = 9.
                // ShowBigImage then looks for Id 9, so each Id must equal the image's position in
                // ImageList.
                var row = TlpList.GetRow(pb);
                var col = TlpList.GetColumn(pb);
                CurrentIndex = row * TlpList.ColumnCount + col;                     //标记当前图片序号
                TlpList.Visible = false;
                // Alpha 125 out of 255 makes the button strip about half see-through over the
                // picture.
                TlpButtons.BackColor = Color.FromArgb(125, PnlBigView.BackColor);   //按钮面板半透明效果
                // ShowBigImage replaces this Tag when it finds a matching Id. If it finds none,
                // the thumbnail's info stays here.
                PbBigView.Tag = pb.Tag;                                             //放大图片传递缩略图信息
                PnlBigView.Visible = true;
                PnlBigView.Dock = DockStyle.Fill;
                ShowBigImage();
            }
        }

        /// <summary>
        /// 右键菜单打开时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmsImage_Opening(object sender, CancelEventArgs e)
        {
            // Export is offered only when there are images. Copy and Save As are both driven by
            // the Tag on TsmiSaveAs, which PictureBox_MouseDown sets together with the Tag on
            // TsmiCopy.
            TsmiExportAll.Visible = ImageList?.Count() > 0;
            TsmiSaveAs.Visible = TsmiCopy.Visible = TsmiSaveAs.Tag != null;
        }

        /// <summary>
        /// 图片拷贝到剪切板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsmiCopy_Click(object sender, EventArgs e)
        {
            var tsm = sender as ToolStripMenuItem;
            var img = (tsm.Tag as ImageInfo)?.Image;
            // Uses up the stored info, so this click cannot reuse it.
            tsm.Tag = null;
            if (img != null)
            {
                Clipboard.Clear();
                Clipboard.SetImage(img);
            }
        }

        /// <summary>
        /// 另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsmiSaveAs_Click(object sender, EventArgs e)
        {
            var tsm = sender as ToolStripMenuItem;
            var info = tsm.Tag as ImageInfo;
            var img = info?.Image;
            tsm.Tag = null;
            if (img != null)
            {
                try
                {
                    // Starts on the desktop, with the image's Name (without extension) as the
                    // suggested file name.
                    var sfd = new SaveFileDialog()
                    {
                        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                        Filter = "JPEG格式|*.jpg|png格式|*.png|Bitmap位图|*.bmp",
                        FileName = System.IO.Path.GetFileNameWithoutExtension(info.Name)
                    };

                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // Saves from a new Bitmap copy, not from the image the thumbnail is still
                        // showing.
                        img = new Bitmap(img);
                        // The extension is matched without regard to case, so "a.PNG" maps to Png.
                        // An unlisted extension such as ".gif" leaves format null, and
                        // ImageSaveToFile then writes JPEG data under that name.
                        var dicFormats = new Dictionary<string, System.Drawing.Imaging.ImageFormat>(StringComparer.OrdinalIgnoreCase)
                        {
                            { ".png",System.Drawing.Imaging.ImageFormat.Png  },
                            { ".jpg",System.Drawing.Imaging.ImageFormat.Jpeg },
                            { ".bmp",System.Drawing.Imaging.ImageFormat.Bmp  }
                        };

                        var ext = System.IO.Path.GetExtension(sfd.FileName) ?? string.Empty;
                        dicFormats.TryGetValue(ext, out System.Drawing.Imaging.ImageFormat format);
                        var result = ImageSaveToFile(img, sfd.FileName, format) ? "成功" : "失败!";
                        MessageBox.Show("保存" + result);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("另存图片出错," + ex.Message);
                }
            }
        }

        /// <summary>
        /// 存为所有图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsmiExportAll_Click(object sender, EventArgs e)
        {
            if (ImageList?.Count() > 0)
            {
                try
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        var folder = fbd.SelectedPath;
                        var okCount = 0;
                        foreach (var info in ImageList)
                        {
                            // The output name comes from Path. A blank path falls back to the
                            // running success count, so after three saved images the next unnamed
                            // one becomes "3.jpg".
                            var name = System.IO.Path.GetFileNameWithoutExtension(info.Path);
                            var img = info.Image;
                            if (string.IsNullOrWhiteSpace(name))
                            {
                                name = okCount.ToString();
                            }

                            if (img != null)
                            {
                                img = new Bitmap(img);
                                // Every export is written as JPEG with a .jpg extension, whatever
                                // the source format.
                                var outFile = folder + "\\" + name + ".jpg";
                                if (ImageSaveToFile(img, outFile, System.Drawing.Imaging.ImageFormat.Jpeg))
                                {
                                    okCount++;
                                }
                            }
                        }

                        // Failures are the total minus successes, so images with no data count as
                        // failures.
                        string tips = string.Format("成功[{0}] 失败[{1}]\r\n是否打开文件夹?", okCount, ImageList.Count() - okCount);
                        //打开已保存的路径
                        if (DialogResult.Yes == MessageBox.Show(tips, "导出完成", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            System.Diagnostics.Process.Start(folder);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }


        /// <summary>
        /// 图像保存到文件
        /// </summary>
        /// <param name="image">图像</param>
        /// <param name="path">路径</param>
        /// <param name="format">图像格式</param>
        /// <returns></returns>
        private bool ImageSaveToFile(Image image, string path, System.Drawing.Imaging.ImageFormat format)
        {
            // Returns true only when the save finished. Exceptions are written to the console and
            // turn into false.
            var retVal = false;
            try
            {
                if (image != null)
                {
                    if (format == null)
                    {
                        // A missing format falls back to JPEG.
                        format = System.Drawing.Imaging.ImageFormat.Jpeg;
                    }
                    // Saves through one more temporary copy, which the using block disposes once
                    // the save is done.
                    using (var bmp = new Bitmap(image))
                    {
                        bmp.Save(path, format);
                    }
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("图像保存到文件出错," + ex.Message);
            }

            return retVal;
        }
        #endregion

        #region Privates

        /// <summary>
        /// 动态加载图片
        /// </summary>
        private void InitControls()
        {
            // Removes the old thumbnails and styles before the table is rebuilt for the current
            // list and column count.
            TlpList.Controls.Clear();
            TlpList.ColumnStyles.Clear();
            TlpList.RowStyles.Clear();

            TlpList.Location = new Point(0, 0);
            TlpList.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            TlpList.ColumnCount = this.ColumnCount;
            TlpList.Dock = DockStyle.Top;
            TlpList.Visible = true;
            if (ImageList?.Count() > 0)
            {
                var total = ImageList.Count();
                this.LblImageIndex.Text = total.ToString();
                // Rounds the row count up. 10 images in 4 columns give 10 / 4 = 2 with 2 left
                // over, so 3 rows.
                var rows = total / this.ColumnCount;
                if (total % this.ColumnCount != 0)
                {
                    rows++;
                }
                TlpList.RowCount = rows;
                for (int i = 0; i < TlpList.ColumnCount; i++)
                {
                    // Equal percentage styles make every column share the width evenly, and every
                    // row the height.
                    TlpList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                }
                for (int i = 0; i < TlpList.RowCount; i++)
                {
                    TlpList.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                }

                // Gives the cells a 4:3 shape using integer math from left to right. Width 400, 4
                // columns, 3 rows: 400 / 4 = 100, × 3 = 300, × 3 = 900, / 4 = 225.
                TlpList.Height = this.TlpList.Width / TlpList.ColumnCount * rows * 3 / 4;
                int idx = 0;
                foreach (var b in ImageList)
                {
                    // The thumbnail shows ImageInfo.Image itself, not a copy. This is why the
                    // large view and the save paths work on copies.
                    var pb = new PictureBox()
                    {
                        Dock = DockStyle.Fill,
                        SizeMode = ThumbSizeMode,
                        Tag = b,
                        Image = b.Image,
                        Cursor = Cursors.Hand
                    };
                    // Fills the grid row by row. With 4 columns, idx 6 goes to row 1, column 2.
                    var rowIdx = idx / this.ColumnCount;
                    var colIdx = idx % this.ColumnCount;
                    TlpList.Controls.Add(pb, colIdx, rowIdx);
                    pb.ContextMenuStrip = this.CmsImage;
                    pb.MouseDown += PictureBox_MouseDown;
                    pb.MouseHover += PbThumb_MouseHover;           //鼠标悬停显示图片属性
                    pb.MouseClick += PbThumb_MouseClick;
                    pb.MouseDoubleClick += PbThumb_MouseDoubleClick;
                    idx++;
                }
            }
        }

        /// <summary>
        /// 显示图片信息
        /// </summary>
        /// <param name="ctl"></param>
        private void ShowImageInfo(Control ctl)
        {
            try
            {
                Image img = null;
                if (ctl is PictureBox pb)
                {
                    img = pb?.Image;
                }
                var zoomText = string.Empty;
                if (ctl is PictureZoomBox pzb)
                {
                    // DisplayScale is treated as a fraction: 0.4567 becomes "45.67%".
                    zoomText = string.Format("{0}%", Math.Round(pzb.DisplayScale * 100, 2));
                }
                // Clears the labels first, so a control with no image leaves the status bar blank.
                ClearStatusText();
                if (img != null)
                {
                    LblImageSize.Text = string.Format("{0}x{1}", img.Width, img.Height);
                    LblDisplayScale.Text = zoomText;
                    if (ctl.Tag is ImageInfo id && !string.IsNullOrWhiteSpace(id.Path))
                    {
                        // Id + 1 gives a 1-based position. Id 0 of 5 images shows "1/5". Position
                        // and name are filled in only when Path is not blank.
                        LblImageIndex.Text = string.Format("{0}/{1}", id.Id + 1, ImageList?.Count());
                        LblImageName.Text = System.IO.Path.GetFileName(id.Path);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// 显示图像文件信息
        /// </summary>
        /// <param name="pb"></param>
        private void ShowImageTips(PictureBox pb)
        {
            try
            {
                // A thumbnail whose ImageInfo has no image throws on Width; the catch below
                // swallows that, and no tooltip is set.
                if (pb?.Tag is ImageInfo ii)
                {
                    var img = ii.Image;
                    var tips = new StringBuilder();
                    tips.AppendLine(string.Format("大小: {0}x{1}", img.Width, img.Height));
                    tips.AppendLine("名称: " + ii.Name);
                    tips.AppendLine("路径: " + ii.Path);
                    tips.AppendLine("双击切换大图/小图模式");
                    toolTip1.SetToolTip(pb, tips.ToString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 显示大图
        /// </summary>
        private void ShowBigImage()
        {
            var idx = CurrentIndex;
            // The lookup is by Id, not by place in the list. If no Id matches, the view keeps its
            // current image.
            var info = ImageList?.FirstOrDefault(x => x.Id == idx);
            try
            {
                if (info != null)
                {
                    PbBigView.Tag = info;
                    // Shows a copy, so rotating or disposing the large view never touches the
                    // thumbnail's image. The previous copy is disposed only after the new one is
                    // assigned.
                    var img = new Bitmap(info.Image);
                    var oldImage = PbBigView.Image;
                    PbBigView.Image = img;
                    oldImage?.Dispose();
                    ShowImageInfo(PbBigView);
                    toolTip1.SetToolTip(PbBigView, "双击切换小图，滚轮缩放图");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Focus on PbBigView lets its PreviewKeyDown handler see the next keys.
            PbBigView.Focus();
        }

        /// <summary>
        /// 清除状态条文字
        /// </summary>
        private void ClearStatusText()
        {
            // Only status labels are blanked; any other strip items stay as they are.
            foreach (var key in StsInfo.Items.Cast<ToolStripItem>().Where(x => x is ToolStripStatusLabel))
            {
                key.Text = string.Empty;
                key.BackColor = Color.Transparent;
            }
        }

        private void KeyDownEventHandler(object sender, KeyEventArgs e)
        {
            // Keys do something only while the large view is shown.
            if (PnlBigView.Visible)
            {
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C:        //复制
                            // The view's current ImageInfo is given to the menu item first,
                            // because the menu handler reads its own Tag.
                            TsmiCopy.Tag = PbBigView.Tag;
                            TsmiCopy_Click(TsmiCopy, null);
                            break;

                        case Keys.S:        //存储
                            TsmiSaveAs.Tag = PbBigView.Tag;
                            TsmiSaveAs_Click(TsmiSaveAs, null);
                            break;

                        case Keys.R:        //旋转
                            BtnRotate_Click(null, null);
                            break;
                    }
                    // Other Ctrl combinations are ignored and never reach the arrow keys below.
                    return;
                }
                else
                {
                    switch (e.KeyCode)
                    {
                        // Prior and Next are Page Up and Page Down, so they step through images
                        // like the arrow keys.
                        case Keys.Prior:
                        case Keys.Left:
                        case Keys.Up:
                            BtnPre_Click(null, null);
                            break;

                        case Keys.Next:
                        case Keys.Right:
                        case Keys.Down:
                            BtnNext_Click(null, null);
                            break;

                        default:
                            return;
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// 图片信息
        /// </summary>
        public class ImageInfo
        {
            /// <summary>
            /// Empty by default. Export then falls back to numbered file names, and the status bar
            /// leaves out the position and name.
            /// </summary>
            public string Path { get; set; } = string.Empty;
            public string Description { get; set; } = string.Empty;
            /// <summary>
            /// 图片数据
            /// </summary>
            public Image Image { get; set; }
            /// <summary>
            /// 图片序号，从0开始
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Used as the suggested file name in Save As and as the name shown in the tooltip.
            /// </summary>
            public string Name { get; set; }
        }
    }
}
