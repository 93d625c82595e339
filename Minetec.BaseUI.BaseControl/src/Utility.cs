/*
 * Makes a single-colour silhouette of an image, which the buttons use to recolour their icons by
 * state, and narrows a panel's children to its visible width where no window call can hide its
 * horizontal scroll bar.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public static class Utility
    {
        /// <summary>
        /// The input must be a Bitmap; a PNG round-trip yields a new bitmap to edit, leaving the
        /// input untouched. Every pixel with any alpha takes the colour's RGB but keeps its own
        /// alpha, so soft edges stay soft.
        /// </summary>
        public static Image SetForegroundColor(Image image, Color color)
        {
            Bitmap bitmap = image as Bitmap;
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                Bitmap result = (Bitmap)Image.FromStream(ms);
                for (int i = 0; i < result.Width; i++)
                {
                    for (int j = 0; j < result.Height; j++)
                    {
                        Color c = result.GetPixel(i, j);
                        if (c.A > 0)
                        {
                            result.SetPixel(i, j, Color.FromArgb(c.A, color.R, color.G, color.B));
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Children wider than the panel's client area, less a vertical bar when they are taller
        /// than it (Mono draws its bars inside that area), are cut to it; returns false, as the
        /// bar itself was not touched.
        /// </summary>
        public static bool FitChildrenWidth(IntPtr hWnd)
        {
            Control panel = Control.FromHandle(hWnd);
            if (panel != null)
            {
                int height = 0;
                foreach (Control c in panel.Controls)
                {
                    if (!c.Created || c.Visible)
                        height += c.Height + c.Margin.Vertical;
                }
                int width = panel.ClientSize.Width - (height > panel.ClientSize.Height ? SystemInformation.VerticalScrollBarWidth : 0);
                foreach (Control c in panel.Controls)
                {
                    if (c.Width > width)
                        c.Width = width;
                }
            }
            return false;
        }
    }
}
