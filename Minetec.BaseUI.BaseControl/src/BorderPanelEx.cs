/*
 * Draws a panel with its own fill colour and a border whose colour and per-side thickness can be
 * set. It keeps the panel's Padding equal to that thickness so children sit inside the border.
 * Every property setter stores its value and invalidates. OnPaint then fills the client area and
 * draws one line for each side thicker than zero. The thickness can also be set as text in Left,
 * Top, Right, Bottom order, the order ToString writes. The window is created with one extra
 * extended style bit, and focusing a child never scrolls the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Minetec.BaseUI.BaseControl
{
    public class BorderPanelEx : Panel
    {
        private Color _borderColor = Color.Black;
        private Thickness _borderThickness;
        private Color _backgroundColor;

        /// <summary>
        /// Returning the current AutoScrollPosition means a child that receives focus does not make
        /// the panel scroll toward it.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            set
            {
                _borderColor = value;
                Invalidate();
            }
            get
            {
                return _borderColor;
            }
        }

        /// <summary>
        /// 边框厚度
        /// </summary>
        public Thickness BorderThickness
        {
            set
            {
                _borderThickness = value;
                // Padding takes left, top, right, bottom, so the struct's sides are passed in that
                // order. A left thickness of 2 gives a left Padding of 2.
                this.Padding = new Padding(_borderThickness.Left, _borderThickness.Top, _borderThickness.Right, _borderThickness.Bottom);
                Invalidate();
            }
            get
            {
                return _borderThickness;
            }
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackgroundColor
        {
            set
            {
                _backgroundColor = value;
                Invalidate();
            }
            get
            {
                return _backgroundColor;
            }
        }

        public string BorderThicknessString
        {
            set
            {

                try
                {
                    string[] arrThickness = value.Split(',');
                    // The text is in Left, Top, Right, Bottom order but the constructor takes top
                    // first, hence the index swap: "2, 1, 3, 4" gives Left 2, Top 1, Right 3,
                    // Bottom 4. A null value, fewer than four parts or a non-integer part falls
                    // into the catch and leaves the thickness as it was.
                    BorderThickness = new Thickness(int.Parse(arrThickness[1].Trim()), int.Parse(arrThickness[0].Trim()), int.Parse(arrThickness[2].Trim()), int.Parse(arrThickness[3].Trim()));
                }
                catch
                {
                }
            }
            get
            {

                return BorderThickness.ToString();
            }
        }

        public BorderPanelEx()
        {
            // Repaints the whole panel on each resize, so the right and bottom lines, placed from
            // the current size, follow the edges.
            this.SetStyle(ControlStyles.ResizeRedraw, true); //刷新界面

            this.BorderColor = Color.Black;
            this.BorderThickness = new Thickness(1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Any colour except Transparent is painted over the full client area, after the base
            // class has painted.
            if (BackgroundColor != Color.Transparent)
            {
                using (SolidBrush brush = new SolidBrush(BackgroundColor))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }


            if (BorderThickness.Top > 0)
                using (Pen pen = new Pen(BorderColor, BorderThickness.Top))
                    e.Graphics.DrawLine(pen, 0, 0, ClientRectangle.Width, 0);
            // The left line is drawn at x = Left - 1, so a thickness of 1 lands on x = 0. The
            // right and bottom lines sit on the last column and row, Width - 1 and Height - 1.
            if (BorderThickness.Left > 0)
                using (Pen pen = new Pen(BorderColor, BorderThickness.Left))
                    e.Graphics.DrawLine(pen, BorderThickness.Left - 1, 0, BorderThickness.Left - 1, ClientRectangle.Height);
            if (BorderThickness.Right > 0)
                using (Pen pen = new Pen(BorderColor, BorderThickness.Right))
                    e.Graphics.DrawLine(pen, ClientRectangle.Width - 1, 0, ClientRectangle.Width - 1, ClientRectangle.Height);
            if (BorderThickness.Bottom > 0)
                using (Pen pen = new Pen(BorderColor, BorderThickness.Bottom))
                    e.Graphics.DrawLine(pen, 0, ClientRectangle.Height - 1, ClientRectangle.Width, ClientRectangle.Height - 1);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extended style bit into whatever the base class asks for; it applies
                // when the window handle is created.
                cp.ExStyle |= ((0x2000000));
                return cp;
            }
        }

        /// <summary>
        /// Per-side border widths in pixels. Being a struct, BorderThickness returns a copy, so
        /// changing a side of that copy has no effect until it is assigned back through the setter.
        /// </summary>
        public struct Thickness
        {
            /// <summary>
            /// 上
            /// </summary>
            public int Top { get; set; }

            /// <summary>
            /// 左
            /// </summary>
            public int Left { get; set; }
            /// <summary>
            /// 右
            /// </summary>
            public int Right { get; set; }
            /// <summary>
            /// 下
            /// </summary>
            public int Bottom { get; set; }

            /// <summary>
            /// 实例化一个 Thickness 结构，上、左、右、下 边框的值都一样
            /// </summary>
            /// <param name="thickness">边框厚度</param>
            public Thickness(int thickness)
                : this()
            {
                Top = thickness;
                Left = thickness;
                Right = thickness;
                Bottom = thickness;
            }
            public Thickness(int top, int left, int right, int bottom)
                : this()
            {
                Top = top;
                Left = left;
                Right = right;
                Bottom = bottom;
            }

            public override string ToString()
            {
                // Uses Left, Top, Right, Bottom order so the result can be passed straight back to
                // BorderThicknessString.
                return string.Format("{0}, {1}, {2}, {3}", Left, Top, Right, Bottom);
            }

        }

    }

}
