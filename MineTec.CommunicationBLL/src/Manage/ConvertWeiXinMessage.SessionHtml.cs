/*
 * Renders one session's stored messages as an HTML fragment for a chat window. ToSessionHtml sorts
 * the message list by tick time and, for a new session, adds a header and a banner naming who
 * opened the session. The header is either a link to earlier records or a no-more-records note,
 * shown with the start date. It then draws each message according to its action type, taking the
 * message body from GetReceiveMessageHtml or GetReceiveMessageHtmlNew as isNewView selects. The
 * instance fields lastMsgType, lastMsgTime and lastUserID are seeded from the arguments and
 * updated while drawing; they decide when a message joins the previous one without a title line,
 * and all calls on one instance share them.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using MineTec.CompanyModel.SessionModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using MineTec.CompanyModel;
using MineTec.ShellBLL;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 转换微信消息
    /// </summary>
    public partial class ConvertWeiXinMessage
    {

        /// <summary>
        /// 转html
        /// </summary>
        /// <param name="SessionParam"></param>
        /// <returns></returns>
        public string ToSessionHtml(bool isNewView,CompanySessionParam SessionParam, bool IsNewSession, ActionTypeOption LastMsgType, DateTime LastMsgTime, string LastUserID,bool isInCache=false)
        {
            // Seeding from the arguments lets grouping carry on from messages drawn earlier: if
            // the first received message here has an ActionType equal to LastMsgType and arrives
            // less than 10 seconds after LastMsgTime, it is drawn without its title line.
            this.lastMsgType = LastMsgType;
            this.lastMsgTime = LastMsgTime;
            this.lastUserID = LastUserID;
            // Every branch appends to this builder, and its contents are returned even when an
            // exception stops the loop partway.
            StringBuilder sb = new StringBuilder();
            try
            {
                // A null or empty list yields an empty string, with no header, banner or closing
                // line.
                if (SessionParam.MessageList != null && SessionParam.MessageList.Count > 0)
                {
                    // The caller's list is sorted in place, so its order stays changed after the
                    // call returns.
                    SessionParam.MessageList.Sort(new Comparison<TickMessageParam>
                        (
                         delegate(TickMessageParam x, TickMessageParam y)
                         {
                             // Different ticks sort ascending; the guard above sends equal ticks
                             // to the else branch, so the <= test acts as a strict less-than.
                             if (x.TickTime != y.TickTime)
                             {
                                 return x.TickTime <= y.TickTime ? -1 : 1;
                             }
                             else
                             {
                                 // On a tick tie, an auto reply (ResponseMessage) sorts after any
                                 // other action type, so a received message and its reply logged
                                 // in the same tick print as message first, then reply. Two
                                 // non-reply types compare equal, and List.Sort may leave them in
                                 // either order.
                                 if (x.MsgActionType != y.MsgActionType)
                                 {
                                     if (x.MsgActionType.Equals(MsgActionTypeOption.ResponseMessage))
                                     {
                                         return 1;
                                     }
                                     else
                                     {
                                         return y.MsgActionType.Equals(MsgActionTypeOption.ResponseMessage) ? -1 : 0;
                                     }
                                 }
                                 else
                                 {
                                     return 0;
                                 }
                             }
                         }
                         )
                    );
                    string sessionTime = string.Empty;
                    string StartTimeHtml = string.Empty;
                    // The header and banner appear only when the caller marks this as a new
                    // session.
                    if (IsNewSession)
                    {
                        // isInCache suppresses only the top title; the origin banner below is
                        // still added.
                        if (!isInCache)
                        {
                            string sessionTitleHtml = string.Empty;
                            string sessionDate = SessionParam.StartTime.ToString("yyyy-MM-dd");
                            string dateLine = "<div style='border-bottom:1px solid #ccc;margin:15px 5px 0 5px;'></div>";
                            // Without a LastSessionID the title says there are no more records;
                            // otherwise it is a link whose href is LastSessionID plus ".history"
                            // and whose click calls showMoreLoading(). Both forms show the
                            // StartTime date over a horizontal rule.
                            if (string.IsNullOrEmpty(SessionParam.LastSessionID))
                            {
                                sessionTitleHtml = "<div style=\"margin-top:5px;text-align:center;zoom:1\"><p class=\"sysText\">没有更多记录</p>" + dateLine + "<p style='font-size:12px;text-align:center;color:#ccc;width:80px;margin:-10px auto 0 auto;background:#f7f7f7'>" + sessionDate + "</p></div><div style='clear:both;'></div>";
                            }
                            else
                            {
                                sessionTitleHtml = "<div style=\"margin-top:5px;text-align:center;zoom:1\"><a id=\"moreRecord\"  href='" + SessionParam.LastSessionID + ".history' style='cursor:pointer;' onclick='showMoreLoading()'><p class=\"sysText\" style='color:#2786e4'>查看更多消息</p></a>" + dateLine + "<p style='font-size:12px;text-align:center;color:#111;width:80px;margin:-10px auto 0 auto;background:#f7f7f7'>" + sessionDate + "</p></div><div style='clear:both;'></div>";
                            }

                            //会话上面提示信息
                            sb.Append(sessionTitleHtml);
                        }
                        sessionTime = string.Empty;
                        // Only the time of day of StartTime appears in the banner.
                        StartTimeHtml = SessionParam.StartTime.ToString("HH:mm:ss");
                        // The banner text names the session source; a source not listed gets the
                        // unknown-session wording.
                        switch (SessionParam.SessionSource)
                        {

                            case SessionSourceOption.ClientOpenSession:
                                // A visitor-opened session of type Interact is labelled as coming
                                // from the interaction platform, and any other visitor-opened
                                // session gets the plain visitor wording.
                                if (SessionParam.SessionType==SessionTypeOption.Interact)
                                {
                                    sessionTime = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由[互动平台]访客发起会话&nbsp;" + StartTimeHtml + "</p></div><div style='clear:both;'></div>";
                                }
                                else
                                {
                                    sessionTime = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由访客发起会话&nbsp;" + StartTimeHtml + "</p></div><div style='clear:both;'></div>";
                                }
                                
                                break;
                            case SessionSourceOption.UserOpenSession:
                                sessionTime = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由客服发起会话&nbsp;" + StartTimeHtml + "</p></div><div style='clear:both;'></div>";
                                break;    // 由客服发起
                            case SessionSourceOption.AutoInviteGuestSession:
                                sessionTime = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由客服发起预约会话&nbsp;" + StartTimeHtml + "</p></div><div style='clear:both;'></div>";
                                break;        // 由客服发起预约
                            case SessionSourceOption.CoerceInviteGuestSession:
                                sessionTime = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由客服发起强制邀请&nbsp;" + StartTimeHtml + "</p></div><div style='clear:both;'></div>";
                                break;    // 由客服发起强制接待
                            case SessionSourceOption.SystemOpenSession:
                                sessionTime = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由系统发起会话&nbsp;" + StartTimeHtml + "</p></div><div style='clear:both;'></div>";
                                break;    // 由平台发起或者邀请
                            case SessionSourceOption.MassInviteGuestSession:
                                sessionTime = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由批量邀请发起会话&nbsp;" + StartTimeHtml + "</p></div><div style='clear:both;'></div>";
                                break;    // 批量邀请安装

                            default:
                                sessionTime = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">未知会话&nbsp;" + StartTimeHtml + "</p></div><div style='clear:both;'></div>";
                                break; 

                        }

                        // The banner is appended whether or not the title was suppressed.
                        sb.Append(sessionTime);
                    }

                    // Messages are drawn in sorted order; an action type not listed in the switch
                    // adds nothing and leaves the grouping state unchanged.
                    foreach (TickMessageParam Message in SessionParam.MessageList)
                    {
                        DateTime dt = DateTime.MinValue;
                        // TickTime is read as DateTime ticks: adding them to DateTime.MinValue
                        // gives the same instant as new DateTime(TickTime), and only HH:mm:ss of
                        // it is shown.
                        dt = dt.AddTicks(Message.TickTime);
                        string MsgTimeHtml = dt.ToString("HH:mm:ss");
                        // Dispatch uses the outer record's MsgActionType, while grouping later
                        // compares the decoded payload's ActionType.
                        switch (Message.MsgActionType)
                        {

                            // System notices are drawn as a centered bubble and never read or
                            // change the grouping state.
                            case (MsgActionTypeOption.SystemMessage):
                                string sessionTitle = "操作消息";
                                if (!string.IsNullOrEmpty(Message.MsgKey))
                                {
                                    // MsgKey must be a SessionStatusOption name in exact case, or
                                    // a numeric string. Any other text makes Enum.Parse throw, and
                                    // the outer catch then ends rendering with the HTML built so
                                    // far.
                                    switch ((SessionStatusOption)Enum.Parse(typeof(SessionStatusOption), Message.MsgKey, false))
                                    {
                                        // Statuses without a case of their own keep the generic
                                        // operation-message title.
                                        case SessionStatusOption.Default:
                                        case SessionStatusOption.NewClient:
                                            break;
                                        case SessionStatusOption.UserReception:
                                            sessionTitle = "客服接待";
                                            break;
                                        case SessionStatusOption.TransferSession:
                                            sessionTitle = "转接对话";
                                            break;
                                        case (SessionStatusOption.BackSession):
                                            sessionTitle = "退回对话";
                                            break;
                                        case SessionStatusOption.UserCloseSession:
                                            sessionTitle = "客服关闭";
                                            break;
                                        case SessionStatusOption.ClientCloseSession:
                                            sessionTitle = "访客关闭";
                                            break;
                                        case SessionStatusOption.AutoCloseSession:
                                            sessionTitle = "系统关闭";
                                            break;
                                        case SessionStatusOption.NewSession:
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // Empty content is replaced with a default phrase, and that phrase
                                // is written back onto the message object itself.
                                if (Message.MessageContent == null || "".Equals(Message.MessageContent))
                                {
                                    Message.MessageContent = "由于长时间未通讯";
                                }
                                // The title, the content and the tick time share one bubble;
                                // MessageContent is inserted exactly as stored.
                                sb.Append("<div style=\"text-align:center;margin-top:10px;padding:3px 5px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;\"><span style=\"color:#5aabe4;\">" + sessionTitle + "</span>&nbsp;&nbsp;<span style='color:#666666;'>" + Message.MessageContent + "</span>&nbsp;&nbsp;<span style='color:#666666;'>" + MsgTimeHtml + "</span></p></div><div style='clear:both;'></div>");
                                break;
                            case (MsgActionTypeOption.EventMessage):
                                string sessionTitle2 = "设置消息";
                                if (!string.IsNullOrEmpty(Message.MsgKey))
                                {
                                    // MsgKey, when present, must name a SessionSetOption, with the
                                    // same exact-name rule and the same throwing behavior as the
                                    // status branch above; values without a case keep the generic
                                    // setting title.
                                    switch ((SessionSetOption)Enum.Parse(typeof(SessionSetOption), Message.MsgKey, false))
                                    {
                                        case SessionSetOption.SetGuestTag:
                                            sessionTitle2 = "设置访客标签";
                                            break;
                                        case SessionSetOption.SetSessionTag:
                                            sessionTitle2 = "设置会话标签";
                                            break;
                                        case SessionSetOption.SetSessionRemark:
                                            sessionTitle2 = "设置会话备注";
                                            break;
                                        case SessionSetOption.SetGuestRemark:
                                            sessionTitle2 = "设置访客备注";
                                            break;
                                        case (SessionSetOption.SetGuestAlias):
                                            sessionTitle2 = "设置访客别名";
                                            break;
                                        case SessionSetOption.SetGuestPhone:
                                            sessionTitle2 = "设置访客电话";
                                            break;
                                        case SessionSetOption.SetGuestGroup:
                                            sessionTitle2 = "设置访客分组";
                                            break;
                                        case SessionSetOption.SetGuestSubscribe:
                                            sessionTitle2 = "设置访客关注";
                                            break;
                                        case SessionSetOption.SetGuestUser:
                                            sessionTitle2 = "设置访客客服";
                                            break;
                                        case SessionSetOption.SetGuestWeiXinCode:
                                            sessionTitle2 = "设置微信号";
                                            break;
                                        case SessionSetOption.SetInvite:
                                            sessionTitle2 = "主动邀请";
                                            break;
                                        case SessionSetOption.SetGuestAge:
                                            sessionTitle2 = "设置访客年龄";
                                            break;
                                        case SessionSetOption.SetGuestName:
                                            sessionTitle2 = "设置访客名称";
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // Setting events print the title, the content and the tick time on
                                // one centered line, without touching the grouping state.
                                sb.Append("<div style=\"text-align:center;margin-top:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#666666;\"><span style='color:#048ed6'>" + sessionTitle2 + "：</span>" + Message.MessageContent + "&nbsp;" + MsgTimeHtml + "</p></div><div style='clear:both;'></div>");
                                break;
                            case (MsgActionTypeOption.ReceiveMessage):
                                WeiXinHistoryMessageInFo WeiXinMessage = new WeiXinHistoryMessageInFo();
                                // MessageContent holds the message as JSON, which is decoded into
                                // a fresh WeiXinHistoryMessageInFo.
                                CodingExtend.ToDecode(WeiXinMessage, Message.MessageContent, CodingTypeOption.Json);
                                string platform = string.Empty;
                                // The app's config is looked up once per received message. With no
                                // config, or for action types other than the two invite kinds, the
                                // platform tag stays empty.
                                WeiXinMPConfigInFo weixinMPInfo = WeiXinInfoManager.CreateInstance().GetWeixinInfo(SessionParam.AppID);
                                if (weixinMPInfo != null)
                                {
                                    if (WeiXinMessage.ActionType == ActionTypeOption.AutoInviteGuestMessage || WeiXinMessage.ActionType == ActionTypeOption.CoerceInviteGuestMessage)
                                    {
                                        // Invite messages are tagged by the config's WeiXinMPType:
                                        // SmallApp gets the plugin tag, and any other type gets
                                        // the platform tag.
                                        if (weixinMPInfo.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
                                        {
                                            platform = "[微客服插件]";
                                        }
                                        else
                                        {
                                            platform = "[互动平台]";
                                        }
                                    }
                                }
                                string msgContent = string.Empty;
                                // isNewView picks the renderer; received messages pass false for
                                // both trailing flags, whereas the sent-message branches pass true
                                // for the first.
                                if (isNewView)
                                {
                                    msgContent = GetReceiveMessageHtmlNew(SessionParam.AppID, SessionParam.ClientID, WeiXinMessage, false,false);
                                }
                                else
                                {
                                    msgContent = GetReceiveMessageHtml(SessionParam.AppID, SessionParam.ClientID, WeiXinMessage, false, false);
                                }
                                // The title class differs between the new and old views; the part
                                // class stays dialoguePart for received messages in both.
                                string ReceiveHtmlClass = isNewView?"receTitleNew":"receTitle";
                                // The client name is HTML-encoded before insertion, while the
                                // rendered content is inserted as the renderer returns it.
                                string clientNameHtml = WebUtility.HtmlEncode(SessionParam.ClientName);
                                switch (WeiXinMessage.MsgType)
                                {
                                    case (MsgTypeOption.text):
                                        // Grouping rule: when the ActionType matches the last
                                        // drawn message and the gap is under 10 seconds, only the
                                        // content block is drawn. For example, last at 09:00:00
                                        // and this at 09:00:07 gives 7 seconds and merges; at
                                        // 09:00:10 the gap is not below 10, so a full title is
                                        // drawn.
                                        if (WeiXinMessage.ActionType == lastMsgType)
                                        {
                                            if ((WeiXinMessage.MessageTime - lastMsgTime).TotalSeconds < 10)
                                            {
                                                sb.Append("<div class=\"dialoguePart\" style='margin-top:5px;'><div class='dialogueCont'>" + msgContent + "</div></div><div style='clear:both;'></div>");
                                                // This break leaves the MsgType switch, which skips
                                                // the full-title append below.
                                                break;
                                            }
                                        }
                                        sb.Append("<div class=\"dialoguePart\"><p class=\"" + ReceiveHtmlClass + "\">" + clientNameHtml + "&nbsp;" + WeiXinMessage.MessageTime.ToString("HH:mm:ss") + platform + "</p><div class=\"dialogueCont\">" + msgContent + "</div></div><div style='clear:both;'></div>");
                                        break;
                                    // Scan events and custom mass messages get no title line;
                                    // their content is appended directly.
                                    case (MsgTypeOption.ScanEvent):
                                    case (MsgTypeOption.CustomMass):
                                        sb.Append("<div class=\"dialoguePart\" style='margin-top:5px;'>" + msgContent + "</div><div style='clear:both;'></div>");
                                        break;
                                    // Media, link and order messages always get a plain block with
                                    // no title and no grouping, whatever the previous message was.
                                    case (MsgTypeOption.voice):
                                    case (MsgTypeOption.image):
                                    case (MsgTypeOption.video):
                                    case (MsgTypeOption.link):
                                    case (MsgTypeOption.OrderCreated):
                                    case (MsgTypeOption.OrderPayed):
                                    case (MsgTypeOption.OrderReceived):
                                    case (MsgTypeOption.OrderExpressed):
                                    case (MsgTypeOption.OrderCommented):
                                    case (MsgTypeOption.OrderCanceled):
                                        sb.Append("<div class=\"dialoguePart\">" + msgContent + "</div><div style='clear:both;'></div>");
                                        break;
                                    default:
                                        // Message types not listed above follow the same grouping
                                        // rule as text.
                                        if (WeiXinMessage.ActionType == lastMsgType)
                                        {
                                            if ((WeiXinMessage.MessageTime - lastMsgTime).TotalSeconds < 10)
                                            {
                                                sb.Append("<div class=\"dialoguePart\" style='margin-top:5px;'><div class='dialogueCont'>" + msgContent + "</div></div><div style='clear:both;'></div>");
                                                break;
                                            }
                                        }
                                        sb.Append("<div class=\"dialoguePart\"><p class=\"" + ReceiveHtmlClass + "\">" + clientNameHtml + "&nbsp;" + WeiXinMessage.MessageTime.ToString("HH:mm:ss") + platform + "</p><div class=\"dialogueCont\">" + msgContent + "</div></div><div style='clear:both;'></div>");
                                        break;
                                }
                                // Every received message updates the type and time, whichever
                                // block was drawn; lastUserID keeps its previous value.
                                this.lastMsgType = WeiXinMessage.ActionType;
                                this.lastMsgTime = WeiXinMessage.MessageTime;
                                break;
                            // Auto replies are drawn with a fixed lead word, a trigger title and
                            // the reply's own MessageTime. They neither read nor update the
                            // grouping state, so each one is drawn in full.
                            case (MsgActionTypeOption.ResponseMessage):
                                WeiXinHistoryMessageInFo SendWeiXinMessage = new WeiXinHistoryMessageInFo();
                                CodingExtend.ToDecode(SendWeiXinMessage, Message.MessageContent, CodingTypeOption.Json);
                                string sendHtml = string.Empty;
                                if (isNewView)
                                {
                                    // The first trailing flag is true for replies, the same value
                                    // the agent-send branches use.
                                    sendHtml = GetReceiveMessageHtmlNew(SessionParam.AppID, SessionParam.ClientID, SendWeiXinMessage, true,false);
                                }
                                else
                                {
                                    sendHtml = GetReceiveMessageHtml(SessionParam.AppID, SessionParam.ClientID, SendWeiXinMessage, true, false);
                                }
                                string sendMsgTitle = "消息";
                                string sendMsgWord = "自动回复";
                                string dialogueClass1 = isNewView ?"sendMsgTitleNew":"sendMsgTitle";
                                // In the new view, replies use the right-aligned part class; the
                                // old view uses the same class as received messages.
                                string dialoguePart = isNewView ? "dialoguePart_right" : "dialoguePart";
                                // Enum.IsDefined with a string matches only an exact member name,
                                // so the Parse below cannot throw; an unknown or numeric MsgKey
                                // keeps the default title.
                                if (!string.IsNullOrEmpty(SendWeiXinMessage.MsgKey) && Enum.IsDefined(typeof(TriggerResponseTypeOption), SendWeiXinMessage.MsgKey))
                                {
                                    switch ((TriggerResponseTypeOption)Enum.Parse(typeof(TriggerResponseTypeOption), SendWeiXinMessage.MsgKey, false))
                                    {
                                        case (TriggerResponseTypeOption.SubscribeEvent):
                                            sendMsgTitle = "关注回复";
                                            break;
                                        case (TriggerResponseTypeOption.ScanEvent):
                                            sendMsgTitle = "扫码回复";
                                            break;
                                        case (TriggerResponseTypeOption.AutoLocationEvent):
                                            sendMsgTitle = "自动获取位置";
                                            break;
                                        case (TriggerResponseTypeOption.Location):
                                            sendMsgTitle = "访客上报位置";
                                            break;
                                        case (TriggerResponseTypeOption.Text):
                                            sendMsgTitle = "关键字回复";
                                            break;
                                        case (TriggerResponseTypeOption.Prologue):
                                            sendMsgTitle = "开场白";
                                            break;
                                        case (TriggerResponseTypeOption.NotUserOnline):
                                            sendMsgTitle = "无客服在线";
                                            break;
                                        case (TriggerResponseTypeOption.Menu_TextKey):
                                            sendMsgTitle = "关键字回复";
                                            break;
                                        case (TriggerResponseTypeOption.Menu_ClickEvent):
                                            sendMsgTitle = "点击菜单";
                                            break;
                                        case (TriggerResponseTypeOption.Menu_ViewEvent):
                                            sendMsgTitle = "菜单跳转";
                                            break;
                                        case (TriggerResponseTypeOption.Menu_ScanCode_Push):
                                            sendMsgTitle = "扫描二维码";
                                            break;
                                        case (TriggerResponseTypeOption.Menu_Pic_SysPhoto):
                                            sendMsgTitle = "打开摄像头";
                                            break;
                                        case (TriggerResponseTypeOption.Menu_Pic_Photo_OR_Album):
                                            sendMsgTitle = "发送图片";
                                            break;
                                        case (TriggerResponseTypeOption.Menu_Pic_WeiXin):
                                            sendMsgTitle = "微信相册";
                                            break;
                                        case (TriggerResponseTypeOption.Menu_Location_Select):
                                            sendMsgTitle = "上报地理位置";
                                            break;
                                        case (TriggerResponseTypeOption.Chat):
                                            sendMsgTitle = "呼叫客服";
                                            break;
                                        case (TriggerResponseTypeOption.AutoSendMessage):
                                            sendMsgTitle = "智能接待";
                                            break;
                                        case (TriggerResponseTypeOption.MakeQrcode):
                                            sendMsgTitle = "生成二维码";
                                            break;
                                        case (TriggerResponseTypeOption.InformMessage):
                                            sendMsgTitle = "通知消息";
                                            break;
                                    }
                                }
                                // A Keyword equal to the Chat member's name changes the lead word.
                                // Keyword must not be null here, because Equals is called on it
                                // and a throw would end rendering through the outer catch.
                                if (SendWeiXinMessage.Keyword.Equals(TriggerResponseTypeOption.Chat.ToString()))
                                {
                                    sendMsgWord = "呼叫客服";
                                }

                                sb.Append("<div class=\"" + dialoguePart + "\"><p class=\"" + dialogueClass1 + "\">" + sendMsgWord + "&nbsp;&nbsp;<span style='color:#048ed6'>[" + sendMsgTitle + "]</span>&nbsp;&nbsp;" + SendWeiXinMessage.MessageTime.ToString("HH:mm:ss") + "&nbsp;&nbsp;</p><div class=\"dialogueCont\">" + sendHtml + "</div></div><div style='clear:both;'></div>");
                                break;
                            // Agent sends and mass messages share this branch: with a UserID they
                            // are drawn as a named agent's message, and without one as an
                            // automatic send.
                            case (MsgActionTypeOption.SendMessage):
                            case (MsgActionTypeOption.MassMessage):
                                WeiXinHistoryMessageInFo KefuSendMsg = new WeiXinHistoryMessageInFo();
                                CodingExtend.ToDecode(KefuSendMsg, Message.MessageContent, CodingTypeOption.Json);
                                string imgHtml = string.Empty;
                                // For mass-type payloads, ReduceLeft is called with the app ID and
                                // the message ID each time this history is rendered, and the title
                                // gets the must-reach tag.
                                if (KefuSendMsg.ActionType == ActionTypeOption.MassMessage)
                                {
                                    WeiXinInfoManager.CreateInstance().ReduceLeft(KefuSendMsg.AppID, KefuSendMsg.ID);
                                    imgHtml = "[必达消息]";
                                }
                                // A record whose outer action type is MassMessage gets the
                                // batch-invite tag, which replaces the tag set above when both
                                // apply.
                                if (Message.MsgActionType == MsgActionTypeOption.MassMessage)
                                {
                                    imgHtml = "[批量邀请]";
                                }

                                string body = "";
                                // Class names switch with isNewView just as in the reply branch.
                                string dialogueClass2 = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
                                string dialoguePart2 = isNewView ? "dialoguePart_right" : "dialoguePart";
                                if (!string.IsNullOrEmpty(KefuSendMsg.UserID))
                                {
                                    // AllUserList supplies the user's current name for the display
                                    // below; a UserID that is not in the list leaves userinfo
                                    // null, and the saved name is shown alone.
                                    UserInFo userinfo = ShellBllGlobal.AllUserList.Find(delegate(UserInFo u1) { return u1.UserID.Equals(KefuSendMsg.UserID); });
                                    string senderName = KefuSendMsg.UserName;
                                    // When the name saved with the message differs from the
                                    // current one, both appear; for example, saved "Desk1" and
                                    // current "Desk2" give "Desk1(Desk2)".
                                    if (userinfo != null && senderName != userinfo.UserName)
                                    {
                                        senderName = string.Format("{0}({1})", senderName, userinfo.UserName);
                                    }

                                    // Status false marks a failed send. The body is rendered with
                                    // the last flag true and drawn after an error icon, followed
                                    // by ResultContent, and the grouping state is not updated.
                                    if (!KefuSendMsg.Status)
                                    {
                                        if (isNewView)
                                        {
                                            body = GetReceiveMessageHtmlNew(SessionParam.AppID, SessionParam.ClientID, KefuSendMsg, true,true);
                                        }
                                        else
                                        {
                                            body = GetReceiveMessageHtml(SessionParam.AppID, SessionParam.ClientID, KefuSendMsg, true, true);
                                        }

                                        // The icon path is a plain file path built from the base
                                        // directory, not a URI like the one used for face tags.
                                        string path = AppDomain.CurrentDomain.BaseDirectory + @"img\error.png";
                                        if (KefuSendMsg.MsgType == MsgTypeOption.text)
                                        {
                                            // The title time comes from the outer record's
                                            // MessageTime, while grouping compares the decoded
                                            // message's MessageTime.
                                            sb.Append("<div class=\"" + dialoguePart2 + "\"><p class=\"" + dialogueClass2 + "\">" + senderName + " &nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + imgHtml + "</p><div class=\"dialogueCont\"><img style='cursor:pointer;float:left;margin-top:5px;margin-right:2px;' src=\"" + path + "\"/>" + body + "<span style =\"margin-left:15px;color:#b3b3b3;font-size:12px;\">" + KefuSendMsg.ResultContent + "</span></div></div><div style='clear:both;'></div>");
                                        }
                                        else
                                        {
                                            sb.Append("<div class=\"" + dialoguePart2 + "\"><p class=\"" + dialogueClass2 + "\">" + senderName + " &nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + imgHtml + "</p><div class=\"dialogueCont\"><img style='cursor:pointer;float:left;margin-top:5px;margin-right:2px;' src=\"" + path + "\"/>" + body + "<span style =\"margin-left:15px;color:#b3b3b3;font-size:12px;\">" + KefuSendMsg.ResultContent + "</span></div></div><div style='clear:both;'></div>");
                                        }
                                    }
                                    else
                                    {
                                        // Successful sends render with the last flag false.
                                        if (isNewView)
                                        {
                                            body = GetReceiveMessageHtmlNew(SessionParam.AppID, SessionParam.ClientID, KefuSendMsg, true,false);
                                        }
                                        else
                                        {
                                            body = GetReceiveMessageHtml(SessionParam.AppID, SessionParam.ClientID, KefuSendMsg, true, false);
                                        }
                                        // A successful send merges only when the type matches, the
                                        // gap is under 10 seconds and the same non-empty user sent
                                        // the previous message. UserID is non-empty in this
                                        // branch, so Equals is called on a real string.
                                        if (KefuSendMsg.ActionType == lastMsgType
                                            && (KefuSendMsg.MessageTime - lastMsgTime).TotalSeconds < 10
                                            && KefuSendMsg.UserID.Equals(lastUserID)
                                            && !string.IsNullOrEmpty(lastUserID))
                                        {
                                            // Template messages are never wrapped in a
                                            // dialogueCont div, whether merged or drawn with a
                                            // title.
                                            if (KefuSendMsg.MsgType == MsgTypeOption.TemplateMessage)
                                            {
                                                sb.Append("<div class=\"" + dialoguePart2 + "\">" + body + "</div><div style='clear:both;'></div>");
                                            }
                                            else
                                            {
                                                sb.Append("<div class=\"" + dialoguePart2 + "\" style='margin-top:5px;'><div class=\"dialogueCont\">" + body + "</div></div><div style='clear:both;'></div>");
                                            }
                                        }
                                        else
                                        {
                                            if (KefuSendMsg.MsgType == MsgTypeOption.TemplateMessage)
                                            {
                                                sb.Append("<div class=\"" + dialoguePart2 + "\"><p class=\"" + dialogueClass2 + "\">" + senderName + " &nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + imgHtml + "</p>" + body + "</div><div style='clear:both;'></div>");
                                            }
                                            else
                                            {
                                                sb.Append("<div class=\"" + dialoguePart2 + "\"><p class=\"" + dialogueClass2 + "\">" + senderName + " &nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + imgHtml + "</p><div class=\"dialogueCont\">" + body + "</div></div><div style='clear:both;'></div>");
                                            }
                                        }
                                        // Only successful agent sends update all three grouping
                                        // fields.
                                        lastMsgType = KefuSendMsg.ActionType;
                                        lastMsgTime = KefuSendMsg.MessageTime;
                                        lastUserID = KefuSendMsg.UserID;
                                    }
                                }
                                else
                                {
                                    // Without a UserID the message is an automatic send, which
                                    // never updates the grouping state; a failed one gets a second
                                    // block with the error icon and ResultContent.
                                    string contentimgHtml = string.Empty;
                                    string resultContentHtml = string.Empty;
                                    if (!KefuSendMsg.Status)
                                    {
                                        string path = AppDomain.CurrentDomain.BaseDirectory + @"img\error.png";
                                        contentimgHtml = "<img style='cursor:pointer;float:left;margin-top:3px;' src=\"" + path + "\"/>";
                                        resultContentHtml = body;
                                    }

                                    if (isNewView)
                                    {
                                        body = GetReceiveMessageHtmlNew(SessionParam.AppID, SessionParam.ClientID, KefuSendMsg, true,false);
                                    }
                                    else
                                    {
                                        body = GetReceiveMessageHtml(SessionParam.AppID, SessionParam.ClientID, KefuSendMsg, true, false);
                                    }
                                    // Only Prologue, Text and AutoSendMessage change the default
                                    // system-message title, and MsgKey passes the same exact-name
                                    // check used for replies.
                                    string sendMsgTitle2 = "系统消息";
                                    if (!string.IsNullOrEmpty(KefuSendMsg.MsgKey) && Enum.IsDefined(typeof(TriggerResponseTypeOption), KefuSendMsg.MsgKey))
                                    {
                                        switch ((TriggerResponseTypeOption)Enum.Parse(typeof(TriggerResponseTypeOption), KefuSendMsg.MsgKey, false))
                                        {
                                            case (TriggerResponseTypeOption.Prologue):
                                                sendMsgTitle2 = "开场白";
                                                break;
                                            case (TriggerResponseTypeOption.Text):
                                                sendMsgTitle2 = "关键字回复";
                                                break;
                                            case (TriggerResponseTypeOption.AutoSendMessage):
                                                sendMsgTitle2 = "智能接待";
                                                break;
                                        }
                                    }

                                    // contentimgHtml is set only on failure, so an empty value
                                    // means a normal send drawn as one block.
                                    if (string.IsNullOrEmpty(contentimgHtml))
                                    {
                                        sb.Append("<div class='" + dialoguePart2 + "'><p class=\"" + dialogueClass2 + "\">自动发送&nbsp;&nbsp;<span style='color:#048ed6'>[" + sendMsgTitle2 + "]</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "&nbsp;&nbsp;</p><div class='dialogueCont'>" + body + "</div></div><div style='clear:both;'></div>");
                                    }
                                    else
                                    {
                                        // On failure, an extra block is appended after the body
                                        // inside the same dialogueCont; negative margins pull it
                                        // up, and its title line carries imgHtml.
                                        resultContentHtml = "<div style='margin-top:-25px;margin-left:-5px;' class=\"" + dialoguePart2 + "\"><p class=\"" + dialogueClass2 + "\">" + imgHtml + "</p><div class=\"dialogueCont\">" + contentimgHtml + resultContentHtml + "<span style =\"margin-left:5px;color:#b3b3b3;font-size:12px;\">" + KefuSendMsg.ResultContent + "</span></div></div><div style='clear:both;'></div>";
                                        body += resultContentHtml;
                                        sb.Append("<div class='" + dialoguePart2 + "'><p class=\"" + dialogueClass2 + "\">自动发送&nbsp;&nbsp;<span style='color:#048ed6'>[" + sendMsgTitle2 + "]</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "&nbsp;&nbsp;</p><div class='dialogueCont'>" + body + "</div></div><div style='clear:both;'></div>");
                                    }
                                }
                                break;
                            case (MsgActionTypeOption.UserMessage):
                                // Internal notes between agents are decoded like the other
                                // payloads; a note without a UserID draws nothing.
                                WeiXinHistoryMessageInFo KefuSendInnerMsg = new WeiXinHistoryMessageInFo();
                                CodingExtend.ToDecode(KefuSendInnerMsg, Message.MessageContent, CodingTypeOption.Json);
                                string msgContentInner = string.Empty;
                                
                                string dialogueClass3 = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
                                string dialoguePart3 = isNewView ? "dialoguePart_right" : "dialoguePart";
                                if (!string.IsNullOrEmpty(KefuSendInnerMsg.UserID))
                                {
                                    if (isNewView)
                                    {
                                        msgContentInner = GetReceiveMessageHtmlNew(SessionParam.AppID, SessionParam.ClientID, KefuSendInnerMsg, true,false);
                                    }
                                    else
                                    {
                                        msgContentInner = GetReceiveMessageHtml(SessionParam.AppID, SessionParam.ClientID, KefuSendInnerMsg, true, false);
                                    }

                                    // This uses the same merge rule as agent sends, so an internal
                                    // note joins an agent send only when their ActionType values
                                    // match.
                                    if (KefuSendInnerMsg.ActionType == lastMsgType
                                        && (KefuSendInnerMsg.MessageTime - lastMsgTime).TotalSeconds < 10
                                        && KefuSendInnerMsg.UserID.Equals(lastUserID)
                                        && !string.IsNullOrEmpty(lastUserID))
                                    {
                                        if (KefuSendInnerMsg.MsgType == MsgTypeOption.TemplateMessage)
                                        {
                                            sb.Append("<div class=\"" + dialoguePart3 + "\">" + msgContentInner + "</div><div style='clear:both;'></div>");
                                        }
                                        else
                                        {
                                            sb.Append("<div class=\"" + dialoguePart3 + "\" style='margin-top:5px;'><div class=\"dialogueCont\">" + msgContentInner + "</div></div><div style='clear:both;'></div>");
                                        }
                                    }
                                    else
                                    {
                                        if (KefuSendInnerMsg.MsgType == MsgTypeOption.TemplateMessage)
                                        {
                                            // A titled internal note carries an internal-message
                                            // prefix and the decoded message's own MessageTime.
                                            sb.Append("<div class=\"" + dialoguePart3 + "\"><p class=\"" + dialogueClass3 + "\">[内部消息] " + KefuSendInnerMsg.UserName + " &nbsp;" + KefuSendInnerMsg.MessageTime.ToString("HH:mm:ss") + "</p>" + msgContentInner + "</div><div style='clear:both;'></div>");
                                        }
                                        else
                                        {
                                            sb.Append("<div class=\"" + dialoguePart3 + "\"><p class=\"" + dialogueClass3 + "\">[内部消息] " + KefuSendInnerMsg.UserName + " &nbsp;" + KefuSendInnerMsg.MessageTime.ToString("HH:mm:ss") + "</p><div class=\"dialogueCont\">" + msgContentInner + "</div></div><div style='clear:both;'></div>");
                                        }
                                    }

                                    
                                    // Every internal note that is drawn updates all three grouping
                                    // fields.
                                    lastMsgType = KefuSendInnerMsg.ActionType;
                                    lastMsgTime = KefuSendInnerMsg.MessageTime;
                                    lastUserID = KefuSendInnerMsg.UserID;
                                }
                                break;
                        }
                    }
                    // Any of the three closed statuses ends the fragment with a date rule; the
                    // date shown is StartTime's, not the time of closing.
                    if (SessionParam.SessionStatus == SessionStatusOption.AutoCloseSession
                        || SessionParam.SessionStatus == SessionStatusOption.ClientCloseSession
                        || SessionParam.SessionStatus == SessionStatusOption.UserCloseSession)
                    {
                        string sessionDate = SessionParam.StartTime.ToString("yyyy-MM-dd");
                        string dateLine = "<div style='border-bottom:1px solid #ccc;margin:15px 5px 0 5px;'></div>";
                        sb.Append("<div style=\"margin-top:5px;text-align:center;zoom:1\">" + dateLine + "<p style='font-size:12px;text-align:center;color:#ccc;width:80px;margin:-10px auto 0 auto;background:#f7f7f7'>" + sessionDate + "</p></div><div style='clear:both;'></div>");
                    }


                }
            }
            catch (Exception ex)
            {
                // Failures, including the Enum.Parse and Keyword cases above, are logged and
                // swallowed, so the partial HTML is still returned.
                MyException.Record(ex);
            }
            return sb.ToString();
        }


    }
}
