/*
 * Holds the settings for one cell drawn by DZDataRow; it has no logic, and the row reads every
 * property afresh on each paint.
 */
using System.Drawing;

namespace Minetec.BaseUI.BaseControl
{
    /// <summary>
    /// RelWidth is a share of the row, not pixels, and all-zero values mean an equal split. A
    /// non-null Img selects the image path. ImgWidth is used as both the width and the height of
    /// the scaled image. IsLeft and IsTextOnImg apply only when an image is set.
    /// </summary>
    public class CellTemplate
    {
        /// <summary>
        /// 单元格宽度占比
        /// </summary>
        public int RelWidth { get; set; }

        /// <summary>
        /// 单元格文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 单元格图片
        /// </summary>
        public System.Drawing.Bitmap Img { get; set; }

        /// <summary>
        /// 单元格前景色
        /// </summary>
        public System.Drawing.Color ForeColor { get; set; }

        /// <summary>
        /// 单元格字体
        /// </summary>
        public Font Font { get; set; }

        /// <summary>
        /// 单元格图片是否为圆形
        /// </summary>
        public bool IsYuanImg { get; set; }

        /// <summary>
        /// 图片与文字靠左绘制
        /// </summary>
        public bool IsLeft { get; set; }

        /// <summary>
        /// 图片宽度
        /// </summary>
        public int ImgWidth { get; set; }

        /// <summary>
        /// 文字是否绘制在图片上
        /// </summary>
        public bool IsTextOnImg { get; set; }
    }
}
