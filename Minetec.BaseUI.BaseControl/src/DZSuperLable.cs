/*
 * Label drawn by hand: an optional colour block of TagWidth at the left in TagColor, the text, and
 * TextMore after it in its own font and colour, inside an optional one-pixel border. A selected
 * label turns white with blue text; otherwise it shows CustomBackColor when one is set. Unless
 * IsOnlyDisplay is set, the border turns blue under the pointer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZSuperLable : Label
    {
        private bool _isSelected;
        private bool _hover;

        public Color TagColor { get; set; }
        public int TagWidth { get; set; }
        public bool IsShowTag { get; set; }
        public bool IsShowBorder { get; set; }
        public bool IsOnlyDisplay { get; set; }
        public string TextMore { get; set; }
        public Font FontMore { get; set; }
        public Color ForeColroMore { get; set; }
        public Color CustomBackColor { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                Invalidate();
            }
        }

        public DZSuperLable()
        {
            // OnPaint below never calls the base, so all drawing, text included, comes from this
            // class.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // ForeColroMore copies ForeColor as it is at construction; later ForeColor changes do
            // not carry over to it.
            ForeColroMore = ForeColor;
        }

        private int TextLeft
        {
            // Padding.Left 3 and a shown 4 px tag start the text at 7; the tag block itself is
            // drawn from x = 0 whatever the padding.
            get { return Padding.Left + (IsShowTag ? TagWidth : 0); }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(Text ?? string.Empty, Font);
            int more = string.IsNullOrEmpty(TextMore) ? 0 : TextRenderer.MeasureText(TextMore, FontMore ?? Font).Width;
            // The height comes from the main text alone; TextMore adds width only.
            return new Size(TextLeft + text.Width + more + Padding.Right, text.Height + Padding.Vertical);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color back = _isSelected ? Color.White : (CustomBackColor.IsEmpty ? BackColor : CustomBackColor);
            // Clear cannot blend with what lies behind, so while the colour is not fully opaque
            // the parents' BackColor is tried, nearest first, until an opaque one is found or no
            // parent is left.
            for (Control p = Parent; back.A < 255 && p != null; p = p.Parent)
                back = p.BackColor;
            g.Clear(back);
            if (IsShowTag && TagWidth > 0)
            {
                using (Brush b = new SolidBrush(TagColor))
                    g.FillRectangle(b, 0, 0, TagWidth, Height);
            }
            Color fore = _isSelected ? ColorTranslator.FromHtml("#00A8FF") : ForeColor;
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            TextRenderer.DrawText(g, Text, Font, new Point(TextLeft, Padding.Top), fore, flags);
            if (!string.IsNullOrEmpty(TextMore))
            {
                // TextMore starts where the main text ends, measured as GetPreferredSize measures
                // it, so the preferred width fits both.
                int x = TextLeft + TextRenderer.MeasureText(Text ?? string.Empty, Font).Width;
                TextRenderer.DrawText(g, TextMore, FontMore ?? Font, new Point(x, Padding.Top), ForeColroMore, flags);
            }
            if (IsShowBorder || (_hover && !IsOnlyDisplay))
            {
                // The blue hover border takes precedence over the grey IsShowBorder one;
                // IsOnlyDisplay suppresses the hover border entirely.
                Color border = _hover && !IsOnlyDisplay ? ColorTranslator.FromHtml("#00A8FF") : ColorTranslator.FromHtml("#E2E2E2");
                ControlPaint.DrawBorder(g, ClientRectangle, border, ButtonBorderStyle.Solid);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Hover is tracked even when IsOnlyDisplay is set; only painting checks that flag.
            _hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hover = false;
            Invalidate();
        }
    }
}
