/*
 * Decodes a set of image files and shows them as thumbnails in a grid viewer control. The
 * constructor only stores the paths. Decoding waits for Shown, where a count check either passes
 * the paths to LayoutImages or shows a timed message and closes the form. LayoutImages numbers
 * each file from zero, decodes it with KDImage and gives the whole list to the viewer at once.
 * Errors are shown in the same timed message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Alvimex.Comm;
using Alvimex.Controls;

public sealed partial class ImageViewerForm : Form
{
    /// <summary>
    /// 图片源路径
    /// </summary>
    private IEnumerable<string> _ImagePaths;

    #region 构造函数
    /// <param name="imagePaths"></param>
    public ImageViewerForm(IEnumerable<string> imagePaths)
    {
        InitializeComponent();
        FormHelper.EscapeToQuit(this);
        FormHelper.ConfigSizeByIni(this);

        //设置背景色
        this.BackColor = Color.FromArgb(0, 9, 40);

        _iva.StatusBar.Parent = this;

        //图片源路径
        _ImagePaths = imagePaths;
    }

    private void Form_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// 加载图像
    /// </summary>
    private void Form_Shown(object sender, EventArgs e)
    {
        try
        {
            // Only fewer than 100 paths are laid out. A null list, or 100 or more paths, ends in
            // the message and Close. Count() may enumerate the sequence once here, and
            // LayoutImages enumerates it again.
            if (_ImagePaths != null && _ImagePaths.Count() < 100)
            {
                //根据图片的数量加载界面
                LayoutImages(_ImagePaths);
            }
            else
            {
                TimeoutMessageBox.Show("请设置监控图片大小不超过100ki", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
                this.Close();
            }
        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }

    /// <summary>
    /// 根据图片的数量布局界面
    /// </summary>
    /// <param name="imagePaths">图片路径</param>
    private void LayoutImages(IEnumerable<string> imagePaths)
    {
        try
        {
            // An empty list skips the loop and leaves the viewer's ImageList as it was.
            if (imagePaths != null && imagePaths.Count() > 0)
            {
                // Becomes each ImageInfo's Id in enumeration order. For example, three paths get
                // ids 0, 1 and 2.
                int i = 0;
                List<UcImagesViewer.ImageInfo> imageInfos = new List<UcImagesViewer.ImageInfo>();
                foreach (var imagePath in imagePaths)
                {
                    //构建图片
                    var img = new UcImagesViewer.ImageInfo();
                    img.Id = i;
                    img.Path = imagePath;
                    img.Name = Path.GetFileName(imagePath);
                    // A throw while decoding any file leaves the loop before ImageList is
                    // assigned, so none of the images are shown.
                    img.Image = KDImage.DecodeToImage(imagePath);
                    imageInfos.Add(img);

                    //图片下标
                    i++;
                }

                _iva.ImageList = imageInfos;
            }
        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show($"操作超时!{ex.Message}", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }
    #endregion
}
