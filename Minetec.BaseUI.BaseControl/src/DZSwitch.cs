/*
 * On/off switch: a rounded track, blue when on and grey when off, with a white knob at the
 * matching end. A click flips SwitchOn; every change raises SwitchStateChanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZSwitch : Control
    {
        private bool _switchOn;

        public event EventHandler SwitchStateChanged;

        public bool SwitchOn
        {
            get { return _switchOn; }
            set
            {
                // Setting the current value returns early, so SwitchStateChanged fires only on a
                // real change, whether from a click or from code.
                if (_switchOn == value)
                    return;
                _switchOn = value;
                Invalidate();
                if (SwitchStateChanged != null)
                    SwitchStateChanged(this, EventArgs.Empty);
            }
        }

        public DZSwitch()
        {
            // SupportsTransparentBackColor allows the transparent BackColor, so the corners
            // outside the rounded track show the parent.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Size = new Size(40, 20);
            Cursor = Cursors.Hand;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            SwitchOn = !SwitchOn;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Using Height - 1 keeps the arcs inside the client area; at 40 x 20, d is 19 and the
            // right arc starts at x = 20.
            int d = Height - 1;
            using (GraphicsPath track = new GraphicsPath())
            {
                track.AddArc(0, 0, d, d, 90, 180);
                track.AddArc(Width - 1 - d, 0, d, d, 270, 180);
                track.CloseFigure();
                using (Brush b = new SolidBrush(_switchOn ? ColorTranslator.FromHtml("#00A8FF") : ColorTranslator.FromHtml("#CCCCCC")))
                    g.FillPath(b, track);
            }
            int knob = d - 4;
            // The knob is d - 4 = 15 px and inset 2 px: off it sits at x = 2, on at 40 - 3 - 15 =
            // 22.
            g.FillEllipse(Brushes.White, _switchOn ? Width - 3 - knob : 2, 2, knob, knob);
        }
    }
}
