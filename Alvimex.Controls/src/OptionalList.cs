/*
 * A two-pane picker: items start in the left list and move one at a time to the right list and
 * back, the selected right item can be shifted up or down, and the whole right list can be
 * returned at once. SetListItems fills both lists from a full set and the already chosen subset.
 * Both lists share list_DrawItem. The handlers only change the ListBox item collections, so
 * RightItems holds the chosen items in their chosen order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Controls
{
    [ToolboxItem(true)]
    public partial class OptionalList : UserControl
    {
        private float itemHeightScale = 1.8f;
        public OptionalList()
        {
            InitializeComponent();
            // InitializeComponent must run first, because the setter reads leftTitle and writes
            // both lists; with a title 12 pixels high, 1.8 gives (int)21.6 = 21.
            ItemHeightScale = itemHeightScale;
        }
        /// <summary>
        /// 左边标题
        /// </summary>
        public string LeftTitle
        {
            get { return leftTitle.Text; }
            set { leftTitle.Text = value; }
        }
        /// <summary>
        /// 右边标题
        /// </summary>
        public string RightTitle
        {
            get { return rightTitle.Text; }
            set { rightTitle.Text = value; }
        }
        public ListBox.ObjectCollection LeftItems
        {
            get { return leftList.Items; }
        }
        public ListBox.ObjectCollection RightItems
        {
            get { return rightList.Items; }
        }

        public float ItemHeightScale
        {
            get { return itemHeightScale; }
            set
            {
                // Values below 1 fall back to 1.8 rather than being clamped, so 0.5 becomes 1.8;
                // both lists always get the same height, truncated to whole pixels.
                itemHeightScale = value < 1 ? 1.8f : value;
                leftList.ItemHeight = rightList.ItemHeight = (int)(leftTitle.Height*itemHeightScale);
            }
        }

        public Button[] Buttons
        {
            // Buttons come back in the order of the middle column's Controls collection, which for
            // the designer layout is the five buttons from top to bottom.
            get { return tableLayoutPanel2.Controls.Cast<Control>().Where(kk => kk is Button).Select(k => k as Button).ToArray(); }
        }

        public void SetListItems(Dictionary<string, string> dicAll, string[] currentKeys, bool keyAsValueMember = true)
        {
            // Nothing is cleared first, so repeated calls append; a null or empty dictionary
            // leaves the lists and their members untouched.
            if (dicAll == null || dicAll.Count < 1) return;
            // Items are boxed KeyValuePair values, so the members name the pair's Key and Value;
            // list_DrawItem reads DisplayMember to pick which one to draw.
            leftList.ValueMember = keyAsValueMember ? ("Key") : "Value";
            leftList.DisplayMember = keyAsValueMember ? ("Value") : "Key";
            rightList.ValueMember = keyAsValueMember ? ("Key") : "Value";
            rightList.DisplayMember = keyAsValueMember ? ("Value") : "Key";
            if ((currentKeys != null))
            {
                // Both lists follow the dictionary's enumeration order, not the order of
                // currentKeys, and unknown keys are ignored: for {a, b, c} with currentKeys [c, a,
                // x], the right list gets a, c and the left gets b.
                var arr1 = dicAll.Where(k => currentKeys.Contains(k.Key)).Select(k => (object)k).ToArray();
                rightList.Items.AddRange(arr1);

                object[] arr = dicAll.Where(k => !currentKeys.Contains(k.Key)).Select(k => (object)k).ToArray();
                leftList.Items.AddRange(arr);
            }
            else
            {
                var arr = dicAll.Select(k => (object)k).ToArray();
                leftList.Items.AddRange(arr);
            }
        }

        public void SetListItems(object[] leftItems, object[] rightItems)
        {
            if (leftItems == null) return;
            if (rightItems != null)
            {
                // Except and Intersect use default equality and drop duplicates, and right items
                // missing from leftItems are dropped: left [1, 2, 2, 3] with right [3, 4] gives
                // left 1, 2 and right 3.
                leftList.Items.AddRange(leftItems.Except(rightItems).ToArray());
                rightList.Items.AddRange(rightItems.Intersect(leftItems).ToArray());
            }
            else leftList.Items.AddRange(leftItems);
        }

        /// <summary>
        /// 右侧向上移
        /// </summary>
        private void btnRemoveUp_Click(object sender, EventArgs e)
        {
            // Raised by btnRemoveAll. The selected right item moves up one place and stays
            // selected: at index 2 it is reinserted at 1; at index 0 nothing changes.
            int index = rightList.SelectedIndex;
            if (rightList.SelectedItems.Count > 0 && index > 0)
            {
                object obj = rightList.SelectedItem;
                rightList.Items.Remove(obj);
                index--;
                rightList.Items.Insert(index, obj);
                rightList.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 右侧向下移
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            // Raised by btnRemoveDown; the last item stays put, and with no selection the
            // SelectedItems check stops the move although -1 passes the index test.
            int index = rightList.SelectedIndex;
            if (rightList.SelectedItems.Count > 0 && index < rightList.Items.Count - 1)
            {
                object obj = rightList.SelectedItem;
                rightList.Items.Remove(obj);
                index++;
                rightList.Items.Insert(index, obj);
                rightList.SelectedIndex = index;
            }
        }
        private void btnAddAtOnce_Click(object sender, EventArgs e)
        {
            // Raised by btnRemoveUp. The right items are appended to the end of the left list
            // before the right list is cleared; doing these the other way round would add nothing.
            leftList.Items.AddRange(rightList.Items);
            rightList.Items.Clear();
        }

        /// <summary>
        /// 添加到右侧
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Raised by btnRemoveChecked; moves the left selection to the right.
            MoveOne(leftList, rightList);
        }

        /// <summary>
        /// 左侧添加
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Raised by btnAddChecked; moves the right selection back to the left.
            MoveOne(rightList, leftList);
        }
       
        private void list_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                ListBox listBox = sender as ListBox;
                // Index is -1 when there is no item to draw. The background is drawn before the
                // text so that the text sits on top, and every exception is swallowed, so a bad
                // item does not break painting.
                if (listBox.Items.Count > 0 && e.Index >= 0)
                {
                    ListBox lb = sender as ListBox;
                    e.DrawBackground();
                    e.DrawFocusRectangle();
                    //根据DisplayMember获取不同的值  
                    if (!string.IsNullOrEmpty(listBox.DisplayMember))
                    {
                        // A non-empty DisplayMember is taken to mean the items are
                        // KeyValuePair<string, string>. The text is drawn from Key when
                        // DisplayMember names Key, otherwise from Value. Any other item type throws here
                        // and the row is left without text.
                        KeyValuePair<string, string> value = (KeyValuePair<string, string>)listBox.Items[e.Index];

                        e.Graphics.DrawString(listBox.DisplayMember == "Key" ? value.Key : value.Value, e.Font, new SolidBrush(e.ForeColor), e.Bounds);
                    }
                    else
                    {
                        e.Graphics.DrawString(listBox.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds);
                    }
                    
                }
            }
            catch { }
        }
        /// <summary>
        /// 将选中项目移到另一个列表中
        /// </summary>
        private void MoveOne(ListBox left, ListBox right)
        {
            // Only SelectedIndex is used, so each call moves one item, appending it to the target
            // and selecting it there.
            int index = left.SelectedIndex;
            if (index > -1)
            {
                object selectedItem = left.SelectedItem;
                right.Items.Add(selectedItem);
                left.Items.Remove(selectedItem);
                right.SelectedIndex = right.Items.Count - 1;
                // The source keeps a selection at the same position, clamped to its new last row:
                // with three items and index 2 moved, the index becomes 1. A source left empty
                // gets no selection.
                if (left.Items.Count > 0)
                {
                    if (index < 0)
                    {
                        index = 0;
                    }
                    if (index > left.Items.Count - 1)
                    {
                        index = left.Items.Count - 1;
                    }
                    left.SelectedIndex = index;
                }
            }
        }
    }
}
