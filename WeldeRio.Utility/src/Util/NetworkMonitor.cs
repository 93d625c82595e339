/*
 * Samples the IPv4 sent-byte counter of each running, non-loopback adapter once a second on a
 * thread-pool timer and publishes the largest per-adapter increase in CurrentMaxUploadSpeed.
 * StartMonitoring takes a baseline sample first, so the first tick already has values to subtract.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;

namespace WeldeRio.Utility.Util
{
    /// <summary>
    /// 网络监控：每秒统计各网卡的发送字节数，记下当前最快的上传速度(字节/秒)
    /// </summary>
    public class NetworkMonitor
    {
        /// <summary>
        /// Last counter per adapter Id; also the lock that keeps overlapping timer callbacks from
        /// interleaving.
        /// </summary>
        private readonly Dictionary<string, long> LastBytesSent = new Dictionary<string, long>();
        private Timer MonitorTimer;

        /// <summary>
        /// 当前最大上传速度(字节/秒)
        /// </summary>
        public long CurrentMaxUploadSpeed { get; private set; }

        /// <summary>
        /// 开始监控
        /// </summary>
        public void StartMonitoring()
        {
            if (MonitorTimer == null)
            {
                Sample();
                MonitorTimer = new Timer(x => Sample(), null, 1000, 1000);
            }
        }

        private void Sample()
        {
            try
            {
                long Max = 0;
                lock (LastBytesSent)
                {
                    foreach (NetworkInterface Adapter in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (Adapter.OperationalStatus != OperationalStatus.Up || Adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        {
                            continue;
                        }
                        long Sent = Adapter.GetIPv4Statistics().BytesSent;
                        long Last;
                        // An adapter seen for the first time only records its counter and adds
                        // nothing this round.
                        if (LastBytesSent.TryGetValue(Adapter.Id, out Last))
                        {
                            // E.g. 5,000,000 then 5,250,000 bytes one second later gives 250,000;
                            // the one-second period turns the difference into bytes per second.
                            Max = Math.Max(Max, Sent - Last);
                        }
                        LastBytesSent[Adapter.Id] = Sent;
                    }
                }
                CurrentMaxUploadSpeed = Max;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }
    }
}
