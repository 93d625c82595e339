/*
 * Handles failed-request reporting for the service proxies. Each overload checks whether the given
 * result is a failure. If it is, it turns the current call stack into text listing each caller's
 * declaring type and method name. RecordGetNewToken assembles a line naming the company and user,
 * and whether the token came from login or a refresh.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using WeldeRio.Utility;
using WeldeRio.Utility.Model;

namespace MineTec.ShellBLL
{
    public static class ServerError
    {
        public static void RecordServerError(HttpRequestResultParam para)
        {
            // Only transport failures are processed; a successful HTTP result passes through with
            // no work.
            if (!para.Status)
            {
                var st = new StackTrace();
                var frames = st.GetFrames();
                StringBuilder sbStack = new StringBuilder();

                // The index starts at 1 because frame 0 is this method itself, so the listing
                // begins with the immediate caller.
                for (int i = 1; i < frames.Length; i++)
                {
                    var mb = frames[i].GetMethod();
                    string stackStr = string.Format("[CALL STACK][{0}]: {1}.{2}", i, mb.DeclaringType.FullName, mb.Name);
                    sbStack.Append(stackStr);
                    sbStack.Append(Environment.NewLine);
                }
                string errorstr = string.Format("StatusCode:{0}   StatusMessage:{1}", para.StatusCode,
                   para.StatusMessage);
            }
        }

        public static void RecordServerError(RequestResultParam para)
        {
            // Only results whose code is not Success are processed.
            if (para.ResultCodeRefer != RequestResultCodeRefer.Ok)
            {
                var st = new StackTrace();
                var frames = st.GetFrames();
                StringBuilder sbStack = new StringBuilder();

                for (int i = 1; i < frames.Length; i++)
                {
                    var mb = frames[i].GetMethod();
                    string stackStr = string.Format("[CALL STACK][{0}]: {1}.{2}", i, mb.DeclaringType.FullName, mb.Name);
                    sbStack.Append(stackStr);
                    sbStack.Append(Environment.NewLine);
                }
            }
        }

        public static void RecordServerError(string para)
        {
            // This overload has no condition and always walks the stack.
            var st = new StackTrace();
            var frames = st.GetFrames();
            StringBuilder sbStack = new StringBuilder();

            for (int i = 1; i < frames.Length; i++)
            {
                var mb = frames[i].GetMethod();
                string stackStr = string.Format("[CALL STACK][{0}]: {1}.{2}", i, mb.DeclaringType.FullName, mb.Name);
                sbStack.Append(stackStr);
                sbStack.Append(Environment.NewLine);
            }

        }

        public static void RecordGetNewToken(string userName, string companyName, string token, double newTime, bool isLogin)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(companyName);
            sb.Append("  ");
            sb.Append(userName);
            sb.Append("  ");
            // The login flag chooses between the two wordings.
            if (isLogin)
            {
                sb.Append("登录,获取令牌");
            }
            else
            {
                sb.Append("获取到新的令牌");
            }
        }
    }
}
