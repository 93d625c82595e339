/*
 * Downloads one URL to a local file. Download checks its inputs through Init, appends any Token as
 * a query parameter, and streams the response into a temporary file beside the target. That file
 * replaces the target only when it is non-empty, so a failed or empty download leaves any existing
 * file untouched. Start runs the same Download on a thread-pool thread, and its outcome is then
 * visible only through Status and Message.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace WeldeRio.Utility.Util
{
    /// <summary>
    /// 文件下载：令牌作为查询参数Token附加到地址，内容保存到本地路径
    /// </summary>
    public class HttpDownloadUtil
    {
        public HttpDownloadUtil(string Url, string LocalPath)
        {
            this.Url = Url;
            this.LocalPath = LocalPath;
            Token = string.Empty;
            Status = HttpRequestStatusOption.Default;
            Message = string.Empty;
        }

        public string Url { get; private set; }

        public string LocalPath { get; private set; }

        /// <summary>
        /// 访问令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 下载状态
        /// </summary>
        public HttpRequestStatusOption Status { get; private set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// 检查参数并建好本地文件夹
        /// </summary>
        public bool Init()
        {
            // An empty URL or path fails before any request is made, and Download then returns
            // without changing Status.
            if (string.IsNullOrEmpty(Url) || string.IsNullOrEmpty(LocalPath))
            {
                Message = "Url or local path is empty";
                return false;
            }
            FileHelper.CreateFolder(LocalPath);
            return true;
        }

        /// <summary>
        /// 在后台下载
        /// </summary>
        public void Start()
        {
            ThreadPool.QueueUserWorkItem(x => Download());
        }

        /// <summary>
        /// 下载(同步)
        /// </summary>
        public bool Download()
        {
            if (Init() == false)
            {
                return false;
            }
            Status = HttpRequestStatusOption.Run;
            // Writing to LocalPath plus ".download" keeps a partial file from replacing the
            // target; "a/b.zip" is first written as "a/b.zip.download".
            string TempPath = LocalPath + ".download";
            try
            {
                string RequestUrl = Url;
                if (string.IsNullOrEmpty(Token) == false)
                {
                    RequestUrl += (Url.Contains("?") ? "&" : "?") + "Token=" + Uri.EscapeDataString(Token);
                }
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(RequestUrl);
                // The timeout is HttpHelper.RequestTimeOut seconds, but at least 60, converted to
                // milliseconds; a setting of 30 gives 60000.
                Request.Timeout = Math.Max(HttpHelper.RequestTimeOut, 60) * 1000;
                Request.ReadWriteTimeout = Request.Timeout;
                using (WebResponse Response = Request.GetResponse())
                using (Stream Input = Response.GetResponseStream())
                using (FileStream Output = new FileStream(TempPath, FileMode.Create))
                {
                    Input.CopyTo(Output);
                }
                // A zero-length response counts as a failure and falls through to the step that
                // deletes the temporary file.
                if (new FileInfo(TempPath).Length > 0)
                {
                    if (File.Exists(LocalPath))
                    {
                        // File.Move does not overwrite an existing file, so the old target is
                        // deleted first.
                        File.Delete(LocalPath);
                    }
                    File.Move(TempPath, LocalPath);
                    Status = HttpRequestStatusOption.Ok;
                    return true;
                }
                Message = "empty file";
            }
            catch (Exception ex)
            {
                Message = ex.Message;
                MyException.Record(ex, Url);
            }
            // Both failure paths reach this point, after an exception or an empty body, and the
            // temporary file is removed.
            if (File.Exists(TempPath))
            {
                File.Delete(TempPath);
            }
            Status = HttpRequestStatusOption.Stop;
            return false;
        }
    }
}
