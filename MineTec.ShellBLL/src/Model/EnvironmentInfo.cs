/*
 * Gathers a snapshot of the machine: the OS string, rounded physical memory, .NET Framework
 * entries from the registry, the monitor count and the primary screen size, along with the current
 * user and company IDs. Collect fills the properties and then calls Submit. Submit uploads the
 * encoded snapshot to the main service only when it differs from the copy saved after the last
 * accepted upload. Any exception during Collect is recorded and swallowed.
 */
using System;
using System.IO;
using System.Management;
using System.Text;
using MineTec.ShellBLL;
using Microsoft.Win32;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;

namespace MineTec.ShellBLL.Model
{
    public class EnvironmentInfo
    {
        /// <summary>
        /// Collect always sets this to 0, so it never makes two otherwise equal encodings differ in
        /// Submit's comparison.
        /// </summary>
        [FieldAttribute(Name = "ticktime", Order = 0)]
        public long Ticktime { get; set; }
        [FieldAttribute(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }
        [FieldAttribute(Name = "客服ID", Order = 2)]
        public string UserID { get; set; }
        [FieldAttribute(Name = "操作系统版本", Order = 3)]
        public string OSVersion { get; set; }
        /// <summary>
        /// Collect always sets this to an empty string.
        /// </summary>
        [FieldAttribute(Name = "其他软件安装情况，逗号分隔", Order = 4)]
        public string OtherApp { get; set; }
        [FieldAttribute(Name = "内存", Order = 5)]
        public long Memory { get; set; }
        [FieldAttribute(Name = "Framework版本", Order = 6)]
        public string FrameworkVersion { get; set; }
        [FieldAttribute(Name = "显示器数量", Order = 7)]
        public int MonitorCount { get; set; }
        [FieldAttribute(Name = "显示器分辨率", Order = 8)]
        public string MonitorResolution { get; set; }
        /// <summary>
        /// This needs ShellBllGlobal.User and ShellBllGlobal.CompanyInfo to be set. If either is
        /// missing, the resulting exception is recorded and nothing is uploaded.
        /// </summary>
        public void Collect()
        {
            try
            {
                Ticktime = 0;
                UserID = ShellBllGlobal.User.UserID;
                CompanyID = ShellBllGlobal.CompanyInfo.ID;
                OSVersion = Environment.OSVersion.VersionString;
                Memory = GetPhysicalMemory();
                FrameworkVersion = GetVersionFromRegistry();

                MonitorCount = System.Windows.Forms.Screen.AllScreens.Length;
                // Only the primary screen is measured, giving a value such as "1920*1080".
                MonitorResolution = string.Format("{0}*{1}", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                OtherApp = string.Empty;
                Submit();
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// The saved file holds the last encoding that the server accepted. If the current encoding
        /// is identical, no request is made. The file is written only when the HTTP status succeeds
        /// and the result code is Ok, so a failed upload is tried again on the next Collect.
        /// </summary>
        private void Submit()
        {
            string filepath = ShellBllGlobal.GetCurrentUserDataPath() + "environment.dat";
            if (File.Exists(filepath))
            {
                var oldStr = FileHelper.ReadFile(filepath);
                if (oldStr.Equals(this.ToEncode()))
                {
                    return;
                }
            }
            string ent = this.ToEncode();
            // No separator is added between the domain and the path, so the domain value has to
            // end with "/" for the URL to be well formed.
            HttpRequestResultParam result = HttpHelper.Post(ShellBllGlobal.GetMainServiceDomain() + "API/CompanyDataAPI/UploadEnvironment", ent);
            if (result.Status && result.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                FileHelper.SaveNewFile(filepath, ent);
            }
        }

        /// <summary>
        /// Walks each NDP subkey whose name starts with "v". Each one adds a line break and then,
        /// depending on its Install and SP values, the key name, its Version and an optional "SP"
        /// suffix. A key that has no Version of its own is searched one level deeper, and its
        /// subkeys' entries are appended to the same line.
        /// </summary>
        private string GetVersionFromRegistry()
        {
            StringBuilder retStr = new StringBuilder();
            //// 打开HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP注册表子项
            using (RegistryKey ndpRoot = Microsoft.Win32.RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, "")
                .OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\"))
            {
                //// 获取该子项下所有子项的名称
                foreach (string versionKeyName in ndpRoot.GetSubKeyNames())
                {
                    //// 筛选以v开头的子项
                    if (versionKeyName.StartsWith("v"))
                    {
                        // The line break is added even when nothing else gets written for this
                        // key. As a result, the text starts with a line break and can contain
                        // blank lines.
                        retStr.Append("\r\n");
                        RegistryKey versionKey = ndpRoot.OpenSubKey(versionKeyName);
                        string name = (string)versionKey.GetValue("Version", "");

                        string sp = versionKey.GetValue("SP", "").ToString();
                        string install = versionKey.GetValue("Install", "").ToString();
                        // With no Install value, the key is listed even when its Version is empty.
                        // With Install "1" and an SP value, it is listed with the SP. With Install
                        // present but no SP, nothing is written at this level. For example,
                        // Version 2.0.50727.4927, Install 1 and SP 2 give "v2.0.50727
                        // 2.0.50727.4927  SP2".
                        if (install == "")
                        {
                            retStr.Append(versionKeyName + "  " + name);
                        }
                        else
                        {
                            if (sp != "" && install == "1")
                            {
                                retStr.Append(versionKeyName + "  " + name + "  SP" + sp);
                            }
                        }

                        // 不存在Version键则获取子项的名称后再获取该版本号； 
                        // 如不存在则不输出该版本号（可能为framework v3.0的某些FrameWork）
                        if (name == "")
                        {
                            // For example, subkeys Client and Full, each with a Version and
                            // Install 1 but no SP, append "  Client  <version>  Full  <version>"
                            // to the current line.
                            foreach (string subVersionKeyName in versionKey.GetSubKeyNames())
                            {
                                RegistryKey subVersionKey =
                                     versionKey.OpenSubKey(subVersionKeyName);
                                name = (string)subVersionKey.GetValue("Version", "");
                                if (name != "")
                                {
                                    // sp is replaced only when the subkey has a Version. Otherwise
                                    // the value from the parent key or from the previous subkey
                                    // carries over.
                                    sp = subVersionKey.GetValue("SP", "").ToString();
                                }

                                install = subVersionKey.GetValue("Install", "").ToString();
                                if (install == "")
                                {
                                    // A subkey with no Install value is written under the parent
                                    // key's name, with no leading spaces.
                                    retStr.Append(versionKeyName + "  " + name);
                                }
                                else
                                {
                                    if (sp != "" && install == "1")
                                    {
                                        retStr.Append("  " + subVersionKeyName + "  " + name + "  SP" + sp);
                                    }
                                    else if (install == "1")
                                    {
                                        retStr.Append("  " + subVersionKeyName + "  " + name);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return retStr.ToString();
        }

        /// <summary>
        /// Sums the Capacity value of every memory module returned by the WMI query. If any value
        /// fails to parse, the whole result is 0. The byte total is then scaled by ToGB.
        /// </summary>
        public long GetPhysicalMemory()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher();
            // The class name and the single selected property come from the ToString of the two
            // enum values.
            searcher.Query = new SelectQuery(WindowsAPIType.Win32_PhysicalMemory.ToString(), "", new string[] { WindowsAPIKeys.Capacity.ToString() });
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator();
            long capacity = 0;
            while (enumerator.MoveNext())
            {
                ManagementBaseObject baseObject = enumerator.Current;
                if (baseObject.Properties[WindowsAPIKeys.Capacity.ToString()].Value != null)
                {
                    try
                    {
                        capacity += long.Parse(baseObject.Properties[WindowsAPIKeys.Capacity.ToString()].Value.ToString());
                    }
                    catch { return 0; }
                }
            }
            return ToGB(capacity, 1024.0);
        }

        /// <summary>
        /// Divides by mod until the value drops below mod, then rounds. The result is in whichever
        /// unit is reached first. For example, 8589934592 bytes divided by 1024 three times gives
        /// 8, but a 2 TiB total gives 2, and 512 bytes gives 512.
        /// </summary>
        public long ToGB(double size, double mod)
        {
            int i = 0;
            while (size >= mod)
            {
                size /= mod;
                i++;
            }

            // Math.Round rounds to even by default, so 2.5 becomes 2 and 3.5 becomes 4.
            return (long)Math.Round(size);
        }
    }
}
