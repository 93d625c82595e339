/*
 * Records one user action (company, user, admin flag, action name, time, client version, ID), each
 * property tagged with a Field display name and an order from 1 to 7.
 */
using System;
using WeldeRio.Utility;

namespace MineTec.ShellBLL.Model
{
    public class OptionInfo
    {
        [Field(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }
        [Field(Name = "用户ID", Order = 2)]
        public string UserID { get; set; }
        [Field(Name = "是否是管理员", Order = 3)]
        public bool IsAdmin { get; set; }
        [Field(Name = "操作名称", Order = 4)]
        public string OptionName { get; set; }
        [Field(Name = "操作时间", Order = 5)]
        public DateTime Time { get; set; }
        [Field(Name = "客户端版本号", Order = 6)]
        public string Version { get; set; }
        /// <summary>
        /// ID takes the last Order here, while CustomTableInfo puts it first.
        /// </summary>
        [Field(Name = "ID", Order = 7)]
        public string ID { get; set; }
    }
}
