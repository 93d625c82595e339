/*
 * One row of a drop-down: an optional check box at the left and the item's display text. A click
 * on the check box toggles IsChecked and raises CheckedChanged; a click on the text raises
 * ItemClicked with the item. The row is highlighted while the pointer is over it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl.Cmb
{
    /// <summary>
    /// Each row owns one Item for its whole life; only its check state, display text and hover
    /// state change after construction.
    /// </summary>
    public class ComboBoxItemContainer : Control
    {
        private bool _isChecked;
        private bool _hover;
        private string _displayMember;

        public object Item { get; private set; }

        public bool ShowCheckBox { get; set; }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; Invalidate(); }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                // Assigning the current value returns here, so CheckedChanged is raised only on a
                // real change and a repeated set causes no repaint.
                if (_isChecked == value)
                    return;
                _isChecked = value;
                Invalidate();
                if (CheckedChanged != null)
                    CheckedChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler CheckedChanged;
        public event EventHandler<ComboBoxItemClickedEventArgs> ItemClicked;

        public ComboBoxItemContainer(object item)
        {
            Item = item;
            ShowCheckBox = true;
            Margin = new Padding(0);
            // With UserPaint and AllPaintingInWmPaint, OnPaint draws the whole row, background
            // included, into a double buffer, and ResizeRedraw repaints it whenever its size
            // changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public string GetText()
        {
            // Paint draws the text from this same call, so what GetText returns is what the row
            // shows.
            return ComboBoxEx.Operations.GetText(Item, DisplayMember);
        }

        private Rectangle CheckBoxBounds
        {
            // A 14 px square, 8 px in from the left and centred vertically: in a 24 px row its top
            // is (24 - 14) / 2 = 5.
            get { return new Rectangle(8, (Height - 14) / 2, 14, 14); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Clear fills the entire row, so the hover colour covers the full width and not just
            // the text.
            g.Clear(_hover ? ColorTranslator.FromHtml("#E5F3FF") : Color.White);
            int x = 8;
            if (ShowCheckBox)
            {
                Rectangle box = CheckBoxBounds;
                g.DrawRectangle(Pens.Gray, box);
                if (_isChecked)
                {
                    // The tick is a three-point polyline placed relative to the box, so it moves
                    // with the box when the row height changes.
                    using (Pen p = new Pen(ColorTranslator.FromHtml("#00A8FF"), 2f))
                        g.DrawLines(p, new[] { new Point(box.X + 3, box.Y + 7), new Point(box.X + 6, box.Y + 10), new Point(box.X + 11, box.Y + 4) });
                }
                // The text starts 6 px past the box, at 8 + 14 + 6 = 28; with no check box it
                // starts at 8.
                x = box.Right + 6;
            }
            // EndEllipsis shortens text too wide for the row, and NoPrefix draws an ampersand as
            // itself.
            TextRenderer.DrawText(g, GetText(), Font, new Rectangle(x, 0, Width - x, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hover = false;
            Invalidate();
        }

        /// <summary>
        /// A click on the check box toggles it; a click anywhere else picks the item.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The toggle zone runs up to where the text starts (x < 28), so a click in the gap
            // between box and text toggles rather than picks the item.
            if (ShowCheckBox && e.X < CheckBoxBounds.Right + 6)
                IsChecked = !IsChecked;
            else if (ItemClicked != null)
                ItemClicked(this, new ComboBoxItemClickedEventArgs(Item));
        }
    }
}
