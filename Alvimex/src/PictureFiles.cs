/*
 * A single shared instance finds vehicle photos by batch number and shows them. Its constructor
 * makes sure the configured picture root directory exists. Both show methods check the batch
 * number, call FindPictureFiles, and then open a non-modal ImageViewerForm or show a message.
 * ShowPictures searches AppOption's PicturePath, while ShowPicturesInFolder searches a folder the
 * caller supplies. FindPictureFiles turns the batch number's leading characters into nested year,
 * month and day folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;
using Alvimex.Guard;

public sealed class PictureFiles
{

    /// <summary>
    /// 构造函数
    /// </summary>
    private PictureFiles()
    {
        // This runs once, when Instance is initialized. A failure is logged rather than thrown, so
        // Instance still gets created.
        try
        {
            FileHelper.CreateDirectory(AppOption.Instance.PicturePath, null);
        }
        catch (Exception ex)
        {
            LogHelper.Error(ex.Message);
        }
    }

    /// <summary>
    /// 单例实例
    /// </summary>
    public static readonly PictureFiles Instance = new PictureFiles();

    /// <summary>
    /// 显示批次号照片
    /// </summary>
    /// <param name="batchNo"></param>
    public void ShowPictures(string batchNo)
    {
        try
        {
            if (!string.IsNullOrWhiteSpace(batchNo))
            {
                var fileList = FindPictureFiles(batchNo, AppOption.Instance.PicturePath);

                // A null or empty list shows the empty-result message instead of an empty viewer.
                if (fileList != null && fileList.Count() > 0)
                {
                    // Show is non-modal, so the method returns while the viewer stays open.
                    ImageViewerForm form = new ImageViewerForm(fileList);
                    form.Text = batchNo + AppOption.Instance.DefaultCarPhotoTitle;
                    form.Show();
                }
                else
                {
                    MessageBox.Show(batchNo + AppOption.Instance.DefaultEmptyShow);
                }
            }
            else
            {
                MessageBox.Show("批次号为空");
            }
        }
        catch (Exception ex)
        {
            // Any exception raised here, including one from building the form, goes into a timed
            // message box rather than up to the caller.
            TimeoutMessageBox.Show(AppOption.Instance.DefaultReadErrorMessage + ex.Message, null,
                MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }

    /// <summary>
    /// 显示批次号照片
    /// </summary>
    /// <param name="batchNo"></param>
    /// <param name="path"></param>
    public void ShowPicturesInFolder(string batchNo, string path)
    {
        try
        {
            if (!string.IsNullOrWhiteSpace(batchNo))
            {
                // The flow matches ShowPictures, except that the caller's folder replaces the
                // configured picture path.
                var fileList = FindPictureFiles(batchNo, path);

                if (fileList != null && fileList.Count() > 0)
                {
                    ImageViewerForm form = new ImageViewerForm(fileList);
                    form.Text = batchNo + AppOption.Instance.DefaultCarPhotoTitle;
                    form.Show();
                }
                else
                {
                    MessageBox.Show(batchNo + AppOption.Instance.DefaultEmptyShow);
                }
            }
            else
            {
                MessageBox.Show("批次号为空");
            }
        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show(AppOption.Instance.DefaultReadErrorMessage + ex.Message, null,
                MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }

    /// <summary>
    /// 获取指定批次记录的图片
    /// </summary>
    /// <param name="batchNo"></param>
    /// <param name="path"></param>
    public IEnumerable<string> FindPictureFiles(string batchNo, string path)
    {
        // The empty array is the fallback result, so callers get an empty sequence, never null,
        // when the batch number is too short or the lookup fails.
        string[] filelist = new string[0];
        // More than eight characters are required. A null batch number makes the comparison false
        // and skips the search.
        if (batchNo?.Length > 8)
        {
            try
            {
                //根据批次号，分离文件夹
                string folderYear = batchNo.Substring(0, 4);
                // If the first eight characters are ABCDEFGH, the folder becomes
                // path\ABCD\ABCDEF\ABCDEFGH.
                string folderyMonth = batchNo.Substring(0, 6);
                string folderDay = batchNo.Substring(0, 8);

                // GetFullPath resolves a relative path against the current directory.
                string folderPath = Path.GetFullPath(path + @"\" + folderYear + @"\" + folderyMonth + @"\" + folderDay);

                // The file pattern is the full batch number followed by the configured search
                // suffix. Only that day folder is searched, not its subfolders.
                filelist = FileHelper.GetFiles(folderPath, batchNo + AppOption.Instance.DefaultCarPicSearchFormat,
                    SearchOption.TopDirectoryOnly);
            }
            catch (Exception ex)
            {
                // The error is logged and the method still returns the empty array.
                LogHelper.Error(AppOption.Instance.DefaultGetHistoricalPicErroMessage + ex.Message);
            }
        }
        return filelist;
    }
}
