/*
 * Describes one message-handler row in the Master database. A four-part key of module code, action
 * type, message type and MsgKey selects the assembly class namespace that handles such a message,
 * and Status marks whether the row is enabled.
 */
using MineTec.WeiXinModel.ComponentModel;
using MineTec.WeiXinModel.EnumOption;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.MasterModel
{
    /// <summary>
    /// 微信信息处理模块信息
    /// </summary>
    [DbTableSetAttribute(DbModeOption.Master)]
    public class WeiXinMessageHandlerModuleInFo : TableTemplate
    {
        /// <summary>
        /// Only MsgKey is given a value, string.Empty, so this key column is not null on a new row;
        /// Code, Comment and AssemblyClassNameSpace stay null, and the two enum keys start at
        /// SystemMessage and Default.
        /// </summary>
        public WeiXinMessageHandlerModuleInFo()
            : base()
        {
            MsgKey = string.Empty;
        }

        /// <summary>
        /// 模块编号
        /// </summary>
        [PrimaryKeyAttribute]
        [FieldAttribute(Name = "模块编号", Order = 1)]
        public string Code { get; set; }

        /// <summary>
        /// 操作类型
        /// [0,1,2,3,4,5,7]
        /// </summary>
        [PrimaryKeyAttribute]
        [FieldAttribute(Name = "操作类型", Order = 2)]
        public ActionTypeOption ActionType { get; set; }

        /// <summary>
        /// 消息类型
        /// [0,1,2,3,4,5,6,7,8,9,100,101,102]
        /// </summary>
        [PrimaryKeyAttribute]
        [FieldAttribute(Name = "消息类型", Order = 3)]
        public MsgTypeOption MsgType { get; set; }

        /// <summary>
        /// MsgKey
        /// </summary>
        [PrimaryKeyAttribute]
        [FieldAttribute(Name = "MsgKey", Order = 4)]
        public string MsgKey { get; set; }

        /// <summary>
        /// 模块说明/注释
        /// </summary>
        [FieldAttribute(Name = "模块说明/注释", Order = 5)]
        public string Comment { get; set; }

        /// <summary>
        /// 装配模块类命名空间
        /// </summary>
        [FieldAttribute(Name = "装配模块类命名空间", Order = 6, AllowDBNull = false)]
        public string AssemblyClassNameSpace { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [FieldAttribute(Name = "状态", Order = 7)]
        public bool Status { get; set; }
    }
}
