/*
 * Flat button that works as a drop-down list. Its items come from DataSource or Items; a click
 * opens a ComboBoxOverlay under the button with one row per item and a keyword box. Picking a row
 * sets SelectedItem, shows the item's text on the button and raises SelectedItemChanged. With
 * UseExternalSearch the keyword is handed to the Search handlers instead of filtering the rows.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl.CheckableCmb;
using MineTec.BaseUI.BaseControl;

namespace Minetec.BaseUI.BaseControl.Cmb
{
    public class ComboBoxEx : Button
    {
        public static class Operations
        {
            /// <summary>
            /// The text of an item: the named property or field when displayMember is given and
            /// found, else the item's own ToString; null gives an empty string.
            /// </summary>
            public static string GetText(object item, string displayMember)
            {
                if (item == null)
                    return string.Empty;
                if (!string.IsNullOrEmpty(displayMember))
                {
                    Type t = item.GetType();
                    PropertyInfo p = t.GetProperty(displayMember);
                    if (p != null)
                        return Convert.ToString(p.GetValue(item, null));
                    FieldInfo f = t.GetField(displayMember);
                    if (f != null)
                        return Convert.ToString(f.GetValue(item));
                }
                return item.ToString();
            }
        }

        private readonly ComboBoxOverlay _overlay = new ComboBoxOverlay();
        private readonly SearchBox _searchBox;
        private readonly ToolTip _toolTip = new ToolTip();
        private object _dataSource;
        private object _selectedItem;
        private string _toolTipText;
        private bool _itemsChanged = true;
        private bool _expanded;

        public ObservableCollection<object> Items { get; private set; }

        public string DisplayMember { get; set; }
        public int ItemHeight { get; set; }
        public int MaxHeight { get; set; }
        public uint PopupWidth { get; set; }
        public bool CustomPopupWidth { get; set; }
        public bool AllowEmptySearchKeyword { get; set; }
        public bool UseExternalSearch { get; set; }
        public bool HideSearch { get; set; }
        /// <summary>
        /// When set, picking the item that is already selected raises no SelectedItemChanged.
        /// </summary>
        public bool DisableRiseSameValueChoosed { get; set; }
        public Image CustomDropDownButton { get; set; }

        public event EventHandler<ComboBoxItemClickedEventArgs> SelectedItemChanged;
        public event EventHandler IsExpandedChanged;
        public event EventHandler<SearchBox.SearchEventArgs> Search;

        /// <summary>
        /// Any IEnumerable; its elements replace Items.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Items.Clear();
                if (value is IEnumerable)
                {
                    foreach (object o in (IEnumerable)value)
                        Items.Add(o);
                }
            }
        }

        /// <summary>
        /// Setting it takes the equal item of Items, or else the one with the same text, and raises
        /// SelectedItemChanged when the selection changes.
        /// </summary>
        public object SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                object item = FindItem(value);
                if (!Equals(item, _selectedItem))
                    Select(item, true);
            }
        }

        public int SelectedIndex
        {
            get { return _selectedItem == null ? -1 : Items.IndexOf(_selectedItem); }
            set { SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null; }
        }

        /// <summary>
        /// Setting the text of an item selects that item quietly; other text is only shown.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                foreach (object o in Items)
                {
                    if (Operations.GetText(o, DisplayMember) == value)
                    {
                        _selectedItem = o;
                        break;
                    }
                }
            }
        }

        public bool IsExpanded
        {
            get { return _expanded; }
            set
            {
                if (value)
                    ExpandOverlay();
                else
                    _overlay.Hide();
            }
        }

        public string SearchHint
        {
            get { return _searchBox.Hint; }
            set { _searchBox.Hint = value; }
        }

        public string SearchKeyword
        {
            get { return _searchBox.Keyword; }
            set { _searchBox.SetDisplayText(value); }
        }

        public string ToolTip
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value;
                _toolTip.SetToolTip(this, value);
            }
        }

        public ComboBoxEx()
        {
            Items = new ObservableCollection<object>();
            Items.CollectionChanged += (s, e) => _itemsChanged = true;
            ItemHeight = 30;
            MaxHeight = 300;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextAlign = ContentAlignment.MiddleLeft;
            _searchBox = (SearchBox)_overlay.Controls.Find("Sbx_Keyword", true)[0];
            _searchBox.Search += SearchBox_Search;
            _overlay.ItemClicked += Overlay_ItemClicked;
            _overlay.VisibleChanged += Overlay_VisibleChanged;
            _overlay.StartPosition = FormStartPosition.Manual;
        }

        private object FindItem(object value)
        {
            if (value == null)
                return null;
            foreach (object o in Items)
            {
                if (Equals(o, value))
                    return o;
            }
            string text = Operations.GetText(value, DisplayMember);
            foreach (object o in Items)
            {
                if (Operations.GetText(o, DisplayMember) == text)
                    return o;
            }
            return value;
        }

        private void Select(object item, bool raise)
        {
            _selectedItem = item;
            if (item != null)
                base.Text = Operations.GetText(item, DisplayMember);
            if (raise && SelectedItemChanged != null)
                SelectedItemChanged(this, new ComboBoxItemClickedEventArgs(item));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            IsExpanded = !_expanded;
        }

        /// <summary>
        /// Fills the overlay again when the items changed since the last opening, then shows it
        /// under the button, as wide as the button unless CustomPopupWidth asks for PopupWidth.
        /// </summary>
        public void ExpandOverlay()
        {
            if (_itemsChanged)
            {
                _overlay.Clear();
                _overlay.DisplayMember = DisplayMember;
                _overlay.ItemHeight = ItemHeight;
                _overlay.MaxHeight = MaxHeight;
                foreach (object o in Items)
                {
                    _overlay.AddItem(o);
                    _overlay.FindContainerControl(o).ShowCheckBox = false;
                }
                _itemsChanged = false;
            }
            if (HideSearch && _searchBox.Visible)
            {
                _searchBox.Visible = false;
                Control rows = _overlay.Controls.Find("FlowPanel", true)[0];
                rows.SetBounds(rows.Left, _searchBox.Top, rows.Width, rows.Height + _searchBox.Height);
            }
            _overlay.Width = CustomPopupWidth && PopupWidth > 0 ? (int)PopupWidth : Width;
            _overlay.Location = PointToScreen(new Point(0, Height));
            _overlay.Show();
            _overlay.Activate();
        }

        private void Overlay_ItemClicked(object sender, ComboBoxItemClickedEventArgs e)
        {
            if (DisableRiseSameValueChoosed && Equals(e.Item, _selectedItem))
                return;
            Select(e.Item, true);
        }

        private void Overlay_VisibleChanged(object sender, EventArgs e)
        {
            if (_expanded == _overlay.Visible)
                return;
            _expanded = _overlay.Visible;
            if (IsExpandedChanged != null)
                IsExpandedChanged(this, EventArgs.Empty);
        }

        private void SearchBox_Search(object sender, SearchBox.SearchEventArgs e)
        {
            if (!UseExternalSearch || (string.IsNullOrEmpty(e.Keyword) && !AllowEmptySearchKeyword))
                return;
            _overlay.Hide();
            if (Search != null)
                Search(this, e);
        }

        /// <summary>
        /// Draws CustomDropDownButton at the right, or a small down arrow when none is set.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Graphics g = pevent.Graphics;
            if (CustomDropDownButton != null)
            {
                g.DrawImage(CustomDropDownButton, Width - CustomDropDownButton.Width - 6, (Height - CustomDropDownButton.Height) / 2);
                return;
            }
            int x = Width - 16, y = Height / 2 - 2;
            g.FillPolygon(Brushes.Gray, new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _overlay.Dispose();
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
