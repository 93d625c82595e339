/*
 * Draws a panel with a settable fill colour and a border of set colour and per-side thickness, and
 * copies that thickness into Padding so child controls stay inside the border. Each property
 * setter stores its value and invalidates. OnPaint fills the client area and then draws one line
 * for each side whose thickness is above zero. BorderThicknessString exposes the same thickness as
 * text in Left, Top, Right, Bottom order, matching Thickness.ToString, so a written value reads
 * back unchanged. A separate designer class limits which edges can be dragged on the design
 * surface when a component's AutoSize is on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Minetec.BaseUI.BaseControl
{
    public class BorderPanel : Panel
    {
        private Color _borderColor = Color.Black;
        private Thickness _borderThickness;
        private Color _backgroundColor;

        /// <summary>
        /// Returning the current AutoScrollPosition keeps the panel from scrolling toward a child
        /// that gains focus.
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
                // Keeping Padding equal to the thickness means docked or filled children start
                // just inside the drawn lines. For example, a thickness of 1 on all sides gives a
                // Padding of 1.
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
                    // Index 1 is passed as top and index 0 as left, because the text starts with
                    // Left: "3, 1, 1, 2" gives Left 3, Top 1, Right 1, Bottom 2. Any split, null
                    // or parse failure is caught and the previous thickness stays.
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

        public BorderPanel()
        {
            // Without a full redraw on resize, the right and bottom lines drawn at the old size
            // would be left behind when the panel grows.
            this.SetStyle(ControlStyles.ResizeRedraw, true); //刷新界面

            this.BorderColor = Color.Black;
            // The default is one pixel on every side, and the setter also sets Padding to 1 on
            // every side.
            this.BorderThickness = new Thickness(1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Every colour other than Transparent fills the whole client area, painted after the
            // base class so it covers the base background.
            if (BackgroundColor != Color.Transparent)
            {
                using (SolidBrush brush = new SolidBrush(BackgroundColor))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }


            if (BorderThickness.Top > 0)
                using (Pen pen = new Pen(BorderColor, BorderThickness.Top))
                    e.Graphics.DrawLine(pen, 0, 0, ClientRectangle.Width, 0);
            // A side is drawn only when its thickness is above zero. The left line sits at x =
            // Left - 1, which is x = 0 for a thickness of 1. The right and bottom lines use Width
            // - 1 and Height - 1, the last visible column and row.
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


        /// <summary>
        /// Per-side border widths in pixels. As a value type, reading BorderThickness gives a copy,
        /// so edits to it must be assigned back to take effect.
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
                // Chaining to this() zeroes every side first, which lets the auto-properties be
                // assigned inside this struct constructor.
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
                // Left comes first so this string parses back through BorderThicknessString to the
                // same values.
                return string.Format("{0}, {1}, {2}, {3}", Left, Top, Right, Bottom);
            }

        }

    }

    /// <summary>
    /// Supplies the design-surface rules for how a selected component may be moved and resized.
    /// </summary>
    class ScrollbarControlDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        public override System.Windows.Forms.Design.SelectionRules SelectionRules
        {
            get
            {
                System.Windows.Forms.Design.SelectionRules selectionRules = base.SelectionRules;
                System.ComponentModel.PropertyDescriptor propAutoSize = System.ComponentModel.TypeDescriptor.GetProperties(this.Component)["AutoSize"];
                // A component without an AutoSize property keeps the base class's rules unchanged.
                if (propAutoSize != null)
                {
                    // With AutoSize on, only the top and bottom edges can be dragged; with it off,
                    // all four can. The component stays movable either way.
                    if ((bool)propAutoSize.GetValue(this.Component))
                    {
                        selectionRules = System.Windows.Forms.Design.SelectionRules.Visible |
                            System.Windows.Forms.Design.SelectionRules.Moveable |
                            System.Windows.Forms.Design.SelectionRules.TopSizeable |
                            System.Windows.Forms.Design.SelectionRules.BottomSizeable;
                    }
                    else
                    {
                        selectionRules = System.Windows.Forms.Design.SelectionRules.Visible |
                            System.Windows.Forms.Design.SelectionRules.Moveable |
                            System.Windows.Forms.Design.SelectionRules.TopSizeable |
                            System.Windows.Forms.Design.SelectionRules.BottomSizeable |
                            System.Windows.Forms.Design.SelectionRules.LeftSizeable |
                            System.Windows.Forms.Design.SelectionRules.RightSizeable;
                    }
                }
                return selectionRules;
            }
        }
    }
}
