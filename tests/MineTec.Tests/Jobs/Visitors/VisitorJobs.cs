using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace MineTec.Tests.Jobs.Visitors
{
    /// <summary>Plays a follower on the stand-in and reaches into forms whose handlers and fields are private.</summary>
    internal static class VisitorJobs
    {
        public static string Sim(string method, string pathAndQuery, byte[] body = null)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                string url = CompanyServer.Program.BaseUrl.TrimEnd('/') + "/sim/" + pathAndQuery;
                return method == "GET" ? client.DownloadString(url) : System.Text.Encoding.UTF8.GetString(client.UploadData(url, method, body ?? new byte[0]));
            }
        }

        /// <summary>A follower of wxapp1 says hello, so the account knows it.</summary>
        public static void Follower(string openId, string nickName)
        {
            Sim("POST", "message?appId=wxapp1&openId=" + openId + "&nickName=" + Uri.EscapeDataString(nickName) + "&content=hi");
        }

        /// <summary>A follower of wxapp1 writes in and agent1 accepts: the conversation agent1 is serving.</summary>
        public static MineTec.CommunicationBLL.Model.Conversation Served(string openId, string nickName)
        {
            string reply = Sim("POST", "message?appId=wxapp1&openId=" + openId + "&nickName=" + Uri.EscapeDataString(nickName) + "&content=hi");
            string sessionId = System.Text.RegularExpressions.Regex.Match(reply, "\"SessionID\"\\s*:\\s*\"([^\"]+)\"").Groups[1].Value;
            var conversation = new MineTec.CommunicationBLL.Model.Conversation(CompanyServer.Store.Sessions.Single(s => s.ID == sessionId));
            Xunit.Assert.True(conversation.Accept());
            conversation.Update(CompanyServer.Store.Sessions.Single(s => s.ID == sessionId));
            return conversation;
        }

        public static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Answers the modal form that the job's own path shows: once a T is open, read it and close it;
        /// unless read gave it a result, it is closed, so the test cannot hang.
        /// </summary>
        public static System.Windows.Forms.Timer Answer<T>(Action<T> read) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null) return;
                if (ticks++ == 0) read(form);
                if (form.DialogResult == DialogResult.None) form.Close();
            };
            timer.Start();
            return timer;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>A click on a control, as the user gives it (every Click subscriber runs).</summary>
        public static void Press(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }
    }
}
