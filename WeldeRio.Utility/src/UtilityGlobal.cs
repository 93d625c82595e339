/*
 * Keeps process-wide settings in static members: Param holds the chosen proxy and fixed marker
 * strings, and Path derives the client's data directories and config files from one root. The
 * ProxyIP setter probes each candidate with a short GET and keeps it only if it answers faster
 * than the best so far, while null resets the choice. Path members are rebuilt on every read, so
 * setting AppRootDirectory moves all derived paths.
 */
using System;
using System.Web;
namespace WeldeRio.Utility
{
    /// <summary>
    /// 配置
    /// </summary>
    public class UtilityGlobal
    {
        #region 配置参数
        /// <summary>
        /// 参数
        /// </summary>
        public static class Param
        {
            #region 字段
            /// <summary>
            /// 默认代理请求超时时间
            /// </summary>
            private static double RequestProxyTime = -1;//默认请求超时时间

            /// <summary>
            /// 当前提供有效代理服务器信息
            /// </summary>
            private static string _ProxyIP = string.Empty;

            /// <summary>
            /// 代理转发目标地址
            /// </summary>
            private static string _ProxyTargetHost = string.Empty;

            /// <summary>
            /// 历史记录文件行
            /// </summary>
            public static readonly string RecordFileLineFeed = "<-----LineFeed----->";
            #endregion
            /// <summary>
            /// 可用的代理服务器IP
            /// </summary>
            public static string ProxyIP
            {
                get
                {
                    return _ProxyIP;
                }
                set
                {
                    string concurrentObjectKey = "CacheProxyIP";
                    try
                    {
                        // The whole probe and update happen between entering and leaving this key;
                        // finally leaves it even when the probe throws.
                        LockManage.LockFlagEnter(concurrentObjectKey);
                        if (value != null)
                        {
                            DateTime RequestStartTime = DateTime.Now;
                            if (Util.HttpUtil.InternetConnectedState("http://" + value))
                            {
                                // Wall-clock time of the probe in milliseconds.
                                TimeSpan tsp = DateTime.Now - RequestStartTime;
                                // -1 means nothing is chosen yet, so the first reachable candidate
                                // wins; after that only a strictly faster one replaces it, e.g.
                                // with a best of 120 ms, 90 ms replaces it and 150 ms does not.
                                if (tsp.TotalMilliseconds < RequestProxyTime || RequestProxyTime == -1)
                                {
                                    RequestProxyTime = tsp.TotalMilliseconds;
                                    _ProxyIP = value;
                                }
                            }
                        }
                        else
                        {
                            // Forgets the timing as well, so the next candidate is accepted on
                            // reachability alone.
                            RequestProxyTime = -1;
                            _ProxyIP = string.Empty;
                        }
                    }
                    catch (Exception tex)
                    {
                        // Errors are recorded and not rethrown, so a failed probe leaves the
                        // current proxy in place.
                        MyException.Record(tex);
                    }
                    finally
                    {
                        LockManage.LockFlagExit(concurrentObjectKey);
                    }
                }
            }
            /// <summary>
            /// 代理转发目标地址（转发目标IP）
            /// </summary>
            public static string ProxyTargetHost
            {
                // Stored as given, with no probe or check, unlike ProxyIP.
                get { return _ProxyTargetHost; }
                set { _ProxyTargetHost = value; }
            }
            /// <summary>
            /// 消息媒体存储地址
            /// </summary>
            public static string TagActionMediaUrl
            {
                // A fixed marker string, identical on every read; Platform.cs prepends this same
                // literal to media keys and strips it again.
                get { return "#ActionMediaUrl#"; }
            }
            /// <summary>
            /// 配置数据存储地址
            /// </summary>
            public static string TagDataDirectory
            {
                get { return "#DataDirectory#"; }
            }
            /// <summary>
            /// 视频媒体服务器地址
            /// </summary>
            public static string TagDomainUrl
            {
                get { return "#ServerDomain#"; }
            }
        }
        /// <summary>
        /// 路径
        /// </summary>
        public static class Path
        {
            /// <summary>
            /// 默认客户端程序目录
            /// </summary>
            private static string _AppRootDirectory;
            /// <summary>
            /// 客户端程序数据存储目录
            /// </summary>
            public static string AppRootDirectory
            {
                get
                {
                    if (string.IsNullOrEmpty(_AppRootDirectory))
                    {
                        // E.g. a Personal folder of D:\Docs gives D:\Docs\AppData\; the default is
                        // computed once and then kept.
                        _AppRootDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\AppData\";
                    }
                    return _AppRootDirectory;
                }
                set
                {
                    // Null or empty is ignored, so the root can be changed but never cleared back
                    // to the default.
                    if (!string.IsNullOrEmpty(value))
                    {
                        _AppRootDirectory = value;
                    }
                }
            }
            /// <summary>
            /// 配置文件目录
            /// </summary>
            public static string ConfigFileDirectory
            {
                get
                {
                    // Rebuilt from the current root on each read, so it follows a later change of
                    // AppRootDirectory.
                    return FileHelper.PathCombine(AppRootDirectory, @"Configs\");
                }
            }
            /// <summary>
            /// 调试记录目录
            /// </summary>
            public static string MyDebugDirectory
            {
                get
                {
                    // The debug, log and exception folders all sit under MyRecord\ of the root.
                    return FileHelper.PathCombine(AppRootDirectory, @"MyRecord\MyDebugs\");
                }
            }
            /// <summary>
            /// 报错记录目录
            /// </summary>
            public static string MyLogDirectory
            {
                get
                {
                    return FileHelper.PathCombine(AppRootDirectory, @"MyRecord\MyLogs\");
                }
            }
            /// <summary>
            /// 异常记录目录
            /// </summary>
            public static string MyExceptionDirectory
            {
                get
                {
                    return FileHelper.PathCombine(AppRootDirectory, @"MyRecord\MyExceptions\");
                }
            }
            /// <summary>
            /// 访问IP白名单配置文件完成路径
            /// </summary>
            public static string IPWhiteListFilePath
            {
                get
                {
                    // This and the two files below live in ConfigFileDirectory.
                    return FileHelper.PathCombine(ConfigFileDirectory, @"IPWhiteList.config");
                }
            }
            /// <summary>
            /// 代理访问域名规则
            /// </summary>
            public static string DomainConfigFilePath
            {
                get
                {
                    return FileHelper.PathCombine(ConfigFileDirectory, @"DomainList.Config");
                }
            }
            /// <summary>
            /// Token存储文件
            /// </summary>
            public static string TokenRecordFilePath
            {
                get
                {
                    return FileHelper.PathCombine(ConfigFileDirectory, @"TokenRecord.Config");
                }
            }
        }
        #endregion
    }
}
