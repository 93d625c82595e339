using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;


namespace MineTec.WeiXinModel.ConfigModel
{
    /// <summary>
    /// 消息处理模块配置信息
    /// </summary>
    [DbTableSet(1)]
    public class MessageHandlerModuleConfigInFo : TableTemplate
    {
        /// <summary>
        /// 分配类型
        /// </summary>
        [Field(Name = "分配类型", Order = 1)][PrimaryKey]
        public ActionTypeOption DealType { set; get; }
        /// <summary>
        /// 消息类型
        /// </summary>
        [Field(Name = "消息类型", Order = 2)][PrimaryKey]
        public MsgTypeOption MsgType { set; get; }
        /// <summary>
        /// Design 模块编号
        /// </summary>
        [Field(Name = "ModuleCode", Order = 3)]
        public string ModuleCode { set; get; }
        /// <summary>
        /// 创建人编号
        /// </summary>
        [Field(Name = "CreateUserID", Order = 4)]
        public string CreateUserID { set; get; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [Field(Name = "CreateTime", Order = 5)]
        public DateTime CreateTime { set; get; }
        /// <summary>
        /// 编辑人编号
        /// </summary>
        [Field(Name = "EditUserID", Order = 6)]
        public string EditUserID { set; get; }
        /// <summary>
        /// 编辑日期
        /// </summary>
        [Field(Name = "EditTime", Order = 7)]
        public DateTime EditTime{ set; get; }
    }
}
