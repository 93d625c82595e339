/*
 * Stand-in for the ProgressODoom library (not served by any registry): a progress bar drawn by
 * exchangeable painters. Smooth shows Value between Minimum and Maximum; Marquee runs a block of
 * MarqueePercentage width across the bar while the animation runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProgressODoom
{
    public enum ProgressType { Smooth, Marquee }

    public class ProgressBarEx : Control
    {
        private int _minimum;
        private int _maximum = 100;
        private int _value;
        private int _marqueePosition;
        private readonly Timer _timer = new Timer();
        private IBorderPainter _borderPainter = new PlainBorderPainter();
        private IBackgroundPainter _backgroundPainter = new PlainBackgroundPainter();
        private IProgressPainter _progressPainter = new PlainProgressPainter();

        public ProgressBarEx()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            MarqueePercentage = 25;
            MarqueeSpeed = 30;
            MarqueeStep = 1;
            _timer.Interval = MarqueeSpeed;
            _timer.Tick += Timer_Tick;
        }

        public int Minimum
        {
            get { return _minimum; }
            set { _minimum = value; if (_maximum < value) _maximum = value; Value = _value; }
        }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; if (_minimum > value) _minimum = value; Value = _value; }
        }

        /// <summary>Kept between Minimum and Maximum.</summary>
        public int Value
        {
            get { return _value; }
            set
            {
                _value = Math.Max(_minimum, Math.Min(_maximum, value));
                Invalidate();
            }
        }

        public ProgressType ProgressType { get; set; }

        public int ProgressPadding { get; set; }

        public bool ShowPercentage { get; set; }

        public int MarqueePercentage { get; set; }

        /// <summary>Milliseconds between two marquee steps.</summary>
        public int MarqueeSpeed { get; set; }

        /// <summary>Pixels the marquee block moves per step.</summary>
        public int MarqueeStep { get; set; }

        public IBorderPainter BorderPainter
        {
            get { return _borderPainter; }
            set { _borderPainter = value; Invalidate(); }
        }

        public IBackgroundPainter BackgroundPainter
        {
            get { return _backgroundPainter; }
            set { _backgroundPainter = value; Invalidate(); }
        }

        public IProgressPainter ProgressPainter
        {
            get { return _progressPainter; }
            set { _progressPainter = value; Invalidate(); }
        }

        public void StartAnimation()
        {
            _marqueePosition = 0;
            _timer.Interval = Math.Max(1, MarqueeSpeed);
            _timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (ProgressType != ProgressType.Marquee) return;
            _marqueePosition += Math.Max(1, MarqueeStep);
            if (_marqueePosition > ClientSize.Width) _marqueePosition = 0;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle box = ClientRectangle;
            if (_backgroundPainter != null) _backgroundPainter.PaintBackground(box, e.Graphics);
            Rectangle inner = Rectangle.Inflate(box, -ProgressPadding, -ProgressPadding);
            Rectangle fill;
            if (ProgressType == ProgressType.Marquee)
            {
                int width = inner.Width * MarqueePercentage / 100;
                fill = new Rectangle(inner.X + _marqueePosition - width, inner.Y, width, inner.Height);
                fill.Intersect(inner);
            }
            else
            {
                int range = _maximum - _minimum;
                int width = range <= 0 ? 0 : (int)((long)inner.Width * (_value - _minimum) / range);
                fill = new Rectangle(inner.X, inner.Y, width, inner.Height);
            }
            if (_progressPainter != null) _progressPainter.PaintProgress(fill, e.Graphics);
            if (ShowPercentage && ProgressType == ProgressType.Smooth)
            {
                int range = _maximum - _minimum;
                string text = (range <= 0 ? 0 : 100 * (_value - _minimum) / range) + "%";
                TextRenderer.DrawText(e.Graphics, text, Font, box, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            if (_borderPainter != null) _borderPainter.PaintBorder(box, e.Graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
