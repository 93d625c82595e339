using System.Collections.Generic;
using System.Web;

namespace WeldeRio.Utility.EMailUtil
{
    /// <summary>
    /// 发送邮箱基本参数
    /// </summary>
    public class SendEMailParam
    {
        /// <summary> new SendEMailParam </summary>
        public SendEMailParam()
        {
            ToMailAddress = new List<string>();
            CC = new List<string>();
            BCC = new List<string>();
            Attachments = new List<string>();
        }
        /// <summary> 发送方邮箱  </summary>
        [Field(Name = "发送邮箱", Order = 1)]
        public string FromMailAddress { get; set; }
        /// <summary> 显示名称 </summary>
        [Field(Name = "显示名称", Order = 2)]
        public string DisplayName { get; set; }
        /// <summary> 发送方账号 </summary>
        [Field(Name = "发送方账号", Order = 3)]
        public string UserName { get; set; }
        /// <summary> 发送方密本 </summary>
        [Field(Name = "发送方密码", Order = 4)]
        public string Password { get; set; }
        /// <summary> SMTP服务器 </summary>
        [Field(Name = "SMTP服务器", Order = 5)]
        public string Host { get; set; }
        /// <summary> 端口号 </summary>
        [Field(Name = "端口号", Order = 6)]
        public int Port { get; set; }
        /// <summary> SSL加密 </summary>
        [Field(Name = "SSL加密", Order = 7)]
        public bool EnableSsl { get; set; }
        /// <summary> 收信人 </summary>
        [Field(Name = "接收邮箱", Order = 8)]
        public List<string> ToMailAddress { get; set; }
        /// <summary> 抄送 </summary>
        [Field(Name = "抄送", Order = 9)]
        public List<string> CC { get; set; }
        /// <summary> 密本抄送 </summary>
        [Field(Name = "密本抄送", Order = 10)]
        public List<string> BCC { get; set; }
        /// <summary> 主体  </summary>
        [Field(Name = "主题", Order = 11)]
        public string Subject { get; set; }
        /// <summary> 邮件内容格式  </summary>
        [Field(Name = "Html邮件内容格式", Order = 12)]
        public bool IsBodyHtml { get; set; }
        /// <summary> 邮件内容  </summary>
        [Field(Name = "邮件内容", Order = 13)]
        public string Body { get; set; }
        /// <summary> 附件 </summary>
        [Field(Name = "附件", Order = 14)]
        public List<string> Attachments { get; set; }
    }
}
