/*
 * Uploads one local file as a multipart/form-data POST and keeps the reply. Upload writes each
 * RequestParam entry plus a Token field as form parts, then the file under the field name file,
 * then the closing boundary. It reads the whole response as UTF-8 text and stores the result
 * derived from it in ResultParam. Status is Run while the upload works and ends at Ok or Stop, and
 * on failure Message holds the exception text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using WeldeRio.Utility.Model;

namespace WeldeRio.Utility.Util
{
    /// <summary>
    /// 文件上传：multipart/form-data，先发Token与参数字段，再发文件(字段名file)，结果为统一返回格式
    /// </summary>
    public class HttpUploadUtil
    {
        public HttpUploadUtil(string Url, string FilePath)
        {
            this.Url = Url;
            this.FilePath = FilePath;
            Token = string.Empty;
            RequestParam = new Dictionary<string, string>();
            Status = HttpRequestStatusOption.Default;
            ResultParam = new RequestResultParam();
            Message = string.Empty;
        }

        public string Url { get; private set; }

        public string FilePath { get; private set; }

        /// <summary>
        /// 访问令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 附加的表单字段
        /// </summary>
        public Dictionary<string, string> RequestParam { get; private set; }

        /// <summary>
        /// 上传状态
        /// </summary>
        public HttpRequestStatusOption Status { get; private set; }

        /// <summary>
        /// 服务器返回结果
        /// </summary>
        public RequestResultParam ResultParam { get; private set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// 上传文件
        /// </summary>
        public bool Upload()
        {
            Status = HttpRequestStatusOption.Run;
            try
            {
                // A random GUID in hex makes a boundary that is unlikely to appear inside the file
                // content.
                string Boundary = "----" + Guid.NewGuid().ToString("N");
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(Url);
                Request.Method = "POST";
                Request.ContentType = "multipart/form-data; boundary=" + Boundary;
                Request.Timeout = Math.Max(HttpHelper.RequestTimeOut, 60) * 1000;
                Request.ReadWriteTimeout = Request.Timeout;
                // With buffering on, the whole body is held in memory before it is sent, so a
                // large file needs about its own size in memory.
                Request.AllowWriteStreamBuffering = true;
                using (Stream Stream = Request.GetRequestStream())
                {
                    // The copy leaves RequestParam unchanged, and setting Token through the
                    // indexer overrides any caller entry named Token instead of throwing on a
                    // duplicate key.
                    Dictionary<string, string> Fields = new Dictionary<string, string>(RequestParam);
                    Fields["Token"] = Token ?? string.Empty;
                    foreach (KeyValuePair<string, string> Field in Fields)
                    {
                        // Each text part is a boundary line, a Content-Disposition header, a blank
                        // line and then the value, which is written as raw UTF-8.
                        Write(Stream, "--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + Field.Key + "\"\r\n\r\n" + Field.Value + "\r\n");
                    }
                    // Only the file name, not its folder, is sent as the filename.
                    Write(Stream, "--" + Boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + Path.GetFileName(FilePath) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    using (FileStream File = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                    {
                        File.CopyTo(Stream);
                    }
                    // The leading CRLF ends the file bytes, which are copied with no line ending
                    // of their own, and the trailing -- marks the last boundary.
                    Write(Stream, "\r\n--" + Boundary + "--\r\n");
                }
                string Result;
                using (WebResponse Response = Request.GetResponse())
                using (StreamReader Reader = new StreamReader(Response.GetResponseStream(), Encoding.UTF8))
                {
                    Result = Reader.ReadToEnd();
                }
                // The response text is passed to HttpRequestResultParam, and that object's
                // ResultParam property is stored.
                ResultParam = new HttpRequestResultParam { ResultString = Result }.ResultParam;
                Status = HttpRequestStatusOption.Ok;
                // Ok means only that the request completed; whether the server accepted the file
                // is shown in ResultParam.
                return true;
            }
            catch (Exception ex)
            {
                Message = ex.Message;
                MyException.Record(ex, Url);
            }
            Status = HttpRequestStatusOption.Stop;
            return false;
        }

        /// <summary>
        /// Every text part of the body is written here as UTF-8 bytes.
        /// </summary>
        private static void Write(Stream Stream, string Text)
        {
            byte[] Bytes = Encoding.UTF8.GetBytes(Text);
            Stream.Write(Bytes, 0, Bytes.Length);
        }
    }
}
