/*
 * Supplies random tip lines for the assistant and detects a text file's encoding from its
 * byte-order mark. The tips file is read once into a static list, decoded with the encoding
 * GetFileEncodeType picks. A fixed greeting is returned when no tips are available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MineTec.ShellBLL
{
    public class HelpManager
    {
        #region 小助手系统提示语的加载获取
        /// <summary>
        /// Stays null until the tips file is first found; once filled, it is never reloaded.
        /// </summary>
        static List<string> _fishTips = null;

        /// <summary>
        /// 获取一条随机的TIPS
        /// </summary>
        /// <returns></returns>
        public static string GetRandomFishTips()
        {
            // If the file is missing, the list stays null and the path is checked again on the
            // next call. An empty file leaves an empty list, so the greeting is returned from then
            // on.
            if (_fishTips == null)
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "Template\\fishPoolTips.dat";
                if (File.Exists(path))
                {
                    //读取指定路径的txt文件
                    Encoding encoding = GetFileEncodeType(path);
                    StreamReader sr = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read), encoding);

                    string temp = string.Empty;
                    _fishTips = new List<string>();
                    while ((temp = sr.ReadLine()) != null)
                    {
                        _fishTips.Add(temp);
                    }
                    sr.Close();
                }
            }

            if (_fishTips != null && _fishTips.Count > 0)
            {
                Random r = new Random();
                // The upper bound of Next is exclusive, so index runs from 0 to Count - 1.
                int index = r.Next(0, _fishTips.Count);
                return _fishTips[index];
            }
            return "欢迎使用鱼塘软件, 点击访客即可进入会话";
        }

        /// <summary>
        /// Looks only at the first two bytes. EF BB selects UTF-8, FE FF big-endian UTF-16, and FF
        /// FE little-endian UTF-16. Anything else, including a file shorter than two bytes, gets
        /// the system default code page.
        /// </summary>
        public static Encoding GetFileEncodeType(string filename)
        {
            Encoding r = Encoding.Default;

            #region 获取该文档的编码及编码前缀

            BinaryReader br = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read));

            byte[] buffer = br.ReadBytes(2);

            br.Close();

            // The >= 0xEF test admits exactly the first bytes of those three marks, so every other
            // file goes straight to the default.
            if (buffer.Length >= 2 && buffer[0] >= 0xEF)
            {
                if (buffer[0] == 0xEF && buffer[1] == 0xBB)
                {
                    r = Encoding.UTF8;
                }
                else if (buffer[0] == 0xFE && buffer[1] == 0xFF)
                {
                    r = Encoding.BigEndianUnicode;
                }
                else if (buffer[0] == 0xFF && buffer[1] == 0xFE)
                {
                    r = Encoding.Unicode;
                }
                else
                {
                    r = Encoding.Default;
                }
            }
            else
            {
                r = Encoding.Default;
            }

            #endregion

            return r;
        }

        #endregion
    }
}
