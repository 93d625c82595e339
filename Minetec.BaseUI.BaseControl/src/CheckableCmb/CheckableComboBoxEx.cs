/*
 * Flat button that opens a ComboBoxOverlay of check boxes. The overlay is filled as soon as the
 * items are known, sorted by SortMember and headed by GroupMember's value when given, so
 * CheckedItems can be read and set before it ever opens. The button shows the checked items'
 * texts, or HintText when none is checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl.Cmb;

namespace Minetec.BaseUI.BaseControl.CheckableCmb
{
    /// <summary>
    /// Unlike ComboBoxEx, rows are rebuilt eagerly by FillOverlay whenever Items changes. A later
    /// change to DisplayMember, SortMember, GroupMember, ItemHeight or MaxHeight therefore shows
    /// only at the next Items change or DataSource assignment.
    /// </summary>
    public class CheckableComboBoxEx : Button
    {
        public static class Operations
        {
            /// <summary>
            /// Shares ComboBoxEx's text lookup, so sorting, grouping and the button text read
            /// members the same way.
            /// </summary>
            public static string GetText(object item, string displayMember)
            {
                return ComboBoxEx.Operations.GetText(item, displayMember);
            }
        }

        private readonly ComboBoxOverlay _overlay = new ComboBoxOverlay();
        private object _dataSource;
        private string _hintText;
        private bool _expanded;
        /// <summary>
        /// Set while DataSource copies its elements so the CollectionChanged handler skips them and
        /// the overlay is rebuilt once at the end, not once per element.
        /// </summary>
        private bool _filling;

        public ObservableCollection<object> Items { get; private set; }

        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public string GroupMember { get; set; }
        public string SortMember { get; set; }
        public bool ShowGroups { get; set; }
        public int ItemHeight { get; set; }
        public int MaxHeight { get; set; }
        /// <summary>
        /// A row click sets this; it is separate from the checks and changes neither them nor the
        /// button text.
        /// </summary>
        public object SelectedItem { get; set; }

        public event EventHandler CheckedItemsChanged;

        public int SelectedIndex
        {
            get { return SelectedItem == null ? -1 : Items.IndexOf(SelectedItem); }
            // An index outside 0..Count-1, such as -1, clears the selection.
            set { SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null; }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _filling = true;
                Items.Clear();
                // A null or non-enumerable value leaves Items empty, and the refill below then
                // clears every row.
                if (value is IEnumerable)
                {
                    foreach (object o in (IEnumerable)value)
                        Items.Add(o);
                }
                _filling = false;
                FillOverlay();
            }
        }

        /// <summary>
        /// The checked items in row order; null or an empty array clears every check.
        /// </summary>
        public object[] CheckedItems
        {
            get { return _overlay.CheckedItems; }
            set
            {
                _overlay.CheckedItems = value;
                UpdateText();
            }
        }

        public string HintText
        {
            get { return _hintText; }
            set
            {
                _hintText = value;
                UpdateText();
            }
        }

        /// <summary>
        /// Text of the item that unchecks all others when checked.
        /// </summary>
        public string MuteItemStr
        {
            get { return _overlay.MuteItemStr; }
            set { _overlay.MuteItemStr = value; }
        }

        public bool IsExpanded
        {
            get { return _expanded; }
            set
            {
                // Setting only shows or hides the overlay; _expanded follows from
                // Overlay_VisibleChanged, so the getter reports the overlay's real visibility.
                if (value)
                    ExpandOverlay();
                else
                    _overlay.Hide();
            }
        }

        public CheckableComboBoxEx()
        {
            Items = new ObservableCollection<object>();
            Items.CollectionChanged += (s, e) => { if (!_filling) FillOverlay(); };
            ItemHeight = 30;
            MaxHeight = 300;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextAlign = ContentAlignment.MiddleLeft;
            _overlay.CheckedItemsChanged += Overlay_CheckedItemsChanged;
            _overlay.ItemClicked += (s, e) => SelectedItem = e.Item;
            _overlay.VisibleChanged += Overlay_VisibleChanged;
            _overlay.StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Rebuilds the rows, keeping the checks of items that are still there.
        /// </summary>
        private void FillOverlay()
        {
            // Read before Clear so the checks can be put back on the new rows once they are added.
            object[] checkedItems = _overlay.CheckedItems;
            _overlay.Clear();
            _overlay.DisplayMember = DisplayMember;
            _overlay.ValueMember = ValueMember;
            _overlay.ItemHeight = ItemHeight;
            _overlay.MaxHeight = MaxHeight;
            IEnumerable<object> items = Items;
            if (!string.IsNullOrEmpty(SortMember))
                items = items.OrderBy(o => Operations.GetText(o, SortMember));
            // Sorting comes first; GroupBy keeps groups in the order their first member appears
            // and members in sorted order, so sorted A(x), B(y), C(x) become A, C under x, then B
            // under y.
            if (!string.IsNullOrEmpty(GroupMember))
                items = items.GroupBy(o => Operations.GetText(o, GroupMember)).SelectMany(g => g);
            string group = null;
            foreach (object o in items)
            {
                if (!string.IsNullOrEmpty(GroupMember))
                {
                    string itemGroup = Operations.GetText(o, GroupMember);
                    // A header is added at each change to a non-empty group; items whose group
                    // text is empty get no header of their own.
                    if (itemGroup != group && itemGroup.Length > 0)
                        _overlay.AddGroup(itemGroup);
                    group = itemGroup;
                }
                _overlay.AddItem(o);
            }
            _overlay.CheckedItems = checkedItems;
            UpdateText();
        }

        private void UpdateText()
        {
            object[] items = _overlay.CheckedItems;
            // Display texts of the checked items are joined by commas in CheckedItems order, such
            // as "A,B"; with none checked the text is HintText.
            Text = items.Length == 0 ? _hintText : string.Join(",", items.Select(o => Operations.GetText(o, DisplayMember)));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Toggles from the tracked visibility, so a click while open hides the overlay.
            IsExpanded = !_expanded;
        }

        public void ExpandOverlay()
        {
            _overlay.Width = Width;
            // Opens as wide as the button, its top-left at the button's bottom-left in screen
            // coordinates; no refill is needed, since the rows are kept current.
            _overlay.Location = PointToScreen(new Point(0, Height));
            _overlay.Show();
            _overlay.Activate();
        }

        private void Overlay_CheckedItemsChanged(object sender, EventArgs e)
        {
            // The text is refreshed before handlers run, so they see the new Text.
            UpdateText();
            if (CheckedItemsChanged != null)
                CheckedItemsChanged(this, EventArgs.Empty);
        }

        private void Overlay_VisibleChanged(object sender, EventArgs e)
        {
            _expanded = _overlay.Visible;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // A gray down arrow 8 px wide and 4 px tall, 16 px in from the right edge; for Height
            // 30, y is 13 and the tip is at (Width-12, 17).
            int x = Width - 16, y = Height / 2 - 2;
            pevent.Graphics.FillPolygon(Brushes.Gray, new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
        }

        protected override void Dispose(bool disposing)
        {
            // The overlay is a separate form held by this control, so it is disposed here along
            // with it.
            if (disposing)
                _overlay.Dispose();
            base.Dispose(disposing);
        }
    }
}
