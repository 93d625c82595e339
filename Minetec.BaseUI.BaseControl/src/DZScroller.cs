/*
 * Hosts one child control inside an auto-scrolling panel and drives a separate thin scrollbar
 * beside it. Setting Content places the child in the panel and hooks its size changes. A size
 * change of either the child or the panel recomputes the scrollbar range and shows or hides the
 * scrollbar. Dragging the scrollbar moves the panel's scroll offset, and wheel input copies the
 * panel's offset back into the scrollbar. An application-wide message filter resends wheel
 * messages to the panel while the pointer is over this control, and painting adds a background
 * fill and per-side border lines.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZScroller : UserControl, IMessageFilter
    {
        #region 设置子控件
        /// <summary>
        /// 子控件
        /// </summary>
        private System.Windows.Forms.Control content;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", ExactSpelling = true, CharSet = CharSet.Auto)]

        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Setting a new control unsubscribes and disposes the previous one, so the scroller owns
        /// whatever is assigned; null only clears it. The new child is pinned to the top and
        /// becomes the panel's only child.
        /// </summary>
        public System.Windows.Forms.Control Content
        {
            set
            {
                if (value == content)
                {
                    return;
                }
                if (content != null)
                {
                    content.SizeChanged -= Content_SizeChanged;
                    content.Dispose();
                    content = null;
                }
                if (value != null)
                {
                    try
                    {
                        content = value;
                        content.Top = 0;
                        Pan_Content.Controls.Clear();
                        Pan_Content.Controls.Add(Content);
                        content.SizeChanged += Content_SizeChanged;
                    }
                    catch
                    {
                        throw;
                    }
                }
            }
            get
            {
                return content;
            }
        }

        /// <summary>
        /// Runs for every message the application dispatches, because the constructor registers
        /// this control as a filter. For code 522, lParam packs screen coordinates: the low 16 bits
        /// are X and the high bits are Y. After conversion to client space, the point counts only
        /// inside the control minus a 10-pixel strip on the right, e.g. X 0 to 190 for a 200-wide
        /// control. The message is resent to the panel when this control's form is the active form,
        /// or when its top-level window is the foreground window and the form is visible.
        /// </summary>
        public bool PreFilterMessage(ref System.Windows.Forms.Message msg)
        {
            if (msg.Msg == 522)
            {
                try
                {
                    Point pos = new Point((short)(msg.LParam.ToInt32() & 0xFFFF), msg.LParam.ToInt32() >> 16);
                    Point ctlPos = this.PointToClient(pos);
                    if (ctlPos.X >= 0 && ctlPos.Y >= 0 && ctlPos.X <= this.Width-10 && ctlPos.Y <= this.Height)
                    {
                        if (Form.ActiveForm == this.FindForm())
                        {
                            SendMessage(Pan_Content.Handle, msg.Msg, msg.WParam, msg.LParam);
                        }
                        else
                        {
                            if (GetForegroundWindow() == this.TopLevelControl.Handle && this.FindForm().Visible == true)
                            {
                                SendMessage(Pan_Content.Handle, msg.Msg, msg.WParam, msg.LParam);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // Returning false lets the original message continue its normal dispatch as well.
            return false;
        }

        #region 内容变化
        /// <summary>
        /// Shows the scrollbar only when the child is taller than the panel and the scrollbar has a
        /// positive height; otherwise it hides the scrollbar.
        /// </summary>
        private void Content_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (Pan_Content.Height < Content.Height && CScrollBar.Height > 0)
                {
                    CScrollBar.Height = Pan_Content.Height;
                    if (Pan_Content.Height > 0)
                    {
                        Point panScroll = new Point(Pan_Content.AutoScrollPosition.X, Pan_Content.AutoScrollPosition.Y);
                        CScrollBar.Minimum = 0;
                        CScrollBar.Maximum = Content.Height;
                        // Uses integer division, e.g. content 600 and panel 198 give 600 / 198 =
                        // 3, plus 198, so 201.
                        CScrollBar.LargeChange = CScrollBar.Maximum / CScrollBar.Height + Pan_Content.Height;
                        CScrollBar.SmallChange = 15;
                        // AutoScrollPosition.Y is zero or negative once scrolled, so its absolute
                        // value is the offset in pixels.
                        CScrollBar.Value = Math.Abs(Pan_Content.AutoScrollPosition.Y);
                        CScrollBar.Visible = true;
                        CScrollBar.BringToFront();
                    }
                }
                else
                {
                    CScrollBar.Visible = false;
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region 边框属性

        /// <summary>
        /// Panel边框颜色
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }
        Color _borderColor = Color.Black;
        /// <summary>
        /// Panel边框粗细
        /// </summary>
        public Thickness BorderThickness
        {
            // The default all-zero Thickness makes OnPaint draw no border lines.
            get { return _borderThickness; }
            set
            {
                _borderThickness = value;
                this.Invalidate();
            }
        }
        private Thickness _borderThickness;

        /// <summary>
        /// Holds per-side border widths in pixels; the one-argument constructor gives all four
        /// sides the same width.
        /// </summary>
        public struct Thickness
        {
            public int Top { get; set; }
            public int Left { get; set; }
            public int Right { get; set; }
            public int Bottom { get; set; }
            public Thickness(int thickness)
            {
                this.Top = thickness;
                this.Left = thickness;
                this.Right = thickness;
                this.Bottom = thickness;
            }
            public Thickness(int top, int left, int right, int bottom)
            {
                this.Top = top;
                this.Left = left;
                this.Right = right;
                this.Bottom = bottom;
            }
        }
        /// <summary>
        /// 控件背景色
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                return _backgroundColor;
            }
            set
            {
                _backgroundColor = value;
                this.Invalidate();
            }
        }
        private Color _backgroundColor;
        #endregion

        private System.ComponentModel.IContainer components;
        private CustomScrollbar CScrollBar;
        private BorderPanel Pan_Content;

        /// <summary>
        /// Removing the filter before adding it keeps this instance registered only once in the
        /// application's filter list.
        /// </summary>
        public DZScroller()
        {
            InitializeComponent();
            Pan_Content.SizeChanged += Pan_Content_SizeChanged;
            Pan_Content.MouseWheel += DZScroller_MouseWheel;
            CScrollBar.Scroll += CScrollBar_Scroll;
            Pan_Content.BorderThickness = new BorderPanel.Thickness(0, 0, 0, 0);
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);

        }


        #region 用户控件代码

        /// <summary>
        /// The AutoScrollPosition setter takes a positive offset, so the scrollbar value maps
        /// straight onto it. The invalidate repaints the thumb at its new place.
        /// </summary>
        private void CScrollBar_Scroll(object sender, EventArgs e)
        {
            Pan_Content.AutoScrollPosition = new Point(0, CScrollBar.Value);
            CScrollBar.Invalidate();
        }

        /// <summary>
        /// Syncs the scrollbar value from the panel's current scroll offset, then processes pending
        /// messages before returning.
        /// </summary>
        private void DZScroller_MouseWheel(object sender, MouseEventArgs e)
        {
            this.CScrollBar.Value = Math.Abs(Pan_Content.AutoScrollPosition.Y);
            Application.DoEvents();
        }

        /// <summary>
        /// Repeats the recomputation in Content_SizeChanged but also requires Content to be set. It
        /// additionally moves the scrollbar to the right edge: Left = Width - 6, e.g. 194 for a
        /// 200-wide control.
        /// </summary>
        private void Pan_Content_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (Content != null && Pan_Content.Height < Content.Height && CScrollBar.Height > 0)
                {
                    CScrollBar.Height = Pan_Content.Height;
                    if (Pan_Content.Height > 0)
                    {
                        Point panScroll = new Point(Pan_Content.AutoScrollPosition.X, Pan_Content.AutoScrollPosition.Y);
                        CScrollBar.Minimum = 0;
                        CScrollBar.Maximum = Content.Height;
                        CScrollBar.LargeChange = CScrollBar.Maximum / CScrollBar.Height + Pan_Content.Height;
                        CScrollBar.SmallChange = 15;
                        CScrollBar.Value = Math.Abs(Pan_Content.AutoScrollPosition.Y);
                        CScrollBar.Visible = true;
                        CScrollBar.Left = Width - CScrollBar.Width;
                        CScrollBar.BringToFront();


                    }
                }
                else
                {
                    CScrollBar.Visible = false;
                }
            }
            catch
            {
            }
        }
        #endregion

        //实现背景颜色设置和边框设置
        protected override void OnPaint(PaintEventArgs e)
        {
            // 绘制背景颜色（如果需要）
            if (BackgroundColor != Color.Transparent)
            {
                // Any colour other than Transparent fills the whole client area first, so the
                // borders drawn after it lie on top.
                using (SolidBrush brush = new SolidBrush(BackgroundColor))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }

            // 绘制边框
            if (this.BorderThickness.Top > 0)
            {
                // Each side is one line of that side's width along its edge. The right and bottom
                // lines use Width - 1 and Height - 1 so they stay inside the client area.
                using (Pen pen = new Pen(BorderColor, BorderThickness.Top))
                {
                    e.Graphics.DrawLine(pen, 0, 0, this.ClientRectangle.Width, 0);
                }
            }
            if (this.BorderThickness.Left > 0)
            {
                using (Pen pen = new Pen(BorderColor, BorderThickness.Left))
                {
                    e.Graphics.DrawLine(pen, 0, 0, 0, this.ClientRectangle.Height);
                }
            }
            if (this.BorderThickness.Right > 0)
            {
                using (Pen pen = new Pen(BorderColor, BorderThickness.Right))
                {
                    e.Graphics.DrawLine(pen, this.ClientRectangle.Width - 1, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height);
                }
            }
            if (this.BorderThickness.Bottom > 0)
            {
                using (Pen pen = new Pen(BorderColor, BorderThickness.Bottom))
                {
                    e.Graphics.DrawLine(pen, 0, this.ClientRectangle.Height - 1, this.ClientRectangle.Width, this.ClientRectangle.Height - 1);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one; base disposal then handles the child
        /// panel and scrollbar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.RemoveMessageFilter(this);
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two children: a panel anchored to all sides and a scrollbar anchored top,
        /// bottom and right, with its thumb images loaded from this control's resources. The panel
        /// starts 218 wide inside a 200-wide control, so its right 18 pixels fall outside the
        /// visible area.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(DZScroller));
            this.Pan_Content = new BorderPanel();
            this.CScrollBar = new CustomScrollbar();
            this.SuspendLayout();
            this.Pan_Content.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.Pan_Content.AutoScroll = true;
            this.Pan_Content.BackgroundColor = Color.Empty;
            this.Pan_Content.BorderColor = Color.Black;
            this.Pan_Content.Location = new Point(0, 1);
            this.Pan_Content.Margin = new Padding(0);
            this.Pan_Content.Name = "Pan_Content";
            this.Pan_Content.Size = new System.Drawing.Size(218, 198);
            this.Pan_Content.TabIndex = 1;
            this.CScrollBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.CScrollBar.ChannelColor = Color.Transparent;
            this.CScrollBar.LargeChange = 10;
            this.CScrollBar.Location = new Point(193, 1);
            this.CScrollBar.Maximum = 100;
            this.CScrollBar.Minimum = 0;
            this.CScrollBar.Name = "CScrollBar";
            this.CScrollBar.Size = new System.Drawing.Size(6, 198);
            this.CScrollBar.SmallChange = 1;
            this.CScrollBar.TabIndex = 0;
            this.CScrollBar.ThumbBottomImage = ((Image)(resources.GetObject("CScrollBar.ThumbBottomImage")));
            this.CScrollBar.ThumbBottomSpanImage = ((Image)(resources.GetObject("CScrollBar.ThumbBottomSpanImage")));
            this.CScrollBar.ThumbMiddleImage = ((Image)(resources.GetObject("CScrollBar.ThumbMiddleImage")));
            this.CScrollBar.ThumbTopImage = ((Image)(resources.GetObject("CScrollBar.ThumbTopImage")));
            this.CScrollBar.ThumbTopSpanImage = ((Image)(resources.GetObject("CScrollBar.ThumbTopSpanImage")));
            this.CScrollBar.Value = 0;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.Pan_Content);
            this.Controls.Add(this.CScrollBar);
            this.Margin = new Padding(0);
            this.Name = "DZScroller";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);

        }
    }
}
