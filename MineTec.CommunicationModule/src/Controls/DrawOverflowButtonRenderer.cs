/*
 * A toolbar renderer that paints the overflow button from two supplied images instead of the
 * professional renderer's background. It always draws the normal image, and draws the expanded
 * image over it while the button is enabled and pressed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MineTec.CommunicationModule.Controls
{
    public class DrawOverflowButtonRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// The two images are only stored and drawn; this class never disposes them.
        /// </summary>
        public DrawOverflowButtonRenderer(Image picNormal, Image picExpand)
        {
            this.ofArrowVerticalNormal = picNormal;
            this.ofArrowVerticalExpand = picExpand;
        }

        protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // The image starts at a y equal to the button height minus the image height, so a
            // 20-pixel button and a 16-pixel image start at y 4, and it is stretched to the
            // button's full width and height.
            e.Graphics.DrawImage(this.ofArrowVerticalNormal, new Rectangle(0, e.ToolStrip.OverflowButton.Height - ofArrowVerticalNormal.Height,
                e.ToolStrip.OverflowButton.Bounds.Width, e.ToolStrip.OverflowButton.Bounds.Height));

            if (e.ToolStrip.OverflowButton.Enabled)
            {
                if (e.ToolStrip.OverflowButton.Pressed)
                {
                    e.Graphics.DrawImage(this.ofArrowVerticalExpand, new Rectangle(0, e.ToolStrip.OverflowButton.Height - ofArrowVerticalExpand.Height,
                e.ToolStrip.OverflowButton.Bounds.Width, e.ToolStrip.OverflowButton.Bounds.Height));
                }
                else if (e.ToolStrip.OverflowButton.Selected)
                {
                    LinearGradientBrush brush = new LinearGradientBrush(e.ToolStrip.OverflowButton.Bounds, Color.Black, Color.White, Single.MinValue);
                    brush.Dispose();
                }
            }
        }

        private Image ofArrowVerticalNormal;
        private Image ofArrowVerticalExpand;
    }
}
