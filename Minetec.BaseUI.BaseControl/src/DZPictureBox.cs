/*
 * A picture box whose visible shape is clipped by assigning a Region. IsYuan clips to an ellipse
 * or circle, and IsRadio clips to a fixed 36 by 36 square with cut corners. Each clip is built
 * once, when its flag is set to true, from the sizes at that moment. Later resizing does not
 * change it, and setting a flag back to false leaves the current Region in place.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZPictureBox : PictureBox
    {
        /// <summary>
        /// When above zero, IsYuan uses this as the diameter of a circle at the top-left corner;
        /// set it before IsYuan, since the shape is built in that setter.
        /// </summary>
        public int DisplayWidth { get; set; }
        private bool isYuan = false;
        public bool IsYuan
        {
            get { return isYuan; }
            set
            {
                isYuan = value;
                // With DisplayWidth 0, a 40 by 30 box gets an ellipse 40 wide and 30 tall; with
                // DisplayWidth 32 it gets a 32-pixel circle whatever the box size.
                if (isYuan)
                {
                    System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                    if (DisplayWidth > 0)
                    {
                        gp.AddEllipse(0, 0, DisplayWidth, DisplayWidth);
                    }
                    else
                    {
                        gp.AddEllipse(0, 0, this.Width, this.Height);

                    }
                    this.Region = new System.Drawing.Region(gp);
                    gp.Dispose();
                }
            }
        }

        private bool isRadio = false;
        public bool IsRadio
        {
            get { return isRadio; }
            set
            {
                isRadio = value;
                if (isRadio)
                {
                    System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                    List<Point> points = new List<Point>();
                    // The outline ignores the control's size. Twelve points cut each corner of a
                    // 36 by 36 square with a two-pixel diagonal step, so any part of a larger box
                    // beyond 36 pixels is clipped away.
                    int width = 36, length = 36;
                    points.Add(new Point(0, 2));
                    points.Add(new Point(1, 1));
                    points.Add(new Point(2, 0));
                    points.Add(new Point(width - 2, 0));
                    points.Add(new Point(width - 1, 1));
                    points.Add(new Point(width, 2));
                    points.Add(new Point(width, length - 2));
                    points.Add(new Point(width - 1, length - 1));
                    points.Add(new Point(width - 2, length));
                    points.Add(new Point(2, length));
                    points.Add(new Point(1, length - 1));
                    points.Add(new Point(0, length - 2));
                    Point[] pps = points.ToArray();
                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                    path.AddPolygon(pps);
                    this.Region = new System.Drawing.Region(path);
                    path.Dispose();
                    gp.Dispose();
                }
            }
        }

    }
}
