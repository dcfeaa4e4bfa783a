/*
 * WinForms ComboBox helpers that edit the text at the caret, select an item by index or by
 * predicate, and refill the item list from strings or key/value pairs. The key/value loaders clear
 * any DataSource and the Items, point DisplayMember at Key and ValueMember at Value, and then add
 * the pairs as plain items. SetList and ShowList run their work on the control's UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Comm
{
    /// <summary>
    /// ComboBox扩展
    /// </summary>
    public static class ComboBoxExt
    {
        /// <summary>
        /// 将文本插入到控件光标当前位置(替换选择的文本)
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="text"></param>
        public static void InsertText(this ComboBox cmb, string text)
        {
            try
            {
                if (cmb != null && text != null)
                {
                    int index = cmb.SelectionStart;
                    int selLen = cmb.SelectionLength;
                    var orgText = cmb.Text;
                    // The selection is cut out before inserting, so with Text "abcdef",
                    // SelectionStart 2 and SelectionLength 2, inserting "XY" gives "abXYef" with
                    // the caret at 4.
                    orgText = orgText.Substring(0, index) + orgText.Substring(index + selLen);
                    cmb.Text = orgText.Insert(index, text);
                    cmb.SelectionStart = index + text.Length;
                    cmb.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message ?? "");
            }
        }

        /// <summary>
        /// 设置控件当前索引
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="index"></param>
        public static void SetIndex(this ComboBox cmb, int index)
        {
            try
            {
                // An index of -1 is accepted and clears the selection; an index at or past
                // Items.Count is ignored.
                if (cmb != null && index >= -1 && index < cmb.Items.Count)
                {
                    cmb.SelectedIndex = index;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"SetIndex异常:{ex.Message}");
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
                // FindIndex returns -1 when nothing matches, which clears the selection; an item
                // that is not a TItem makes Cast throw, and the exception is swallowed, leaving
                // the selection unchanged.
                var idx = cmb.Items.Cast<TItem>().ToList().FindIndex(predicate);
                cmb.SelectedIndex = idx;
            }
            catch
            { }
        }

        /// <summary>
        /// 将键值对字典设置到列表框中
        /// 键为显示部分
        /// 值为编号部分
        /// </summary>
        /// <typeparam name="Tkey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="cmb"></param>
        /// <param name="list"></param>
        public static void SetItemList<Tkey, TValue>(this ComboBox cmb, IEnumerable<KeyValuePair<Tkey, TValue>> list)
        {
            if (cmb != null && list != null)
            {
                // The Items collection cannot be changed while DataSource is set, so the binding
                // is dropped first.
                cmb.DataSource = null;
                cmb.Items.Clear();
                cmb.DisplayMember = "Key";
                cmb.ValueMember = "Value";
                var item = list.Cast<object>().ToArray();
                cmb.Items.AddRange(item);
            }
        }

        /// <summary>
        /// 将键值对字典设置到列表框中
        /// 键为显示部分，值为编号部分
        /// </summary>
        /// <typeparam name="Tkey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="cmb"></param>
        public static void SetItemList<Tkey, TValue>(this ComboBox cmb, Dictionary<Tkey, TValue> dic, bool valueAsDisplayMember = true)
        {
            if (cmb != null && dic != null)
            {
                object[] items;
                if (valueAsDisplayMember)
                {
                    // By default each pair is flipped, so the dictionary value is shown and the
                    // key becomes the ValueMember.
                    items = dic.Select(x => new KeyValuePair<TValue, Tkey>(x.Value, x.Key)).Cast<object>().ToArray();//值部分设置为显示部分
                }
                else
                {
                    items = dic.Cast<object>().ToArray();
                }
                cmb.DataSource = null;
                cmb.Items.Clear();
                cmb.DisplayMember = "Key";
                cmb.ValueMember = "Value";
                cmb.Items.AddRange(items);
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
            // Invoke blocks until the UI thread has cleared and refilled the list.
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

    }
}
