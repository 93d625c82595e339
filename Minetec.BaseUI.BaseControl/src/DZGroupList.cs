/*
 * Shows a collapsible grouped list as one flat, top-down sequence of label children, where each
 * group header is followed directly by its items. Group membership comes only from position in
 * Controls, so adding, moving, removing and the Items lookup all work by child index.
 * ListGroupControl keeps its ItemsCount in step through AddItem and ListItemControl.Remove, and
 * MoveDown and AddItem depend on that count being right. A click on any child goes through
 * SetSelectedItem, which marks one child selected, clears the rest and raises SelectedItemChanged.
 * A click on a header also collapses or expands the items below it by setting their heights.
 * Children must already sit in a DZGroupList before any member that uses GroupList is called,
 * because GroupList is null otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Minetec.BaseUI.Properties;

namespace Minetec.BaseUI.BaseControl
{
    public class DZGroupList : FlowLayoutPanel
    {
        #region APIS
        /// <summary>
        /// In the Win32 API, bar value 0 is the horizontal scroll bar, and that is the value passed
        /// in every call below.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowScrollBar")]
        private static extern bool ShowScrollBarNative(IntPtr hWnd, int wBar, bool bShow);

        /// <summary>
        /// Where user32 is missing (Mono) the rows are narrowed to the visible width instead, so
        /// no horizontal bar is needed.
        /// </summary>
        private static bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow)
        {
            try { return ShowScrollBarNative(hWnd, wBar, bShow); }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException) { return Utility.FitChildrenWidth(hWnd); }
        }
        #endregion

        /// <summary>
        /// Set only by SetSelectedItem, and reset to null by any child's Remove.
        /// </summary>
        private ListControlBase _selectedItem;
        public ListControlBase SelectedItem
        {
            get { return _selectedItem; }
            // The setter is private, but nested child classes can still reach it, which is how
            // Remove clears the selection.
            private set { _selectedItem = value; }
        }

        /// <summary>
        /// Height given to every child when it is parented (see OnParentChanged) and to each new
        /// group.
        /// </summary>
        public int ItemHeight { get; set; }

        public event EventHandler SelectedItemChanged;

        public DZGroupList()
        {
            // Top-down flow stacks children in Controls order, so index order and screen order are
            // the same; every move relies on this.
            FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            ItemHeight = 28;
        }

        protected override void OnCreateControl()
        {
            // Reading Handle makes sure a window exists before the horizontal scroll bar is
            // hidden.
            ShowScrollBar(Handle, 0, false);
            base.OnCreateControl();
        }

        /// <summary>
        /// Builds a new list on each call, filtering Controls by type and keeping their order, so
        /// it costs a full scan every time.
        /// </summary>
        public List<ListGroupControl> Groups
        {
            get
            {
                var list = new List<ListGroupControl>();
                foreach (var item in Controls)
                {
                    if (item is ListGroupControl)
                    {
                        list.Add(item as ListGroupControl);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// New groups are always added at the end, after every existing item. In a FlowLayoutPanel
        /// a docked child stretches to the width of the widest control in its column, so only the
        /// first child needs an explicit width; ListGroupControl.Remove repeats this when the first
        /// child is removed.
        /// </summary>
        public ListGroupControl AddGroup(string text, object tag)
        {
            var gc = new ListGroupControl();
            gc.Text = text;
            gc.Tag = tag;
            if (Controls.Count == 0)
            {
                gc.Width = this.Width;
            }
            else
            {
                gc.Dock = DockStyle.Top;
            }
            gc.Height = ItemHeight;
            Controls.Add(gc);
            return gc;
        }

        /// <summary>
        /// Every child must be a ListControlBase, because the foreach casts each one and a
        /// different control type would throw an InvalidCastException; a null control throws at the
        /// first assignment. The event is raised last, so handlers already see the updated
        /// SelectedItem and repainted children.
        /// </summary>
        protected void SetSelectedItem(ListControlBase control)
        {
            _selectedItem = control;
            control.IsSelected = true;
            foreach (ListControlBase item in Controls)
            {
                if (item != control)
                {
                    item.IsSelected = false;
                    item.Refresh();
                }
            }
            Refresh();
            RaiseSelectedItemChanged();
        }

        /// <summary>
        /// Each handler is called through DynamicInvoke. An exception thrown by a handler comes
        /// back wrapped in a TargetInvocationException, and the handlers after it are skipped.
        /// </summary>
        private void RaiseSelectedItemChanged()
        {
            if (SelectedItemChanged != null)
            {
                foreach (var item in SelectedItemChanged.GetInvocationList())
                {
                    item.DynamicInvoke(new object[] { this, new EventArgs() });
                }
            }
        }

        /// <summary>
        /// This is called after the header has flipped IsCollapsed, so "not collapsed" means the
        /// group has just expanded. The taller content could bring back the horizontal bar, so it
        /// is hidden again.
        /// </summary>
        private void RaiseOnGroupClicked(ListGroupControl groupControl)
        {
            if (!groupControl.IsCollapsed)
            {
                ShowScrollBar(Handle, 0, false);
            }
        }

        /// <summary>
        /// The bottom of the last child is the total content height; with no children, the index is
        /// -1 and the lookup throws.
        /// </summary>
        private int GetContentHeight()
        {
            return Controls[Controls.Count - 1].Bottom;
        }

        #region 控件

        public enum ListItemType
        {
            ListGroup,
            ListItem
        }

        /// <summary>
        /// Common base for group headers and items. It keeps the selection and hover flags, and
        /// finds its list and position through Parent.
        /// </summary>
        public class ListControlBase : Label
        {
            /// <summary>
            /// The base class never sets this auto-property, so it returns the enum default,
            /// ListGroup, unless a subclass overrides it.
            /// </summary>
            public virtual ListItemType ItemType
            {
                get;
            }

            /// <summary>
            /// 能否上移
            /// </summary>
            public virtual bool CanMoveUp
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// 能否下移
            /// </summary>
            public virtual bool CanMoveDown
            {
                get
                {
                    return false;
                }
            }

            public virtual void MoveUp()
            {
            }

            public virtual void MoveDown()
            {
            }

            /// <summary>
            /// Null when the control is not parented in a DZGroupList, and every member that uses
            /// it then throws.
            /// </summary>
            public DZGroupList GroupList
            {
                get
                {
                    return Parent as DZGroupList;
                }
            }

            /// <summary>
            /// Position in the flat child list, counting both headers and items.
            /// </summary>
            public int Index
            {
                get
                {
                    return GroupList.Controls.IndexOf(this);
                }
            }

            public bool IsSelected { get; set; }
            public bool IsMouseHover { get; set; }
            public bool IsMousePressed { get; set; }
            /// <summary>
            /// Set to true on every text change; nothing in these classes ever clears it.
            /// </summary>
            public bool ValueChanged { get; set; }
            public bool IsCreated { get; set; }

            /// <summary>
            /// The selection is cleared even when another child is the selected one. This has to
            /// happen before the removal, because afterwards Parent, and so GroupList, is null.
            /// </summary>
            public virtual void Remove()
            {
                GroupList.SelectedItem = null;
                GroupList.Controls.Remove(this);
            }

            /// <summary>
            /// Zero margin and padding let the children stack flush. AutoSize is turned off so the
            /// Label keeps the height set from ItemHeight instead of sizing to its text.
            /// </summary>
            public ListControlBase()
            {
                Margin = new Padding(0);
                Padding = new Padding(0);
                AutoSize = false;
                TextAlign = ContentAlignment.MiddleLeft;
            }

            /// <summary>
            /// This hides Control.Select. Called through a ListControlBase reference, it selects
            /// the child in the list; called through a Control reference, it moves focus instead.
            /// </summary>
            public void Select()
            {
                GroupList.SetSelectedItem(this);
            }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                ValueChanged = true;
            }

            /// <summary>
            /// Assumes every non-null parent is a DZGroupList; any other parent makes GroupList
            /// null and this line throws.
            /// </summary>
            protected override void OnParentChanged(EventArgs e)
            {
                base.OnParentChanged(e);
                if (Parent != null)
                {
                    Height = GroupList.ItemHeight;
                }
            }

            /// <summary>
            /// The hover flags are stored here and the child is repainted so the hover background
            /// shows at once.
            /// </summary>
            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
                IsMouseHover = true;
                Invalidate();
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                IsMouseHover = false;
                Invalidate();
            }

            /// <summary>
            /// Any click selects the clicked child. A group header's override flips its collapse
            /// state before calling this.
            /// </summary>
            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                GroupList.SetSelectedItem(this);
            }
        }

        public class ListGroupControl : ListControlBase
        {
            private string _subtitle;
            public string Subtitle
            {
                get
                {
                    return _subtitle;
                }
                set
                {
                    _subtitle = value;
                    // Repaints at once so the new subtitle shows next to the title.
                    Refresh();
                }
            }

            public Color SubtitleForeColor
            {
                get;
                set;
            }

            /// <summary>
            /// Only OnClick keeps this in step with the item heights; setting it directly changes
            /// the arrow but not the items.
            /// </summary>
            public bool IsCollapsed
            {
                get;
                set;
            }

            /// <summary>
            /// Number of items that belong to this group. AddItem raises it and
            /// ListItemControl.Remove lowers it; AddItem and MoveDown use it to find where the
            /// group's items end.
            /// </summary>
            public int ItemsCount
            {
                get;
                set;
            }

            public override ListItemType ItemType
            {
                get
                {
                    return ListItemType.ListGroup;
                }
            }

            /// <summary>
            /// Scans forward from just past the header and stops at the first non-item child or at
            /// the end, so the result is exactly this group's run of items, in order.
            /// </summary>
            public List<ListItemControl> Items
            {
                get
                {
                    var list = new List<ListItemControl>();
                    var i = Index + 1;
                    while (i < GroupList.Controls.Count)
                    {
                        var control = GroupList.Controls[i++];
                        if (!(control is ListItemControl))
                        {
                            break;
                        }
                        list.Add(control as ListItemControl);
                    }
                    return list;
                }
            }

            /// <summary>
            /// True if any group header comes before this one.
            /// </summary>
            public override bool CanMoveUp
            {
                get
                {
                    var tempIndex = Index;
                    while ((tempIndex = tempIndex - 1) >= 0)
                    {
                        if (GroupList.Controls[tempIndex] is ListGroupControl)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// True if any group header comes after this one.
            /// </summary>
            public override bool CanMoveDown
            {
                get
                {
                    var tempIndex = Index;
                    while ((tempIndex = tempIndex + 1) < GroupList.Controls.Count)
                    {
                        if (GroupList.Controls[tempIndex] is ListGroupControl)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// Position among headers only; for example, the third header has GroupIndex 2 however
            /// many items come before it.
            /// </summary>
            public int GroupIndex
            {
                get
                {
                    return GroupList.Groups.IndexOf(this);
                }
            }

            public void Select()
            {
                GroupList.SetSelectedItem(this);
            }

            /// <summary>
            /// The item is appended first and then moved to just after this group's last item. For
            /// example, a group at index 3 with 2 items puts the new item at 3 + 2 + 1 = 6, and any
            /// later groups shift down.
            /// </summary>
            public ListItemControl AddItem(string text, object tag)
            {
                var ic = new ListItemControl();
                ic.Text = text;
                ic.Tag = tag;
                ic.Dock = DockStyle.Top;
                GroupList.Controls.Add(ic);
                GroupList.Controls.SetChildIndex(ic, Index + ItemsCount + 1);
                ic.Height = IsCollapsed ? 0 : ic.Height;
                ItemsCount++;
                return ic;
            }

            /// <summary>
            /// Walks backwards from the header to the nearest earlier header; null means this is
            /// the first group.
            /// </summary>
            private ListGroupControl FindPreviousGroup()
            {
                var tempIndex = Index;
                while ((tempIndex = tempIndex - 1) >= 0)
                {
                    if (GroupList.Controls[tempIndex] is ListGroupControl)
                    {
                        return GroupList.Controls[tempIndex] as ListGroupControl;
                    }
                }
                return null;
            }

            private ListGroupControl FindNextGroup()
            {
                var tempIndex = Index;
                while ((tempIndex = tempIndex + 1) < GroupList.Controls.Count)
                {
                    if (GroupList.Controls[tempIndex] is ListGroupControl)
                    {
                        return GroupList.Controls[tempIndex] as ListGroupControl;
                    }
                }
                return null;
            }

            /// <summary>
            /// Items is read before anything moves, because moving the header changes which
            /// children follow it. The header takes the previous group's index and each item is
            /// placed right after it. Trace with A(0) a1(1) B(2) b1(3) b2(4) and B.MoveUp: B goes
            /// to 0, b1 to 1 and b2 to 2, giving B b1 b2 A a1.
            /// </summary>
            public override void MoveUp()
            {
                var prevGroup = FindPreviousGroup();
                if (prevGroup == null)
                {
                    return;
                }
                var items = Items;
                var newIndex = prevGroup.Index;
                GroupList.Controls.SetChildIndex(this, newIndex);
                foreach (var item in items)
                {
                    GroupList.Controls.SetChildIndex(item, ++newIndex);
                }
            }

            /// <summary>
            /// The target slot is the last index of the next group's block. Each later
            /// SetChildIndex to that same index shifts the children already moved up by one, so the
            /// items land after the header in order. Trace with A(0) a1(1) a2(2) B(3) b1(4) and
            /// A.MoveDown: newIndex is 3 + 1 = 4; A goes to 4, then a1 and then a2 each go to 4,
            /// giving B b1 A a1 a2.
            /// </summary>
            public override void MoveDown()
            {
                var nextGroup = FindNextGroup();
                if (nextGroup == null)
                {
                    return;
                }
                var items = Items;
                var newIndex = nextGroup.Index + nextGroup.ItemsCount;
                GroupList.Controls.SetChildIndex(this, newIndex);
                foreach (var item in items)
                {
                    GroupList.Controls.SetChildIndex(item, newIndex);
                }
            }

            /// <summary>
            /// The list is captured first because GroupList is null once base.Remove has run.
            /// RemoveAt(i) is repeated at the same i because each removal shifts the next child
            /// into that slot; the loop stops at the next header.
            /// </summary>
            public override void Remove()
            {
                var gl = GroupList;
                var currentIndex = Index;
                var i = Index + 1;
                while (i < GroupList.Controls.Count && GroupList.Controls[i] is ListItemControl)
                {
                    GroupList.Controls.RemoveAt(i);
                }
                base.Remove();
                // If the removed header was first, the new first child loses its Dock and gets an
                // explicit width, the same rule AddGroup applies to the first child.
                if (currentIndex == 0 && gl.Controls.Count > 0)
                {
                    gl.Controls[0].Dock = DockStyle.None;
                    gl.Controls[0].Width = gl.Width;
                }
            }

            /// <summary>
            /// The background goes selected, then hover, then BackColor. The title is drawn at 10
            /// pt, 10 px from the left, centred on the height measured in the control's own Font,
            /// with the 8 pt subtitle 5 px after the measured title width.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                var padding = 10;
                var g = e.Graphics;
                //绘制背景
                if (IsSelected)
                {
                    using (var brush = new SolidBrush(ColorTranslator.FromHtml("#388DEF"))) { g.FillRectangle(brush, e.ClipRectangle); }
                }
                else if (IsMouseHover)
                {
                    using (var brush = new SolidBrush(ColorTranslator.FromHtml("#E9EBFD"))) { g.FillRectangle(brush, e.ClipRectangle); }
                }
                else
                {
                    using (var brush = new SolidBrush(this.BackColor)) { g.FillRectangle(brush, e.ClipRectangle); }
                }
                //绘制文字
                var textsize = g.MeasureString(Text, Font);
                if (IsSelected)
                {
                    using (var font = new Font(Font.FontFamily, 10)) using (var brush = new SolidBrush(Color.White)) { g.DrawString(Text, font, brush, padding, (Height - textsize.Height) / 2); }
                }
                else
                {
                    using (var font = new Font(Font.FontFamily, 10)) using (var brush = new SolidBrush(ColorTranslator.FromHtml("#333"))) { g.DrawString(Text, font, brush, padding, (Height - textsize.Height) / 2); }
                }
                //绘制副标题
                if (!string.IsNullOrEmpty(Subtitle))
                {
                    if (IsSelected)
                    {
                        using (var font = new Font(Font.FontFamily, 8)) using (var brush = new SolidBrush(Color.White)) { g.DrawString(Subtitle, font, brush, padding + textsize.Width + 5, (Height - textsize.Height) / 2 + 2); }
                    }
                    else
                    {
                        using (var font = new Font(Font.FontFamily, 8)) using (var brush = new SolidBrush(ColorTranslator.FromHtml("#388DEF"))) { g.DrawString(Subtitle, font, brush, padding + textsize.Width + 5, (Height - textsize.Height) / 2 + 2); }
                    }
                }
                //绘制折叠小图
                int arrowOffset = 0;
                arrowOffset = -5;
                var img = IsCollapsed ? Resources.left_arrow : Resources.down_arrow;
                // The arrow sits 15 px from the right edge (padding 10 plus 5). For example, a 200
                // px header and a 12 px arrow give x = 200 - 12 - 10 - 5 = 173. It points left
                // when collapsed and down when expanded.
                g.DrawImage(img, Width - img.Width - padding + arrowOffset, (Height - img.Height) / 2);//右侧居中
            }

            /// <summary>
            /// The item heights are set from the state before the flip: a collapsed group restores
            /// its items to ItemHeight and an expanded one shrinks them to 0. Hidden items stay in
            /// Controls, so all index-based logic still counts them. base.OnClick then selects the
            /// header.
            /// </summary>
            protected override void OnClick(EventArgs e)
            {
                var tempIndex = Index;
                while ((tempIndex = tempIndex + 1) < GroupList.Controls.Count)
                {
                    if (GroupList.Controls[tempIndex] is ListGroupControl)
                    {
                        break;
                    }
                    GroupList.Controls[tempIndex].Height = IsCollapsed ? GroupList.ItemHeight : 0;
                }
                IsCollapsed = !IsCollapsed;
                base.OnClick(e);
                GroupList.RaiseOnGroupClicked(this);
            }

            /// <summary>
            /// InvokeOnClick runs this header's OnClick, so collapsing from code also selects the
            /// group and raises SelectedItemChanged; the guard makes a repeated call do nothing.
            /// </summary>
            public void Collapse()
            {
                if (!IsCollapsed)
                {
                    InvokeOnClick(this, new EventArgs());
                }
            }

            public void Expand()
            {
                if (IsCollapsed)
                {
                    InvokeOnClick(this, new EventArgs());
                }
            }
        }

        public class ListItemControl : ListControlBase
        {
            /// <summary>
            /// Walks backwards to the nearest header; it returns null if no header comes before the
            /// item, and ItemIndex and Remove would then throw.
            /// </summary>
            public ListGroupControl ContainerGroup
            {
                get
                {
                    var tempIndex = Index;
                    while ((tempIndex = tempIndex - 1) >= 0)
                    {
                        if (Parent.Controls[tempIndex] is ListGroupControl)
                        {
                            return Parent.Controls[tempIndex] as ListGroupControl;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Items only swap with a neighbouring item, so they never leave their group. With a
            /// header at 0 and items at 1 and 2, the item at 2 can move up, while the item at 1
            /// cannot because its neighbour at 0 is the header.
            /// </summary>
            public override bool CanMoveUp
            {
                get
                {
                    var newIndex = Index - 1;
                    if (newIndex > 0 && GroupList.Controls[newIndex] is ListItemControl)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// False when the next child is a header or the item is last, which keeps the item
            /// inside its group.
            /// </summary>
            public override bool CanMoveDown
            {
                get
                {
                    var newIndex = Index + 1;
                    if (newIndex < GroupList.Controls.Count && GroupList.Controls[newIndex] is ListItemControl)
                    {
                        return true;
                    }
                    return false;
                }
            }

            public override void MoveUp()
            {
                if (!CanMoveUp)
                {
                    return;
                }
                // Moving to Index - 1 swaps this item with the one above it.
                GroupList.Controls.SetChildIndex(this, Index - 1);
            }

            public override void MoveDown()
            {
                if (!CanMoveDown)
                {
                    return;
                }
                GroupList.Controls.SetChildIndex(this, Index + 1);
            }

            public override ListItemType ItemType
            {
                get
                {
                    return ListItemType.ListItem;
                }
            }

            public int ItemIndex
            {
                get
                {
                    return ContainerGroup.Items.IndexOf(this);
                }
            }

            public void Select()
            {
                GroupList.SetSelectedItem(this);
            }

            /// <summary>
            /// The count is lowered first, because after base.Remove the item has no parent and
            /// ContainerGroup can no longer be found.
            /// </summary>
            public override void Remove()
            {
                ContainerGroup.ItemsCount--;
                base.Remove();
            }

            /// <summary>
            /// Items are indented 30 px. An image, if set, is drawn there and the text is pushed
            /// past it with a 5 px gap; for example, a 16 px icon puts the text at 30 + 16 + 5 =
            /// 51.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                var padding = 30;
                var g = e.Graphics;
                //绘制背景
                if (IsSelected)
                {
                    using (var brush = new SolidBrush(ColorTranslator.FromHtml("#388DEF"))) { g.FillRectangle(brush, e.ClipRectangle); }
                }
                else if (IsMouseHover)
                {
                    using (var brush = new SolidBrush(ColorTranslator.FromHtml("#E9EBFD"))) { g.FillRectangle(brush, e.ClipRectangle); }
                }
                else
                {
                    using (var brush = new SolidBrush(this.BackColor)) { g.FillRectangle(brush, e.ClipRectangle); }
                }
                //绘制小图标
                if (Image != null)
                {
                    g.DrawImage(Image, padding, (Height - Image.Height) / 2);
                    padding = padding + Image.Width + 5;
                }
                //绘制文字
                var textsize = g.MeasureString(Text, Font);
                if (IsSelected == true)
                {
                    using (var font = new Font(Font.FontFamily, 8)) using (var brush = new SolidBrush(Color.White)) { g.DrawString(Text, font, brush, padding, (Height - textsize.Height) / 2 + 1); }
                }
                else
                {
                    using (var font = new Font(Font.FontFamily, 8)) using (var brush = new SolidBrush(ColorTranslator.FromHtml("#888"))) { g.DrawString(Text, font, brush, padding, (Height - textsize.Height) / 2 + 1); }
                }
            }
        }

        #endregion
    }
}
