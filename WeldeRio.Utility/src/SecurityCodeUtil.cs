/*
 * Generates verification codes as strings and renders them as bitmaps. The code strings come from
 * NextRandom, which draws each number from the cryptographic random generator. Layout details such
 * as noise, colours, fonts and line positions use System.Random instead.
 * MakeSecurityCodeImage(int, ...) generates a code and draws it through the private renderer,
 * while the public string overload draws a given code in a different style.
 */
using System;
using System.Text;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 生成验证码类
    /// </summary>
    public static class SecurityCodeUtil
    {
        /// <summary>
        /// 生成指定长度的验证码图片
        /// </summary>
        /// <param name="SecurityCodeLength">长度</param>
        /// <param name="SecurityCodeLine">是否生成干扰线</param>
        /// <param name="SecurityCodeNoise">是否生成噪音点</param>
        /// <returns>Bitmap</returns>
        public static System.Drawing.Bitmap MakeSecurityCodeImage
            (int SecurityCodeLength = 4,
            bool SecurityCodeLine = false, bool SecurityCodeNoise = false)
        {
            //生成验证码
            string SecurityCode = MakeSecurityCode(SecurityCodeLength);
            // An empty code, which MakeSecurityCode returns after an error, gives null instead of
            // an image.
            if (!string.IsNullOrEmpty(SecurityCode))
            {
                return MakeSecurityCodeImage(SecurityCode, SecurityCodeLine, SecurityCodeNoise);
            }
            return null;
        }

        /// <summary>
        /// 生成一个图片
        /// </summary>
        /// <param name="SecurityCode">指定验证码</param>
        /// <returns>Bitmap</returns>
        public static System.Drawing.Bitmap MakeSecurityCodeImage(string SecurityCode)
        {
            // Returns null if the bitmap cannot be created, for example for a null code, or for an
            // empty one because a zero width is rejected. A failure after creation returns the
            // partly drawn bitmap.
            System.Drawing.Bitmap bitmap = null;
            try
            {
                int height = 30;
                // Each character gets 15 pixels of width on a 30-pixel-high image, so 4 characters
                // give 60x30. Glyphs are placed 12 pixels apart starting at x=3.
                int width = SecurityCode.Length * 15;
                bitmap = new System.Drawing.Bitmap(width, height);
                using (System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(bitmap))
                {
                    gfx.Clear(System.Drawing.Color.LightCyan);

                    System.Drawing.Color[] color = { System.Drawing.Color.Black,
                                   System.Drawing.Color.Red,
                                   System.Drawing.Color.DarkBlue,
                                   System.Drawing.Color.Green,
                                   System.Drawing.Color.Orange,
                                   System.Drawing.Color.Brown,
                                   System.Drawing.Color.DarkCyan,
                                   System.Drawing.Color.Purple,
                                   System.Drawing.Color.SkyBlue };
                    string[] font = { "Verdana", "Microsoft Sans Serif",
                                     "Comic Sans MS", "Arial", "宋体", "Comic Sans MS" };
                    Random rand = new Random();
                    //生成背景噪音点
                    for (int i = 0; i < 150; i++)
                    {
                        // 150 tiny light-grey pie shapes at random points form the background
                        // noise.
                        int x = rand.Next(bitmap.Width);
                        int y = rand.Next(bitmap.Height);
                        using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.LightGray, 0))
                            gfx.DrawPie(p, x, y, 6, 6, 1, 1);
                    }
                    //输出不同字体和颜色的验证码字符
                    for (int i = 0; i < SecurityCode.Length; i++)
                    {
                        // rand.Next(7) picks an index from 0 to 6 in the colour array, and
                        // rand.Next(6) from 0 to 5 in the font array.
                        int cindex = rand.Next(7);
                        int findex = rand.Next(6);

                        System.Drawing.Font f = new System.Drawing.Font(font[findex], 14, System.Drawing.FontStyle.Bold);
                        System.Drawing.Brush b = new System.Drawing.SolidBrush(color[cindex]);
                        //调整验证码不同位置的高度
                        int ypos = 4;
                        // Every second character (i = 1, 3, ...) is drawn at y=2 instead of y=4,
                        // so it sits 2 pixels higher.
                        if ((i + 1) % 2 == 0)
                        {
                            ypos = 2;
                        }
                        gfx.DrawString(SecurityCode.Substring(i, 1), f, b, 3 + (i * 12), ypos);
                        // The font and brush are created and disposed for each character.
                        f.Dispose();
                        b.Dispose();
                    }
                    //画图片的边框线
                    using (System.Drawing.Pen borderPen = new System.Drawing.Pen(System.Drawing.Color.Red, 0))
                        gfx.DrawRectangle(borderPen, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
                }
            }
            catch (Exception ex){ MyException.Record(ex); }
            return bitmap;
        }

        /// <summary>
        /// 产生一个只包括数字和大写字母的验证码字符串
        /// </summary>
        /// <param name="SecurityCodeLength">验证码的长度</param>
        public static string MakeSecurityCode(int SecurityCodeLength = 4)
        {
            string SecurityCode = string.Empty;
            try
            {
                // Zero falls back to 4, and a negative length uses its absolute value, so -6 gives
                // 6. int.MinValue makes Math.Abs throw; the error is recorded and an empty string
                // is returned.
                if (SecurityCodeLength == 0)
                {
                    SecurityCodeLength = 4;
                }
                else if (SecurityCodeLength < 0)
                {
                    SecurityCodeLength = Math.Abs(SecurityCodeLength);
                }

                int number;

                for (int i = 0; i < SecurityCodeLength; i++)
                {
                    number = NextRandom();

                    // Even numbers give a digit and odd numbers a letter, each derived from
                    // number/2. For example, 124 gives '0' + 62 % 10 = '2', and 37 gives 'A' + 18
                    // % 26 = 'S'.
                    if (number % 2 == 0)
                        SecurityCode += ((char)('0' + (char)((number / 2) % 10))).ToString();
                    else
                        SecurityCode += ((char)('A' + (char)((number / 2) % 26))).ToString();
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return SecurityCode;
        }

        /// <summary>
        /// 产生纯数字验证码字符串
        /// </summary>
        /// <param name="SecurityCodeLength">验证码的长度</param>
        public static string MakeSecurityCodeInt(int SecurityCodeLength = 4)
        {
            string SecurityCode = string.Empty;
            try
            {
                if (SecurityCodeLength == 0)
                {
                    SecurityCodeLength = 4;
                }
                else if (SecurityCodeLength < 0)
                {
                    SecurityCodeLength = Math.Abs(SecurityCodeLength);
                }

                // Produces one digit per NextRandom call, taken as the remainder mod 10, until the
                // requested length is reached. The first digit is drawn before the loop, so a
                // length of 1 makes exactly one call.
                SecurityCode = (NextRandom() % 10).ToString();
                while (SecurityCode.Length < SecurityCodeLength)
                {
                    SecurityCode += (NextRandom() % 10).ToString();
                }
                if (SecurityCode.Length > SecurityCodeLength)
                {
                    SecurityCode = SecurityCode.Substring(0, SecurityCodeLength);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return SecurityCode;
        }

        /// <summary>
        /// 产生一个非负的安全随机整数
        /// </summary>
        /// <returns></returns>
        private static int NextRandom()
        {
            byte[] buffer = new byte[4];
            // A new RNGCryptoServiceProvider is created and disposed for each number and fills 4
            // random bytes.
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(buffer);
            }
            // Masking with int.MaxValue clears the sign bit so the result is non-negative; for
            // example, bytes that read as -5 become 2147483643.
            return BitConverter.ToInt32(buffer, 0) & int.MaxValue;
        }

        #region 根据指定的数字验证码生成图象
        /// <summary>
        /// 根据字符串输出图片验证码
        /// </summary>
        /// <param name="SecurityCode"></param>
        /// <param name="SecurityCodeLine"></param>
        /// <param name="SecurityCodeNoise"></param>
        /// <returns></returns>
        private static System.Drawing.Bitmap MakeSecurityCodeImage
            (string SecurityCode, bool SecurityCodeLine = false, bool SecurityCodeNoise=false)
        {
            int FontSize = 24;
            int FontPixelSize = 16;

            // A null or empty code returns a blank 10x10 bitmap.
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(10, 10);
            if (!string.IsNullOrEmpty(SecurityCode))
            {
                // Width is 16 pixels per character, rounded up, and the height is fixed at 24, so
                // 4 characters give 64x24.
                bmp = new System.Drawing.Bitmap((int)Math.Ceiling((SecurityCode.Length * Convert.ToDecimal(FontPixelSize))), FontSize);
                // The Graphics object is disposed in the finally block, so a drawing failure still
                // frees it and returns the partly drawn image.
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
                try
                {
                    Random Rand = new Random();
                    g.Clear(System.Drawing.Color.White);

                    // With lines enabled, 25 silver lines join random points before the text is
                    // drawn, so the text sits on top of them.
                    if (SecurityCodeLine)
                    {
                        int X1 = 0, Y1 = 0, X2 = 0, Y2 = 0;
                        //画图片的干扰线
                        for (int i = 0; i < 25; i++)
                        {
                            X1 = Rand.Next(bmp.Width); X2 = Rand.Next(bmp.Width);
                            Y1 = Rand.Next(bmp.Height); Y2 = Rand.Next(bmp.Height);
                            using (System.Drawing.Pen linePen = new System.Drawing.Pen(System.Drawing.Color.Silver))
                                g.DrawLine(linePen, X1, Y1, X2, Y2);
                        }
                    }

                    System.Drawing.Font Font = new System.Drawing.Font
                        ("Arial", FontPixelSize, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));

                    // The text is filled with a red-to-dark-red gradient spanning the whole image
                    // and drawn in bold italic 16-point Arial at (2,2).
                    System.Drawing.Drawing2D.LinearGradientBrush lgbr =
                        new System.Drawing.Drawing2D.LinearGradientBrush(
                        new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
                        System.Drawing.Color.Red, System.Drawing.Color.DarkRed,
                        1.2f, true);

                    g.DrawString(SecurityCode, Font, lgbr, 2, 2);
                    Font.Dispose();
                    lgbr.Dispose();

                    // With noise enabled, 100 random pixels get random ARGB colours after the
                    // text, so they can land on top of it.
                    if (SecurityCodeNoise)
                    {
                        int RandX = 0, RandY = 0;
                        //画图片的前景噪音点
                        for (int i = 0; i < 100; i++)
                        {
                            RandX = Rand.Next(bmp.Width); RandY = Rand.Next(bmp.Height);
                            bmp.SetPixel(RandX, RandY, System.Drawing.Color.FromArgb(Rand.Next()));
                        }
                    }
                    //画图片边框
                    using (System.Drawing.Pen borderPen = new System.Drawing.Pen(System.Drawing.Color.Silver))
                        g.DrawRectangle(borderPen, 0, 0, bmp.Width - 1, bmp.Height - 1);
                }
                catch (Exception ex) { MyException.Record(ex); }
                finally { g.Dispose(); }
            }
            return bmp;
        }
        #endregion
    }
}
