using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Alvimex.Comm
{
    /// <summary>
    /// The program's picture files. A ".kd" file holds the bytes of an image behind a four-byte
    /// "KDI1" mark; any other file is the image itself.
    /// </summary>
    public static class KDImage
    {
        private static readonly byte[] Mark = { (byte)'K', (byte)'D', (byte)'I', (byte)'1' };

        public static void EncodeFromBytes(byte[] data, string path)
        {
            var isKd = string.Equals(Path.GetExtension(path), ".kd", StringComparison.OrdinalIgnoreCase);
            using (var stream = File.Create(path))
            {
                if (isKd)
                {
                    stream.Write(Mark, 0, Mark.Length);
                }
                stream.Write(data, 0, data.Length);
            }
        }

        public static byte[] DecodeToBytes(string path)
        {
            var data = File.ReadAllBytes(path);
            if (data.Length >= Mark.Length && data.Take(Mark.Length).SequenceEqual(Mark))
            {
                return data.Skip(Mark.Length).ToArray();
            }
            return data;
        }

        /// <summary>
        /// The image is copied out of the file's bytes, so the file is not kept locked.
        /// </summary>
        public static Image DecodeToImage(string path)
        {
            using (var stream = new MemoryStream(DecodeToBytes(path)))
            using (var image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
