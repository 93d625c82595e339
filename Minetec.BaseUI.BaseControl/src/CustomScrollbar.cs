/*
 * Thin vertical scrollbar drawn by hand: a channel in ChannelColor and a thumb whose size follows
 * LargeChange against the range. The thumb is filled grey and then covered by the five thumb
 * images, top cap, top span, middle, bottom span and bottom cap. Dragging the thumb or clicking
 * the channel moves Value and raises Scroll.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    [Designer(typeof(ScrollbarControlDesigner))]
    public class CustomScrollbar : UserControl
    {
        private int _value;
        private int _minimum;
        private int _maximum = 100;
        private int _largeChange = 10;
        private int _smallChange = 1;
        /// <summary>
        /// While this is Color.Empty, or Transparent, OnPaint skips the channel fill.
        /// </summary>
        private Color _channelColor = Color.Empty;
        /// <summary>
        /// Null while no drag is under way; during a drag it holds the pointer's distance below the
        /// thumb top at the press, so the thumb does not jump to the pointer.
        /// </summary>
        private int? _dragOffset;

        /// <summary>
        /// This hides the inherited Scroll with a plain EventHandler, raised only from MoveTo, so
        /// setting Value from code raises nothing.
        /// </summary>
        public new event EventHandler Scroll;

        public Image ThumbTopImage { get; set; }
        public Image ThumbTopSpanImage { get; set; }
        public Image ThumbMiddleImage { get; set; }
        public Image ThumbBottomSpanImage { get; set; }
        public Image ThumbBottomImage { get; set; }

        public Color ChannelColor
        {
            get { return _channelColor; }
            set { _channelColor = value; Invalidate(); }
        }

        public int Minimum
        {
            get { return _minimum; }
            // Neither Minimum nor Maximum clamps the current value again; it stays as it is until
            // Value is next set.
            set { _minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Invalidate(); }
        }

        public int LargeChange
        {
            get { return _largeChange; }
            set { _largeChange = value; Invalidate(); }
        }

        public int SmallChange
        {
            get { return _smallChange; }
            set { _smallChange = value; }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                // Code may set any value up to Maximum itself; only user moves through MoveTo stop
                // earlier.
                _value = Math.Max(_minimum, Math.Min(value, _maximum));
                Invalidate();
            }
        }

        public CustomScrollbar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Width = 6;
        }

        private int ThumbHeight
        {
            get
            {
                // Flooring the range at 1 avoids a division by zero when Maximum equals Minimum.
                int range = Math.Max(1, _maximum - _minimum);
                // Height 200, range 100 and LargeChange 10 give 200 * 10 / 100 = 20 px; at Height
                // 300 with LargeChange 5 the 15 px result is raised to the 20 px floor; the long
                // cast keeps the product from overflowing.
                return Math.Max(Math.Min(Height, 20), (int)((long)Height * Math.Min(_largeChange, range) / range));
            }
        }

        private int ThumbTop
        {
            get
            {
                // With Height 200, a 20 px thumb, range 0 to 100 and LargeChange 10, span is 90,
                // and Value 45 puts the top at 180 * 45 / 90 = 90; values past span pin the thumb
                // at the bottom.
                int span = Math.Max(1, _maximum - _largeChange - _minimum);
                return (int)((long)(Height - ThumbHeight) * Math.Min(_value - _minimum, span) / span);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_channelColor != Color.Empty && _channelColor != Color.Transparent)
            {
                using (Brush b = new SolidBrush(_channelColor))
                    e.Graphics.FillRectangle(b, ClientRectangle);
            }
            Rectangle thumb = new Rectangle(0, ThumbTop, Width, ThumbHeight);
            // The grey fill keeps the thumb visible where an image is missing or only partly
            // covers it.
            using (Brush b = new SolidBrush(Color.FromArgb(190, 190, 190)))
                e.Graphics.FillRectangle(b, thumb);
            // For a 40 px thumb 6 px wide, cap is 6; a 10 px middle image gives middle 10 and span
            // (40 - 12 - 10) / 2 = 9.
            int cap = Math.Min(Width, thumb.Height / 2);
            int middle = Math.Min(ThumbMiddleImage != null ? ThumbMiddleImage.Height : 0, Math.Max(0, thumb.Height - 2 * cap));
            int span = (thumb.Height - 2 * cap - middle) / 2;
            int y = thumb.Top;
            DrawPart(e.Graphics, ThumbTopImage, ref y, cap);
            DrawPart(e.Graphics, ThumbTopSpanImage, ref y, span);
            DrawPart(e.Graphics, ThumbMiddleImage, ref y, middle);
            // The bottom span takes whatever is left above the bottom cap, so an odd pixel lost in
            // the halving goes here: a 41 px thumb gets 9 above and 10 below.
            DrawPart(e.Graphics, ThumbBottomSpanImage, ref y, thumb.Bottom - cap - y);
            DrawPart(e.Graphics, ThumbBottomImage, ref y, cap);
        }

        private void DrawPart(Graphics g, Image img, ref int y, int height)
        {
            if (img != null && height > 0)
                g.DrawImage(img, new Rectangle(0, y, Width, height));
            // A negative height never moves y back up.
            y += Math.Max(0, height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            int top = ThumbTop;
            if (e.Y >= top && e.Y < top + ThumbHeight)
            {
                _dragOffset = e.Y - top;
                return;
            }
            // A press in the channel above the thumb moves one page back, below it one page
            // forward.
            MoveTo(_value + (e.Y < top ? -_largeChange : _largeChange));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragOffset == null)
                return;
            int track = Math.Max(1, Height - ThumbHeight);
            // The inverse of ThumbTop: with track 180, span 90 and an offset of 10, a pointer at
            // 100 gives (100 - 10) * 90 / 180 = 45, and MoveTo clamps the result.
            MoveTo(_minimum + (int)((long)(e.Y - _dragOffset.Value) * (_maximum - _largeChange - _minimum) / track));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragOffset = null;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each wheel event moves by SmallChange in the direction of Delta, whatever its size;
            // wheel up lowers Value.
            MoveTo(_value - Math.Sign(e.Delta) * _smallChange);
        }

        /// <summary>
        /// User moves stop at the last value whose page still fits, Maximum - LargeChange.
        /// </summary>
        private void MoveTo(int value)
        {
            int old = _value;
            // With Maximum 100 and LargeChange 10, a request for 95 becomes 90; the Math.Max keeps
            // that cap from falling below Minimum when LargeChange exceeds the range.
            Value = Math.Min(value, Math.Max(_minimum, _maximum - _largeChange));
            if (old != _value && Scroll != null)
                Scroll(this, EventArgs.Empty);
        }
    }
}
