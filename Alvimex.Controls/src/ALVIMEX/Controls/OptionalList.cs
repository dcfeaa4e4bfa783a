/*
 * Lets a user pick a subset of items using two lists: the left list holds available items and the
 * right holds chosen ones. Button handlers move the selected item between the lists, reorder the
 * right list, or empty it back into the left. SetListItems fills both lists from a dictionary or
 * from two arrays, and the public item collections expose the live contents for reading the
 * result. One owner-draw handler draws both lists. It draws KeyValuePair entries by the
 * DisplayMember that the dictionary overload sets, and anything else by ToString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALVIMEX.Controls
{
    [ToolboxItem(true)]
    public partial class OptionalList: UserControl
    {
        /// <summary>
        /// Default row scale, also used as the fallback when a value below 1 is assigned to
        /// ItemHeightScale.
        /// </summary>
        private float _itemHeightScale = 1.8f;

        public string LeftTitle
        {
            get => lblLeft.Text;
            set => lblLeft.Text = value;
        }

        public string RightTitle
        {
            get => lblRight.Text;
            set => lblRight.Text = value;
        }

        /// <summary>
        /// Live collections of the lists, so adding or removing through them changes what is shown,
        /// and reading RightItems gives the chosen items in their displayed order.
        /// </summary>
        public ListBox.ObjectCollection LeftItems => lstLeft.Items;

        public ListBox.ObjectCollection RightItems => lstRight.Items;

        public float ItemHeightScale
        {
            get => _itemHeightScale;
            set
            {
                // Values below 1 fall back to 1.8 rather than being clamped to 1. Both lists get
                // the same height: for a label 12 pixels high and the default 1.8, (int)21.6 gives
                // 21.
                _itemHeightScale = value < 1 ? 1.8f : value;
                lstLeft.ItemHeight = lstRight.ItemHeight = (int)(lblLeft.Height * _itemHeightScale);
            }
        }

        /// <summary>
        /// Builds a new array on each call from the button panel's controls, in that panel's
        /// Controls order, skipping any control that is not a button.
        /// </summary>
        public Button[] Buttons => tlpButtons.Controls.Cast<Control>().Where(x => x is Button).Select(x => x as Button).ToArray();

        public OptionalList()
        {
            InitializeComponent();
            // Runs the setter so row heights are computed; it must follow InitializeComponent
            // because the setter reads lblLeft and writes both lists.
            ItemHeightScale = _itemHeightScale;
        }

        public void SetListItems(Dictionary<string, string> dicAll, string[] currentKeys, bool keyAsValueMember = true)
        {
            // Null or empty input leaves both lists unchanged. Items are appended to whatever the
            // lists already hold, not put in its place.
            if (null == dicAll || dicAll.Count < 1) return;
            //区分一下显示与真实值
            lstLeft.ValueMember = keyAsValueMember ? "Key" : "Value";
            lstLeft.DisplayMember = keyAsValueMember ? "Value" : "Key";
            lstRight.ValueMember = keyAsValueMember ? "Key" : "Value";
            lstRight.DisplayMember = keyAsValueMember ? "Value" : "Key";

            if (null != currentKeys)
            {
                //添加已存在的元素
                var alreadyItems = dicAll.Where(x => currentKeys.Contains(x.Key)).Select(x => (object)x).ToArray();
                // Right-hand order follows the dictionary's enumeration, not the order of
                // currentKeys, and keys in currentKeys that dicAll lacks are ignored.
                lstRight.Items.AddRange(alreadyItems);
                var restItems = dicAll.Where(x => !currentKeys.Contains(x.Key)).Select(x => (object)x).ToArray();
                lstLeft.Items.AddRange(restItems);
            }
            else
            {
                //没有已存在的直接添加
                var allItems = dicAll.Select(x => (object)x).ToArray();
                lstLeft.Items.AddRange(allItems);
            }
        }

        public void SetListItems(object[] leftItems, object[] rightItems)
        {
            // Without leftItems nothing is added, even if rightItems is given. DisplayMember is
            // not changed here, so a value set earlier by the dictionary overload still makes the
            // draw handler cast items to KeyValuePair.
            if (null == leftItems) return;
            if (null != rightItems)
            {
                // Except and Intersect use default equality and drop duplicates: left [a, b, c, a]
                // with right [c, d] gives left [a, b] and right [c].
                lstLeft.Items.AddRange(leftItems.Except(rightItems).ToArray());
                lstRight.Items.AddRange(rightItems.Intersect(leftItems).ToArray());
            }
            else
            {
                lstLeft.Items.AddRange(leftItems);
            }
        }

        #region Events

        private void BtnMoveUp_Click(object sender, EventArgs e)
        {
            // Moves the selected right-hand item one place up by removing and reinserting it, then
            // reselects it so repeated clicks keep moving it; index 2 ends at 1, and index 0 stays
            // put.
            var index = lstRight.SelectedIndex;
            if (lstRight.SelectedItems.Count > 0 && index > 0)
            {
                var selectedItem = lstRight.SelectedItem;
                lstRight.Items.Remove(selectedItem);
                index--;
                lstRight.Items.Insert(index, selectedItem);
                lstRight.SelectedIndex = index;
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // Mirror of the upward move: index 1 in a list of 4 ends at 2, and the last item stays
            // put.
            var index = lstRight.SelectedIndex;
            if (lstRight.SelectedItems.Count > 0 && index < (lstRight.Items.Count - 1))
            {
                var selectedItem = lstRight.SelectedItem;
                lstRight.Items.Remove(selectedItem);
                index++;
                lstRight.Items.Insert(index, selectedItem);
                lstRight.SelectedIndex = index;
            }
        }

        private void btnClearRight_Click(object sender, EventArgs e)
        {
            // Copies the right items to the end of the left list before clearing, since clearing
            // first would lose them; their earlier left-hand positions are not restored.
            lstLeft.Items.AddRange(lstRight.Items);
            lstRight.Items.Clear();
        }

        private void btnMoveToRight_Click(object sender, EventArgs e)
        {
            MoveItemToAnotherBox(lstLeft, lstRight);
        }

        private void btnMoveToLeft_Click(object sender, EventArgs e)
        {
            MoveItemToAnotherBox(lstRight, lstLeft);
        }

        private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                var lb = sender as ListBox;
                // A negative index has no row to draw, so only real rows are painted.
                if (lb.Items.Count > 0 && e.Index >= 0)
                {
                    var listBox = sender as ListBox;
                    // Background and focus box are drawn before the text so the text sits on top
                    // and reflects the selection state.
                    e.DrawBackground();
                    e.DrawFocusRectangle();
                    var ds = listBox.DataSource;
                    // When a DisplayMember is set, each item is assumed to be a
                    // KeyValuePair<string, string>. The member named by DisplayMember is
                    // drawn. Any other item type throws and is swallowed by
                    // the empty catch, leaving that row blank.
                    if (!string.IsNullOrEmpty(listBox.DisplayMember))
                    {
                        //绑定数据源为keyValue
                        var item = (KeyValuePair<string, string>)lb.Items[e.Index];
                        var text = listBox.DisplayMember == "Key" ? item.Key : item.Value;
                        e.Graphics.DrawString(text, e.Font, new SolidBrush(e.ForeColor), e.Bounds);
                    }
                    else
                    {
                        e.Graphics.DrawString(lb.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds);
                    }

                }

            }
            catch { }

        }

        #endregion

        #region Func

        private void MoveItemToAnotherBox(ListBox srcBox, ListBox desBox)
        {
            var index = srcBox.SelectedIndex;
            // With nothing selected the method does nothing. Otherwise the item is appended to the
            // destination and selected there.
            if (index > -1)
            {
                var source = srcBox.SelectedItem;
                desBox.Items.Add(source);
                srcBox.Items.Remove(source);
                desBox.SelectedIndex = desBox.Items.Count - 1;
                // Reselects at the same source index, pulled back to the last item when the
                // removed one was last: removing index 2 of 3 selects index 1. An emptied source
                // keeps no selection.
                if (srcBox.Items.Count > 0)
                {
                    if (index < 0)
                    {
                        index = 0;
                    }
                    if (index > srcBox.Items.Count - 1)
                    {
                        index = srcBox.Items.Count - 1;
                    }
                    srcBox.SelectedIndex = index;
                }
            }
        }

        #endregion
    }
}
