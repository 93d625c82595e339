/*
 * Holds the outcome of an HTTP request: cookies, status code and description, headers, and the
 * body as raw bytes and as text. ResultParam is computed on every read from ResultString, so
 * ResultString must be set before that property gives anything useful; the other members are plain
 * stored values with no link between them.
 */
using System.Net;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;

namespace WeldeRio.Utility.Util
{
    public class HttpResponseResultModel
    {
        private CookieCollection _RequestCookies;
        private HttpStatusCode _ResponseStatusCode;
        private string _ResponseStatusDescription;

        /// <summary>
        /// Cookie字符串
        /// </summary>
        public string Cookie { get; set; }

        /// <summary>
        /// 请求响应因cookies对象
        /// </summary>
        public CookieCollection RequestCookies
        {
            get { return _RequestCookies; }
            set { _RequestCookies = value; }
        }

        /// <summary>
        /// 响应状态码
        /// </summary>
        public HttpStatusCode ResponseStatusCode
        {
            get { return _ResponseStatusCode; }
            set { _ResponseStatusCode = value; }
        }

        /// <summary>
        /// 响应状态描述
        /// </summary>
        public string ResponseStatusDescription
        {
            get { return _ResponseStatusDescription; }
            set { _ResponseStatusDescription = value; }
        }

        /// <summary>
        /// 响应头
        /// </summary>
        public WebHeaderCollection Headers { get; set; }

        /// <summary>
        /// 响应内容 字节数组格式
        /// </summary>
        public byte[] ResultByte { get; set; }

        /// <summary>
        /// 响应内容 字符串格式
        /// </summary>
        public string ResultString { get; set; }


        /// <summary>
        /// 对结果进行解码并转换为需要的参数组
        /// </summary>
        public RequestResultParam ResultParam
        {
            // Builds a fresh RequestResultParam on each read, so changes made to a returned
            // instance are not kept and repeated reads repeat the decoding.
            get
            {
                var resultParam = new RequestResultParam();
                // A null or empty body skips decoding and yields the newly constructed object
                // unchanged.
                if (string.IsNullOrEmpty(ResultString) == false)
                {
                    try
                    {
                        // The body is URL-decoded first, and the decoded text is then read as JSON
                        // into the existing instance.
                        var decodeString = CodingExtend.ToDecode(ResultString, CodingTypeOption.UrlCoding);
                        JsonExtend.ToEntity(resultParam, decodeString);
                    }
                    catch (System.Exception exc)
                    {
                        // Decoding or JSON errors are recorded rather than thrown, and the caller
                        // still receives the instance as it stands.
                        MyException.Record(exc);
                    }
                }
                return resultParam;
            }
        }    
    }
}
