using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using MineTec.ShellBLL;
using MineTec.ShellBLL.Manager;

namespace MineTec.Tests.Shell
{
    /// <summary>
    /// Starts the company server stand-in once, in this process, on a free loopback port, points the main service
    /// at it (Mono's test host reads no App.config, so ShellBllGlobal is given the address that MineTecMainDomain
    /// would hold), and signs agent1 in once (LoginManager keeps the user's profile locked for the whole process).
    /// </summary>
    public static class StandIn
    {
        static readonly object Gate = new object();
        static HttpListener _listener;
        static LoginManager _login;
        static string _loginResult;

        public static void Start()
        {
            lock (Gate)
            {
                if (_listener == null)
                {
                    // as Program.Main: no WinForms synchronization context, on which Mono's HttpWebRequest would post continuations
                    // to a thread that waits for the request
                    System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
                    System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                    TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                    probe.Start();
                    int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                    probe.Stop();
                    _listener = CompanyServer.Program.Start(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
                    typeof(ShellBllGlobal).GetField("MainServiceDomain", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, CompanyServer.Program.BaseUrl);
                    // A company domain that an earlier run remembered (the *.cdat files) names another port: forgotten here.
                    string dataPath = ShellBllGlobal.GetMinetecDataPath().Replace('\\', '/');
                    if (Directory.Exists(dataPath))
                    {
                        foreach (string file in Directory.GetFiles(dataPath, "*.cdat", SearchOption.AllDirectories))
                        {
                            File.Delete(file);
                        }
                    }
                }
            }
        }

        /// <summary>Stops the poll that a test started with ShellBllGlobal.ConnectToServer, so that a later test can start it again.</summary>
        public static void StopPoll()
        {
            var poll = (System.Timers.Timer)typeof(ShellBllGlobal).GetField("getCompanyPackTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            poll.Elapsed -= (System.Timers.ElapsedEventHandler)Delegate.CreateDelegate(typeof(System.Timers.ElapsedEventHandler),
                typeof(ShellBllGlobal).GetMethod("GetCompanyPackTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Static));
            poll.Stop();
        }

        /// <summary>Makes the stand-in answer a route ("C:api/...") with a failure, until the action it returns is called.</summary>
        public static Action Fail(string route)
        {
            var table = (System.Collections.Generic.Dictionary<string, Func<CompanyServer.Req, CompanyServer.Reply>>)typeof(CompanyServer.Routes).GetField("Table", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var kept = table[route];
            table[route] = r => CompanyServer.Reply.Fail("unavailable");
            return () => table[route] = kept;
        }

        /// <summary>The seeded company "test", agent1 (U2, no admin), status 1 (online); "1" when signed in.</summary>
        public static string SignIn()
        {
            lock (Gate)
            {
                if (_login == null)
                {
                    Start();
                    _login = new LoginManager();
                    _login.LoadCompanyInfo(); // as the program starts: it also creates the data folder that Login locks a file in
                    _loginResult = _login.Login("test", "agent1", "agent123", "", false, false, 1);
                }
                return _loginResult;
            }
        }
    }
}
