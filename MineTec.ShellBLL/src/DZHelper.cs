/*
 * Gathers Windows helpers: native imports for launching files, sending messages and reading window
 * titles and class names. It also checks for a registry key under HKEY_CLASSES_ROOT and for a
 * running process. GetShellWindowHandle lists every top-level window through GetAllDesktopWindows
 * and keeps those whose title holds a fixed marker. GetDZNews fetches a notice text and its link
 * from the main service for the current company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;
using WeldeRio.Utility.Model;
using WeldeRio.Utility;

namespace MineTec.ShellBLL
{
    public class DZHelper
    {
        #region shell

        [DllImport("shell32.dll")]
        public static extern int ShellExecute(
           IntPtr hwnd, StringBuilder lpszOp,
           StringBuilder lpszFile, StringBuilder lpszParams,
           StringBuilder lpszDir, int FsShowCmd);
        #endregion

        // 定义回调函数，在回调函数内得到查询的返回结果
        // 返回值为 TRUE 时继续进行查询
        // 反之则停止查询
        private delegate bool WNDENUMPROC(IntPtr hWnd, int lParam);


        /// <summary>
        /// EnumWindows calls the callback once per top-level window until the callback returns
        /// false.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, string lparam);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// 取出窗体文本
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="lpString">存储文本变量</param>
        /// <param name="nMaxCount">存储文本变量长度</param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowTextW(
            IntPtr hWnd,
            [MarshalAs(UnmanagedType.LPWStr)]StringBuilder lpString,
            int nMaxCount
        );

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetClassNameW(
           IntPtr hWnd,
           [MarshalAs(UnmanagedType.LPWStr)]StringBuilder lpString,
           int nMaxCount
       );

        public static bool IsGodMode { set; get; }

        public static string CacheCustomUrl { set; get; }

        /// <summary>
        /// 检查注册表是否存在***://
        /// </summary>
        /// <param name="item">***</param>
        /// <returns>存在返回值true不存在返回值flase</returns>
        public static bool CheckRegedit(string item)
        {
            // Only the direct subkey names of HKEY_CLASSES_ROOT are compared, using case-sensitive
            // exact equality. The key is closed on both the found and the not-found path.
            RegistryKey key = Registry.ClassesRoot;
            string[] subKeyNames = key.GetSubKeyNames();
            foreach (string subKeyName in subKeyNames)
            {
                if (subKeyName == item)
                {
                    key.Close();
                    return true;
                }
            }
            key.Close();
            return false;
        }
        /// <summary>
        /// 揪出进程
        /// </summary>
        /// <param name="name">进程名</param>
        /// <returns>true为存在进程 false为不存在进程</returns>
        public static bool CheckProcess(string name)
        {
            // GetProcessesByName expects the name without the ".exe" extension. Any matching
            // process makes the result true.
            Process[] processes = Process.GetProcessesByName(name);
            if (processes == null || processes.Length == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the handles of windows whose title contains the fixed marker. The match is
        /// case-sensitive and may return several windows or none.
        /// </summary>
        public static List<IntPtr> GetShellWindowHandle()
        {
            List<IntPtr> hwndList = new List<IntPtr>();
            WindowInfo[] wnd = GetAllDesktopWindows();
            foreach (WindowInfo item in wnd)
            {
                if (item.szWindowName.Contains("鱼塘-"))
                {
                    hwndList.Add(item.hWnd);
                }
            }
            return hwndList;
        }

        private static WindowInfo[] GetAllDesktopWindows()
        {
            // 定义一个 List 变量，用来储存得到的 WindowInfo 结构体
            List<WindowInfo> wndList = new List<WindowInfo>();
            // The callback always returns true, so every top-level window is visited and the list
            // is complete when EnumWindows returns.
            EnumWindows(new WNDENUMPROC((hWnd, lParam) =>
            {
                // One 256-character buffer serves both queries, so longer titles or class names
                // are cut short. Each value is copied out with ToString before the buffer is
                // reused.
                WindowInfo wnd = new WindowInfo();
                //创建一个字符串缓冲区
                StringBuilder sb = new StringBuilder(256);

                wnd.hWnd = hWnd;

                // 查询窗体标题文字
                GetWindowTextW(hWnd, sb, sb.Capacity);
                wnd.szWindowName = sb.ToString();

                // 查询窗体类名
                GetClassNameW(hWnd, sb, sb.Capacity);
                wnd.szClassName = sb.ToString();

                wndList.Add(wnd);

                return true;
            }), 0);

            return wndList.ToArray();
        }

        /// <summary>
        /// Queries the notice endpoint with the company ID, the company ServerType as a number, and
        /// 1 or 0 for admin. The outputs are filled only when the request succeeds and the reply
        /// code is Success: Msg becomes the content and Result the url. Otherwise both come back
        /// empty.
        /// </summary>
        public static string GetDZNews(out string url)
        {
            url = string.Empty;
            string content = string.Empty;
            var httpResult = HttpHelper.Get(ShellBllGlobal.GetMainServiceDomain() + string.Format("API/CompanyDataAPI/GetInform?CompanyID={0}&Version={1}&IsAdmin={2}", ShellBllGlobal.CompanyInfo.ID, (int)ShellBllGlobal.CompanyInfo.ServerType, ShellBllGlobal.IsAdmin() ? 1 : 0));
            if (httpResult.Status)
            {
                if (httpResult.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    content = httpResult.ResultParam.Msg;
                    url = httpResult.ResultParam.Result;
                }
            }
            return content;
        }
    }
}
