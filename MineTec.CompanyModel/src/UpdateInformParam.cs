/*
 * Defines two change-notice records. UpdateInformParam is keyed by app ID, service type and model
 * name, and carries a tick value. AppUpdateInformParam adds CompanyID to that key and also carries
 * an action and a text parameter. Their defaults differ: the first starts with the UN service type
 * and a zero tick, the second with the CS service type, the Update action and a tick from the
 * local clock.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using WeldeRio.Utility.Model;
using System;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 公司级数据模型更新通知
    /// </summary>
    public class UpdateInformParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UpdateInformParam()
        {
            this.AppID = string.Empty;
            // All three key fields start at defaults (empty app ID, UN, empty model name), so
            // every fresh notice shares one key. Each must be filled before notices can be told
            // apart by key.
            this.ServiceType = ServiceTypeOption.UN;
            this.ModelName = string.Empty;
            this.TickTime = 0;
        }

        /// <summary>
        /// 应用ID
        /// </summary>
        [FieldAttribute(Name = "应用ID", Order = 1)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        /// 通知服务器类型
        /// </summary>
        [FieldAttribute(Name = "通知服务器类型", Order = 2)]
        [PrimaryKey]
        public ServiceTypeOption ServiceType { get; set; }

        /// <summary>
        ///  数据模型名称（类名）
        /// </summary>
        [FieldAttribute(Name = "模型名称", Order = 3)]
        [PrimaryKey]
        public string ModelName { get; set; }

        /// <summary>
        /// 微秒时间戳
        /// </summary>
        [FieldAttribute(Name = "TickTime", Order = 4)]
        public long TickTime { get; set; }
    }

    /// <summary>
    /// 公司级数据模型更新通知
    /// </summary>
    public class AppUpdateInformParam 
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AppUpdateInformParam()
        {
            this.CompanyID = string.Empty;
            this.AppID = string.Empty;
            this.ServiceType = ServiceTypeOption.CS;
            this.ModelName = string.Empty;
            this.Action = ActionOption.Update;
            this.ParamContent = string.Empty;
            // DateTime.Now.Ticks counts 100-nanosecond units of local time, so two notices built
            // one millisecond apart differ by 10,000. UpdateInformParam, by contrast, leaves its
            // TickTime at 0.
            this.TickTime = DateTime.Now.Ticks;
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [FieldAttribute(Name = "公司ID", Order = 1)]
        [PrimaryKey]
        public string CompanyID { get; set; }

        /// <summary>
        /// 应用ID
        /// </summary>
        [FieldAttribute(Name = "应用ID", Order = 2)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        /// 通知服务器类型
        /// </summary>
        [FieldAttribute(Name = "通知服务器类型", Order = 3)]
        [PrimaryKey]
        public ServiceTypeOption ServiceType { get; set; }

        /// <summary>
        ///  数据模型名称（类名）
        /// </summary>
        [FieldAttribute(Name = " 数据模型名称（类名）", Order = 4)]
        [PrimaryKey]
        public string ModelName { get; set; }

        /// <summary>
        ///  操作
        /// </summary>
        [FieldAttribute(Name = "操作", Order = 5)]
        public ActionOption Action { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        [FieldAttribute(Name = "参数", Order = 6)]
        public string ParamContent { get; set; }

        /// <summary>
        /// 微秒时间戳
        /// </summary>
        [FieldAttribute(Name = "时间戳", Order = 7)]
        public long TickTime { get; set; }
    }
}
