/*
 * Sends one HTTP request at a time with HttpWebRequest and keeps the outcome on the instance:
 * callers set Url, headers and RequestParam, call Get or a Post overload, then read StatusCode,
 * StatusMessage and ResponseResult. Get and the Post overloads hand their body to Send, which
 * clears the last outcome and turns exceptions raised during the request into a status code and a
 * false result. ReadResponse fills ResponseResult from successful replies and from HTTP error
 * replies alike. HttpProxy is called before each attempt that has a Url and after each such
 * attempt that fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace WeldeRio.Utility.Util
{
    /// <summary>
    /// 请求设置
    /// </summary>
    public class HttpRequestSettingParam
    {
        public HttpRequestSettingParam()
        {
            // Seconds; Send raises anything below 1 to 1 (e.g. 0 gives 1000 ms, 10 gives 10000 ms)
            // and uses it for both the request timeout and the read/write timeout.
            Timeout = 10;
            ContentType = string.Empty;
        }

        /// <summary>
        /// 超时时长(秒)
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// 内容类型，为空时字符串按text/plain、表单按x-www-form-urlencoded发送
        /// </summary>
        public string ContentType { get; set; }
    }

    /// <summary>
    /// HTTP请求(HttpWebRequest)
    /// </summary>
    public class HttpUtil
    {
        private readonly WebHeaderCollection Headers = new WebHeaderCollection();

        public HttpUtil()
        {
            Url = string.Empty;
            RequestParam = new HttpRequestSettingParam();
            StatusCode = HttpRequestCodeReferOption.Default;
            StatusMessage = string.Empty;
            ResponseResult = new HttpResponseResultModel();
        }

        /// <summary>
        /// 请求地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 请求设置
        /// </summary>
        public HttpRequestSettingParam RequestParam { get; private set; }

        /// <summary>
        /// 请求状态码
        /// </summary>
        public HttpRequestCodeReferOption StatusCode { get; private set; }

        /// <summary>
        /// 状态说明
        /// </summary>
        public string StatusMessage { get; private set; }

        /// <summary>
        /// 响应结果
        /// </summary>
        public HttpResponseResultModel ResponseResult { get; private set; }

        /// <summary>
        /// 添加请求头
        /// </summary>
        public void AddHeader(string Key, string Value)
        {
            Headers[Key] = Value;
        }

        /// <summary>
        /// GET请求
        /// </summary>
        public bool Get()
        {
            return Send("GET", null, null);
        }

        /// <summary>
        /// POST字符串(UTF-8)
        /// </summary>
        public bool Post(string Content)
        {
            return Send("POST", Encoding.UTF8.GetBytes(Content ?? string.Empty), "text/plain; charset=utf-8");
        }

        /// <summary>
        /// POST字节
        /// </summary>
        public bool Post(byte[] Content)
        {
            return Send("POST", Content ?? new byte[0], "application/octet-stream");
        }

        /// <summary>
        /// POST表单；设置了非表单的ContentType时，值为文件路径，文件内容依次作为正文
        /// </summary>
        public bool Post(Dictionary<string, string> Content)
        {
            Content = Content ?? new Dictionary<string, string>();
            string Type = RequestParam.ContentType ?? string.Empty;
            // An empty or x-www-form-urlencoded type posts the pairs as a form; any other type
            // reads the values as file paths.
            if (Type.Length == 0 || Type.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
            {
                // Keys and values are percent-escaped and joined in the dictionary's enumeration
                // order, e.g. {a: "x y", b: null} gives a=x%20y&b=.
                string Form = string.Join("&", Content.Select(x => Uri.EscapeDataString(x.Key) + "=" + Uri.EscapeDataString(x.Value ?? string.Empty)).ToArray());
                return Send("POST", Encoding.UTF8.GetBytes(Form), "application/x-www-form-urlencoded; charset=utf-8");
            }
            List<byte> Body = new List<byte>();
            // Keys are ignored and file contents are joined back to back with no separator; a file
            // that cannot be read throws here, before Send, so the status properties keep the
            // previous call's values.
            foreach (string FilePath in Content.Values)
            {
                Body.AddRange(File.ReadAllBytes(FilePath));
            }
            return Send("POST", Body.ToArray(), Type);
        }

        /// <summary>
        /// Returns true only when GetResponse succeeds; on false, StatusCode and StatusMessage say
        /// why.
        /// </summary>
        private bool Send(string Method, byte[] Body, string DefaultContentType)
        {
            StatusCode = HttpRequestCodeReferOption.Default;
            StatusMessage = string.Empty;
            ResponseResult = new HttpResponseResultModel();
            if (string.IsNullOrEmpty(Url))
            {
                StatusCode = HttpRequestCodeReferOption.ParamError;
                StatusMessage = "Url is empty";
                return false;
            }
            HttpProxy.AutoSetProxy(this);
            try
            {
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(Url);
                Request.Method = Method;
                Request.Timeout = Math.Max(1, RequestParam.Timeout) * 1000;
                // Timeout covers getting the stream and the response; ReadWriteTimeout also bounds
                // writing the body and reading the reply.
                Request.ReadWriteTimeout = Request.Timeout;
                // A fresh container per request makes Response.Cookies hold only what this reply
                // set; nothing is carried between calls.
                Request.CookieContainer = new CookieContainer();
                foreach (string Key in Headers.AllKeys)
                {
                    // Headers that HttpWebRequest reserves for its own properties, such as
                    // Content-Type or User-Agent, make this throw ArgumentException, which ends in
                    // the RequestError branch.
                    Request.Headers[Key] = Headers[Key];
                }
                if (Body != null)
                {
                    Request.ContentType = string.IsNullOrEmpty(RequestParam.ContentType) ? DefaultContentType : RequestParam.ContentType;
                    Request.ContentLength = Body.Length;
                    using (Stream Stream = Request.GetRequestStream())
                    {
                        Stream.Write(Body, 0, Body.Length);
                    }
                }
                // A 4xx or 5xx status makes GetResponse throw a WebException with ProtocolError
                // instead of returning.
                using (HttpWebResponse Response = (HttpWebResponse)Request.GetResponse())
                {
                    ReadResponse(Response);
                }
                StatusCode = HttpRequestCodeReferOption.Ok;
                return true;
            }
            catch (WebException ex)
            {
                StatusMessage = ex.Message;
                // DNS failure gives DomainError, a failed connection NotLink, a timeout NoLink,
                // and anything else, including an HTTP error status, RequestError.
                switch (ex.Status)
                {
                    case WebExceptionStatus.NameResolutionFailure:
                        StatusCode = HttpRequestCodeReferOption.DomainError;
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        StatusCode = HttpRequestCodeReferOption.NotLink;
                        break;
                    case WebExceptionStatus.Timeout:
                        StatusCode = HttpRequestCodeReferOption.NoLink;
                        break;
                    default:
                        StatusCode = HttpRequestCodeReferOption.RequestError;
                        break;
                }
                // The error reply's body, headers and status still land in ResponseResult while
                // StatusCode keeps the mapped failure.
                if (ex.Response is HttpWebResponse)
                {
                    using (HttpWebResponse Response = (HttpWebResponse)ex.Response)
                    {
                        ReadResponse(Response);
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers e.g. a Url that WebRequest.Create rejects, or one with a non-HTTP scheme
                // whose request fails the cast to HttpWebRequest.
                StatusCode = HttpRequestCodeReferOption.RequestError;
                StatusMessage = ex.Message;
            }
            HttpProxy.RequestLoserHandler(this);
            return false;
        }

        private void ReadResponse(HttpWebResponse Response)
        {
            using (Stream Stream = Response.GetResponseStream())
            using (MemoryStream Ms = new MemoryStream())
            {
                Stream.CopyTo(Ms);
                ResponseResult.ResultByte = Ms.ToArray();
            }
            // UTF-8 unless the reply names a charset; a name GetEncoding does not know throws
            // ArgumentException, which is swallowed so UTF-8 stays.
            Encoding Charset = Encoding.UTF8;
            try
            {
                if (string.IsNullOrEmpty(Response.CharacterSet) == false)
                {
                    Charset = Encoding.GetEncoding(Response.CharacterSet);
                }
            }
            catch (ArgumentException)
            {
            }
            ResponseResult.ResultString = Charset.GetString(ResponseResult.ResultByte);
            ResponseResult.Headers = Response.Headers;
            ResponseResult.RequestCookies = Response.Cookies;
            ResponseResult.Cookie = Response.Headers["Set-Cookie"];
            ResponseResult.ResponseStatusCode = Response.StatusCode;
            ResponseResult.ResponseStatusDescription = Response.StatusDescription;
        }

        /// <summary>
        /// 网络是否连通；给出地址时检查该地址能否访问
        /// </summary>
        public static bool InternetConnectedState(string Url)
        {
            if (string.IsNullOrEmpty(Url))
            {
                // With no Url only the machine's network interfaces are checked; no request is
                // made.
                return NetworkInterface.GetIsNetworkAvailable();
            }
            HttpUtil Http = new HttpUtil();
            Http.Url = Url;
            Http.RequestParam.Timeout = 3;
            // A reply with an HTTP error status still means the host answered, so only DNS,
            // connect and timeout failures report false here.
            return Http.Get() || Http.StatusCode == HttpRequestCodeReferOption.RequestError;
        }
    }
}
