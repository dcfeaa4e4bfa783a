/*
 * Extension methods for WinForms controls: mouse dragging, thread-aware reading and writing of
 * text, checked state, names and handles, inserting lines and text into text boxes, combo box and
 * list binding, screenshots, double buffering set through reflection, and depth-first flattening
 * of tree nodes, child controls and menu items. The thread-aware helpers check InvokeRequired and
 * move the work to the control's UI thread, either with Invoke, which waits, or with BeginInvoke,
 * which does not. Some of them drop the call when no window handle exists yet. SetDraggable wires
 * a mouse-down handler that hands the drag to Windows through user32 calls. Snap produces the
 * image that SaveSnap writes, and SubControls wraps GetControlList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace Alvimex.Comm
{
    /// <summary>
    /// 控件扩展
    /// </summary>
    public static class ControlExt
    {

        #region Draggable

        /// <summary>
        /// 设置控件可拖动
        /// </summary>
        /// <param name="ctl"></param>
        public static void SetDraggable(this System.Windows.Forms.Control ctl)
        {
            if (ctl != null)
            {
                // Removing the handler before adding it keeps repeated calls from subscribing it
                // twice.
                ctl.MouseDown -= Ctl_MouseDownForDraggable;
                ctl.MouseDown += Ctl_MouseDownForDraggable;
            }
        }
        /// <summary>
        /// Win32 message and command values sent through SendMessage to start a system move.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_MOVE = 0xF010;
        private const int HTCAPTION = 0x0002;

        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Runs for any mouse button. It starts the Windows move loop on this control's own window,
        /// as if its caption bar were being dragged.
        /// </summary>
        private static void Ctl_MouseDownForDraggable(object sender, MouseEventArgs e)
        {
            if (sender is System.Windows.Forms.Control ctl)
            {
                var hwnd = ctl.Handle;
                // The control takes the mouse capture on mouse down; that capture must be released
                // so the system move loop can take over.
                ReleaseCapture();
                SendMessage(hwnd, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }
        #endregion

        #region 文本框扩展

        #region 插入文本行

        /// <summary>
        /// 在文本的第index行插入新行
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="text"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static void InsertLine(this TextBoxBase tb, string text, int index = 0, bool isAsync = false)
        {
            if (tb != null && text != null)
            {
                // Negative indexes are clamped to 0; an index beyond the current line count makes
                // List.Insert throw inside the action, and that exception is not caught.
                if (index < 0)
                    index = 0;
                var action = new Action<TextBoxBase, string, int>((box, line, idx) =>
                {
                    var lstLines = box.Lines.ToList();
                    // When the existing text plus the new line would reach MaxLength, the box is
                    // emptied and the new line becomes its only line; for example with MaxLength
                    // 100, 95 characters present and a 5-character line, 100 >= 100 clears it.
                    if ((tb.Text.Length + line.Length) >= box.MaxLength)
                    {
                        tb.Clear();
                        lstLines.Clear();
                        idx = 0;
                    }
                    lstLines.Insert(idx, line);
                    // Assigning Lines replaces the whole text in one step.
                    box.Lines = lstLines.ToArray();
                });
                // With isAsync the caller returns before the line is inserted; otherwise Invoke
                // waits for the UI thread to finish.
                if (tb.InvokeRequired)
                    if (isAsync)
                        tb.BeginInvoke(action, tb, text, index);
                    else
                        tb.Invoke(action, tb, text, index);
                else
                    action(tb, text, index);
            }
        }

        /// <summary>
        /// 将文本插入到控件光标当前位置(替换选择的文本)
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="text"></param>
        public static void InsertText(this TextBoxBase tb, string text)
        {
            try
            {
                if (tb != null && text != null)
                {
                    int index = tb.SelectionStart;
                    int selLen = tb.SelectionLength;
                    var orgText = tb.Text;
                    // The selected range is removed first, the new text goes in at its start, and
                    // the caret lands just after the inserted text with nothing selected.
                    orgText = orgText.Substring(0, index) + orgText.Substring(index + selLen);
                    tb.Text = orgText.Insert(index, text);
                    tb.SelectionStart = index + text.Length;
                    tb.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message ?? "");
            }
        }
        #endregion

        #endregion


        #region TreeView

        /// <summary>
        /// 树形控件遍历获取所有节点
        /// </summary>
        /// <param name="trv"></param>
        /// <returns></returns>
        public static IEnumerable<TreeNode> GetAllNodes(this TreeView trv)
        {
            // Nodes come out in pre-order: each root, then all of its descendants, then the next
            // root.
            List<TreeNode> nodes = new List<TreeNode>();
            if (trv != null)
            {
                foreach (TreeNode node in trv.Nodes)
                {
                    nodes.Add(node);
                    if (node.Nodes.Count > 0)
                    {
                        nodes.AddRange(GetSubNodes(node));
                    }
                }
            }
            return nodes;
        }

        /// <summary>
        /// 递归获取所有子节点
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static IEnumerable<TreeNode> GetSubNodes(this TreeNode parent)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            if (parent != null)
            {
                // The parent itself is not included; each child is followed by its own descendants
                // through recursion.
                foreach (TreeNode node in parent.Nodes)
                {
                    nodes.Add(node);
                    if (node.Nodes.Count > 0)
                    {
                        nodes.AddRange(GetSubNodes(node));
                    }
                }
            }
            return nodes;
        }

        #endregion

        #region CheckBox

        /// <summary>
        /// 判断复选框是否被复选
        /// </summary>
        /// <param name="chk"></param>
        /// <returns></returns>
        public static bool IsChecked(this CheckBox chk)
        {
            bool ret = false;
            if (chk != null)
            {
                if (chk.InvokeRequired)
                {
                    // Invoke returns the checked state boxed as object, and the object ToBoolean
                    // extension turns it back into a bool.
                    ret = chk.Invoke(new Func<CheckBox, bool>(c => c.Checked), chk).ToBoolean();
                }
                else
                {
                    ret = chk.Checked;
                }
            }
            return ret;
        }


        #endregion

        #region 下拉框扩展

        /// <summary>
        /// 设置控件当前索引
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="index"></param>
        public static void SetCurrentItem(this ComboBox cmb, int index)
        {
            if (cmb != null)
            {
                var count = cmb.Items.Count;
                // An index of -1 clears the selection; an index outside the range leaves the
                // selection unchanged.
                if (index < count && index >= -1)
                {
                    cmb.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// 根据谓词设置控件当前选择
        /// </summary>
        /// <typeparam name="TItem"></typeparam>
        /// <param name="cmb"></param>
        /// <param name="predicate"></param>
        public static void SetCurrentItem<TItem>(this ComboBox cmb, Predicate<TItem> predicate)
        {
            try
            {
                // No match gives -1 and clears the selection; a failed cast or any other exception
                // is swallowed.
                var idx = cmb.Items.Cast<TItem>().ToList().FindIndex(predicate);
                cmb.SelectedIndex = idx;
            }
            catch
            { }
        }

        /// <summary>
        /// 将键值对字典设置到列表框中
        /// </summary>
        /// <typeparam name="Tkey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="cmb"></param>
        /// <param name="list"></param>
        /// <param name="keyAsValueMember">键是否作为编号部分</param>
        public static void SetDataSource<Tkey, TValue>(this ListControl cmb, IEnumerable<KeyValuePair<Tkey, TValue>> list, bool keyAsValueMember)
        {
            if (cmb != null && list != null)
            {
                // DataSource is cleared first, so the new member names apply only when the new
                // list is bound.
                cmb.DataSource = null;
                // With keyAsValueMember true each Value is shown and its Key becomes
                // SelectedValue; false does the reverse.
                if (keyAsValueMember)
                {
                    cmb.DisplayMember = "Value";
                    cmb.ValueMember = "Key";
                }
                else
                {
                    cmb.DisplayMember = "Key";
                    cmb.ValueMember = "Value";
                }
                try
                {
                    // ToList materialises the pairs because DataSource needs an IList or
                    // IListSource; binding errors are logged rather than thrown.
                    cmb.DataSource = list.ToList();
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// 设置界面列表框
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="list"></param>
        public static void SetList(this ComboBox cmb, string[] list)
        {
            if (cmb == null) return;
            // Invoke waits until the UI thread has replaced the items.
            if (cmb.InvokeRequired)
            {
                cmb.Invoke(new Action(() =>
                {
                    cmb.Items.Clear();
                    if (list != null)
                        cmb.Items.AddRange(list);
                }));
            }
            else
            {
                cmb.Items.Clear();
                if (list != null)
                    cmb.Items.AddRange(list);
            }
        }

        /// <summary>
        /// 显示列表框
        /// </summary>
        public static void ShowList(this ComboBox cmb)
        {
            if (cmb != null)
                cmb.Invoke(new Action(() =>
                {
                    cmb.DroppedDown = true;
                }));
        }

        #endregion

        #region 单选按钮

        /// <summary>
        /// 单选按钮是否被选中
        /// </summary>
        /// <param name="rdo"></param>
        /// <returns></returns>
        public static bool IsChecked(this RadioButton rdo)
        {
            bool ret = false;
            if (rdo != null)
            {
                if (rdo.InvokeRequired)
                {
                    // The boxed result of Invoke is converted back with the object ToBoolean
                    // extension.
                    ret = rdo.Invoke(new Func<RadioButton, bool>(c => c.Checked), rdo).ToBoolean();
                }
                else
                {
                    ret = rdo.Checked;
                }
            }
            return ret;
        }

        /// <summary>
        /// 设置单选按钮是否已选中
        /// </summary>
        /// <param name="rdo"></param>
        /// <returns></returns>
        public static void SetChecked(this RadioButton rdo, bool isChecked)
        {
            if (rdo != null)
            {
                if (rdo.InvokeRequired)
                {
                    // When called from another thread before the handle exists, the value is
                    // dropped, because there is no window to invoke on.
                    if (rdo.IsHandleCreated)
                    {
                        rdo.Invoke(new Action<RadioButton, bool>((c, b) => c.Checked = b), rdo, isChecked);
                    }
                }
                else
                {
                    rdo.Checked = isChecked;
                }
            }
        }

        #endregion


        #region 获取控件源控件

        /// <summary>
        /// 获取菜单项的所属控件
        /// </summary>
        /// <param name="tsmi"></param>
        /// <returns></returns>
        public static Control GetSourceControl(this ToolStripMenuItem tsmi)
        {
            // Returns the control that opened the context menu, or null when the item is null or
            // its owner is not a ContextMenuStrip.
            return (tsmi?.Owner as ContextMenuStrip)?.SourceControl;
        }

        #endregion

        #region 关联菜单

        /// <summary>
        /// 给控件关联菜单
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="cms"></param>
        public static void AttachMenu(this Control ctl, ContextMenuStrip cms)
        {
            if (ctl != null && cms != null)
            {
                // Each call adds one more handler that shows the menu, so attaching twice runs
                // Show twice per click; the menu appears just under the control's bottom-left
                // corner.
                ctl.Click += (sender, e) =>
                 {
                     var btn = sender as Control;
                     cms.Show(btn, 0, btn.Height);
                 };
            }
        }
        #endregion

        #region 截图
        /// <summary>
        /// 控件截图
        /// </summary>
        /// <param name="overlayText">图层上的文本</param>
        /// <param name="point">图层文本绘制坐标</param>
        /// <returns></returns>
        public static Image Snap(this Control ctl, string overlayText = null, PointF? point = null)
        {
            Image image = null;
            if (ctl != null)
            {
                try
                {
                    // The bitmap matches the control's outer size, while only the client rectangle
                    // is drawn into it.
                    var bitmap = new Bitmap(ctl.Width, ctl.Height);
                    ctl.DrawToBitmap(bitmap, ctl.ClientRectangle);
                    image = bitmap;
                    // The overlay text is drawn in yellow at point, or at the top-left corner when
                    // point is null.
                    if (!string.IsNullOrEmpty(overlayText))
                    {
                        if (point == null)
                            point = new PointF(0, 0);
                        var font = new Font(new FontFamily("微软雅黑"), 10);
                        using (var graphic = Graphics.FromImage(image))
                        {
                            graphic.DrawString(overlayText, font, Brushes.Yellow, point.Value);
                        }
                    }
                }
                catch (Exception e)
                {
                    // If DrawToBitmap fails, image is still null and null is returned; if only the
                    // overlay fails, the bitmap is returned without the overlay.
                    LogHelper.Trace($"控件截图失败:{e.Message}");
                }
            }
            return image;
        }
        /// <summary>
        /// 保存控件截图
        /// </summary>
        public static bool SaveSnap(this Control ctl, string fileName, string overlayText = null, Point? point = null)
        {
            var ret = false;
            // Snap returns null for a null control, so the check that follows only decides whether
            // to save; a Point converts implicitly to PointF for the overlay position.
            var img = ctl.Snap(overlayText, point);
            if (ctl != null && img != null)
            {
                try
                {
                    // The file is always saved as JPEG, whatever its extension; true is returned
                    // only after a successful save.
                    img.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    ret = true;
                }
                catch (Exception e)
                {
                    LogHelper.Trace($"控件截图失败:{e.Message}");
                }
            }
            return ret;
        }
        #endregion

        #region 反射设置双缓冲
        /// <summary>
        /// 设置控件双缓冲
        /// </summary>
        /// <param name="ctl"></param>
        public static void SetDoubleBuffer(this Control ctl)
        {
            try
            {
                if (ctl != null)
                {
                    Type type = ctl.GetType();
                    // SetStyle, UpdateStyles and DoubleBuffered are protected members of Control,
                    // so NonPublic reflection reaches them from outside; UpdateStyles makes the
                    // new style bits take effect.
                    var method = type.GetMethod("SetStyle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    method.Invoke(ctl, new object[] { ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true });
                    method = type.GetMethod("UpdateStyles", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    method.Invoke(ctl, null);
                    // A member that cannot be found surfaces as an exception, which is written to
                    // the console.
                    type.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(ctl, true, null);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        #region 设置文本
        /// <summary>
        ///  获取控件文本
        /// </summary>
        /// <param name="ctl"></param>
        public static string GetText(this Control ctl)
        {
            string ret = null;
            if (ctl != null)
            {
                if (ctl.InvokeRequired)
                {
                    // Invoke returns the text boxed as object, and ToString turns it back into a
                    // string.
                    ret = ctl.Invoke(new Func<Control, string>(c => c.Text), ctl)?.ToString();
                }
                else
                {
                    ret = ctl.Text;
                }
            }
            return ret;
        }

        /// <summary>
        /// 设置按钮文本
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="text"></param>
        public static void SetText(this Control ctl, string text)
        {
            if (ctl != null)
            {
                var action = new Action<Control, string>((c, str) => c.Text = str);
                // The call is moved to the UI thread only when a handle exists; without one, the
                // text is set directly on the calling thread.
                if (ctl.IsHandleCreated && ctl.InvokeRequired)
                {
                    ctl?.Invoke(action, ctl, text);
                }
                else
                {
                    ctl.Text = text;
                }
            }
        }
        /// <summary>
        /// 异步设置按钮文本
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="text"></param>
        public static void BeginSetText(this Control ctl, string text)
        {
            if (ctl != null)
            {
                // From another thread with no handle the text is dropped; when a handle exists,
                // BeginInvoke returns before the text is applied.
                if (ctl.InvokeRequired)
                {
                    if (ctl.IsHandleCreated)
                    {
                        var action = new Action<Control, string>((c, str) => c.Text = str);
                        ctl?.BeginInvoke(action, ctl, text);
                    }
                }
                else
                {
                    ctl.Text = text;
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取控件句柄
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        public static IntPtr GetHandle(this Control ctl)
        {
            IntPtr ret = IntPtr.Zero;
            if (ctl != null)
            {
                // When no handle exists yet, Handle is read on the calling thread, and reading it
                // creates the handle there.
                if (ctl.InvokeRequired && ctl.IsHandleCreated)
                {
                    ret = (IntPtr)ctl.Invoke(new Func<Control, IntPtr>(c => c.Handle), ctl);
                }
                else
                {
                    ret = ctl.Handle;
                }
            }
            return ret;
        }

        /// <summary>
        /// 设置控件名称
        /// </summary>
        /// <param name="c"></param>
        /// <param name="name"></param>
        public static void SetName(this Control c, string name)
        {
            // Invoke waits for the UI thread and needs an existing handle; BeginSetName queues the
            // same change without waiting.
            c?.Invoke(new Action(() => { c.Name = name; }));
        }
        /// <summary>
        /// 设置控件名称
        /// </summary>
        /// <param name="c"></param>
        /// <param name="name"></param>
        public static void BeginSetName(this Control c, string name)
        {
            c?.BeginInvoke(new Action(() => { c.Name = name; }));
        }

        /// <summary>
        /// 获取控件的子控件 包含自己
        /// </summary>
        /// <param name="c"></param>
        /// <param name="selfIncluded"></param>
        /// <returns></returns>
        public static Control[] SubControls(this Control c, bool selfIncluded = false)
        {
            // With selfIncluded, c itself comes first; its descendants follow in depth-first
            // order.
            return GetControlList(c, selfIncluded);
        }

        /// <summary>
        /// 获取控件所有的子控件 包含自身
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        public static Control[] GetControlList(Control ctl, bool selfIncluded = false)
        {
            List<Control> clist = new List<Control>();
            if (selfIncluded)
            {
                clist.Add(ctl);
            }
            // The recursive call passes selfIncluded as false, because each child is already added
            // before the code descends into it.
            foreach (Control c in ctl.Controls)
            {
                clist.Add(c);
                if (c.Controls.Count > 0)
                {
                    clist.AddRange(GetControlList(c));
                }
            }
            return clist.ToArray();
        }

        /// <summary>
        /// 获取菜单所有的子菜单 包含自身
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        public static ToolStripDropDownItem[] SubMenuItems(this ToolStrip ts)
        {
            List<ToolStripDropDownItem> lst = new List<ToolStripDropDownItem>();
            if (ts != null && ts.Items.Count > 0)
            {
                // Only drop-down items are walked at the top level, so separators and other plain
                // items are skipped; OfType skips them the same way at every deeper level.
                var items = ts.Items.Cast<ToolStripItem>().Where(x => x is ToolStripDropDownItem);
                foreach (var item in items.ToArray())
                {
                    lst.AddRange(GetSubMenuItems((ToolStripDropDownItem)item));
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// 递归获取菜单所有的子菜单 包含自身
        /// </summary>
        /// <param name="tsi"></param>
        /// <returns></returns>
        private static ToolStripDropDownItem[] GetSubMenuItems(ToolStripDropDownItem tsi, bool selfInclued = true)
        {
            List<ToolStripDropDownItem> lst = new List<ToolStripDropDownItem>();
            if (selfInclued)
            {
                // The default selfInclued of true makes each recursive call add the child itself
                // before its descendants.
                lst.Add(tsi);
            }
            if (tsi != null && tsi.HasDropDownItems)
            {
                foreach (ToolStripDropDownItem c in tsi.DropDownItems.OfType<ToolStripDropDownItem>())
                {
                    lst.AddRange(GetSubMenuItems(c));
                }
            }
            return lst.ToArray();
        }
    }
}
