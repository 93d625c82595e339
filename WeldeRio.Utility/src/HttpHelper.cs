/*
 * Wraps outgoing HTTP calls and the handling of incoming ASP.NET requests behind static helpers.
 * Each Get and Post overload builds a fresh HttpUtil for every attempt and retries up to
 * MaxRequestCount times, pausing 500 ms after each failure. It copies status, body and headers
 * into an HttpRequestResultParam, whose ResultParam parses the body as JSON when first read. The
 * download methods use WebClientUtil and buffer the whole response in memory before writing it to
 * disk. If HttpProxy flags the domain for proxying, they first reroute the host to a configured
 * proxy address, and they report failures back to HttpProxy. The remaining members read or write
 * parts of the current HttpContext.
 */
using WeldeRio.Utility.Model;
using WeldeRio.Utility.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace WeldeRio.Utility
{
    /// <summary>
    /// Outcome of one helper call. The constructor gives every field an empty or default value, so
    /// a failed request still returns non-null strings, an empty byte array and an empty header
    /// collection.
    /// </summary>
    public class HttpRequestResultParam
    {
        /// <summary>
        /// Backing field for ResultParam; it stays null until the first read or an explicit set.
        /// </summary>
        private RequestResultParam _ResultParam = null;
        public HttpRequestResultParam()
        {
            Status = false;
            StatusCode = HttpRequestCodeReferOption.Default;
            StatusMessage = string.Empty;
            ResultString = string.Empty;
            ResultByte = new Byte[0];
            Headers = new WebHeaderCollection();
        }

        /// <summary>
        /// 请求状态
        /// </summary>
        public bool Status { get; set; }
        /// <summary>
        /// 状态码
        /// </summary>
        public HttpRequestCodeReferOption StatusCode { get; set; }
        /// <summary>
        /// 状态说明
        /// </summary>
        public string StatusMessage { get; set; }
        /// <summary>
        /// 结果集
        /// </summary>
        public string ResultString { get; set; }
        /// <summary>
        /// 字节集合
        /// </summary>
        public byte[] ResultByte { get; set; }
        /// <summary>
        /// 结果集
        /// </summary>
        public RequestResultParam ResultParam
        {
            get
            {
                // Parsing happens once: the first read builds and caches the object. A read made
                // before ResultString is filled caches an empty result, and later reads keep
                // returning it.
                if (_ResultParam == null)
                {
                    _ResultParam = new RequestResultParam();
                    if (string.IsNullOrEmpty(ResultString) == false)
                    {
                        try
                        {
                            string ResultJsonString = ResultString;
                            // A body that does not already begin with the JSON prefix is treated
                            // as URL-encoded and decoded first; a body that does begin with it is
                            // parsed as is.
                            if (ResultJsonString.StartsWith("{\"Code\":") == false)
                            {
                                ResultJsonString = ConvertEntity.CodingExtend.ToDecode(ResultString, ConvertEntity.CodingTypeOption.UrlCoding);
                            }
                            ConvertEntity.JsonExtend.ToEntity(_ResultParam, ResultJsonString);
                        }
                        catch (Exception ex)
                        {
                            // A parse failure is recorded; the object stays cached, so the parse
                            // is not retried on later reads.
                            MyException.Record(ex);
                        }
                    }
                }
                return _ResultParam;
            }
            set
            {
                _ResultParam = value;
            }
        }

        public WebHeaderCollection Headers { get; set; }
    }

    public static class HttpHelper
    {
        /// <summary>
        /// Seconds used when a call passes no positive timeout; WebClientUtil receives this value
        /// multiplied by 1000.
        /// </summary>
        private static int _RequestTimeOut = 10;
        /// <summary>
        /// Attempts per Get/Post call. The setter ignores values below 1, so at least one attempt
        /// is always made.
        /// </summary>
        private static int _MaxRequestCount = 1;
        /// <summary>
        /// Created on the first read of NetworkMonitor and then shared by all callers.
        /// </summary>
        private static NetworkMonitor _Monitor = null;

        /// <summary>
        /// 请求超时时长(最小3秒)
        /// </summary>
        public static int RequestTimeOut
        {
            get
            {
                return _RequestTimeOut;
            }
            set
            {
                // Values of 3 or less are clamped: setting 0 or 2 stores 3, while 5 is stored as
                // is.
                if (value > 3)
                {
                    _RequestTimeOut = value;
                }
                else
                {
                    _RequestTimeOut = 3;
                }
            }
        }

        /// <summary>
        /// 连接状态
        /// </summary>
        public static bool LinkState
        {
            get
            {
                // Evaluated afresh through HttpUtil on every read; nothing is cached here.
                return HttpUtil.InternetConnectedState("");
            }
        }

        /// <summary>
        /// 网络监控器
        /// </summary>
        public static NetworkMonitor NetworkMonitor
        {
            get
            {
                try
                {
                    // The monitor is created and started only once. If StartMonitoring throws, the
                    // exception is swallowed and the instance stays assigned, and later reads
                    // return it without starting it again.
                    if (_Monitor == null)
                    {
                        _Monitor = new Util.NetworkMonitor();
                        _Monitor.StartMonitoring();
                    }
                }
                catch { }
                return _Monitor;
            }
        }

        /// <summary>
        /// 单次请求最大请求次数(默认1次)
        /// </summary>
        public static int MaxRequestCount
        {
            get
            {
                return _MaxRequestCount;
            }
            set
            {
                if (value > 0)
                {
                    _MaxRequestCount = value;
                }
            }
        }

        /// <summary>
        /// 请求用户IP
        /// </summary>
        public static string RequestIP
        {
            get
            {
                // Loopback is the fallback whenever there is no current request:
                // HttpContext.Current is null outside ASP.NET request handling, so the dereference
                // throws into the empty catch.
                string IP = "127.0.0.1";
                try
                {
                    IP = HttpContext.Current.Request.UserHostAddress;
                }
                catch { }
                return IP;
            }
        }

        /// <summary>
        /// Chooses a transfer step size from the monitor's measured upload speed. It raises the
        /// step to the speed when the speed exceeds CustomStep and drops back to CustomStep when
        /// the speed falls below it. Example with CustomStep 4096: CurrentStep 0 first becomes
        /// 4096, and a speed of 8192 then returns 8192. A later call with CurrentStep 8192 and a
        /// speed of 1000 returns 4096, and a speed of exactly 4096 leaves CurrentStep unchanged.
        /// </summary>
        public static long GetNetworkMonitor(long CurrentStep, long CustomStep)
        {
            try
            {
                if (CurrentStep == 0)
                {
                    CurrentStep = CustomStep;
                }
                if (NetworkMonitor != null)
                {
                    if (NetworkMonitor.CurrentMaxUploadSpeed > CustomStep)
                    {
                        CurrentStep = NetworkMonitor.CurrentMaxUploadSpeed;
                    }
                    else if (NetworkMonitor.CurrentMaxUploadSpeed < CustomStep && CurrentStep > CustomStep)
                    {
                        CurrentStep = CustomStep;
                    }
                }
                else
                {
                    // Without a monitor, or when reading it throws, the step is CustomStep, or
                    // 10240 bytes (10 KB) if CustomStep is not positive.
                    if (CustomStep > 0)
                    {
                        CurrentStep = CustomStep;
                    }
                    else
                    {
                        CurrentStep = (10 * 1024);
                    }
                }
            }
            catch
            {
                if (CustomStep > 0)
                {
                    CurrentStep = CustomStep;
                }
                else
                {
                    CurrentStep = (10 * 1024);
                }
            }
            return CurrentStep;
        }

        /// <summary>
        /// Sends a GET, retrying up to MaxRequestCount times. Status, StatusCode and StatusMessage
        /// are overwritten on each attempt, so they describe the last one, while the body fields
        /// are filled only on success. Example: with MaxRequestCount 3 and every attempt failing,
        /// three requests are made with 1.5 s of sleep in total, because the pause follows each
        /// failure, including the last.
        /// </summary>
        public static HttpRequestResultParam Get(string Url, int TimeOut = 0)
        {
            HttpRequestResultParam Result = new HttpRequestResultParam();
            try
            {
                int ForCount = 0;
                while (ForCount < _MaxRequestCount)
                {
                    ForCount++;
                    // A new HttpUtil is built for every attempt, so the timeout and URL are
                    // applied again each time.
                    HttpUtil Http = new HttpUtil();
                    // A TimeOut below 1 means the shared RequestTimeOut is used.
                    if (TimeOut < 1)
                    {
                        Http.RequestParam.Timeout = RequestTimeOut;
                    }
                    else
                    {
                        Http.RequestParam.Timeout = TimeOut;
                    }
                    Http.Url = Url;
                    Result.Status = Http.Get();
                    Result.StatusCode = Http.StatusCode;
                    Result.StatusMessage = Http.StatusMessage;
                    if (Result.Status)
                    {
                        Result.ResultString = Http.ResponseResult.ResultString;
                        Result.ResultByte = Http.ResponseResult.ResultByte;
                        Result.Headers = Http.ResponseResult.Headers;
                        break;
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the retry loop early. It is logged with the URL, and the
                // partly filled Result is returned instead of the exception being rethrown.
                StringBuilder MyRecord = new StringBuilder();
                MyRecord.Append("URL:");
                MyRecord.Append(Url);
                MyException.Record(ex, MyRecord.ToString());
            }
            return Result;
        }

        /// <summary>
        /// Same retry flow as the GET above, with each RequestHeader entry added on every attempt;
        /// a null dictionary sends no extra headers.
        /// </summary>
        public static HttpRequestResultParam Get(string Url, Dictionary<string, string> RequestHeader, int TimeOut = 0)
        {
            HttpRequestResultParam Result = new HttpRequestResultParam();
            try
            {
                int ForCount = 0;
                while (ForCount < _MaxRequestCount)
                {
                    ForCount++;
                    HttpUtil Http = new HttpUtil();
                    if (TimeOut < 1)
                    {
                        Http.RequestParam.Timeout = RequestTimeOut;
                    }
                    else
                    {
                        Http.RequestParam.Timeout = TimeOut;
                    }
                    Http.Url = Url;
                    if (RequestHeader != null)
                    {
                        foreach (var item in RequestHeader)
                        {
                            Http.AddHeader(item.Key, item.Value);
                        }
                    }
                    Result.Status = Http.Get();
                    Result.StatusCode = Http.StatusCode;
                    Result.StatusMessage = Http.StatusMessage;
                    if (Result.Status)
                    {
                        Result.ResultString = Http.ResponseResult.ResultString;
                        Result.ResultByte = Http.ResponseResult.ResultByte;
                        Result.Headers = Http.ResponseResult.Headers;
                        break;
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception ex)
            {
                StringBuilder MyRecord = new StringBuilder();
                MyRecord.Append("URL:");
                MyRecord.Append(Url);
                MyException.Record(ex, MyRecord.ToString());
            }
            return Result;
        }

        /// <summary>
        /// POSTs a string body with the same retry, timeout and result-copy rules as Get.
        /// </summary>
        public static HttpRequestResultParam Post(string Url, string Content, int TimeOut = 0)
        {
            HttpRequestResultParam Result = new HttpRequestResultParam();
            try
            {
                int ForCount = 0;
                while (ForCount < _MaxRequestCount)
                {
                    ForCount++;
                    HttpUtil Http = new HttpUtil();
                    if (TimeOut < 1)
                    {
                        Http.RequestParam.Timeout = RequestTimeOut;
                    }
                    else
                    {
                        Http.RequestParam.Timeout = TimeOut;
                    }
                    Http.Url = Url;
                    Result.Status = Http.Post(Content);
                    Result.StatusCode = Http.StatusCode;
                    Result.StatusMessage = Http.StatusMessage;
                    if (Result.Status)
                    {
                        Result.ResultString = Http.ResponseResult.ResultString;
                        Result.ResultByte = Http.ResponseResult.ResultByte;
                        Result.Headers = Http.ResponseResult.Headers;
                        break;
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception ex)
            {
                StringBuilder MyRecord = new StringBuilder();
                MyRecord.Append("URL:");
                MyRecord.Append(Url);
                MyException.Record(ex, MyRecord.ToString());
            }
            return Result;
        }

        /// <summary>
        /// Empty-body POST that uses the default RequestTimeOut.
        /// </summary>
        public static HttpRequestResultParam Post(string Url)
        {
            return Post(Url, string.Empty);
        }

        /// <summary>
        /// Byte-array variant of Post; the same array is passed to HttpUtil on every attempt.
        /// </summary>
        public static HttpRequestResultParam Post(string Url, byte[] ByteContent, int TimeOut = 0)
        {
            HttpRequestResultParam Result = new HttpRequestResultParam();
            try
            {
                int ForCount = 0;
                while (ForCount < _MaxRequestCount)
                {
                    ForCount++;
                    HttpUtil Http = new HttpUtil();
                    if (TimeOut < 1)
                    {
                        Http.RequestParam.Timeout = RequestTimeOut;
                    }
                    else
                    {
                        Http.RequestParam.Timeout = TimeOut;
                    }
                    Http.Url = Url;
                    Result.Status = Http.Post(ByteContent);
                    Result.StatusCode = Http.StatusCode;
                    Result.StatusMessage = Http.StatusMessage;
                    if (Result.Status)
                    {
                        Result.ResultString = Http.ResponseResult.ResultString;
                        Result.ResultByte = Http.ResponseResult.ResultByte;
                        Result.Headers = Http.ResponseResult.Headers;
                        break;
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception ex)
            {
                StringBuilder MyRecord = new StringBuilder();
                MyRecord.Append("URL:");
                MyRecord.Append(Url);
                MyException.Record(ex, MyRecord.ToString());
            }
            return Result;
        }

        /// <summary>
        /// URL-encodes the model into a string and sends it through the string Post. That call
        /// catches its own failures, so this catch only sees encoding errors.
        /// </summary>
        public static HttpRequestResultParam Post(string Url, RequestParamModel Param, int TimeOut = 0)
        {
            HttpRequestResultParam Result = new HttpRequestResultParam();
            try
            {
                string Content = ConvertEntity.CodingExtend.ToEncode(Param, ConvertEntity.CodingTypeOption.UrlCoding);
                Result = Post(Url, Content, TimeOut);
            }
            catch (Exception ex)
            {
                StringBuilder MyRecord = new StringBuilder();
                MyRecord.Append("URL:");
                MyRecord.Append(Url);
                MyException.Record(ex, MyRecord.ToString());
            }
            return Result;
        }

        /// <summary>
        /// Form-field variant of Post; the dictionary is passed to HttpUtil on every attempt.
        /// </summary>
        public static HttpRequestResultParam Post(string Url, Dictionary<string, string> FormContent, int TimeOut = 0)
        {
            HttpRequestResultParam Result = new HttpRequestResultParam();
            try
            {
                int ForCount = 0;
                while (ForCount < _MaxRequestCount)
                {
                    ForCount++;
                    HttpUtil Http = new HttpUtil();
                    if (TimeOut < 1)
                    {
                        Http.RequestParam.Timeout = RequestTimeOut;
                    }
                    else
                    {
                        Http.RequestParam.Timeout = TimeOut;
                    }
                    Http.Url = Url;
                    Result.Status = Http.Post(FormContent);
                    Result.StatusCode = Http.StatusCode;
                    Result.StatusMessage = Http.StatusMessage;
                    if (Result.Status)
                    {
                        Result.ResultString = Http.ResponseResult.ResultString;
                        Result.ResultByte = Http.ResponseResult.ResultByte;
                        Result.Headers = Http.ResponseResult.Headers;
                        break;
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception ex)
            {
                StringBuilder MyRecord = new StringBuilder();
                MyRecord.Append("URL:");
                MyRecord.Append(Url);
                MyException.Record(ex, MyRecord.ToString());
            }
            return Result;
        }

        /// <summary>
        /// Downloads Url into FilePath in a single attempt and returns true once the request
        /// completes without an exception. An empty response writes no file but still returns true.
        /// A null or empty Url or FilePath returns false without making any request.
        /// </summary>
        public static bool DownloadFile(string Url, string FilePath, int TimeOut = 0)
        {
            if (string.IsNullOrEmpty(Url) == false && string.IsNullOrEmpty(FilePath) == false)
            {
                try
                {
                    using (MemoryStream Ms = new MemoryStream())
                    {
                        if (TimeOut < 1)
                        {
                            TimeOut = RequestTimeOut;
                        }
                        // WebClientUtil expects milliseconds, so the seconds value is multiplied
                        // by 1000; the default 10 becomes 10000.
                        WebClientUtil _Http = new WebClientUtil(TimeOut * 1000);
                        // Rerouting applies only when both proxy settings are configured and
                        // HttpProxy holds a record for this domain with OpenProxy set. In that
                        // case the host part of the URL is replaced by ProxyIP, and a header named
                        // by ProxyTargetHost carries the original host.
                        if (string.IsNullOrEmpty(UtilityGlobal.Param.ProxyIP) == false && string.IsNullOrEmpty(UtilityGlobal.Param.ProxyTargetHost) == false)
                        {
                            RequestLoserParam Loser = HttpProxy.GetRequestLoserParam(Url);
                            if (Loser != null && Loser.OpenProxy)
                            {
                                string DomainUrl = HttpHelper.GetDomain(Url);
                                if (string.IsNullOrEmpty(DomainUrl) == false)
                                {
                                    // If the host text is not found in the URL, the URL is left as
                                    // is, though the header is still added.
                                    int DomainIndex = Url.IndexOf(DomainUrl, StringComparison.Ordinal);
                                    if (DomainIndex >= 0)
                                    {
                                        Url = Url.Remove(DomainIndex, DomainUrl.Length).Insert(DomainIndex, UtilityGlobal.Param.ProxyIP);
                                    }
                                    _Http.Headers.Add(UtilityGlobal.Param.ProxyTargetHost, DomainUrl);
                                }
                            }
                        }
                        // The whole body is held in memory before anything touches the disk, so a
                        // failed download never creates or truncates the target file.
                        foreach (byte MyByte in _Http.DownloadData(Url))
                        {
                            Ms.WriteByte(MyByte);
                        }
                        if (Ms.Length > 0)
                        {
                            FileHelper.CreateFolder(FilePath);
                            using (FileStream Fs = new FileStream(FilePath, FileMode.Create))
                            {
                                // Rewinds the buffer and copies it to the file in 1024-byte
                                // chunks.
                                Ms.Position = 0;
                                byte[] buffer = new byte[1024];
                                int l;
                                while ((l = Ms.Read(buffer, 0, buffer.Length)) != 0)
                                {
                                    Fs.Write(buffer, 0, l);
                                }
                                Fs.Flush();
                            }
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // The failure is reported to HttpProxy first, with the possibly rewritten Url,
                    // so unreachable-host and name-resolution errors raise that domain's failure
                    // count.
                    HttpProxy.RequestLoserHandler(ex, Url);
                    StringBuilder MyRecord = new StringBuilder();
                    MyRecord.Append("URL:");
                    MyRecord.Append(Url);
                    MyException.Record(ex, MyRecord.ToString());
                }
            }
            return false;
        }

        /// <summary>
        /// 下载进度显示方式
        /// </summary>
        public enum ProgressBarType
        {
            /// <summary>
            /// 不显示进度
            /// </summary>
            NoProgressBar = 0
        }

        /// <summary>
        /// Extension overload that delegates to the two-argument DownloadFile, so the timeout falls
        /// back to RequestTimeOut.
        /// </summary>
        public static bool DownloadFile(this string Url, string FilePath, ProgressBarType BarType)
        {
            return DownloadFile(Url, FilePath);
        }

        /// <summary>
        /// Like the DownloadFile above, but a non-empty Data is sent as a UTF-8 POST body instead
        /// of a GET, and the arguments are not checked up front. The file is written even when the
        /// response is empty, which produces a zero-length file.
        /// </summary>
        public static bool DownloadFile(string Url, string FilePath, string Data, int TimeOut = 0)
        {
            try
            {
                using (MemoryStream Ms = new MemoryStream())
                {
                    if (TimeOut < 1)
                    {
                        TimeOut = RequestTimeOut;
                    }
                    WebClientUtil _Http = new WebClientUtil(TimeOut * 1000);
                    if (string.IsNullOrEmpty(UtilityGlobal.Param.ProxyIP) == false && string.IsNullOrEmpty(UtilityGlobal.Param.ProxyTargetHost) == false)
                    {
                        RequestLoserParam Loser = HttpProxy.GetRequestLoserParam(Url);
                        if (Loser != null && Loser.OpenProxy)
                        {
                            string DomainUrl = HttpHelper.GetDomain(Url);
                            if (string.IsNullOrEmpty(DomainUrl) == false)
                            {
                                int DomainIndex = Url.IndexOf(DomainUrl, StringComparison.Ordinal);
                                if (DomainIndex >= 0)
                                {
                                    Url = Url.Remove(DomainIndex, DomainUrl.Length).Insert(DomainIndex, UtilityGlobal.Param.ProxyIP);
                                }
                                _Http.Headers.Add(UtilityGlobal.Param.ProxyTargetHost, DomainUrl);
                            }
                        }
                    }
                    byte[] Bs = new byte[0];
                    if (string.IsNullOrEmpty(Data) == false)
                    {
                        Bs = _Http.UploadData(Url, "POST", Encoding.UTF8.GetBytes(string.IsNullOrEmpty(Data) ? "" : Data));
                    }
                    else
                    {
                        Bs = _Http.DownloadData(Url);
                    }
                    foreach (byte MyByte in Bs)
                    {
                        Ms.WriteByte(MyByte);
                    }
                    FileHelper.CreateFolder(FilePath);
                    using (FileStream Fs = new FileStream(FilePath, FileMode.Create))
                    {
                        Ms.Position = 0;
                        byte[] buffer = new byte[1024];
                        int l;
                        while ((l = Ms.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            Fs.Write(buffer, 0, l);
                        }
                        Fs.Flush();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                HttpProxy.RequestLoserHandler(ex, Url);
                StringBuilder MyRecord = new StringBuilder();
                MyRecord.Append("URL:");
                MyRecord.Append(Url);
                MyException.Record(ex, MyRecord.ToString());
            }
            return false;
        }

        /// <summary>
        /// 下载资源文件,自动取文件后缀,并改名(根据MD5)
        /// </summary>
        /// <param name="Url">资源路径</param>
        /// <param name="FileDirectory">文件夹路径</param>
        /// <param name="FileName">文件名(不带后缀,如果FileName为空，地址文件名被MD5替换，若为FileName重命名)</param>
        /// <param name="TimeOut">超时时长</param>
        /// <returns>返回绝对路径</returns>
        public static string DownloadFileByFileDirectory(string Url, string FileDirectory, string FileName = "", int TimeOut = 0)
        {
            // Holds the path that was written. It stays empty when an argument is missing or
            // nothing was downloaded.
            string NewFilePath = string.Empty;
            if (string.IsNullOrEmpty(Url) == false && string.IsNullOrEmpty(FileDirectory) == false)
            {
                try
                {
                    using (MemoryStream Ms = new MemoryStream())
                    {
                        if (TimeOut < 1)
                        {
                            TimeOut = RequestTimeOut;
                        }
                        WebClientUtil _Http = new WebClientUtil(TimeOut * 1000);
                        if (string.IsNullOrEmpty(UtilityGlobal.Param.ProxyIP) == false && string.IsNullOrEmpty(UtilityGlobal.Param.ProxyTargetHost) == false)
                        {
                            RequestLoserParam Loser = HttpProxy.GetRequestLoserParam(Url);
                            if (Loser != null && Loser.OpenProxy)
                            {
                                string DomainUrl = HttpHelper.GetDomain(Url);
                                if (string.IsNullOrEmpty(DomainUrl) == false)
                                {
                                    int DomainIndex = Url.IndexOf(DomainUrl, StringComparison.Ordinal);
                                    if (DomainIndex >= 0)
                                    {
                                        Url = Url.Remove(DomainIndex, DomainUrl.Length).Insert(DomainIndex, UtilityGlobal.Param.ProxyIP);
                                    }
                                    _Http.Headers.Add(UtilityGlobal.Param.ProxyTargetHost, DomainUrl);
                                }
                            }
                        }
                        foreach (byte MyByte in _Http.DownloadData(Url))
                        {
                            Ms.WriteByte(MyByte);
                        }
                        if (Ms.Length > 0)
                        {
                            string OldFilePath = string.Empty;
                            // The extension comes from the response Content-Type header, not from
                            // the URL.
                            string FileSuffix = FileHelper.GetFileExtension(_Http.ResponseHeaders["Content-Type"]);
                            // Without a FileName, the data is first written under a freshly
                            // generated code name. OldFilePath is set here only as a marker that
                            // the hash rename below should run.
                            if (string.IsNullOrEmpty(FileName))
                            {
                                FileName = CodeUtil.NewCode();
                                NewFilePath = FileHelper.PathCombine(FileDirectory, FileName + FileSuffix);
                                OldFilePath = FileDirectory;
                            }
                            else
                            {
                                NewFilePath = FileHelper.PathCombine(FileDirectory, FileName + FileSuffix);
                            }
                            FileHelper.CreateFolder(NewFilePath);
                            using (FileStream Fs = new FileStream(NewFilePath, FileMode.Create))
                            {
                                Ms.Position = 0;
                                byte[] buffer = new byte[1024];
                                int l;
                                while ((l = Ms.Read(buffer, 0, buffer.Length)) != 0)
                                {
                                    Fs.Write(buffer, 0, l);
                                }
                                Fs.Flush();
                            }
                            // Content-addressed naming: the file is renamed to its MD5 hash plus
                            // the same extension, so identical downloads map to one name. If that
                            // name already exists, the freshly written copy is deleted and the
                            // existing file is kept.
                            if (string.IsNullOrEmpty(OldFilePath) == false && File.Exists(NewFilePath))
                            {
                                OldFilePath = FileHelper.PathCombine(FileDirectory, "\\" + FileHelper.GetMD5Hash(NewFilePath) + FileSuffix);
                                if (File.Exists(OldFilePath) == false)
                                {
                                    File.Move(NewFilePath, OldFilePath);
                                    NewFilePath = OldFilePath;
                                }
                                else
                                {
                                    File.Delete(NewFilePath);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    HttpProxy.RequestLoserHandler(ex, Url);
                    StringBuilder MyRecord = new StringBuilder();
                    MyRecord.Append("URL:");
                    MyRecord.Append(Url);
                    MyException.Record(ex, MyRecord.ToString());
                }
            }
            return NewFilePath;
        }

        /// <summary>
        /// 获取字符串流
        /// </summary>
        /// <param name="inputStream"></param>
        /// <returns></returns>
        public static string GetStringByInputStream(Stream inputStream)
        {
            // Rewinds the stream and joins its lines without separators. Reading stops at the
            // first empty line, so lines a, b, an empty line, then c give ab. A stream that cannot
            // seek throws on the rewind; that is recorded and yields an empty string. Disposing
            // the StreamReader also closes inputStream.
            StringBuilder Result = new StringBuilder();
            try
            {
                if (inputStream != null)
                {
                    inputStream.Position = 0;
                    using (StreamReader myReader = new StreamReader(inputStream))
                    {
                        string ss = myReader.ReadLine();
                        while (string.IsNullOrEmpty(ss) == false)
                        {
                            Result.Append(ss);
                            ss = myReader.ReadLine();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, "GetStringByInputStream");
            }
            return Result.ToString();
        }

        /// <summary>
        /// 获取请求正文
        /// </summary>
        /// <returns></returns>
        public static string GetRequestContent()
        {
            // Reads the current request body through GetStringByInputStream, which leaves the body
            // stream closed.
            return GetStringByInputStream(HttpContext.Current.Request.InputStream);
        }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <param name="ParamName"></param>
        /// <returns></returns>
        public static string GetRequestParam(string ParamName)
        {
            string Result = string.Empty;
            try
            {
                // Params merges query string, form, cookies and server variables. A missing key
                // yields null, not the empty default.
                Result = HttpContext.Current.Request.Params[ParamName];
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }

        /// <summary>
        /// 获取表单参数
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string GetFormParam(string Key)
        {
            string Result = string.Empty;
            try
            {
                // A missing key yields null. With no current request, the exception is recorded
                // and the empty default is returned.
                Result = HttpContext.Current.Request.Form[Key];
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }

        /// <summary>
        /// 获取请求头
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string GetRequestHeader(string Key)
        {
            string Result = string.Empty;
            try
            {
                // Header values are expected to be URL-encoded, the counterpart of
                // SetResponseHeader, and are decoded before being returned.
                Result = HttpContext.Current.Request.Headers[Key];
                if (string.IsNullOrEmpty(Result) == false)
                {
                    Result = ConvertEntity.CodingExtend.ToDecode(Result, ConvertEntity.CodingTypeOption.UrlCoding);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }

        /// <summary>
        /// 设置响应头
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public static void SetResponseHeader(string Key, string Value)
        {
            try
            {
                // The value is URL-encoded before it is set, which keeps it within header-safe
                // characters; GetRequestHeader decodes it on the receiving side.
                HttpContext.Current.Response.Headers[Key] = ConvertEntity.CodingExtend.ToEncode(Value, ConvertEntity.CodingTypeOption.UrlCoding);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// Reads the request body and URL-decodes it into Param. When the body is missing or reads
        /// as empty, it returns false and puts Param_NotExist and a message into Result. An
        /// exception is recorded and falls through to return true.
        /// </summary>
        public static bool CheckRequestParam(RequestParamModel Param, RequestResultParam Result)
        {
            try
            {
                if (HttpContext.Current.Request.InputStream == null)
                {
                    Result.ResultCodeRefer = RequestResultCodeRefer.Param_NotExist;
                    Result.Msg = "参数为空！";
                    return false;
                }
                string RequestString = GetStringByInputStream(HttpContext.Current.Request.InputStream);
                if (string.IsNullOrEmpty(RequestString))
                {
                    Result.ResultCodeRefer = RequestResultCodeRefer.Param_NotExist;
                    Result.Msg = "参数为空！";
                    return false;
                }
                ConvertEntity.CodingExtend.ToDecode(Param, RequestString, ConvertEntity.CodingTypeOption.UrlCoding);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return true;
        }

        /// <summary>
        /// Returns host and port: the path-and-query text is removed from the URL and the scheme
        /// prefix stripped. So a URL with authority host:8080 and path /api/x?y=1 yields host:8080.
        /// An invalid URL is recorded and yields an empty string.
        /// </summary>
        public static string GetDomain(string Url)
        {
            string Result = string.Empty;
            try
            {
                Uri myUri = new Uri(Url);
                Result = Url.Replace(myUri.PathAndQuery, "");
                Result = Result.Replace("http://", "").Replace("https://", "");
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }
    }
}
