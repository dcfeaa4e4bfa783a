using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvimex.Controls
{
    /// <summary>
    /// 导航栏:左侧的树形菜单
    /// </summary>
    public class UcNavBar : UserControl
    {
        private bool _showMenus;

        public UcNavBar()
        {
            Menu = new NavMenu { Dock = DockStyle.Left, Width = 150 };
            // Only NavMenuNode items raise DoubleClick; a plain TreeNode fails the cast and is
            // ignored.
            Menu.NodeMouseDoubleClick += (s, e) => (e.Node as NavMenuNode)?.OnDoubleClick();
            Controls.Add(Menu);
        }

        /// <summary>
        /// 菜单
        /// </summary>
        public NavMenu Menu { get; }

        public ImageList ImageList { get => Menu.ImageList; set => Menu.ImageList = value; }

        /// <summary>
        /// 行高;小于1时不变
        /// </summary>
        public int RowHeight
        {
            get => Menu.ItemHeight;
            set { if (value > 0) Menu.ItemHeight = value; }
        }

        public int MenuBarWidth { get => Menu.Width; set => Menu.Width = value; }

        /// <summary>
        /// 展开(true)或收起(false)全部子菜单
        /// </summary>
        public bool ShowMenus
        {
            get => _showMenus;
            set
            {
                _showMenus = value;
                // Acts on the nodes present now; nodes added afterwards keep their own expanded
                // state.
                if (value) Menu.ExpandAll(); else Menu.CollapseAll();
            }
        }

        public void AddNode(NavMenuNode node) => Menu.Nodes.Add(node);
    }

    /// <summary>
    /// 导航菜单:整行填充,选中行用SelectedColor填充并以SelectedColor2标记
    /// </summary>
    public class NavMenu : TreeView
    {
        public NavMenu()
        {
            // OwnerDrawAll hands all painting to OnDrawNode, including text, icons and the
            // selection fill.
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            FullRowSelect = true;
            ShowLines = false;
            BorderStyle = BorderStyle.None;
        }

        public Color FillColor { get; set; } = SystemColors.Window;

        public Color SelectedColor { get; set; } = SystemColors.Highlight;

        public Color SelectedColor2 { get; set; } = SystemColors.Highlight;

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Spans the full client width from x=0 rather than e.Bounds, so the fill covers the
            // whole line.
            var row = new Rectangle(0, e.Bounds.Y, ClientSize.Width, e.Bounds.Height);
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            using (var brush = new SolidBrush(selected ? SelectedColor : FillColor))
                e.Graphics.FillRectangle(brush, row);
            // Selected rows also get a 4-pixel SelectedColor2 strip at the left edge.
            if (selected)
            {
                using (var brush = new SolidBrush(SelectedColor2))
                    e.Graphics.FillRectangle(brush, 0, row.Y, 4, row.Height);
            }
            // For example, Level 2 with Indent 19 starts at 8 + 38 = 46.
            int x = 8 + e.Node.Level * Indent;
            var image = (e.Node as NavMenuNode)?.Image;
            // NavMenuNode.Image wins; an ImageIndex outside the list draws no icon.
            if (image == null && ImageList != null && e.Node.ImageIndex > -1 && e.Node.ImageIndex < ImageList.Images.Count)
                image = ImageList.Images[e.Node.ImageIndex];
            if (image != null)
            {
                // Icon is at most 24 px, leaving 2 px above and below; e.g. row height 20 gives 16
                // px at offset 2.
                int size = Math.Min(row.Height - 4, 24);
                e.Graphics.DrawImage(image, x, row.Y + (row.Height - size) / 2, size, size);
                x += size + 4;
            }
            TextRenderer.DrawText(e.Graphics, e.Node.Text, Font, new Rectangle(x, row.Y, row.Width - x, row.Height), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// 导航菜单项
    /// </summary>
    public class NavMenuNode : TreeNode
    {
        public Image Image { get; set; }

        public event EventHandler DoubleClick;

        internal void OnDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);
    }
}
