/*
 * Stand-in for the company web service that the desktop client talks to over HTTP (it can't be had
 * here). One process on 127.0.0.1 serves the four bases the client uses, each under its own path
 * prefix: the main domain and the company domain at "/", the report service at "/rs/" and the
 * messaging-platform web API of each account DomainCode at "/wx/<DomainCode>/". State is kept in
 * memory, seeded from seed.json beside the program. Requests and replies go through the project's
 * own codec (WeldeRio.Utility.ConvertEntity, SecretKeyCoding) and model classes.
 * Usage: mono CompanyServer.exe [port] [seed.json]   (port 8080 and the seed.json beside the program by default)
 * The seed: company "test" on trial (Probation, no bought functions); users admin/admin123 (admin), agent1/agent123,
 * agent2/agent223; accounts wxapp1 (DomainCode WX-1) and wxapp2 (WX-2).
 * Playing a follower (plain JSON, no token):
 *   POST /sim/message?appId=wxapp1&openId=o_x&nickName=X&content=hi   (or a JSON body with those fields; msgType=image
 *        with the image as the body, raw or multipart) -> {SessionID, Status, UserID}
 *   GET  /sim/outbox?appId=wxapp1&openId=o_x[&since=<tick>]  -> what agents sent to that follower
 *   POST /sim/close?appId=wxapp1&openId=o_x                  -> the follower leaves (the session times out)
 *   GET  /sim/state                                           -> sessions and presence
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;

namespace CompanyServer
{
    /// <summary>One request, decoded leniently: form or envelope fields, query, an uploaded file.</summary>
    public class Req
    {
        public string Base = "C";          // M/C (root), R (report), W (platform web API), S (sim)
        public string DomainCode = "";
        public string Path = "";           // lower case, e.g. "api/messageapi/sendmessage"
        public string Body = "";
        public Dictionary<string, string> Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string> Query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] File;
        public string FileName = "";
        public TokenInfo Auth;
        public bool Rc4;                   // the body came RC4-coded: the reply goes back the same way
        public bool IsForm;                // sent as application/x-www-form-urlencoded

        public string this[string key]
        {
            get
            {
                string v;
                if (Fields.TryGetValue(key, out v) || Query.TryGetValue(key, out v)) return v ?? "";
                return "";
            }
        }

        /// <summary>The envelope's Content (or the whole decoded body), unwrapped once.</summary>
        public string Content { get { return Fields.ContainsKey("Content") ? Wire.Unwrap(Fields["Content"]) : ""; } }
        public string Token { get { return this["Token"]; } }
        public string UserID { get { return Auth == null ? "" : Auth.UserID; } }
        public string AppID { get { return Auth == null ? "" : Auth.AppID; } }
    }

    /// <summary>A reply: the envelope, or raw bytes / raw text.</summary>
    public class Reply
    {
        public int Code = (int)RequestResultCodeRefer.Ok;
        public string Msg = "";
        public string Result = "";
        public RequestParamType ParamType = RequestParamType.Coding;
        public byte[] Raw;
        public string RawText;
        public string ContentType = "text/plain; charset=utf-8";
        public int Status = 200;

        public static Reply Ok(object result = null)
        {
            return new Reply { Result = result == null ? "" : result as string ?? Wire.Enc(result) };
        }

        public static Reply Json(object result)
        {
            return new Reply { Result = Wire.Enc(result), ParamType = RequestParamType.Json };
        }

        public static Reply Fail(RequestResultCodeRefer code, string msg)
        {
            return new Reply { Code = (int)code, Msg = msg };
        }

        public static Reply Fail(string msg)
        {
            return Fail(RequestResultCodeRefer.Loser, msg);
        }
    }

    /// <summary>The wire format: lenient request decoding, percent-encoded envelope replies.</summary>
    public static class Wire
    {
        static readonly Regex FormPart = new Regex(@"^[A-Za-z_][\w\.\[\]]*=", RegexOptions.Compiled);

        /// <summary>
        /// A payload as JSON with each '%' written as \u0025: callers read Result either as JSON or URL-decoded
        /// JSON (the codec's default), and this one text gives the same object both ways.
        /// </summary>
        public static string Enc(object o)
        {
            return o.ToEncode(CodingTypeOption.Json).Replace("%", "\\u0025");
        }

        public static T Dec<T>(string text) where T : class, new()
        {
            text = Unwrap(text);
            if (string.IsNullOrEmpty(text)) return new T();
            return text.ToEntity<T>() ?? new T();
        }

        /// <summary>Percent-encodes everything but unreserved characters, so both of the client's read paths agree.</summary>
        public static string Escape(string s)
        {
            var sb = new StringBuilder(s.Length * 2);
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~')
                    sb.Append(c);
                else
                    sb.Append('%').Append(((int)b).ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>A string value as a caller may have wrapped it: JSON string, percent-encoded, or plain.</summary>
        public static string Unwrap(string s)
        {
            if (s == null) return "";
            string t = s.Trim();
            if (t.StartsWith("%") || (t.Contains("%") && !t.StartsWith("{") && !t.StartsWith("[")))
            {
                try { t = Uri.UnescapeDataString(t); } catch { }
            }
            if (t.Length >= 2 && t.StartsWith("\"") && t.EndsWith("\""))
            {
                try { t = JToken.Parse(t).ToString(); } catch { }
            }
            return t;
        }

        public static string Aes(object o)
        {
            return SecretKeyCoding.AES.Encrypt(o as string ?? Enc(o));
        }

        public static string UnAes(string s)
        {
            try { string plain = SecretKeyCoding.AES.Decrypt(s.Replace(' ', '+')) ?? ""; return Plausible(plain) ? plain : ""; } catch { return ""; }
        }

        /// <summary>Fills req.Fields from the body: form, JSON, percent-encoded, base64, or AES.</summary>
        public static void ReadBody(Req req, string body, int depth = 0)
        {
            string s = (body ?? "").Trim();
            if (s.Length == 0 || depth > 3) return;
            if (s.StartsWith("{"))
            {
                try
                {
                    foreach (var p in JObject.Parse(s).Properties())
                        req.Fields[p.Name] = p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.Type == JTokenType.Null ? "" : p.Value.ToString(Newtonsoft.Json.Formatting.None);
                    return;
                }
                catch { }
            }
            if (s.StartsWith("\"") || s.StartsWith("["))
            {
                req.Fields["Content"] = s;
                return;
            }
            if (s.StartsWith("%"))
            {
                ReadBody(req, Uri.UnescapeDataString(s), depth + 1);
                return;
            }
            string[] parts = s.Split('&');
            // one field alone counts as a form only when so declared and not base64 padding ("…=" / "…==")
            bool single = req.IsForm && depth == 0 && !s.EndsWith("=");
            if ((parts.Length > 1 || single) && parts.All(p => FormPart.IsMatch(p)))
            {
                foreach (string p in parts)
                {
                    int i = p.IndexOf('=');
                    req.Fields[Uri.UnescapeDataString(p.Substring(0, i).Replace("+", "%20"))] = Uri.UnescapeDataString(p.Substring(i + 1).Replace("+", "%20"));
                }
                return;
            }
            if (depth == 0)
            {
                try
                {
                    string b = Encoding.UTF8.GetString(Convert.FromBase64String(s)).Trim();
                    if (b.StartsWith("{") && JObject.Parse(b) != null) { ReadBody(req, b, depth + 1); return; }
                }
                catch { }
                string plain = UnAes(s);
                if (plain != "") { req.Fields["Aes"] = plain; ReadBody(req, plain, depth + 1); return; }
                try { plain = s.ToDecode(CodingTypeOption.Rc4); } catch { plain = ""; }
                if (Plausible(plain) && (plain.StartsWith("{") || plain.StartsWith("%"))) { req.Rc4 = true; ReadBody(req, plain, depth + 1); return; }
            }
            req.Fields["Content"] = s;
        }

        /// <summary>Text that a wrong key would not give: no control characters, no undecodable bytes.</summary>
        static bool Plausible(string s)
        {
            return !string.IsNullOrEmpty(s) && s.All(c => c >= ' ' || c == '\r' || c == '\n' || c == '\t') && !s.Contains('\uFFFD');
        }

        /// <summary>multipart/form-data: text parts into Fields, the file part into req.File.</summary>
        public static void ReadMultipart(Req req, byte[] data, string contentType)
        {
            var m = Regex.Match(contentType, "boundary=\"?([^\";]+)\"?");
            if (!m.Success) { req.File = data; return; }
            var latin = Encoding.GetEncoding(28591);
            string all = latin.GetString(data);
            string boundary = "--" + m.Groups[1].Value;
            foreach (string part in all.Split(new[] { boundary }, StringSplitOptions.None))
            {
                int head = part.IndexOf("\r\n\r\n");
                if (head < 0) continue;
                string headers = part.Substring(0, head);
                string value = part.Substring(head + 4);
                if (value.EndsWith("\r\n")) value = value.Substring(0, value.Length - 2);
                var name = Regex.Match(headers, "name=\"([^\"]*)\"");
                var file = Regex.Match(headers, "filename=\"([^\"]*)\"");
                if (file.Success)
                {
                    req.File = latin.GetBytes(value);
                    req.FileName = System.IO.Path.GetFileName(file.Groups[1].Value.Replace('\\', '/'));
                }
                else if (name.Success)
                {
                    req.Fields[name.Groups[1].Value] = Encoding.UTF8.GetString(latin.GetBytes(value));
                }
            }
        }
    }

    public static class Program
    {
        public static string BaseUrl = "http://127.0.0.1:8080/";

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            if (args.Length > 1) Start(port, args[1]);
            else Start(port);
            Console.WriteLine("CompanyServer listening on " + BaseUrl + " (company " + Store.Company.Code + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>Serves with the seed.json beside the program.</summary>
        public static HttpListener Start(int port)
        {
            return Start(port, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
        }

        /// <summary>Seeds the state from the data file and serves on 127.0.0.1:port until the listener is stopped.</summary>
        public static HttpListener Start(int port, string seedFile)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            Store.Load(File.ReadAllText(seedFile, Encoding.UTF8));
            var listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var ctx = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
                    }
                    catch (Exception) { if (!listener.IsListening) break; }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Serve(HttpListenerContext ctx)
        {
            Reply reply;
            bool rc4 = false;
            try
            {
                var req = Read(ctx.Request);
                rc4 = req.Rc4;
                reply = Routes.Dispatch(req);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ctx.Request.Url + ": " + ex);
                reply = Reply.Fail(RequestResultCodeRefer.ExceptionError, ex.Message);
            }
            try
            {
                var resp = ctx.Response;
                resp.StatusCode = reply.Status;
                byte[] bytes;
                if (reply.Raw != null) bytes = reply.Raw;
                else if (reply.RawText != null) bytes = Encoding.UTF8.GetBytes(reply.RawText);
                else
                {
                    // RequestResultParam's fields alone: its computed ResultCodeRefer, read back, would overwrite Msg
                    string result = reply.Result ?? "";
                    if (rc4 && result != "") result = result.ToEncode(CodingTypeOption.Rc4);
                    var envelope = new Dictionary<string, object> { { "Code", reply.Code }, { "Msg", reply.Msg ?? "" }, { "Result", result }, { "ParamType", reply.ParamType }, { "CompressResult", false } };
                    string text = envelope.ToEncode(CodingTypeOption.Json);
                    bytes = Encoding.UTF8.GetBytes(rc4 ? text.ToEncode(CodingTypeOption.Rc4) : Wire.Escape(text));
                }
                resp.ContentType = reply.ContentType;
                resp.ContentLength64 = bytes.Length;
                resp.OutputStream.Write(bytes, 0, bytes.Length);
                resp.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("reply failed: " + ex.Message);
            }
        }

        static Req Read(HttpListenerRequest http)
        {
            var req = new Req();
            string path = Regex.Replace(http.Url.AbsolutePath, "/+", "/").TrimStart('/');
            var segs = path.Split('/');
            if (segs[0].Equals("rs", StringComparison.OrdinalIgnoreCase)) { req.Base = "R"; path = string.Join("/", segs.Skip(1)); }
            else if (segs[0].Equals("wx", StringComparison.OrdinalIgnoreCase) && segs.Length > 1) { req.Base = "W"; req.DomainCode = Uri.UnescapeDataString(segs[1]); path = string.Join("/", segs.Skip(2)); }
            else if (segs[0].Equals("sim", StringComparison.OrdinalIgnoreCase)) { req.Base = "S"; }
            req.Path = path.ToLowerInvariant();
            string q = http.Url.Query.TrimStart('?');
            foreach (string p in q.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = p.IndexOf('=');
                // a '+' in a query value is kept: base64 keys come unescaped
                if (i > 0) req.Query[p.Substring(0, i)] = Uri.UnescapeDataString(p.Substring(i + 1));
            }
            if (http.HasEntityBody)
            {
                byte[] data;
                using (var ms = new MemoryStream()) { http.InputStream.CopyTo(ms); data = ms.ToArray(); }
                string ct = http.ContentType ?? "";
                req.IsForm = ct.Contains("form-urlencoded");
                req.Body = Encoding.UTF8.GetString(data);
                if (ct.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase)) Wire.ReadMultipart(req, data, ct);
                else if (req.Base == "S" && !req.Body.TrimStart().StartsWith("{") || req.Path.Contains("upload") && !ct.Contains("form-urlencoded"))
                {
                    // a file sent as the body, its name in the query
                    req.File = data;
                    req.FileName = req.Query.ContainsKey("FileName") ? req.Query["FileName"] : "";
                    if (req.Base == "S") Wire.ReadBody(req, req.Body, 1);
                }
                else Wire.ReadBody(req, req.Body);
            }
            string token = http.Headers["Token"];
            if (!string.IsNullOrEmpty(token) && !req.Fields.ContainsKey("Token")) req.Fields["Token"] = token;
            return req;
        }
    }
}
