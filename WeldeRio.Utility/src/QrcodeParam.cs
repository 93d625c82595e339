/*
 * Holds the settings for drawing one QR code: the text to encode, the scale, the colours, and an
 * optional logo with its border colour. The constructor gives a ready default of scale 4, black on
 * white and a white logo border, so callers set only what differs.
 */
using System.Drawing;
using System.Web;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 二维码参数
    /// </summary>
    public class QrcodeParam
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public QrcodeParam()
        {
            Code = string.Empty;
            Scale = 4;
            ForegroundColor = Color.Black;
            BackgroundColor = Color.White;
            // A null Logo means no logo, so code that draws it has to check for null first.
            Logo = null;
            LogoColor = Color.White;
        }
        /// <summary>
        /// 要保存的编码字符
        /// </summary>
        [Field(Name = "Code", Order = 1)]
        public string Code { get; set; }
        /// <summary>
        /// 大小
        /// </summary>
        [Field(Name = "大小", Order = 2)]
        public int Scale { get; set; }
        /// <summary>
        /// 前景颜色
        /// </summary>
        [Field(Name = "前景色", Order = 3)]
        public System.Drawing.Color ForegroundColor { get; set; }
        /// <summary>
        /// 背景色
        /// </summary>
        [Field(Name = "背景色", Order = 4)]
        public System.Drawing.Color BackgroundColor { get; set; }
        /// <summary>
        /// Logo图片
        /// </summary>
        [Field(Name = "Logo", Order = 5)]
        public System.Drawing.Bitmap Logo { get; set; }
        /// <summary>
        /// Logo边框颜色
        /// </summary>
        [Field(Name = "Logo边框颜色", Order = 6)]
        public System.Drawing.Color LogoColor { get; set; }
    }
}
