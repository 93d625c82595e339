using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using MineTec.ShellBLL;
using MineTec.UpdateBLL.Manager;
using MineTec.UpdateBLL.Model;
using Xunit;

namespace MineTec.Tests.Shell
{
    /// <summary>
    /// The update check: the manifest that the main service's GetVersion answers, compared with the files beside the
    /// program (the tests' output folder, the current directory). The main service is a loopback listener here.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class UpdateManagerTests
    {
        [Fact]
        public void ManifestFromTheMainServiceReportsWhichFilesNeedAnUpdate()
        {
            string local = typeof(UpdateManager).Assembly.GetName().Version.ToString();
            string manifestXml = "<update_manifest><is_force_update>false</is_force_update><main_version>99.0.0.0</main_version>"
                + "<download_url>http://127.0.0.1/update/</download_url><files>"
                + "<file filename=\"MineTec.UpdateBLL.dll\" path=\"\" version=\"" + local + "\" size=\"1\" hash=\"\" />"
                + "<file filename=\"MineTec.ShellBLL.dll\" path=\"\" version=\"99.0.0.0\" size=\"1\" hash=\"\" />"
                + "<file filename=\"xunit.runner.json\" path=\"\" size=\"1\" hash=\"0\" />"
                + "<file filename=\"MineTec.NotThere.dll\" path=\"\" version=\"1.0.0.0\" size=\"1\" hash=\"\" />"
                + "</files></update_manifest>";

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string askedFor = null;
            listener.BeginGetContext(result =>
            {
                HttpListenerContext context = listener.EndGetContext(result);
                askedFor = context.Request.Url.AbsolutePath;
                byte[] body = Encoding.UTF8.GetBytes(manifestXml);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);

            FieldInfo mainDomain = typeof(ShellBllGlobal).GetField("MainServiceDomain", BindingFlags.Static | BindingFlags.NonPublic);
            object before = mainDomain.GetValue(null);
            try
            {
                mainDomain.SetValue(null, "http://127.0.0.1:" + port);

                UpdateInfo manifest = UpdateManager.Instance.RequestUpdateManifest();

                Assert.Equal("/API/CompanyDataAPI/GetVersion", askedFor);
                Assert.Equal("99.0.0.0", manifest.MainVersion);
                // An assembly at the local version needs nothing; a newer one, a file whose hash differs and a missing file do.
                Assert.Equal(new[] { "MineTec.ShellBLL.dll", "xunit.runner.json", "MineTec.NotThere.dll" },
                    UpdateManager.Instance.AnalyzeUpdateFiles(manifest).Files.ConvertAll(f => f.Filename));
            }
            finally
            {
                mainDomain.SetValue(null, before);
                listener.Stop();
            }
        }
    }
}
