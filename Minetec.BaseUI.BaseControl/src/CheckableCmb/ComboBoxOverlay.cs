/*
 * Hosts a borderless, topmost drop-down of checkable item containers, optionally under plain Label
 * headings, in a top-down FlowPanel under a keyword box. AddGroup and AddItem append controls in
 * display order, and AddItem resizes the form to its visible rows, up to MaxHeight. Keyword
 * searches hide non-matching items and headings left with no visible item, then resize again. Each
 * container's check change runs through Container_CheckedChanged, which enforces the MuteItemStr
 * exclusivity before raising CheckedItemsChanged. A click on an item is passed on as ItemClicked,
 * and the form hides itself on that click or when it loses activation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Minetec.BaseUI.BaseControl.Cmb;

namespace Minetec.BaseUI.BaseControl.CheckableCmb
{
    public partial class ComboBoxOverlay : Form
    {
        /// <summary>
        /// Called with wBar 0 (SB_HORZ) to hide the FlowPanel's horizontal scroll bar, which
        /// AutoScroll could otherwise show.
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

        /// <summary>
        /// Copied into each container by AddItem, so it must be set before items are added; it also
        /// picks the text used for matching and searching.
        /// </summary>
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        /// <summary>
        /// Given to each new container, and AdjustHeight charges this much per counted control,
        /// headings included.
        /// </summary>
        public int ItemHeight { get; set; }
        /// <summary>
        /// Upper bound on the form height in AdjustHeight; it is 0 until set.
        /// </summary>
        public int MaxHeight { get; set; }

        public event EventHandler<ComboBoxItemClickedEventArgs> ItemClicked;
        public event EventHandler CheckedItemsChanged;

        /// <summary>
        /// The getter returns checked items in FlowPanel order, skipping headings.
        /// </summary>
        public object[] CheckedItems
        {
            get
            {
                List<object> lst = new List<object>();
                foreach (Control c in this.FlowPanel.Controls)
                {
                    if (c is ComboBoxItemContainer)
                    {
                        ComboBoxItemContainer cc = c as ComboBoxItemContainer;
                        if (cc.IsChecked)
                            lst.Add(cc.Item);
                    }
                }
                return lst.ToArray();
            }
            // Unchecks every container, then checks each one whose display text equals that of a
            // given item, so several containers sharing one text all get checked; null only
            // clears.
            set
            {
                foreach (Control c in this.FlowPanel.Controls)
                {
                    if (c is ComboBoxItemContainer)
                        (c as ComboBoxItemContainer).IsChecked = false;
                }
                if (value != null)
                {
                    foreach (object item in value)
                    {
                        string itemText = CheckableComboBoxEx.Operations.GetText(item, DisplayMember);
                        foreach (Control c in this.FlowPanel.Controls)
                        {
                            if (c is ComboBoxItemContainer)
                            {
                                ComboBoxItemContainer cc = c as ComboBoxItemContainer;
                                if (CheckableComboBoxEx.Operations.GetText(cc.Item, DisplayMember) == itemText)
                                    cc.IsChecked = true;
                            }
                        }
                    }
                }
                // Passes a null sender, on which Container_CheckedChanged returns at once.
                this.Container_CheckedChanged(null, null);
            }
        }

        public ComboBoxOverlay()
        {
            InitializeComponent();
            this.Deactivate += new EventHandler(ComboBoxOverlay_Deactivate);
            this.Sbx_Keyword.Search += new EventHandler<MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs>(Sbx_Keyword_Search);
            // Keeps the overlay above other windows while it is open.
            this.TopMost = true;
        }
        /// <summary>
        /// An empty keyword shows every control, headings included; otherwise only items are
        /// filtered here and headings are settled in the second pass.
        /// </summary>
        void Sbx_Keyword_Search(object sender, MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs e)
        {
            this.FlowPanel.SuspendLayout();
            foreach (Control c in this.FlowPanel.Controls)
            {
                if (String.IsNullOrEmpty(e.Keyword))
                {
                    c.Visible = true;
                }
                else
                {
                    if (c is ComboBoxItemContainer)
                    {
                        string itemText = ComboBoxEx.Operations.GetText((c as ComboBoxItemContainer).Item, DisplayMember);
                        // String.Contains is ordinal and case-sensitive: with keyword "ap",
                        // "apple" stays visible and "Apple" is hidden.
                        c.Visible = itemText.Contains(e.Keyword);
                    }
                }
            }
            // A heading stays visible only when the first visible control after it is an item; if
            // that is another heading or nothing, the heading is hidden.
            if (!String.IsNullOrEmpty(e.Keyword))
            {
                foreach (Control c in this.FlowPanel.Controls)
                {
                    if (c is Label)
                    {
                        int nextIndex = FlowPanel.Controls.IndexOf(c) + 1;
                        // A heading in the last position is hidden without looking further.
                        if (nextIndex < FlowPanel.Controls.Count)
                        {
                            Control nextControl = GetNextVisibleControl(nextIndex);
                            if (nextControl == null)
                            {
                                c.Visible = false;
                            }
                            else if (nextControl is Label)
                            {
                                c.Visible = false;
                            }
                            else if (nextControl is ComboBoxItemContainer)
                            {
                                c.Visible = true;
                            }
                        }
                        else
                        {
                            c.Visible = false;
                        }
                    }
                }
            }

            this.FlowPanel.ResumeLayout();
            this.AdjustHeight();
        }
        /// <summary>
        /// Scans forward from startIndex and returns the first visible control, or null when none
        /// remains.
        /// </summary>
        Control GetNextVisibleControl(int startIndex)
        {
            for (; startIndex < FlowPanel.Controls.Count; startIndex++)
            {
                if (FlowPanel.Controls[startIndex].Visible)
                    return FlowPanel.Controls[startIndex];
            }
            return null;
        }
        protected override void OnActivated(EventArgs e)
        {
            ShowScrollBar(FlowPanel.Handle, (int)0 /*SB_HORZ*/, false);
            base.OnActivated(e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs in CS_DROPSHADOW so the borderless window gets a drop shadow.
                cp.ClassStyle = cp.ClassStyle | 0x20000;
                return cp;
            }
        }
        /// <summary>
        /// Each child gets the form width minus 4 (296 for the default 300), matching the
        /// FlowPanel's width inside the border so rows fill it.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.FlowPanel.SuspendLayout();
            foreach (Control c in this.FlowPanel.Controls)
            {
                c.Width = this.Width - 4;
            }
            this.FlowPanel.ResumeLayout();
            ShowScrollBar(FlowPanel.Handle, (int)0 /*SB_HORZ*/, false);
        }
        public void EnsureVisible(Control c)
        {
            this.FlowPanel.ScrollControlIntoView(c);
        }

        /// <summary>
        /// Returns the first container whose display text equals text, or null.
        /// </summary>
        public ComboBoxItemContainer FindContainerControl(String text)
        {
            foreach (Control c in this.FlowPanel.Controls)
            {
                if (c is ComboBoxItemContainer)
                {
                    ComboBoxItemContainer cc = c as ComboBoxItemContainer;
                    if (CheckableComboBoxEx.Operations.GetText(cc.Item, DisplayMember) == text)
                        return cc;
                }
            }
            return null;
        }
        /// <summary>
        /// The object-typed == compares references, so only the very instance passed to AddItem
        /// matches.
        /// </summary>
        public ComboBoxItemContainer FindContainerControl(object item)
        {
            foreach (Control c in this.FlowPanel.Controls)
            {
                if (c is ComboBoxItemContainer)
                {
                    ComboBoxItemContainer cc = c as ComboBoxItemContainer;
                    if (cc.Item == item)
                        return cc;
                }
            }
            return null;
        }

        /// <summary>
        /// Closing on lost activation makes a click elsewhere dismiss the drop-down.
        /// </summary>
        void ComboBoxOverlay_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Headings are plain Labels; the search pass and CheckedItems tell them apart from items
        /// by type.
        /// </summary>
        public void AddGroup(string name)
        {
            Label l = new Label();
            l.Text = name;
            l.Width = this.Width - 4;
            this.FlowPanel.Controls.Add(l);
        }

        public void AddItem(object item)
        {
            ComboBoxItemContainer container = new ComboBoxItemContainer(item);
            container.Height = ItemHeight;
            container.Width = this.Width - 4;
            container.DisplayMember = DisplayMember;
            container.ItemClicked += new EventHandler<ComboBoxItemClickedEventArgs>(ItemContainer_ItemClicked);
            container.CheckedChanged += new EventHandler(Container_CheckedChanged);
            this.FlowPanel.Controls.Add(container);
            AdjustHeight();
        }
        /// <summary>
        /// Example: 5 counted controls, ItemHeight 30 and a 30-high keyword box give 5 * 30 + 30 +
        /// 4 = 184, then capped at MaxHeight.
        /// </summary>
        void AdjustHeight()
        {
            int height = this.GetVisibleControlsCount() * ItemHeight + this.Sbx_Keyword.Height + 4;
            if (height > this.MaxHeight)
                height = this.MaxHeight;
            this.Height = height;
            ShowScrollBar(FlowPanel.Handle, (int)0 /*SB_HORZ*/, false);
        }
        int GetVisibleControlsCount()
        {
            int i = 0;
            foreach (Control c in this.FlowPanel.Controls)
            {
                // While the overlay is hidden (or a control has no handle yet) Visible reads false,
                // so every control is counted: rows refilled after a first opening still count.
                if (!c.Created || c.Visible || !this.Visible)
                    i++;
            }
            return i;
        }
        /// <summary>
        /// Display text of the exclusive item that clears all other checks.
        /// </summary>
        public String MuteItemStr { get; set; }
        void Container_CheckedChanged(object sender, EventArgs e)
        {
            // Returns at once on a null sender, so no exclusivity is applied and no event is
            // raised.
            if (sender == null)
                return;
            ComboBoxItemContainer container = sender as ComboBoxItemContainer;
            // Checking the exclusive item unchecks every other container.
            if (container.GetText() == MuteItemStr && container.IsChecked)
            {
                foreach (Control c in FlowPanel.Controls)
                {
                    if (c is ComboBoxItemContainer && c != container)
                    {
                        (c as ComboBoxItemContainer).IsChecked = false;
                    }
                }
            }
            // Checking any other item unchecks the exclusive one, so the two kinds are never
            // checked together.
            if (container.GetText() != MuteItemStr && container.IsChecked)
            {
                foreach (Control c in FlowPanel.Controls)
                {
                    if (c is ComboBoxItemContainer && (c as ComboBoxItemContainer).GetText() == MuteItemStr)
                    {
                        (c as ComboBoxItemContainer).IsChecked = false;
                    }
                }
            }
            if (CheckedItemsChanged != null)
            {
                foreach (Delegate d in CheckedItemsChanged.GetInvocationList())
                {
                    // Each handler is invoked in turn with this overlay as sender.
                    d.DynamicInvoke(new object[] { this, new EventArgs() });
                }
            }
        }

        /// <summary>
        /// Removes all headings and items; the height is recomputed on the next AddItem or search.
        /// </summary>
        public void Clear()
        {
            for (int i = this.FlowPanel.Controls.Count - 1; i >= 0; i--)
                this.FlowPanel.Controls[i].Dispose();
            this.FlowPanel.Controls.Clear();
        }

        void ItemContainer_ItemClicked(object sender, ComboBoxItemClickedEventArgs e)
        {
            if (ItemClicked != null)
            {
                // Handlers get fresh args carrying the same Item and the clicked container as
                // sender; the overlay then hides.
                ComboBoxItemClickedEventArgs e2 = new ComboBoxItemClickedEventArgs(e.Item);
                foreach (Delegate d in ItemClicked.GetInvocationList())
                {
                    d.DynamicInvoke(new object[] { sender, e2 });
                }
            }
            this.Hide();
        }
    }
}
