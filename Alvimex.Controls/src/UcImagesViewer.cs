/*
 * Shows a collection of images as a clickable thumbnail grid and lets the user open one in an
 * enlarged, zoomable view with previous, next and rotate controls, status-bar details and copy,
 * save and bulk-export actions. Setting ImageList or ColumnCount rebuilds the grid through
 * ShowThumbnails, and each thumbnail carries its ImageInfo in Tag. Double-clicking a thumbnail
 * computes CurrentIndex from its grid cell, hides the grid and calls ImageList2Zoom, which finds
 * the entry whose Id equals CurrentIndex and shows a copy of its bitmap. Keyboard shortcuts act
 * only while the enlarged panel is visible, and they reuse the menu and button handlers by first
 * putting the shown ImageInfo into the menu item's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Alvimex.Controls
{
    public class UcImagesViewer : UserControl
    {
        private IEnumerable<ImageInfo> _imageList;
        /// <summary>
        /// Number of thumbnail columns, exposed as ColumnCount; it is also the divisor for every
        /// row and column calculation in ShowThumbnails.
        /// </summary>
        private int _threshold = 4;
        /// <summary>
        /// Position of the enlarged image; ImageList2Zoom matches it against ImageInfo.Id, not
        /// against the position in the sequence.
        /// </summary>
        private int _currentIndex;
        private PictureBoxSizeMode _thumbSizeMode = PictureBoxSizeMode.StretchImage;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolTip toolTip1;
        /// <summary>
        /// panel1 holds the enlarged view (pictureBox1 plus the tableLayoutPanel2 button bar),
        /// while tableLayoutPanel1 holds the thumbnail grid; only one of the two is visible at a
        /// time.
        /// </summary>
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem4;
        private Button btnRotate;
        private Button btnPre;
        private Button btnNext;
        private PictureZoomBox pictureBox1;

        public UcImagesViewer()
        {
            InitializeComponent();

            // The grid fills the control, and the enlarged panel stays hidden until a thumbnail is
            // double-clicked.
            tableLayoutPanel1.Dock = DockStyle.Fill;
            panel1.Visible = false;
            ToolStrip_Reset();

            // Parenting the button bar to the zoom box means its transparent and semi-transparent
            // background is painted from the picture beneath it.
            this.tableLayoutPanel2.Parent = this.pictureBox1;
        }

        public int ColumnCount
        {
            get => _threshold;
            // Values of zero or less are ignored, which keeps the divisions in ShowThumbnails from
            // dividing by zero; an unchanged value also skips the rebuild.
            set
            {
                if (value > 0 && value != _threshold)
                {
                    _threshold = value;
                    ShowThumbnails();
                }
            }
        }

        public PictureBoxSizeMode ThumbSizeMode
        {
            get => _thumbSizeMode;
            // The setter does not rebuild the grid, so a new mode only applies at the next
            // ShowThumbnails.
            set => _thumbSizeMode = value;
        }

        public IEnumerable<ImageInfo> ImageList
        {
            get => _imageList;
            set
            {
                _imageList = value;
                ShowThumbnails();
            }
        }

        public int CurrentIndex
        {
            get => _currentIndex;
            // The setter does not redraw anything; ImageList2Zoom reads the value when it runs.
            set => _currentIndex = value;
        }

        public StatusStrip StatusBar => statusStrip1;

        /// <summary>
        /// KeyPreview makes the parent form receive key presses first and pass them to
        /// UserControl1_KeyDown, so navigation works whichever child control has focus.
        /// </summary>
        private void UserControl1_Load(object sender, EventArgs e)
        {
            Form f = this.ParentForm;
            if (f != null)
            {
                f.KeyPreview = true;
                f.KeyDown += UserControl1_KeyDown;
            }

            pictureBox1.PreviewKeyDown += PictureBox1_PreviewKeyDown;
        }

        private void PictureBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // With form key preview on, marking the key as an input key lets arrow and page keys
            // arrive as KeyDown, and the form handler then processes them; without a form, the key
            // is forwarded here directly.
            if (ParentForm?.KeyPreview == true)
            {
                e.IsInputKey = true;
                return;
            }
            var arg = new KeyEventArgs(e.KeyData);
            UserControl1_KeyDown(this, arg);
        }

        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click stages the clicked control's ImageInfo on Copy and Save, so the
            // context menu that follows acts on that image.
            if (e.Button == MouseButtons.Right)
            {
                var tag = (sender as Control)?.Tag;
                toolStripMenuItem1.Tag = tag;
                toolStripMenuItem2.Tag = tag;
            }
        }

        private void Back_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                // The image is detached before it is disposed so the box never paints a disposed
                // bitmap; it is a copy made by ImageList2Zoom, so the thumbnail's image is left
                // intact.
                var oldImage = pictureBox1.Image;
                pictureBox1.Image = null;
                oldImage?.Dispose();
                pictureBox1.Tag = null;
                tableLayoutPanel1.Visible = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void ToolStripMenuItem_Pre_Click(object sender, EventArgs e)
        {
            // Navigation needs at least two images. Adding count before subtracting keeps the
            // result non-negative, so with 5 images index 0 wraps to (0 + 5 - 1) % 5 = 4.
            if (ImageList?.Count() > 1)
            {
                int count = ImageList.Count();
                CurrentIndex = (CurrentIndex + count - 1) % count;
                ImageList2Zoom();
            }
        }

        private void ToolStripMenuItem_Next_Click(object sender, EventArgs e)
        {
            if (ImageList?.Count() > 1)
            {
                int count = ImageList.Count();
                // Wraps to the first image: with 5 images index 4 gives (4 + 1) % 5 = 0.
                CurrentIndex = (CurrentIndex + 1) % count;
                ImageList2Zoom();
            }
        }

        private void ToolStripMenuItem_Rotate_Click(object sender, EventArgs e)
        {
            var image = this.pictureBox1.Image;
            if (image != null)
            {
                // Rotation changes only the displayed copy, so moving to another image and back
                // shows it unrotated again.
                image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                panel1.Refresh();
            }
            panel1.Focus();
        }

        private void PictureBox1_SizeChanged(object sender, EventArgs e)
        {
            // Wired to the zoom box's ImageZoomed event, so the zoom percentage in the status bar
            // follows each zoom change.
            ToolStrip_Reset(pictureBox1);
            var c = tableLayoutPanel2.BackColor;
        }

        private void PictureBox_MouseHover(object sender, EventArgs e)
        {
            var pb = sender as PictureBox;
            ToolStrip_Reset(pb);
            ToolTip_Reset(pb);
        }

        private void PictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            ToolStrip_Reset(sender as PictureBox);
        }

        private void PictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var image = sender as PictureBox;
            if (image?.Image != null)
            {
                int row = tableLayoutPanel1.GetRow(image);
                int col = tableLayoutPanel1.GetColumn(image);
                // Reverses the row and column placement in ShowThumbnails: with 4 columns, row 1
                // column 2 gives 1 * 4 + 2 = 6.
                CurrentIndex = row * tableLayoutPanel1.ColumnCount + col;
                tableLayoutPanel1.Visible = false;
                // Alpha 125 out of 255 makes the button bar roughly half transparent over the
                // picture.
                tableLayoutPanel2.BackColor = Color.FromArgb(125, panel1.BackColor);
                pictureBox1.Tag = image.Tag;
                panel1.Visible = true;
                panel1.Dock = DockStyle.Fill;
                ImageList2Zoom();
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Export is offered whenever there are images; Copy and Save only when a right click
            // has staged an ImageInfo on the Save item.
            this.toolStripMenuItem4.Visible = ImageList?.Count() > 0;
            this.toolStripMenuItem2.Visible = this.toolStripMenuItem1.Visible = toolStripMenuItem2.Tag != null;
        }

        private void ToolStripMenuItem_Copy(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            var image = (item.Tag as ImageInfo)?.Image;
            // The staged Tag is cleared as soon as it is read, so a later menu opening without a
            // new right click hides Copy and Save.
            item.Tag = null;
            if (image != null)
            {
                Clipboard.Clear();
                Clipboard.SetImage(image);
            }
        }

        private void ToolStripMenuItem_Save(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            var info = item.Tag as ImageInfo;
            var image = info?.Image;
            item.Tag = null;
            if (image != null)
            {
                try
                {
                    using (var saveFileDialog = new SaveFileDialog
                    {
                        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                        Filter = @"JPEG|*.jpg|PNG|*.png|BMP|*.bmp",
                        FileName = Path.GetFileNameWithoutExtension(info.Name)
                    })
                    {
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The image is copied before saving, and the extension lookup ignores
                            // case; an extension missing from the map leaves the format null,
                            // which Save turns into JPEG.
                            image = new Bitmap(image);
                            var fmtMap = new Dictionary<string, ImageFormat>(StringComparer.OrdinalIgnoreCase);
                            fmtMap.Add(".png", ImageFormat.Png);
                            fmtMap.Add(".jpg", ImageFormat.Jpeg);
                            fmtMap.Add(".bmp", ImageFormat.Bmp);
                            var ext = Path.GetExtension(saveFileDialog.FileName) ?? string.Empty;
                            fmtMap.TryGetValue(ext, out var imgFmt);
                            var msg = Save(image, saveFileDialog.FileName, imgFmt) ? "保存成功！" : "保存失败！";
                            MessageBox.Show("当前文件：" + msg);
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show("保存图片失败：" + exc.Message);
                }
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (ImageList?.Count() > 0)
            {
                try
                {
                    FolderBrowserDialog dialog = new FolderBrowserDialog();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        string folderPath = dialog.SelectedPath;
                        int count = 0;
                        foreach (var info in ImageList)
                        {
                            // Files are named after the source path without its extension; a blank
                            // name falls back to the number of images saved so far. Every file is
                            // written as JPEG into the chosen folder.
                            var name = Path.GetFileNameWithoutExtension(info.Path);
                            if (string.IsNullOrWhiteSpace(name))
                            {
                                name = count.ToString();
                            }
                            var img = info.Image;
                            if (img != null)
                            {
                                img = new Bitmap(img);
                                var fpath = folderPath + @"\" + name + ".jpg";
                                if (this.Save(img, fpath, ImageFormat.Jpeg))
                                {
                                    count++;
                                }
                            }
                        }

                        // The failure count is the total minus the successes, so entries with no
                        // image count as failures; the default button is No.
                        var btn = MessageBox.Show($@"共成功导出【{count}】张文件，失败【{ImageList.Count() - count}】张文件，是否打开所在目录？",
                                                 @"提示",
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Question,
                                                 MessageBoxDefaultButton.Button2);
                        if (btn == DialogResult.Yes)
                        {
                            // Passing a folder path asks the shell to open that folder.
                            System.Diagnostics.Process.Start(folderPath);
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }

        /// <summary>
        /// Copies the image into a new Bitmap and writes it to disk, using JPEG when no format is
        /// given. It returns false for a null image or any exception, which is only logged to the
        /// console, so callers must check the result.
        /// </summary>
        private bool Save(Image image, string filePath, ImageFormat format)
        {
            bool ok = false;
            try
            {
                if (image != null)
                {
                    format = format ?? ImageFormat.Jpeg;
                    using (var img = new Bitmap(image))
                    {
                        img.Save(filePath, format);
                    }
                    ok = true;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine("保存图片失败：" + exc.Message);
            }
            return ok;
        }

        private void ShowThumbnails()
        {
            // The grid is rebuilt from scratch each time, with one percent-sized style per column
            // and row so cells share the space evenly.
            this.tableLayoutPanel1.Controls.Clear();
            this.tableLayoutPanel1.ColumnStyles.Clear();
            this.tableLayoutPanel1.RowStyles.Clear();
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = ColumnCount;
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Visible = true;

            if (ImageList?.Count() > 0)
            {
                var cnt = ImageList.Count();
                this.toolStripStatusLabel1.Text = cnt.ToString();
                // Rows round up: 10 images in 4 columns give 10 / 4 = 2 with remainder 2, so 3
                // rows.
                int rowCount = rowCount = cnt / ColumnCount;
                if (cnt % ColumnCount != 0)
                {
                    rowCount++;
                }

                this.tableLayoutPanel1.RowCount = rowCount;

                for (int i = 0; i < tableLayoutPanel1.ColumnCount; i++)
                {
                    tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                }

                for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
                {
                    this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                }

                // Gives each cell a 4:3 shape: width 400 with 4 columns and 3 rows gives 100 * 3 *
                // 3 / 4 = 225 pixels, 75 per row.
                this.tableLayoutPanel1.Height = (this.tableLayoutPanel1.Width / ColumnCount) * rowCount * 3 / 4;
                int index = 0;
                foreach (var info in ImageList)
                {
                    // Thumbnails show the ImageInfo's own Image rather than a copy, and the Tag
                    // carries the ImageInfo to the hover, click, menu and double-click handlers.
                    var pic = new PictureBox
                    {
                        Dock = DockStyle.Fill,
                        SizeMode = ThumbSizeMode,
                        Tag = info,
                        Image = info.Image,
                        Cursor = Cursors.Hand
                    };
                    int row = index / ColumnCount;
                    int col = index % ColumnCount;
                    tableLayoutPanel1.Controls.Add(pic, col, row);
                    pic.ContextMenuStrip = contextMenuStrip1;
                    pic.MouseDown += PictureBox_MouseDown;
                    pic.MouseHover += PictureBox_MouseHover;
                    pic.MouseClick += PictureBox_MouseClick;
                    pic.MouseDoubleClick += PictureBox_MouseDoubleClick;

                    index++;
                }
            }
        }

        /// <summary>
        /// Clears all labels, then fills the original size, the zoom percent when the control is a
        /// PictureZoomBox (a DisplayScale of 0.5 shows 50%), and the position and file name only
        /// when the ImageInfo has a non-blank Path.
        /// </summary>
        private void ToolStrip_Reset(Control control)
        {
            try
            {
                var img = (control as PictureBox)?.Image;
                var detail = string.Empty;
                var zoomPb = control as PictureZoomBox;
                if (zoomPb != null)
                {
                    detail = $"当前大小：{Math.Round(zoomPb.DisplayScale * 100, 2)}%";
                }

                ToolStrip_Reset();
                if (img != null)
                {
                    toolStripStatusLabel2.Text = $"原始大小：{img.Width} x {img.Height}";
                    toolStripStatusLabel5.Text = detail;
                    var info = control.Tag as ImageInfo;
                    if (info != null && !string.IsNullOrWhiteSpace(info.Path))
                    {
                        // Id is shown one-based, so Id 0 appears as the first of the total.
                        toolStripStatusLabel1.Text = $"第{info.Id + 1}张，共{ImageList?.Count()}张";
                        toolStripStatusLabel3.Text = Path.GetFileName(info.Path);
                    }
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }

        private void ToolTip_Reset(PictureBox pb)
        {
            try
            {
                // Builds a multi-line tooltip of size, name, path and a double-click hint for the
                // hovered thumbnail; a failure, such as an entry with no image, is only logged.
                var info = pb?.Tag as ImageInfo;
                if (info != null)
                {
                    var image = info.Image;
                    var sb = new StringBuilder();
                    sb.AppendLine($"尺寸：{image.Width}x{image.Height}");
                    sb.AppendLine("文件名：" + info.Name);
                    sb.AppendLine("文件路径：" + info.Path);
                    sb.AppendLine("双击查看大图");
                    this.toolTip1.SetToolTip(pb, sb.ToString());
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }

        private void ImageList2Zoom()
        {
            int index = CurrentIndex;
            // Looks the entry up by Id, so this finds the image at CurrentIndex only when each
            // entry's Id equals its position in ImageList.
            var item = ImageList?.FirstOrDefault(a => a.Id == index);
            try
            {
                if (item != null)
                {
                    pictureBox1.Tag = item;
                    // The displayed bitmap is a private copy, so disposing or rotating it never
                    // affects the thumbnails; the old copy is disposed only after the new one is
                    // assigned.
                    var btp = new Bitmap(item.Image);
                    var oldImage = pictureBox1.Image;
                    pictureBox1.Image = btp;
                    oldImage?.Dispose();
                    ToolStrip_Reset(pictureBox1);
                    this.toolTip1.SetToolTip(pictureBox1, @"双击返回 上一张: Page Up 或 方向键左 下一张: Page Down 或 方向键右");
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }

            // Focus is set even when the lookup fails, so key presses keep reaching the zoom box.
            this.pictureBox1.Focus();
        }

        private void ToolStrip_Reset()
        {
            // Only items whose exact type is ToolStripStatusLabel are cleared; subclasses of it
            // would keep their text.
            foreach (var it in statusStrip1.Items.Cast<ToolStripItem>().Where(a => a.GetType() == typeof(ToolStripStatusLabel)))
            {
                it.Text = string.Empty;
                it.BackColor = Color.Transparent;
            }
        }

        private void UserControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts act only in the enlarged view; Copy and Save are given the shown ImageInfo
            // through the Tag they read.
            if (panel1.Visible)
            {
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            toolStripMenuItem1.Tag = pictureBox1.Tag;
                            this.ToolStripMenuItem_Copy(toolStripMenuItem1, null);
                            break;

                        case Keys.S:
                            toolStripMenuItem2.Tag = pictureBox1.Tag;
                            this.ToolStripMenuItem_Save(toolStripMenuItem2, null);
                            break;

                        case Keys.R:
                            this.ToolStripMenuItem_Rotate_Click(null, null);
                            break;
                    }
                    // Any Control combination stops here, so Ctrl plus an arrow never navigates.
                    return;
                }

                switch (e.KeyCode)
                {
                    case Keys.PageUp:
                    case Keys.Left:
                    case Keys.Up:
                        this.ToolStripMenuItem_Pre_Click(null, null);
                        break;

                    case Keys.PageDown:
                    case Keys.Right:
                    case Keys.Down:
                        this.ToolStripMenuItem_Next_Click(null, null);
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip and context menu created with it in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls: the thumbnail grid, a five-label status strip, the enlarged
        /// panel with its zoom box and a centred three-button bar, and the context menu with copy,
        /// save and export items. The buttons reuse the previous, rotate and next handlers, a
        /// double click on the zoom box returns to the grid, and ImageZoomed refreshes the status
        /// bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(UcImagesViewer));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new ToolStripStatusLabel();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1 = new Panel();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btnRotate = new Button();
            this.btnPre = new Button();
            this.btnNext = new Button();
            this.pictureBox1 = new PictureZoomBox();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Location = new Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(201, 110);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripStatusLabel1,
                this.toolStripStatusLabel2,
                this.toolStripStatusLabel5,
                this.toolStripStatusLabel3,
                this.toolStripStatusLabel4
            });
            this.statusStrip1.Location = new Point(0, 298);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(401, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(56, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(56, 17);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new Size(44, 17);
            this.toolStripStatusLabel5.Text = "toolStripStatusLabel5";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new Size(56, 17);
            this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new Size(56, 17);
            this.toolStripStatusLabel4.Text = "toolStripStatusLabel4";
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.ContextMenuStrip = this.contextMenuStrip1;
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Cursor = Cursors.Hand;
            this.panel1.Location = new Point(3, 142);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(385, 110);
            this.panel1.TabIndex = 3;
            this.toolTip1.SetToolTip(this.panel1, "双击返回");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripMenuItem1,
                this.toolStripMenuItem2,
                this.toolStripSeparator1,
                this.toolStripMenuItem4
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(193, 76);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.C;
            this.toolStripMenuItem1.Size = new Size(192, 22);
            this.toolStripMenuItem1.Text = "复制图片";
            this.toolStripMenuItem1.Click += new EventHandler(this.ToolStripMenuItem_Copy);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.ShortcutKeys = Keys.Control | Keys.S;
            this.toolStripMenuItem2.Size = new Size(192, 22);
            this.toolStripMenuItem2.Text = "保存图片";
            this.toolStripMenuItem2.Click += new EventHandler(this.ToolStripMenuItem_Save);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(189, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.ShortcutKeys = Keys.Control | Keys.E;
            this.toolStripMenuItem4.Size = new Size(192, 22);
            this.toolStripMenuItem4.Text = "导出全部图片";
            this.toolStripMenuItem4.Click += new EventHandler(this.toolStripMenuItem4_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnRotate, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnPre, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnNext, 3, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new Point(0, 72);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(385, 38);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // btnRotate
            // 
            this.btnRotate.BackColor = Color.Transparent;
            this.btnRotate.BackgroundImage = (Image)resources.GetObject("btnRotate.BackgroundImage");
            this.btnRotate.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnRotate.FlatAppearance.BorderSize = 0;
            this.btnRotate.FlatStyle = FlatStyle.Flat;
            this.btnRotate.Location = new Point(165, 3);
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.Size = new Size(54, 32);
            this.btnRotate.TabIndex = 3;
            this.btnRotate.TabStop = false;
            this.toolTip1.SetToolTip(this.btnRotate, "旋转");
            this.btnRotate.UseVisualStyleBackColor = false;
            this.btnRotate.Click += new EventHandler(this.ToolStripMenuItem_Rotate_Click);
            // 
            // btnPre
            // 
            this.btnPre.BackColor = Color.Transparent;
            this.btnPre.BackgroundImage = (Image)resources.GetObject("btnPre.BackgroundImage");
            this.btnPre.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnPre.FlatAppearance.BorderSize = 0;
            this.btnPre.FlatStyle = FlatStyle.Flat;
            this.btnPre.Location = new Point(105, 3);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new Size(54, 32);
            this.btnPre.TabIndex = 4;
            this.btnPre.TabStop = false;
            this.toolTip1.SetToolTip(this.btnPre, "上一张");
            this.btnPre.UseVisualStyleBackColor = false;
            this.btnPre.Click += new EventHandler(this.ToolStripMenuItem_Pre_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.BackgroundImage = (Image)resources.GetObject("btnNext.BackgroundImage");
            this.btnNext.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Location = new Point(225, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(54, 32);
            this.btnNext.TabIndex = 5;
            this.btnNext.TabStop = false;
            this.toolTip1.SetToolTip(this.btnNext, "下一张");
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.ToolStripMenuItem_Next_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = null;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(385, 110);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.ImageZoomed += new EventHandler(this.PictureBox1_SizeChanged);
            this.pictureBox1.DoubleClick += new EventHandler(this.Back_Click);
            this.pictureBox1.MouseDown += new MouseEventHandler(this.PictureBox_MouseDown);
            // 
            // UcImagesViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcImagesViewer";
            this.Size = new Size(401, 320);
            this.Load += new EventHandler(this.UserControl1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds one image with its Id, Name, Path and Description. Id is the key ImageList2Zoom
        /// searches for and is shown one-based in the status bar; Path and Description start empty
        /// while Name starts null.
        /// </summary>
        public class ImageInfo
        {
            private Image _image;
            private int _id;
            private string _name;
            private string _path = string.Empty;
            private string _description = string.Empty;

            public Image Image
            {
                get => _image;
                set => _image = value;
            }

            public int Id
            {
                get => _id;
                set => _id = value;
            }

            public string Name
            {
                get => _name;
                set => _name = value;
            }

            public string Path
            {
                get => _path;
                set => _path = value;
            }

            public string Description
            {
                get => _description;
                set => _description = value;
            }
        }
    }
}
