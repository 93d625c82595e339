/*
 * Stand-in for the ProgressODoom library (not served by any registry): the painters that
 * PlayerForm, DownLoadTasker and HelpWindow hand to ProgressBarEx. Each fills or outlines the
 * rectangle the bar gives it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ProgressODoom
{
    public interface IBorderPainter
    {
        void PaintBorder(Rectangle box, Graphics g);
    }

    public interface IBackgroundPainter
    {
        void PaintBackground(Rectangle box, Graphics g);
    }

    public interface IProgressPainter
    {
        void PaintProgress(Rectangle box, Graphics g);
    }

    public class PlainBorderPainter : Component, IBorderPainter
    {
        public enum PlainBorderStyle { Flat, Sunken, Raised }

        public PlainBorderPainter() : this(Color.Black) { }

        public PlainBorderPainter(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public bool RoundedCorners { get; set; }

        public PlainBorderStyle Style { get; set; }

        public void PaintBorder(Rectangle box, Graphics g)
        {
            if (Color.A == 0 || box.Width < 1 || box.Height < 1) return;
            Rectangle r = new Rectangle(box.X, box.Y, box.Width - 1, box.Height - 1);
            if (Style == PlainBorderStyle.Flat)
            {
                using (Pen pen = new Pen(Color)) g.DrawRectangle(pen, r);
                return;
            }
            Color dark = ControlPaint.Dark(Color);
            Color light = ControlPaint.Light(Color);
            Color topLeft = Style == PlainBorderStyle.Sunken ? dark : light;
            Color bottomRight = Style == PlainBorderStyle.Sunken ? light : dark;
            using (Pen pen = new Pen(topLeft))
            {
                g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
            }
            using (Pen pen = new Pen(bottomRight))
            {
                g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
            }
        }
    }

    public class PlainBackgroundPainter : Component, IBackgroundPainter
    {
        public PlainBackgroundPainter() : this(SystemColors.Control) { }

        public PlainBackgroundPainter(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public void PaintBackground(Rectangle box, Graphics g)
        {
            using (SolidBrush brush = new SolidBrush(Color)) g.FillRectangle(brush, box);
        }
    }

    public class PlainProgressPainter : Component, IProgressPainter
    {
        public PlainProgressPainter() : this(SystemColors.Highlight) { }

        public PlainProgressPainter(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public void PaintProgress(Rectangle box, Graphics g)
        {
            if (box.Width < 1 || box.Height < 1) return;
            using (SolidBrush brush = new SolidBrush(Color)) g.FillRectangle(brush, box);
        }
    }

    /// <summary>A progress fill with a vertical light-to-dark gradient.</summary>
    public class MetalProgressPainter : Component, IProgressPainter
    {
        public MetalProgressPainter() : this(Color.SteelBlue) { }

        public MetalProgressPainter(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public void PaintProgress(Rectangle box, Graphics g)
        {
            if (box.Width < 1 || box.Height < 1) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(box, ControlPaint.LightLight(Color), ControlPaint.Dark(Color), LinearGradientMode.Vertical))
                g.FillRectangle(brush, box);
        }
    }
}
