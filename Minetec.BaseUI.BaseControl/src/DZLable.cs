/*
 * Label with a default font that draws a one-pixel solid border in BorderColor when its own
 * BorderStyle is None. When IsRight is set, every width change moves Left by the opposite amount,
 * so the right edge stays where it was.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Minetec.BaseUI.BaseControl
{
    public class DZLable : Label
    {
        private bool isRight;//是否右对齐
        private Color borderColor;//边框颜色
        /// <summary>
        /// The last width seen by the resize handler. It starts at the initial width and follows
        /// every width change, so with IsRight set Left moves only by the actual width difference.
        /// </summary>
        private int oldWidth;//当前长度

        public bool IsRight
        {
            get { return isRight; }
            set { isRight = value; }
        }
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        public DZLable()
        {
            //设置默认字体
            Font = new Font("微软雅黑", 9);
            this.SizeChanged += new EventHandler(DZLable_SizeChanged);
            Paint += new PaintEventHandler(DZLable_Paint);
            oldWidth = this.Width;
        }

        private void DZLable_Paint(object sender, PaintEventArgs e)
        {
            // The custom border is drawn only when the built-in border is off, so the two never
            // overlap.
            if (BorderStyle == BorderStyle.None)
            {
                Rectangle rect = new Rectangle(0, 0, Width, Height);
                ControlPaint.DrawBorder(e.Graphics, rect, BorderColor, ButtonBorderStyle.Solid);
            }
        }

        private void DZLable_SizeChanged(object sender, EventArgs e)
        {
            //右对齐，保证右边不变
            if (isRight && this.Width != oldWidth)
            {
                // For example, going from 80 to 100 px wide lowers Left by 20, so the right edge
                // stays where it was.
                this.Left += oldWidth - this.Width;
            }
            oldWidth = this.Width;
        }
    }
}
