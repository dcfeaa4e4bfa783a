using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvimex.Controls
{
    /// <summary>
    /// 过车图片:入场与出场图片上下排列
    /// </summary>
    public class UcPassingPicture : UserControl
    {
        /// <summary>
        /// Zoom fits each picture inside its half while keeping its aspect ratio.
        /// </summary>
        private readonly PictureBox pbEntry = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Margin = new Padding(1) };
        private readonly PictureBox pbExit = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Margin = new Padding(1) };

        public UcPassingPicture()
        {
            var tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Two 50% rows split the height evenly: entry on top, exit below.
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            tlp.Controls.Add(pbEntry, 0, 0);
            tlp.Controls.Add(pbExit, 0, 1);
            Controls.Add(tlp);
            // Forwarding the original sender lets handlers tell pbEntry from pbExit.
            pbEntry.DoubleClick += (s, e) => PictureDoubleClick?.Invoke(s, e);
            pbExit.DoubleClick += (s, e) => PictureDoubleClick?.Invoke(s, e);
        }

        /// <summary>
        /// 双击图片,sender为被双击的PictureBox
        /// </summary>
        public event EventHandler PictureDoubleClick;

        public Image EntryImage { get => pbEntry.Image; set => pbEntry.Image = value; }

        public Image ExitImage { get => pbExit.Image; set => pbExit.Image = value; }

        /// <summary>
        /// Only detaches the images; nothing here disposes them.
        /// </summary>
        public void ClearPictures()
        {
            EntryImage = null;
            ExitImage = null;
        }
    }
}
