/*
 * Runs a small HttpListener on a free loopback port, on a background thread, so the HttpHelper,
 * HttpUploadUtil and HttpDownloadUtil calls can be checked against a real server. The server
 * writes each request's content type and body into Bodies, then answers in one of two ways. A path
 * ending in /Download returns a short text file, but only when the Token query value matches.
 * Every other path echoes the request body back as the Result of an Ok RequestResultParam
 * envelope, so a test can read back exactly what the client sent. Dispose closes the listener,
 * which ends the serving loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.Util;
using Xunit;

namespace MineTec.Tests.Utility
{
    public class HttpHelperTests : IDisposable
    {
        /// <summary>
        /// Created per test instance; xUnit builds a new instance for each test, so every test gets
        /// its own listener and port.
        /// </summary>
        private readonly HttpListener Listener = new HttpListener();
        private readonly string Root;
        /// <summary>
        /// Each entry is the content type, a newline, then the body, in the order the requests
        /// arrived.
        /// </summary>
        private readonly List<string> Bodies = new List<string>();

        public HttpHelperTests()
        {
            // Binding port 0 lets the OS pick a free port; the probe is stopped at once so
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://127.0.0.1:" + port + "/";
            Listener.Prefixes.Add(Root);
            Listener.Start();
            // A background thread does not keep the test process alive if the listener never shuts
            // down.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        // Echo: the envelope's Result is the request body. Download: the file, when the token matches.
        private void Serve()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Stop or Close is called, and the loop ends there.
                try { context = Listener.GetContext(); }
                catch (Exception) { return; }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                // The lock guards the list, because this thread writes to it while the test thread
                // reads it.
                lock (Bodies) { Bodies.Add(context.Request.ContentType + "\n" + body); }
                byte[] reply;
                if (context.Request.Url.AbsolutePath.EndsWith("/Download"))
                {
                    // The value is compared after the listener decodes the query string, so the
                    // third download call sends the plus already escaped as %2B.
                    if (context.Request.QueryString["Token"] != "t+1")
                    {
                        context.Response.StatusCode = 403;
                        context.Response.Close();
                        continue;
                    }
                    reply = Encoding.UTF8.GetBytes("media:" + context.Request.QueryString["Key"]);
                }
                else
                {
                    reply = Encoding.UTF8.GetBytes(new RequestResultParam(RequestResultCodeRefer.Ok) { Result = body }.ToEncode());
                }
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            Listener.Close();
        }

        [Fact]
        public void PostSendsTextAndFormAndReadsTheEnvelope()
        {
            string content = new RequestParamModel { Action = ActionOption.Add, Content = "x", Token = "tok" }.ToEncode();
            HttpRequestResultParam text = HttpHelper.Post(Root + "API/Echo", content);
            Assert.True(text.Status);
            Assert.Equal(RequestResultCodeRefer.Ok, text.ResultParam.ResultCodeRefer);
            Assert.Equal("tok", text.ResultParam.Result.ToDecode<RequestParamModel>().Token);

            // Expect a form-encoded body with a space as %20, a plus as %2B and the Chinese
            // character as its three UTF-8 bytes.
            HttpRequestResultParam form = HttpHelper.Post(Root + "API/Echo", new Dictionary<string, string> { { "Token", "a b+" }, { "ID", "客" } });
            Assert.Equal("Token=a%20b%2B&ID=%E5%AE%A2", form.ResultParam.Result);
            // Bodies[1] is the second request, the form post, because the text post came first.
            Assert.StartsWith("application/x-www-form-urlencoded", Bodies[1]);

            // With the listener stopped the next request cannot connect; the test expects Status
            // false and the Defalut code rather than an exception.
            Listener.Stop();
            HttpRequestResultParam down = HttpHelper.Post(Root + "API/Echo", content, 3);
            Assert.False(down.Status);
            Assert.Equal(RequestResultCodeRefer.Defalut, down.ResultParam.ResultCodeRefer);
        }

        [Fact]
        public void UploadSendsTokenFieldsAndFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".amr");
            File.WriteAllText(file, "AMR-DATA");
            var upload = new HttpUploadUtil(Root + "API/FileDataAPI/UploadMediaMessage", file) { Token = "tok" };
            upload.RequestParam.Add("AppID", "wx01");

            Assert.True(upload.Upload());

            Assert.Equal(HttpRequestStatusOption.Ok, upload.Status);
            Assert.Equal(RequestResultCodeRefer.Ok, upload.ResultParam.ResultCodeRefer);
            // The echoed Result is the raw multipart body, so the assertions check the Token and
            // AppID fields and the file part as they were sent.
            string sent = upload.ResultParam.Result;
            Assert.Contains("name=\"Token\"\r\n\r\ntok\r\n", sent);
            Assert.Contains("name=\"AppID\"\r\n\r\nwx01\r\n", sent);
            Assert.Contains("filename=\"" + Path.GetFileName(file) + "\"", sent);
            Assert.Contains("AMR-DATA", sent);
        }

        [Fact]
        public void DownloadSavesTheFileWithTheToken()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string path = FileHelper.PathCombine(folder, "\\voice\\m1.amr");

            // A wrong token draws a 403, and the next assert expects Download to return false and
            // leave no file behind.
            Assert.False(new HttpDownloadUtil(Root + "API/Download?Key=k1", path) { Token = "wrong" }.Download());
            Assert.False(File.Exists(path));

            Assert.True(new HttpDownloadUtil(Root + "API/Download?Key=k1", path) { Token = "t+1" }.Download());
            Assert.Equal("media:k1", File.ReadAllText(path));

            // Folder "a" does not exist yet, so this expects DownloadFile to create the missing
            // directories.
            string other = Path.Combine(folder, "a", "b.jpg");
            Assert.True(HttpHelper.DownloadFile(Root + "API/Download?Key=k2&Token=t%2B1", other));
            Assert.Equal("media:k2", File.ReadAllText(other));
        }
    }
}
