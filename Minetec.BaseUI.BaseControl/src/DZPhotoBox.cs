/*
 * A picture box that strokes a black rounded-corner outline of radius 10 along its edge on every
 * paint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Minetec.BaseUI.BaseControl
{
    public class DZPhotoBox : PictureBox
    {
        /// <summary>
        /// Joins four straight edges with quarter-circle arcs of diameter 2 * radius into one
        /// closed path. Angles follow GDI+, starting at 0 on the right and increasing clockwise, so
        /// the 270-to-360 arc is the top-right corner.
        /// </summary>
        public void DrawRoundRect(Graphics g, Pen p, float X, float Y, float width, float height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(X + radius, Y, X + width - (radius * 2), Y);
            gp.AddArc(X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(X + width, Y + radius, X + width, Y + height - (radius * 2));
            gp.AddArc(X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(X + width - (radius * 2), Y + height, X + radius, Y + height);
            gp.AddArc(X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(X, Y + height - (radius * 2), X, Y + radius);
            gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
            g.DrawPath(p, gp);
            gp.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Width - 1 and Height - 1 keep the right and bottom strokes inside the client area,
            // whose last pixel is one short of Width and Height.
            DrawRoundRect(e.Graphics, Pens.Black, 0, 0, Width - 1, Height - 1, 10);
        }
    }
}
