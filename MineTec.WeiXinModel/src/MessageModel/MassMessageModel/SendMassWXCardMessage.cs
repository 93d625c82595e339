/*
 * Request bodies for mass-sending a card coupon, laid out like the video bodies: a group-filter
 * form, a tag-filter form, an OpenID-list form and a single-recipient preview. All four hold a
 * SendMassWXCardMessage, which carries only card_id, and preset msgtype to wxcard. They differ
 * only in how the recipients are given.
 */
using WeldeRio.Utility;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.MessageModel.MassMessageModel
{
    #region 根据openid列表群发卡券消息

    /// <summary>
    /// Has no constructor, so card_id starts null even though each form below creates this object
    /// for it.
    /// </summary>
    public class SendMassWXCardMessage
    {
        [FieldAttribute(Name = "card_id", Order = 1)]
        public string card_id { get; set; }
    }

    #endregion
    #region 根据群组群发卡券消息
    public class SendMassWXCardMessageByGroup
    {
        /// <summary>
        /// Creates filter and wxcard up front, so the caller only fills in the group filter and
        /// card_id. msgtype is preset to wxcard but remains settable.
        /// </summary>
        public SendMassWXCardMessageByGroup()
        {
            filter = new SendMassMessageByGroupFilter();
            wxcard = new SendMassWXCardMessage();
            msgtype = MsgTypeOption.wxcard;
        }

        /// <summary>
        /// 用于设定消息的接收者
        /// </summary>
        [FieldAttribute(Name = "filter", Order = 1)]
        public SendMassMessageByGroupFilter filter { get; set; }

        [FieldAttribute(Name = "wxcard", Order = 2)]
        public SendMassWXCardMessage wxcard { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }
    #endregion

    #region 根据标签进行群发卡券消息
    public class SendMassWXCardMessageByTag
    {
        public SendMassWXCardMessageByTag()
        {
            // Identical to the group form, except that filter is a SendMassMessageByTagFilter.
            filter = new SendMassMessageByTagFilter();
            wxcard = new SendMassWXCardMessage();
            msgtype = MsgTypeOption.wxcard;
        }

        /// <summary>
        /// 用于设定消息的接收者
        /// </summary>
        [FieldAttribute(Name = "filter", Order = 1)]
        public SendMassMessageByTagFilter filter { get; set; }

        [FieldAttribute(Name = "wxcard", Order = 2)]
        public SendMassWXCardMessage wxcard { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }
    #endregion

    #region 根据OpenID列表群发卡券消息
    public class SendMassWXCardMessageByOpenID
    {
        public SendMassWXCardMessageByOpenID()
        {
            // touser starts as an empty OpenID list for the caller to add to, and wxcard is
            // created ready for its card_id.
            touser = new List<string>();
            wxcard = new SendMassWXCardMessage();
            msgtype = MsgTypeOption.wxcard;
        }
        /// <summary>
        /// OpenID列表
        /// </summary>
        [FieldAttribute(Name = "touser", Order = 1)]
        public List<string> touser { get; set; }

        [FieldAttribute(Name = "wxcard", Order = 2)]
        public SendMassWXCardMessage wxcard { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }
    #endregion

   #region 预览卡券消息
    public class SendMassPreviewWXCardMessage
    {
        public SendMassPreviewWXCardMessage()
        {
            // The recipient fields touser and towxname are single strings that start empty, rather
            // than a list or a filter as in the other three forms.
            touser = string.Empty;
            towxname = string.Empty;
            wxcard = new SendMassWXCardMessage();
            msgtype = MsgTypeOption.wxcard;
        }

        [FieldAttribute(Name = "touser", Order = 1)]
        public string touser { get; set; }

        [FieldAttribute(Name = "towxname", Order = 2)]
        public string towxname { get; set; }

        [FieldAttribute(Name = "wxcard", Order = 3)]
        public SendMassWXCardMessage wxcard { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "msgtype", Order = 4)]
        public MsgTypeOption msgtype { get; set; }
    }
    #endregion
}
