/*
 * Loads images from disk and turns an image into an Icon by building an ICO file in memory around
 * the image's bitmap data. Both methods log failures and return null instead of throwing.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using System.IO;

namespace Alvimex.Comm
{
    public static class ImageHelper
    {
        /// <summary>
        /// Returns null for a blank path, a missing file or a file that can't be loaded.
        /// Image.FromFile keeps the file locked until the returned image is disposed.
        /// </summary>
        public static System.Drawing.Image LoadImageFromFile(string file)
        {
            System.Drawing.Image image = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(file))
                {
                    if (System.IO.File.Exists(file))
                    {
                        image = Image.FromFile(file);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("加载图片出错," + ex.Message + "," + file);
            }
            return image;
        }

        /// <summary>
        /// System.Drawing.Image没有转为Icon的方法
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static System.Drawing.Icon ToIcon(this System.Drawing.Image image)
        {
            // Stays null for a null image or any failure, which is logged.
            System.Drawing.Icon icon = null;
            try
            {
                if (image != null)
                {
                    using (MemoryStream msImage = new MemoryStream())
                    {
                        using (var msIcon = new MemoryStream())
                        {
                            // Mono's Icon reads no PNG entries, so the entry is the bitmap's DIB (a BMP
                            // less its 14-byte file header) at twice its height, then an empty AND mask.
                            using (var bitmap = new Bitmap(image))
                            {
                                bitmap.Save(msImage, ImageFormat.Bmp);
                            }
                            // Appends the AND mask: one bit per pixel, rows padded to 4 bytes, all
                            // zero so that no pixel is masked out. For example, a 48x48 image
                            // gives (48+31)/32*4 = 8 bytes per row and 48*8 = 384 bytes.
                            byte[] dib = msImage.ToArray().Skip(14).Concat(new byte[image.Height * ((image.Width + 31) / 32 * 4)]).ToArray();
                            // Offset 8 of the DIB header is the height field. ICO entries store
                            // the height of the colour data plus the mask, so 48 becomes 96.
                            BitConverter.GetBytes(image.Height * 2).CopyTo(dib, 8);

                            using (var bw = new System.IO.BinaryWriter(msIcon))  // 写入文件头
                            {
                                // These three fields form the 6-byte directory header and are
                                // followed by a 16-byte entry, which is why the image data starts
                                // at offset 6 + 16 = 22.
                                bw.Write((short)0);      // 0-1保留
                                bw.Write((short)1);      // 2-3文件类型。1=ico,2=cur
                                bw.Write((short)1);      // 4-5图像数量

                                // Width and height are single bytes, where 0 means 256 in the ICO
                                // format, so a 256-pixel side casts to 0 and still reads
                                // correctly.
                                bw.Write((byte)image.Width);  // 6图标宽度
                                bw.Write((byte)image.Height);  // 7图标高度
                                bw.Write((byte)0);      // 8颜色数
                                bw.Write((byte)0);      // 9保留
                                bw.Write((short)0);      // 10-11调色板
                                // 32 bits per pixel matches the Bitmap(image) copy, which is
                                // created as 32bpp ARGB.
                                bw.Write((short)32);      // 12-13位元数
                                bw.Write(dib.Length);   // 14-17位图大小
                                bw.Write((int)22);      // 18-21位图偏移

                                bw.Write(dib); // 写入图像流
                                bw.Flush();
                                // Rewinds the stream so the Icon constructor reads from the start;
                                // the Icon is built before disposing the writer closes msIcon.
                                bw.Seek(0, SeekOrigin.Begin);

                                icon = new Icon(msIcon);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("图片转图标出错," + ex.Message);
            }
            return icon;
        }
    }
}
