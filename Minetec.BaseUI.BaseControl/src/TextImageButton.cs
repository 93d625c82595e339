/*
 * Button that draws a recoloured Image followed by its Text, centred together, with an underline
 * when selected and alternative backgrounds while hovered or pressed. Each click is passed on to
 * DZControlManager.SaveOperation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class TextImageButton : Button
    {
        private bool _isSelected;

        /// <summary>
        /// The setter invalidates, so the text colour and underline update.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                Invalidate();
            }
        }

        public Color SelectedColor { get; set; }

        public Color? MouseHoverBackgroundColor { get; set; }

        public Color? MousePressedBackgroundColor { get; set; }

        public bool IsMouseHover { get; set; }

        public bool IsMousePressed { get; set; }

        /// <summary>
        /// The background starts as BackColor, is replaced by the hover colour if set, then by the
        /// pressed colour if set, and disabled overrides both with fixed colours. The image and
        /// text share one colour, SelectedColor when selected. They are centred as one block: width
        /// 100, image 16 and text 40 give x = 50 - 28 = 22, with the text at 38.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (Image == null)
            {
                base.OnPaint(pevent);
                return;
            }
            Color textColor = IsSelected ? SelectedColor : ForeColor;

            Color bkgdColor = BackColor;

            if (IsMouseHover)
            {
                if (MouseHoverBackgroundColor.HasValue)
                {
                    bkgdColor = MouseHoverBackgroundColor.Value;
                }
            }

            if (IsMousePressed)
            {
                if (MousePressedBackgroundColor.HasValue)
                {
                    bkgdColor = MousePressedBackgroundColor.Value;
                }
            }

            if (!Enabled)
            {
                textColor = Color.DarkGray;
                bkgdColor = ColorTranslator.FromHtml("#E9EBFD");
            }

            Graphics g = pevent.Graphics;
            using (SolidBrush brush = new SolidBrush(bkgdColor))
                g.FillRectangle(brush, pevent.ClipRectangle);

            Size size = g.MeasureString(Text, Font).ToSize();

            int x = (Width / 2) - (Image.Width + size.Width) / 2;

            using (Image image = Utility.SetForegroundColor(Image, textColor))
                g.DrawImage(image, x, (Height / 2) - Image.Height / 2);
            using (SolidBrush brush = new SolidBrush(textColor))
                g.DrawString(Text, Font, brush, x + Image.Width, (Height / 2) - size.Height / 2);

            if (IsSelected)
            {
                // 2-pixel line along the bottom of the button.
                using (Pen pen = new Pen(textColor, 2f))
                    g.DrawLine(pen, 0, ClientRectangle.Height - 1, ClientRectangle.Width, ClientRectangle.Height - 1);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsMouseHover = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsMouseHover = false;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            IsMousePressed = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            IsMousePressed = false;
            Refresh();
        }

        /// <summary>
        /// SaveOperation runs after the Click handlers.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            DZControlManager.SaveOperation(this);
        }
    }
}
