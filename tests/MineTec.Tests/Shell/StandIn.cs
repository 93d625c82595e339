using System;
using System.IO;
using System.Net;
using MineTec.ShellBLL.Manager;

namespace MineTec.Tests.Shell
{
    /// <summary>
    /// Starts the company server stand-in once, in this process, on the port that App.config's MineTecMainDomain names,
    /// and signs agent1 in once (LoginManager keeps the user's profile locked for the whole process).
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
                    _listener = CompanyServer.Program.Start(8080, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
                }
            }
        }

        /// <summary>The seeded company "test", agent1 (U2, no admin), status 1 (online); "1" when signed in.</summary>
        public static string SignIn()
        {
            lock (Gate)
            {
                if (_login == null)
                {
                    Start();
                    // a company domain remembered from a stand-in on another port (another run) would send the sign-in there
                    string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "MineTecSoftware", "MineTecData");
                    foreach (string file in Directory.Exists(data) ? Directory.GetFiles(data, "*.cdat", SearchOption.AllDirectories) : new string[0])
                    {
                        File.Delete(file);
                    }
                    _login = new LoginManager();
                    _loginResult = _login.Login("test", "agent1", "agent123", "", false, false, 1);
                }
                return _loginResult;
            }
        }
    }
}
