using WeldeRio.Utility;
using System;

namespace MineTec.ShellBLL.Model
{
    /// <summary>
    /// 客户端版本信息
    /// </summary>
    public class VersionConfigInFo
    {
        public VersionConfigInFo()
        {
            Version = "1.0.0.0";
            DownloadUrl = string.Empty;
        }

        [Field(Name = "版本编号", Order = 1)]
        public string Version { get; set; }

        [Field(Name = "下载路径", Order = 2)]
        public string DownloadUrl { get; set; }
    }
}
