/*
 * Groups stand-alone static helpers that take plain input, query a string, the system or the
 * network, and return a plain value instead of throwing. Most wrap their work in try/catch, pass
 * any exception to MyException.Record, and hand back a default such as an empty string, false,
 * null, OSTypeOption.Unknown or 0. The helpers share no state and need no call order. Only
 * GetDistance depends on other members, converting each coordinate through Rad and scaling by
 * EARTH_RADIUS. Machine details come from Dns, NetworkInformation and WMI through
 * System.Management, and shell work goes through a hidden cmd.exe process.
 */
using System;
using System.Text;
using System.Management;
using Newtonsoft.Json;
using System.Reflection.Emit;
using System.Drawing.Imaging;
using System.Net;
using System.Web;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Net.Sockets;
namespace WeldeRio.Utility
{
    /// <summary>
    /// 帮助类
    /// </summary>
    public static class HelperUtil
    {
        #region 获取邮件类型
        /// <summary>
        /// 获取邮件类型
        /// </summary>
        /// <param name="EMail"></param>
        /// <returns></returns>
        public static string GetEMailType(string EMail)
        {
            // Returns the domain part of an address without its last suffix, keeping the leading
            // '@'. The result starts empty, so both no match and a null address give an empty
            // string; Regex.Matches throws on null and the empty catch swallows it.
            string result = string.Empty;
            try
            {
                // The pattern needs '@', one or more word characters and then a '-' or '.', so
                // 'name@host' with neither sign after the host yields no match.
                Regex regex = new Regex(@"\@\w+([-.])");
                MatchCollection matchAll = regex.Matches(EMail);
                if (matchAll != null && matchAll.Count > 0)
                {
                    result = matchAll[0].Value;
                    if (result.LastIndexOf('.') > 0)
                    {
                        result = result.Substring(0,result.LastIndexOf('.'));
                    }
                }
            }
            catch { }
            return result;
        }
        #endregion
        #region OpenIE
        /// <summary>
        /// OpenIE
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool OpenIE(string Url)
        {
            // Returns false without starting anything when the URL is empty or CheckUtil.CheckUrl
            // rejects it; otherwise it returns true unless both launch attempts fail.
            bool result = true;
            if (!string.IsNullOrEmpty(Url) && CheckUtil.CheckUrl(Url)){
                try
                {
                    // Internet Explorer is tried first, and any failure to start it, such as the
                    // executable not being found, falls through to the shell launch below.
                    System.Diagnostics.Process.Start("IExplore.exe", Url);
                }
                catch
                {
                    try
                    {
                        // Passing only the URL lets the Windows shell open it with its default
                        // handler, because Process.Start(string) uses shell execution. Only a
                        // failure here is recorded and turns the result to false.
                        System.Diagnostics.Process.Start(Url);
                    }
                    catch (Exception ex){
                        MyException.Record(ex);
                        result = false;
                    }
                }
            }
            else{
                result = false;
            }
            return result;
        }
        #endregion
        #region 执行cmd命令
        /// <summary>
        /// 执行cmd命令
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public static string ExeCommand(string commandText)
        {
            // Runs one command in a hidden cmd.exe and returns the text cmd wrote to standard
            // output, or null if starting or talking to the process throws. The command is fed
            // through standard input rather than as an argument, so cmd interprets it as if it
            // were typed at the prompt.
            Process p = new Process();
            //设置要启动的应用程序
            p.StartInfo.FileName = "cmd.exe";
            // UseShellExecute must be false, or the stream redirections below are not allowed.
            p.StartInfo.UseShellExecute = false;    //是否使用操作系统shell启动
            p.StartInfo.RedirectStandardInput = true;//接受来自调用程序的输入信息
            p.StartInfo.RedirectStandardOutput = true;//由调用程序获取输出信息
            p.StartInfo.RedirectStandardError = true;//重定向标准错误输出
            p.StartInfo.CreateNoWindow = true;//不显示程序窗口
            string strOutput = null;
            try
            {
                p.Start();//启动程序
                p.BeginErrorReadLine();
                //向cmd窗口写入命令
                p.StandardInput.WriteLine(commandText);
                // Sending exit after the command makes cmd end, which closes its output stream;
                // without it ReadToEnd below would keep waiting. The captured text can therefore
                // hold more than the command's own output, such as cmd's prompt lines.
                p.StandardInput.WriteLine("exit");
                //获取cmd窗口的输出信息
                strOutput = p.StandardOutput.ReadToEnd();
                // Standard output is read to its end before waiting, so the process is not left
                // blocked on a full output pipe while this thread waits for it to exit.
                p.WaitForExit();//等待程序执行完退出进程
                p.Close();
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return strOutput;
        }
        #endregion

        #region PingIP
        /// <summary>
        /// PingIP
        /// </summary>
        /// <param name="IP"></param>
        /// <returns></returns>
        public static bool PingIP(string IP)
        {
            // Returns true only when one echo request to the given address gets a Success reply
            // within the timeout; every other outcome returns false.
            bool result = false;
            try
            {
                Ping ping = new Ping();
                System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions();
                // IPAddress.Parse accepts only a literal address, not a host name. A malformed
                // string throws here and reaches the outer catch, which records it, while failures
                // inside Send are dropped silently by the inner catch.
                System.Net.IPAddress ipAddress = System.Net.IPAddress.Parse(IP);
                options.DontFragment = true;
                byte[] data = System.Text.Encoding.ASCII.GetBytes("Yes");
                // The timeout is in milliseconds, so a host whose reply takes longer than 120 ms
                // is reported as unreachable.
                int timeout = 120;
                try
                {
                    var pingReply = ping.Send(ipAddress, timeout, data, options);
                    if (pingReply.Status == IPStatus.Success)
                    {
                        string ipString = pingReply.Address.ToString();
                        result = true;
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return result;
        }
        #endregion

        #region 获取PC电脑信息
        /// <summary>
        /// 获取PC电脑信息
        /// </summary>
        /// <returns></returns>
        public static string GetPCInFo(PCInFoParamType PCInFoType)
        {
            // Returns one piece of machine information chosen by PCInFoType, joining multiple
            // values with '|'. An unlisted type gives an empty string. For the list cases rs is
            // assigned only after the loop finishes, so an exception inside a loop also leaves it
            // empty.
            string rs = string.Empty;
            try
            {
                switch (PCInFoType)
                {
                    case PCInFoParamType.IPAddress:
                        //获取本机的IP地址 
                        StringBuilder iPString = new StringBuilder();
                        System.Net.IPAddress[] ipAddressList = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
                        ipAddressList = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());

                        for (int i = 0; i < ipAddressList.Length; i++)
                        {           
                            // Only addresses whose text contains '.' are kept, which keeps dotted
                            // IPv4 text and skips colon-only IPv6 text. Two IPv4 addresses come
                            // back as 'a.b.c.d|e.f.g.h'.
                            if (ipAddressList[i].ToString().Contains("."))
                            {
                                // The separator is added only once the builder already holds a
                                // value, so the result never starts or ends with '|'.
                                if (!string.IsNullOrEmpty(iPString.ToString()))
                                {
                                    iPString.Append("|");
                                }
                                iPString.Append(ipAddressList[i].ToString());
                            }
                        }
                        rs = iPString.ToString();
                        break;
                    case PCInFoParamType.MacAddress:
                        StringBuilder macAddress = new StringBuilder();
                        //获取本地MAC地址 
                        foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                        {
                            string str = adapter.GetPhysicalAddress().ToString();
                            // Only adapters that are up and report exactly 12 hex digits are kept.
                            // Adapters whose address is empty or has another length are blanked
                            // here and then skipped.
                            if (adapter.OperationalStatus == OperationalStatus.Up && !string.IsNullOrEmpty(str) && str.Length == 12)
                            {
                                // Colons are inserted from the right, at 10, 8, 6, 4 and 2, so
                                // each insert leaves the earlier positions unmoved: '001122AABBCC'
                                // becomes '00:11:22:AA:BB:CC'.
                                for (int i = 10; i > 0; i -= 2)
                                {
                                    str = str.Insert(i, ":");
                                }
                            }
                            else{
                                str = string.Empty;
                            }
                            if (!string.IsNullOrEmpty(str))
                            {
                                if (!string.IsNullOrEmpty(macAddress.ToString()))
                                {
                                    macAddress.Append("|");
                                }
                                macAddress.Append(str);
                            }
                        }
                        rs = macAddress.ToString();
                        break;
                    case PCInFoParamType.CpuID:
                        StringBuilder cpuID = new StringBuilder();
                        // Each Win32_Processor instance adds its ProcessorID, so two processors
                        // give two '|'-separated values. A null ProcessorID throws at ToString and
                        // ends in the catch with an empty result.
                        ManagementClass MClass = new ManagementClass("Win32_Processor");
                        foreach (ManagementObject MObject in MClass.GetInstances())
                        {
                            if (!string.IsNullOrEmpty(cpuID.ToString())){
                                cpuID.Append("|");
                            }
                            cpuID.Append(MObject.Properties["ProcessorID"].Value.ToString());
                        }
                        rs = cpuID.ToString();
                        break;
                    case PCInFoParamType.CumputerName:
                        rs = System.Net.Dns.GetHostName();
                        break;
                    case PCInFoParamType.BiosID:
                        // When WMI returns several BIOS rows, each one overwrites rs, so only the
                        // last serial number is returned.
                        var mos = new ManagementObjectSearcher("select SerialNumber from Win32_BIOS");
                        ManagementObjectCollection moc = mos.Get();
                        if (moc.Count > 0)
                        {
                            foreach (ManagementObject mo in moc){
                                rs = ((ManagementObject)mo)["SerialNumber"].ToString();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return rs;
        }
        #endregion

        #region 获取操作系统信息
        /// <summary>
        /// 获取操作系统信息
        /// </summary>
        /// <returns></returns>
        public static OSTypeOption GetOSInfo()
        {
            // Maps Environment.OSVersion to an OSTypeOption by platform, then by major and minor
            // version. Any combination the switches do not list returns Unknown.
            OSTypeOption result = OSTypeOption.Unknown;
            try
            {
                OperatingSystem osInfo = Environment.OSVersion;
                // Casting PlatformID to int gives 1 for Win32Windows, whose values are told apart
                // by minor version alone, and 2 for Win32NT, told apart by major and then minor
                // version.
                int plat = Convert.ToInt32(osInfo.Platform);
                switch (plat)
                {
                    case 1:
                        switch (osInfo.Version.Minor)
                        {
                            case 10:
                                result = OSTypeOption.Win98;
                                break;
                            case 90:
                                result = OSTypeOption.WinME;
                                break;
                            default: result = OSTypeOption.Win95;
                                break;
                        }
                        break;
                    case 2:
                        switch (osInfo.Version.Major)
                        {
                            case 3:
                                result = OSTypeOption.WinNT_35;
                                break;
                            case 4:
                                result = OSTypeOption.WinNT_40;
                                break;
                            case 5:
                                switch (osInfo.Version.Minor)
                                {
                                    case 0: result = OSTypeOption.Win2000;
                                        break;
                                    case 1:
                                        result = OSTypeOption.WinXP;
                                        break;
                                    case 2:
                                        result = OSTypeOption.Win2003;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 6:
                                switch (osInfo.Version.Minor)
                                {
                                    case 0:
                                        // IntPtr.Size is 8 only in a 64-bit process, so the _64 or
                                        // _32 choice follows the bitness of the running process.
                                        if (IntPtr.Size == 8)
                                        {
                                            result = OSTypeOption.WinVista_64;
                                        }
                                        else
                                        {
                                            result = OSTypeOption.WinVista_32;
                                        }
                                        break;
                                    case 1:
                                        if (IntPtr.Size == 8)
                                        {
                                            result = OSTypeOption.Win7_64;
                                        }
                                        else
                                        {
                                            result = OSTypeOption.Win7_32;
                                        }
                                        break;
                                    case 2:
                                        if (IntPtr.Size == 8)
                                        {
                                            result = OSTypeOption.Win10_64;
                                        }
                                        else
                                        {
                                            result = OSTypeOption.Win10_32;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return result;
        }
        #endregion

        #region 两个时间之间的差距
        /// <summary>
        /// 两个时间之间的差距
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public static string DateTimeDiff(DateTime StartTime,DateTime EndTime)
        {
            // Returns the absolute gap between the two times as days, hours, minutes and seconds.
            // Argument order does not matter because Duration drops the sign, and milliseconds are
            // discarded. For times 26 hours 30 minutes 15 seconds apart it gives '1天2小时30分钟15秒'.
            string rs = string.Empty;
            try
            {
                TimeSpan tsStart = new TimeSpan(StartTime.Ticks);
                TimeSpan tsEnd = new TimeSpan(EndTime.Ticks);
                TimeSpan ts = tsStart.Subtract(tsEnd).Duration();
                rs = ts.Days.ToString() + "天" + ts.Hours.ToString() + "小时" + ts.Minutes.ToString() + "分钟" + ts.Seconds.ToString() + "秒";
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return rs;
        }
        #endregion

        #region 计算出两个经纬度坐标相距多少米
        /// <summary>
        /// 把地球看做半径为R的圆      
        /// ** 
        /// double Lat1 = 37.164870;          
        /// double Lng1 = 100.38800100;      
        /// double Lat2 = 39.104400;      
        /// double Lng2 = 117.195400;      
        /// double distance = GetDistance(Lat1,Lng1,Lat2,Lng2);      
        /// ** 
        /// </summary>
        private const double EARTH_RADIUS = 6378137;//地球半径
        /// <summary>
        /// Returns the great-circle distance in metres between two points given in degrees, using
        /// the haversine formula on a sphere of radius EARTH_RADIUS. For (0, 0) to (0, 1): a = 0, b
        /// ≈ -0.017453, sin(b/2)² ≈ 0.00007615, its square root ≈ 0.0087265, and 2 × asin of that ×
        /// 6378137 ≈ 111,319 m.
        /// </summary>
        public static double GetDistance(double lat1, double lng1, double lat2, double lng2)
        {
            double result = 0;
            try
            {
                double radLat1 = Rad(lat1);
                double radLng1 = Rad(lng1);
                double radLat2 = Rad(lat2);
                double radLng2 = Rad(lng2);
                double a = radLat1 - radLat2;
                double b = radLng1 - radLng2;
                // Latitude enters through a and longitude through b, and the cosine factors shrink
                // the east-west part toward the poles. Swapping the two points gives the same
                // result because both differences are only used through squared sines.
                result = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(a / 2), 2) + Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin(b / 2), 2))) * EARTH_RADIUS;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return result;
        }
        private static double Rad(double d)
        {
            try
            {
                // Converts degrees to radians, so 180 becomes π and 90 becomes π/2.
                return d * Math.PI / 180d;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return 0;
        }
        #endregion
    }
}
