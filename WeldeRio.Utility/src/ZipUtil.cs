/*
 * Compresses and decompresses data in memory with the GZip format from System.IO.Compression, for
 * byte arrays, streams and strings. The string versions encode text as UTF-8 and carry the
 * compressed bytes as Base64, so Compress(string) and Decompress(string) reverse each other. Each
 * method records exceptions through MyException.Record instead of throwing. Byte results are then
 * null, and string results are empty.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using ICSharpCode.SharpZipLib;
namespace WeldeRio.Utility
{
    /// <summary>
    /// 工具_压缩解压
    /// </summary>
    public class ZipUtil
    {
        #region 压缩编码
        /// <summary>
        /// 压缩内容
        /// </summary>
        /// <param name="ByteContent"></param>
        /// <returns></returns>
        public static byte[] Compress(byte[] ByteContent)
        {
            byte[] tresult = null;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // leaveOpen is true so the memory stream survives GZip.Close. Close must run
                    // first so the GZip footer is flushed before ToArray reads the bytes.
                    GZipStream GZip = new GZipStream(ms, CompressionMode.Compress, true);
                    GZip.Write(ByteContent, 0, ByteContent.Length);
                    GZip.Close();
                    tresult = ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return tresult;
        }
        /// <summary>
        /// 压缩数据
        /// </summary>
        /// <param name="Content"></param>
        /// <returns></returns>
        public static string Compress(string Content)
        {
            string tresult = string.Empty;
            try
            {
                // Null or empty text returns an empty string rather than compressed data.
                if (!string.IsNullOrEmpty(Content))
                {
                    tresult = Convert.ToBase64String(Compress((System.Text.Encoding.UTF8.GetBytes(Content.ToString()))));
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return tresult;
        }
        #endregion
        #region 文件解码
        /// <summary>
        /// 解压内容
        /// </summary>
        /// <param name="ByteContent"></param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] ByteContent)
        {
            byte[] tresult = null;
            try
            {
                using (MemoryStream ms = new MemoryStream(ByteContent))
                {
                    GZipStream GZip = new GZipStream(ms, CompressionMode.Decompress);
                    MemoryStream RS = new MemoryStream();
                    byte[] bytes = new byte[1024];
                    int Num = 0;
                    // Reads 1024-byte blocks until Read returns 0 at the end of the data. Data
                    // that is not valid GZip throws, and the method returns null.
                    while (true)
                    {
                        Num = GZip.Read(bytes, 0, bytes.Length);
                        if (Num <= 0)
                        {
                            break;
                        }
                        RS.Write(bytes, 0, Num);
                    }
                    GZip.Close();
                    tresult = RS.ToArray();
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return tresult;
        }
        /// <summary>
        /// 解压内容
        /// </summary>
        /// <param name="MSContent"></param>
        /// <returns></returns>
        public static byte[] Decompress(Stream MSContent)
        {
            byte[] tresult = null;
            try
            {
                MemoryStream RS = new MemoryStream();
                byte[] bytes = new byte[1024];
                int Num = 0;
                // Copies from the stream's current position to its end. The stream is neither
                // rewound nor closed.
                while ((Num = MSContent.Read(bytes, 0, bytes.Length)) > 0)
                {
                    RS.Write(bytes, 0, Num);
                }
                tresult = Decompress(RS.ToArray());
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return tresult;
        }
        /// <summary>
        /// 解压数据
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static string Decompress(string Value)
        {
            string tresult = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(Value))
                {
                    // Text that is not valid Base64 or does not hold GZip data ends in an empty
                    // string. A null byte result makes GetString throw, and that exception is
                    // caught here.
                    byte[] data = System.Convert.FromBase64String(Value.ToString());
                    byte[] ByteResult = Decompress(data);
                    tresult = System.Text.Encoding.UTF8.GetString(ByteResult);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return tresult;
        }
        #endregion
    }
}
