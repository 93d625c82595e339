/*
 * Draws a text watermark, optionally with a small logo, into the bottom-right corner of an image.
 * Attach converts listed pixel formats to a 32-bit ARGB copy, measures the text at 30 points, and
 * stops if it does not fit within the margins. It then picks a smaller size from the text-to-image
 * width ratio via ScaleToFontSize and draws the text dark, then light, one pixel apart. The _font
 * field is replaced and the old one disposed during each call, so calls on one instance share that
 * state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;


namespace WeldeRio.Utility.Util
{
    public class ImageWatermarkUtil
    {


        private const int DefaultFontSize = 30;



        /// <summary>
        /// 水印图片
        /// </summary>
        public Image Logo { get; set; }
        /// <summary>
        /// 水印文字
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Images in these formats are redrawn first, since Graphics.FromImage cannot create a
        /// drawing surface on an indexed-pixel image.
        /// </summary>
        private readonly List<PixelFormat> _indexedPixelFormats = new List<PixelFormat>()
        {
            PixelFormat.Undefined,
            PixelFormat.DontCare,
            PixelFormat.Format16bppArgb1555,
            PixelFormat.Format1bppIndexed,
            PixelFormat.Format4bppIndexed,
            PixelFormat.Format8bppIndexed
        };

        private Font _font = new Font("微软雅黑", DefaultFontSize);
        private Color _foreground = Color.FromArgb(180, 255, 255, 255);//水印颜色 
        private Color _background = Color.FromArgb(180, 65, 65, 65);
        /// <summary>
        /// Pixel gaps between the text and the right and bottom edges; the fit check in Attach
        /// counts each of them twice.
        /// </summary>
        private int _marginRight = 20;
        private int _marginBottom = 20;

        public ImageWatermarkUtil()
        {
            Text = "水印文字";
        }

        /// <summary>
        /// 指定水印图片，自动设置输出大小及位置
        /// </summary> 
        public ImageWatermarkUtil(Image logo, string text)
        {
            Logo = logo;
            Text = text;
        }

        /// <summary>
        /// 处理索引颜色图片格式错误
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private Image FixIndexedPixelFormats(Image image)
        {
            // Other formats return the same object; listed ones get a new bitmap, and the caller's
            // original is neither changed nor disposed here.
            if (_indexedPixelFormats.Contains(image.PixelFormat))
            {
                Bitmap newBmp = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(newBmp))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.DrawImage(image, 0, 0);
                }
                return newBmp;
            }
            return image;
        }

        /// <summary>
        /// Maps the width ratio of the 30-point text to the image onto a font size; checks run top
        /// to bottom and the first match wins. Examples: 0.8 gives 10, 0.35 gives 14, 0.22 gives
        /// 20, 0.3 gives 18 (it falls into the 0.25–2 check), 0.18 gives 24, 0.12 gives 32, 0.05
        /// gives 40.
        /// </summary>
        private int ScaleToFontSize(float scale)
        {
            if (scale > 0.7) return 10;
            if (0.6 < scale && scale <= 0.7) return 11;
            if (0.5 < scale && scale <= 0.6) return 12;
            if (0.4 < scale && scale <= 0.5) return 13;
            if (0.3 < scale && scale <= 0.4) return 14;
            if (0.2 < scale && scale <= 0.25) return 20;
            if (0.25 < scale && scale <= 2) return 18;
            if (0.15 < scale && scale <= 2) return 24;
            if (0.1 < scale && scale <= 0.15) return 32;
            return 40;
        }

        /// <summary>
        /// 附加水印
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public Image Attach(Image image)
        {
            if (image != null)
            {
                // Resets to 30 points because the previous call left a scaled size; the old Font
                // is disposed to release its GDI+ handle.
                var previousFont = _font;
                _font = new Font(previousFont.FontFamily, DefaultFontSize);
                previousFont.Dispose();
                try
                {
                    #region 验证图片

                    //验证
                    if (String.IsNullOrEmpty(Text))
                    {
                        // The fallback is stored on the instance, so later calls keep using it.
                        Text = "WeldeRio";
                    }

                    #endregion

                    #region 附加水印

                    image = FixIndexedPixelFormats(image);

                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.TextRenderingHint = TextRenderingHint.SystemDefault;

                        //默认水印图位置
                        SizeF stringSize = g.MeasureString(Text, _font);
                        // For text 300 pixels wide the image must be at least 340 pixels wide;
                        // otherwise it comes back unmarked, though possibly already converted.
                        if (stringSize.Width + _marginRight * 2 > image.Width || stringSize.Height + _marginBottom * 2 > image.Height)
                        {
                            return image;
                        }

                        // Example: 300-pixel text on a 1000-pixel image gives 0.3, which becomes
                        // size 18.
                        var sx = stringSize.Width / image.Width;

                        var scale = sx;
                        var measuredFont = _font;
                        _font = new Font(measuredFont.FontFamily, ScaleToFontSize(scale));
                        measuredFont.Dispose();
                        stringSize = g.MeasureString(Text, _font);
                        PointF imgPoint = new PointF(image.Width - stringSize.Width - _marginRight, image.Height - stringSize.Height - _marginBottom);

                        using (var backBrush = new SolidBrush(_background))
                            g.DrawString(Text, _font, backBrush, imgPoint);

                        // The light copy sits one pixel up and left of the dark one, leaving the
                        // dark copy visible as a shadow.
                        imgPoint.X = imgPoint.X - 1;
                        imgPoint.Y = imgPoint.Y - 1;
                        using (var foreBrush = new SolidBrush(_foreground))
                            g.DrawString(Text, _font, foreBrush, imgPoint);

                        if (Logo != null)
                        {
                            // A square as tall as the text line, placed 5 pixels left of the text
                            // and aligned with its top.
                            Rectangle logoRec = new Rectangle((int)(imgPoint.X - stringSize.Height - 5), (int)imgPoint.Y, (int)stringSize.Height, (int)stringSize.Height);
                            g.DrawImage(Logo, logoRec);
                        }

                        g.Save();
                    }

                    #endregion
                }
                catch (Exception exc)
                {
                    // Errors are recorded, not rethrown; the image, possibly partly drawn, is
                    // still returned.
                    MyException.Record(exc);
                }
            }

            // Null input comes back as null; otherwise this may be a new bitmap rather than the
            // object passed in.
            return image;
        }
    }
}
