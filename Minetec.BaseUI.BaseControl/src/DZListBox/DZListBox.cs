/*
 * A vertical single-selection list built from DZListBoxItem controls stacked in a flow panel, one
 * for each bound object. Add sizes each item, hooks its selection events and then resizes the
 * whole control to fit. The panel must hold only DZListBoxItem children, because every lookup
 * casts them. When an item becomes selected, the list clears every other item and re-raises the
 * event. DisplayMember and ImgMember re-render all items by reflecting over their data objects.
 */
using System;
using System.Collections.Generic;

namespace Minetec.BaseUI.BaseControl.DZListBox
{
    public partial class DZListBox : System.Windows.Forms.UserControl
    {
        public event EventHandler SelectedChanged;
        public event EventHandler BeforeSelectedChanged;
        /// <summary>
        /// Setting appends each object through Add without clearing the existing items, and null is
        /// ignored. Reading returns a new list of the items' data objects in panel order.
        /// </summary>
        public List<object> DataSource
        {
            get => collectData();
            set
            {
                if (value == null)
                {
                    return;
                }

                foreach (var item in value)
                {
                    Add(item);
                }
            }
        }
        public DZListBox()
        {
            InitializeComponent();
        }

        private string _displayMember = string.Empty;

        /// <summary>
        /// 指定要筛选集合成员名称
        /// </summary>
        public string DisplayMember
        {
            get => _displayMember;
            set
            {
                _displayMember = value;
                // Re-renders every existing item so a new member name takes effect at once; items
                // added later pick it up in Add.
                foreach (var item in this.Fpan_Content.Controls)
                {
                    (item as DZListBoxItem).setDisplayValue(_displayMember, _imgMember);
                }
            }
        }

        string _imgMember = string.Empty;

        /// <summary>
        /// 图片成员名称
        /// </summary>
        public string ImgMember
        {

            get => _imgMember;
            set
            {
                _imgMember = value;
                foreach (var item in this.Fpan_Content.Controls)
                {
                    (item as DZListBoxItem).setDisplayValue(_displayMember, _imgMember);
                }

            }
        }


      

        /// <summary>
        /// 添加一个成员
        /// </summary>
        /// <param name="item">数据对象</param>
        /// <param name="index"></param>
        public DZListBoxItem Add(object item, int index = -1)
        {
            var control = new DZListBoxItem(item);
            control.setDisplayValue(_displayMember, _imgMember);
            control.Height = 30;
            control.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            control.Width = this.Width;
            control.SelectedChanged += ListItem_SelectedChanged;
            control.BeforeSelectedChanged += ListItem_BeforeSelectedChanged;
            this.Fpan_Content.Controls.Add(control);

            // A non-negative index moves the new item to that position; the default -1 leaves it
            // last.
            if (index > -1)
                this.Fpan_Content.Controls.SetChildIndex(control, index);
            ResetHeight();
            return control;
        }


        void ListItem_BeforeSelectedChanged(object sender, EventArgs e)
        {
            if (BeforeSelectedChanged != null)
            {
                BeforeSelectedChanged.Invoke(sender, e);
            }
        }


        /// <summary>
        /// 调整高度
        /// </summary>
        private void ResetHeight() {
            this.SuspendLayout();
            // Height grows by 33 pixels per item, so with 4 items the control becomes 132 pixels
            // high.
            this.Height = this.Fpan_Content.Controls.Count * 33;
            this.ResumeLayout();
        }

        /// <summary>
        /// 选择状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ListItem_SelectedChanged(object sender, EventArgs e)
        {
            // Clearing Selected on the other items raises no further SelectedChanged, because
            // items raise it only when set to true, so this loop does not recurse. The sender is
            // the item that became selected.
            foreach (var item in this.Fpan_Content.Controls)
            {
                if (!item.Equals(sender))
                {
                    (item as DZListBoxItem).Selected = false;
                }


            }
            if (SelectedChanged != null)
            {
                SelectedChanged.Invoke(sender, e);
            }
        }

        /// <summary>
        /// 获取选中项数据
        /// </summary>
        public DZListBoxItem GetSelectItem()
        {
            foreach (var item in this.Fpan_Content.Controls)
            {
                if ((item as DZListBoxItem).Selected)
                {
                    return item as DZListBoxItem;
                }
            }
            return null;
        }
        /// <summary>
        /// 获取选中选的索引
        /// </summary>
        /// <returns></returns>
        public int GetSelectItemIndex()
        {
            // The index is the item's position in the panel, which matches DataSource order; -1
            // means nothing is selected.
            for (int i = 0; i < Fpan_Content.Controls.Count; i++)
            {
                if ((Fpan_Content.Controls[i] as DZListBoxItem).Selected)
                {
                    return i;
                }
            }
            return -1;
         
        
        }

        /// <summary>
        /// 通过索引选中某项
        /// </summary>
        /// <param name="index"></param>
        public void SelectOne(int index) {

            // Out-of-range indexes are ignored. Selecting raises SelectedChanged, which clears the
            // other items and notifies listeners, but BeforeSelectedChanged is raised only by
            // mouse clicks.
            if (index < this.Fpan_Content.Controls.Count && index > -1) {
                (this.Fpan_Content.Controls[index] as DZListBoxItem).Selected = true;
            }
        }
        /// <summary>
        /// 修改一个
        /// </summary>
        /// <param name="dataItem"></param>
        public void UpdateOne(object dataItem)
        {
            foreach (var item in this.Fpan_Content.Controls)
            {
                // Matches with Equals on the data object and re-renders every matching item, not
                // just the first.
                if ((item as DZListBoxItem).DataItem.Equals(dataItem))
                {
                    (item as DZListBoxItem).setDisplayValue(_displayMember, _imgMember);
                
                }

            }
        }

        /// <summary>
        /// 移除一个项
        /// </summary>
        /// <param name="item"></param>
        public void Remove(object item)
        {
            System.Windows.Forms.Control remove = null;
            foreach (var control in this.Fpan_Content.Controls)
            {
                // Only the first item whose data object Equals the argument is removed; height is
                // recalculated even when nothing matched.
                if ((control as DZListBoxItem).DataItem.Equals(item))
                {
                    remove = control as System.Windows.Forms.Control;
                    break;
                }
            }
            if (remove != null)
            {
                this.Fpan_Content.Controls.Remove(remove);
            }
            ResetHeight();
        }

        /// <summary>
        /// 移除选中项
        /// </summary>
        public void RemoveSelectedItem()
        {
            // Removes whatever GetSelectItem returns; no other item is selected afterwards.
            var item = GetSelectItem();
            this.Fpan_Content.Controls.Remove(item);
            ResetHeight();

        }

        /// <summary>
        /// 收集当前列表数据
        /// </summary>
        private List<object> collectData()
        {
            List<object> dataItems = new List<object>();
            for (int i = 0; i < this.Fpan_Content.Controls.Count; i++)
            {
                dataItems.Add((this.Fpan_Content.Controls[i] as DZListBoxItem).DataItem);
            }
            return dataItems;
        }




    }
}
