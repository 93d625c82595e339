/*
 * Button that tracks whether the pointer is over it or pressing it, repaints at once on each
 * change, and draws its Image centred on a plain BackColor fill, recoloured to match that state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class FlatImageButton : Button
    {
        /// <summary>
        /// 是否鼠标悬停在此按钮上
        /// </summary>
        public bool IsMouseHover { get; set; }

        /// <summary>
        /// 是否鼠标按下此按钮
        /// </summary>
        public bool IsMousePressed { get; set; }

        /// <summary>
        /// 鼠标悬停时按钮图标的颜色
        /// 默认为白色 <see cref="Color.White"/>
        /// </summary>
        public Color MouseHoverImageColor { get; set; }

        /// <summary>
        /// 鼠标按下时按钮图标的颜色
        /// </summary>
        public Color MousePressedImageColor { get; set; }

        /// <summary>
        /// 按钮在禁用状态时图标的颜色
        /// 默认为灰色 <see cref="Color.Gray"/>
        /// </summary>
        public Color DisabledImageColor { get; set; }

        public FlatImageButton()
        {
            DisabledImageColor = Color.Gray;
            MouseHoverImageColor = Color.White;
        }

        /// <summary>
        /// Refresh repaints synchronously, so the new colour shows before this returns.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsMouseHover = true;
            Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsMouseHover = false;
            Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            IsMousePressed = true;
            Refresh();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            IsMousePressed = false;
            Refresh();
        }

        /// <summary>
        /// With an Image set, base painting is skipped, so no border or Text appears. Disabled
        /// draws a grey silhouette and pressed or hovered draws a white one; otherwise an unchanged
        /// copy is drawn. Disabled wins over pressed. Centring uses integer division: a 16-pixel
        /// image on a 40-pixel button starts at 12.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (Image == null)
            {
                base.OnPaint(pevent);
                return;
            }
            Graphics g = pevent.Graphics;
            Image image = null;

            if (!Enabled)
            {
                image = Utility.SetForegroundColor(Image, Color.Gray);
            }
            else if (IsMousePressed)
            {
                image = Utility.SetForegroundColor(Image, Color.White);
            }
            else if (IsMouseHover)
            {
                image = Utility.SetForegroundColor(Image, Color.White);
            }
            else
            {
                image = (Image)Image.Clone();
            }

            using (SolidBrush brush = new SolidBrush(BackColor))
                g.FillRectangle(brush, ClientRectangle);
            if (image != null)
            {
                g.DrawImage(image, (Width - image.Width) / 2, (Height - image.Height) / 2);
                image.Dispose();
            }
        }
    }
}
