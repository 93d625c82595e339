/*
 * Creates QR code bitmaps with the ThoughtWorks QRCode encoder, reads them back and saves them as
 * image files. MakeQRCode(QrcodeParam) does the work: it picks the encode mode and version from
 * the text, encodes it, pads the result with a background margin and optionally stamps a framed
 * logo in the middle. The other make and save methods wrap it. Reading decodes first as UTF-8 and
 * retries with the encoding detected from the result. Errors are recorded through MyException and
 * come back as null, empty or false results.
 */
using System;
using System.Text;

namespace WeldeRio.Utility
{
    /// <summary>  
    /// 二维码操作类  
    /// </summary> 
    public class QRCodeUtil
    {
        /// <summary>
        /// 生成二维码图片
        /// </summary>
        /// <param name="Param"></param>
        /// <returns></returns>
        public static System.Drawing.Bitmap MakeQRCode(QrcodeParam Param)
        {
            // A 1x1 placeholder is created so the catch block has a bitmap to dispose even if
            // encoding fails.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(1, 1);
            try
            {
                ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE encodingMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;
                // Byte mode is the default and all-digit text switches to numeric mode. Text that
                // passes the URL check is forced back to byte mode, even if it also passed the
                // number check.
                if (CheckUtil.IsOnlyNumber(Param.Code))
                {
                    encodingMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.NUMERIC;
                }
                if (CheckUtil.CheckUrl(Param.Code))
                {
                    encodingMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;
                }

                //编码的时候，根据字符的长度自动选择QRCodeVersion
                //汉字要长一点，我测试3个汉字时就要设为4，
                //的时候用预设值，不严谨的话生成的图片会显示不完整
                //所以我这里进行了判断
                //根据生成字符内容设置自动编号
                int qrcodeVersion = 4;
                // Text of up to 60 bytes in its detected encoding uses the fixed version 4. Longer
                // text, for example 61 bytes, passes version 0 instead.
                if (ConvertUtil.GetStringEncoding(Param.Code).GetByteCount(Param.Code) > 60)
                {
                    qrcodeVersion = 0;
                }

                System.Text.Encoding encoding = ConvertUtil.GetStringEncoding(Param.Code);
                // The encoder uses the same detected encoding, error correction level M, and the
                // caller's scale and colours.
                System.Drawing.Bitmap encoded = new ThoughtWorks.QRCode.Codec.QRCodeEncoder {
                    QRCodeEncodeMode = encodingMode,
                    QRCodeScale = Param.Scale,
                    QRCodeVersion = qrcodeVersion,
                    QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.M,
                    QRCodeBackgroundColor=Param.BackgroundColor,
                    QRCodeForegroundColor=Param.ForegroundColor
                    }.Encode(Param.Code, encoding);
                // The placeholder is disposed before the encoded image takes its place.
                bitmap.Dispose();
                bitmap = encoded;

                // The new canvas is 5 pixels larger in each direction and the code is drawn at
                // (3,3). That leaves a background margin of 3 pixels at top and left and 2 pixels
                // at right and bottom.
                System.Drawing.Bitmap bitmapNew = new System.Drawing.Bitmap(bitmap.Width + 5, bitmap.Height + 5);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmapNew))
                {
                    //背景色设置
                    using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Param.BackgroundColor))
                    {
                        // Filling the clip bounds paints the whole new canvas, margin included, in
                        // the background colour.
                        g.FillRectangle(brush, g.ClipBounds);
                    }
                    //拷贝编辑后的图像
                    g.DrawImage(bitmap, 3, 3);
                }
                bitmap.Dispose();
                bitmap = bitmapNew;
                
                //获取是否有Logo
                if (Param.Logo != null)
                {
                    //设置LOGO
                    using (System.Drawing.Bitmap barImg = new System.Drawing.Bitmap(Param.Logo, bitmap.Width / 4, bitmap.Height / 4))
                    using (System.Drawing.Graphics g =
                        System.Drawing.Graphics.FromImage(bitmap))
                    {
                        //1、画图logo
                        int x = bitmap.Width / 2 - barImg.Width / 2;
                        int y = bitmap.Height / 2 - barImg.Height / 2;
                        // The logo is scaled to a quarter of the padded width and height and
                        // centred. For example, a 205x205 bitmap gives a 51x51 logo placed at
                        // (77,77).
                        g.DrawImage(barImg, x, y);

                        //画个框框
                        int scale = Param.Scale / 2;
                        // The frame pen is half the module scale wide, so Scale 4 gives a 2-pixel
                        // pen. The rectangle starts scale/2 pixels (here 1) up and left of the
                        // logo and is scale pixels (here 2) wider and taller, so the stroke
                        // surrounds the logo.
                        int nScale = scale / 2;
                        int nScale2 = scale / 2;
                        using (System.Drawing.Pen pen = new System.Drawing.Pen(Param.LogoColor, scale))
                        {
                            g.DrawRectangle(pen, new System.Drawing.Rectangle(x - nScale, y - nScale2, barImg.Width + scale, barImg.Height + scale));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure, the bitmap built so far is disposed and null is returned.
                MyException.Record(ex);
                bitmap.Dispose();
                bitmap = null;
            }
            return bitmap;
        }

        /// <summary>
        /// 生成二维码图片
        /// </summary>
        /// <param name="Code">二维维内容</param>
        /// <param name="QRCodeScale">图片缩放倍数</param>
        /// <param name="LogoImg">Logo图片</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap MakeQRCode(string Code, int QRCodeScale = 4, System.Drawing.Bitmap LogoImg = null)
        {
            // Wraps the parameter overload and leaves the colours and logo colour at QrcodeParam's
            // defaults. Returns null on failure.
            System.Drawing.Bitmap bitmap = null;
            try
            {
                bitmap = MakeQRCode(new QrcodeParam { 
                    Code = Code, 
                    Scale = QRCodeScale,
                    Logo =LogoImg
                });
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return bitmap;
        }

        /// <summary>
        /// 识别二维码的内容
        /// </summary>
        /// <param name="ImgBitmap"></param>
        /// <returns></returns>
        public static string GetQRCodeValue(System.Drawing.Bitmap ImgBitmap)
        {
            string result = string.Empty;
            // A null bitmap returns the empty string without any decoding.
            if (ImgBitmap != null)
            {
                try
                {
                    System.Text.Encoding Encode = System.Text.Encoding.UTF8;
                    ThoughtWorks.QRCode.Codec.QRCodeDecoder codeDecoder = new ThoughtWorks.QRCode.Codec.QRCodeDecoder();
                    // Decodes once as UTF-8, then asks ConvertUtil which encoding the decoded text
                    // looks like. If that gives a different Encoding object, the image is decoded
                    // again with it.
                    result = codeDecoder.decode(new ThoughtWorks.QRCode.Codec.Data.QRCodeBitmapImage(ImgBitmap), Encode);
                    System.Text.Encoding Encode1 = ConvertUtil.GetStringEncoding(result);
                    if (Encode1 != Encode)
                    {
                        result = codeDecoder.decode(new ThoughtWorks.QRCode.Codec.Data.QRCodeBitmapImage(ImgBitmap), Encode1);
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// 图片路径识别二维码的内容
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public static string GetQRCodeValue(string FilePath)
        {
            string result = string.Empty;
            try
            {
                // A missing file returns the empty string. Otherwise the whole file is read into
                // memory and turned into a bitmap, which is disposed once decoded.
                if (System.IO.File.Exists(FilePath))
                {
                    byte[] buffer = null;
                    using (System.IO.FileStream fs = new System.IO.FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        fs.Position = 0;
                        buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                    }
                    //把数值转化为图片格式   
                    using (System.Drawing.Bitmap fileBitmap = ConvertUtil.BytesToBitmap(buffer))
                    {
                        result = GetQRCodeValue(fileBitmap);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return result;
        }

        /// <summary>
        /// 生成二维码文件
        /// </summary>
        /// <param name="Code">二维维内容</param>
        /// <param name="SaveFilePath">保存二维码的图片路径</param>
        /// <param name="QRCodeScale">图片缩放倍数</param>
        /// <param name="LogoImg">Logo图片</param>
        /// <returns></returns>
        public static bool SaveQRCode(string Code, string SaveFilePath, int QRCodeScale = 4, System.Drawing.Bitmap LogoImg = null)
        {
            bool result = false;
            try
            {
                // The using statement also handles a null result; when MakeQRCode fails, nothing
                // is written and false is returned.
                using (System.Drawing.Bitmap bitmap = MakeQRCode(Code, QRCodeScale, LogoImg))
                if (bitmap != null)
                {
                    FileHelper.CreateFolder(SaveFilePath);
                    string Extension = System.IO.Path.GetExtension(SaveFilePath);
                    System.Drawing.Imaging.ImageFormat imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                    // The format follows the extension, ignoring case, so .PNG saves as PNG. Any
                    // other extension, including .jpeg or none at all, falls back to JPEG.
                    switch (Extension.ToLower())
                    {
                        case ".jpg":
                            imageFormat =System.Drawing.Imaging.ImageFormat.Jpeg;
                            break;
                        case ".bmp":
                            imageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                            break;
                        case ".gif":
                            imageFormat = System.Drawing.Imaging.ImageFormat.Gif;
                            break;
                        case ".png":
                            imageFormat = System.Drawing.Imaging.ImageFormat.Png;
                            break;
                    }
                    bitmap.Save(SaveFilePath, imageFormat);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return result;
        }

        /// <summary>
        /// 生成二维码文件
        /// </summary>
        /// <param name="Param"></param>
        /// <param name="SaveFilePath"></param>
        /// <returns></returns>
        public static bool SaveQRCode(QrcodeParam Param,string SaveFilePath)
        {
            bool result = false;
            try
            {
                // Uses the same save logic as the overload above, for a caller-built parameter
                // object with custom colours or logo colour.
                using (System.Drawing.Bitmap bitmap = MakeQRCode(Param))
                if (bitmap != null)
                {
                    FileHelper.CreateFolder(SaveFilePath);
                    string Extension = System.IO.Path.GetExtension(SaveFilePath);
                    System.Drawing.Imaging.ImageFormat imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                    switch (Extension.ToLower())
                    {
                        case ".jpg":
                            imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                            break;
                        case ".bmp":
                            imageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                            break;
                        case ".gif":
                            imageFormat = System.Drawing.Imaging.ImageFormat.Gif;
                            break;
                        case ".png":
                            imageFormat = System.Drawing.Imaging.ImageFormat.Png;
                            break;
                    }
                    bitmap.Save(SaveFilePath, imageFormat);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return result;
        }
    }
}
