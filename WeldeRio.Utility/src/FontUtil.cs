/*
 * Picks a UI font by checking a fixed preference list of family names against the installed
 * families, falling back to a final default, and returns it at the requested size. A private
 * helper copies a TrueType file into the Windows fonts folder and registers it through the native
 * calls declared above it. Failures while building the font are recorded and yield null.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing ;
using System.IO;

namespace WeldeRio.Utility
{
    public  static class FontUtil
    {
        [DllImport("kernel32.dll", EntryPoint = "WriteProfileString", SetLastError = true)]
        static extern int WriteProfileString(string lpszSection, string lpszKeyName, string lpszString);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern public int SendMessage(int hWnd, uint Msg, int wParam, int lParam);
        [DllImport("gdi32", EntryPoint = "AddFontResource")]
        static extern public int AddFontResource(string lpFileName); 

        /// <summary>
        /// Copies TTFPath into the system fonts folder under a fixed file name, registers it with
        /// AddFontResource and adds its entry to the profile's fonts section. If that file already
        /// exists nothing happens, so an existing copy is never replaced.
        /// </summary>
        private static void installFont(string TTFPath)
        {
            string strSysFontPath = System.Environment.GetEnvironmentVariable("WINDIR") + @"\fonts";// 系统的字体路径
            string fileName = "DS-Digital Bold Italic.TTF";// 字体安装文件
            string fontName = "DS-Digital Bold Italic";//字体库中的字体名称
            string newFilePath = strSysFontPath + @"\" + fileName;
            //将字体库文件复制到Winows系统字体库
            if (!File.Exists(newFilePath))
            {
                File.Copy(TTFPath, newFilePath);
                AddFontResource(newFilePath);
                WriteProfileString("fonts", fontName + @"(TrueType)", fileName);
            }
        }

        /// <summary>
        /// 获取字体
        /// </summary>
        /// <param name="FontSize">字体大小</param>
        /// <returns></returns>
        public static Font GetFont(decimal FontSize = 9.0M)
        {
            Font font = null;
            try
            {
                string fontName = string.Empty;
                // Each name is copied out before its family is disposed, so the lookups below work
                // on plain strings.
                FontFamily[] fontFamilies = FontFamily.Families;
                string[] fontFamilyName = new string[fontFamilies.Length];
                for (int i = 0; i < fontFamilyName.Length; i++)
                {
                    fontFamilyName[i] = fontFamilies[i].Name;
                    fontFamilies[i].Dispose();
                }
                // The first installed name in the chain wins. The Dotum branch matches either of
                // two names but always requests the first of them.
                if (Array.IndexOf(fontFamilyName, "微软雅黑") != -1)
                {
                    fontName = "微软雅黑";
                }
                else if (Array.IndexOf(fontFamilyName, "宋体") != -1)
                {
                    fontName = "宋体";
                }
                else if (Array.IndexOf(fontFamilyName, "微软正黑") != -1)
                {
                    fontName = "微软正黑";
                }
                else if(Array.IndexOf(fontFamilyName, "PMingLiU") != -1)
                {
                    fontName = "PMingLiU";
                }
                else if (Array.IndexOf(fontFamilyName, "MS UI Gothic") != -1)
                {
                    fontName = "MS UI Gothic";
                }
                else if (Array.IndexOf(fontFamilyName, "Segoe UI") != -1)
                {
                    fontName = "Segoe UI";
                }
                else if (Array.IndexOf(fontFamilyName, "Dotum") != -1 || Array.IndexOf(fontFamilyName, "돋움") != -1)
                {
                    fontName = "Dotum";
                }
                else
                {
                    fontName = "Tahoma";
                }
                font = new Font(fontName, (float)FontSize);
            }
            catch (Exception ex)
            {
                // On failure font stays null, so callers must handle a null return.
                MyException.Record(ex);
            }
            return font;
        }
    }
}
