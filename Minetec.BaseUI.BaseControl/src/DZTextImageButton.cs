/*
 * TextImageButton that can stack its image above its text: with IsTopDown set, the image sits
 * centred in the upper part and the text centred under it, in the same colours as the side by
 * side layout.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZTextImageButton : TextImageButton
    {
        public bool IsTopDown { get; set; }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (!IsTopDown || Image == null)
            {
                base.OnPaint(pevent);
                return;
            }
            Color textColor = Enabled ? (IsSelected ? SelectedColor : ForeColor) : Color.DarkGray;
            Color bkgdColor = BackColor;
            if (IsMouseHover && MouseHoverBackgroundColor.HasValue)
                bkgdColor = MouseHoverBackgroundColor.Value;
            if (IsMousePressed && MousePressedBackgroundColor.HasValue)
                bkgdColor = MousePressedBackgroundColor.Value;

            Graphics g = pevent.Graphics;
            using (Brush b = new SolidBrush(bkgdColor))
                g.FillRectangle(b, ClientRectangle);
            Size size = g.MeasureString(Text, Font).ToSize();
            int y = (Height - Image.Height - size.Height) / 2;
            g.DrawImage(Image, (Width - Image.Width) / 2, y);
            using (Brush b = new SolidBrush(textColor))
                g.DrawString(Text, Font, b, (Width - size.Width) / 2, y + Image.Height);
        }
    }
}
