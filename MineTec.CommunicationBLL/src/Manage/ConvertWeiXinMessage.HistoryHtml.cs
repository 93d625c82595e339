/*
 * Renders one past customer-service session and its messages as an HTML fragment for a history
 * view. ToSessionHtml sorts the messages by TickTime and builds an optional top header, which
 * holds either a link to load the previous session or an end-of-records marker. It then builds a
 * summary block (start time, duration, agent, remark, tags), a line naming who opened the session,
 * and one block per message chosen by its ActionType and MsgType. Message bodies come from
 * GetReceiveMessageHtml or GetReceiveMessageHtmlNew, picked by isNewView, which also switches
 * several CSS class names. The pieces are joined by filling the "&*&" slot in two templates, and
 * any exception is recorded and yields whatever HTML was already collected.
 */
using MineTec.CompanyModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 转换数据并返回消息
    /// </summary>
    public partial class ConvertWeiXinMessage
    {
        #region 展示历史会话消息
        /// <summary>
        /// isNewView selects the *New renderer and the right-aligned class names for outgoing
        /// messages, and isHideMore drops the top header. MessageList is sorted in place, and some
        /// of its items have Content rewritten, so the caller's list and objects change. A null or
        /// empty list yields an empty string with no header at all.
        /// </summary>
        public string ToSessionHtml(List<WeiXinHistoryMessageInFo> MessageList, string AppName, string DomainCode, WeiXinHistorySessionInFo SessionInfo, bool isNewView = false, bool isHideMore = false)
        {
            // buf holds the final output: the optional header first, then the filled ContentStr.
            // It is what gets returned, even after an exception.
            StringBuilder buf = new StringBuilder();
            // Outer wrapper for the session. The "&*&" marker is a slot that is replaced at the
            // end with the summary block followed by the content body div.
            string ContentStr = "<div style=\"margin:5px 0;\"><div style=\"height:1px;overflow:hidden;\"></div><div style=\"margin:0 1px;display:block;overflow:hidden;height:100%\">&*&</div><div style=\"height:1px;overflow:hidden;\"></div></div>";
            // body collects the opening line and every per-message block in order. It is later
            // poured into the slot of contentBodyDiv.
            StringBuilder body = new StringBuilder();
            try
            {
                // Everything below runs only for a non-empty list. Otherwise nothing is appended
                // and the method returns "".
                if (MessageList != null && MessageList.Count > 0)
                {
                    // Sorts ascending by TickTime so the history reads oldest first. Equal ticks
                    // compare as 0, and List.Sort is not a stable sort, so messages with identical
                    // ticks may come out in any order.
                    MessageList.Sort(delegate(WeiXinHistoryMessageInFo x, WeiXinHistoryMessageInFo y)
                    {
                        var xTime = x.TickTime;
                        var yTime = y.TickTime;

                        if (xTime == yTime)
                        {
                            return 0;
                        }
                        else if (xTime > yTime)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    });

                    string title = string.Empty;
                    // The date shown on the header divider comes from the session start. A null
                    // SessionInfo throws here before anything is appended, so the catch leads to
                    // an empty result.
                    string date = SessionInfo.StartTime.ToString("yyyy-MM-dd");
                    string line = "<div style='border-bottom:1px solid #ccc;margin:15px 5px 0 5px;'></div>";
                    // An empty LastSessionID means there is no earlier session to load. The header
                    // then shows the grey "没有更多记录" text with the date sitting on the divider line.
                    if (string.IsNullOrEmpty(SessionInfo.LastSessionID))
                    {
                        title = "<div style=\"margin-top:5px;text-align:center;zoom:1\"><p class=\"sysText\">没有更多记录</p>" + line + "<p style='font-size:12px;text-align:center;color:#ccc;width:80px;margin:-10px auto 0 auto;background:#f7f7f7'>" + date + "</p></div><div style='clear:both;'></div>";
                    }
                    else
                    {
                        title = "<div style=\"margin-top:5px;text-align:center;zoom:1\"><p class=\"sysText\">没有更多记录</p>" + line + "<p style='font-size:12px;text-align:center;color:#ccc;width:80px;margin:-10px auto 0 auto;background:#f7f7f7'>" + date + "</p></div><div style='clear:both;'></div>";
                        // Otherwise the header becomes a link whose href is LastSessionID plus
                        // ".history" and whose onclick calls the page's showMoreLoading(). For
                        // example, a LastSessionID of "s1" gives href "s1.history". In this
                        // version the date is black rather than grey.
                        title = "<div style=\"margin-top:5px;text-align:center;zoom:1\"><a id=\"moreRecord\" href='" + SessionInfo.LastSessionID + ".history' style='cursor:pointer;' onclick='showMoreLoading()'><p class=\"sysText\" style='color:#2786e4'>查看更多消息</p></a>" + line + "<p style='font-size:12px;text-align:center;color:#000;width:80px;margin:-10px auto 0 auto;background:#f7f7f7'>" + date + "</p></div><div style='clear:both;'></div>";
                    }
                    // Only the header is suppressed by isHideMore. The summary block and the
                    // messages are still rendered.
                    if (!isHideMore)
                    {
                        buf.Append(title);
                    }

                    // The time part of the start time is reused in both the summary block and the
                    // opening line.
                    string beginTime = SessionInfo.StartTime.ToString("HH:mm:ss");

                    // The clock icon is referenced by a local file path under the application base
                    // directory and used directly as an img src.
                    string imagep = System.AppDomain.CurrentDomain.BaseDirectory + "img\\clock.png";
                    // Agent name rules: an empty UserID always shows "未接待", even if the lookup
                    // returned a user. Otherwise the agent's current name from ShellBllGlobal is
                    // used, falling back to the name stored on the session when the lookup returns
                    // null.
                    UserInFo user = ShellBllGlobal.GetUserInfoByUserID(SessionInfo.UserID);
                    string userName = string.Empty;
                    if (user != null)
                    {
                        userName = string.IsNullOrEmpty(SessionInfo.UserID) ? "未接待" : user.UserName;
                    }
                    else
                    {
                        userName = string.IsNullOrEmpty(SessionInfo.UserID) ? "未接待" : SessionInfo.UserName;
                    }

                    // Duration is divided by 60 and labelled in minutes, so it is treated as
                    // seconds. "n0" rounds to a whole number and adds the culture's group
                    // separator. For example, 130 gives 2.17 and "2分钟", and 90000 gives 1500 and
                    // "1,500分钟" under an en-US culture.
                    string Duration = (SessionInfo.Duration / 60.0).ToString("n0") + "分钟";
                    // Only an exact empty string maps to "无". A null remark stays null, and after
                    // WebUtility.HtmlEncode it renders as nothing.
                    string Remark = SessionInfo.SessionRemark == "" ? "无" : SessionInfo.SessionRemark;

                    string SessionTagInfo = string.Empty;
                    // SessionTagID is a comma-separated list of IDs. Each ID is looked up in
                    // ConversationSettingManager.GetSessionTagList(), which is called once per ID.
                    // IDs with no match are skipped, so if none match, the tag area is empty
                    // rather than "无". For example, "t1,t9" where only t1 exists yields a single
                    // badge.
                    if (!string.IsNullOrEmpty(SessionInfo.SessionTagID))
                    {
                        string[] tagIDs = SessionInfo.SessionTagID.Split(",".ToCharArray());
                        for (int i = 0; i < tagIDs.Length; i++)
                        {
                            string tagID = tagIDs[i];
                            GuestTagInFo tagInfo = ConversationSettingManager.GetSessionTagList().Find(n => n.ID == tagID);
                            if (tagInfo != null)
                            {
                                // Each tag becomes a coloured badge whose background is TagColor
                                // and whose HTML-encoded Title is the text.
                                string tagStr = "<span style='display:inline-block;color:white;margin-right:5px;margin-top:5px;padding-left:3px;padding-right:3px;background:" + tagInfo.TagColor + "'>" + WebUtility.HtmlEncode(tagInfo.Title) + "</span>";
                                SessionTagInfo += tagStr;
                            }
                        }
                    }
                    else
                    {
                        SessionTagInfo = "无";
                    }

                    // The summary block has a first row with clock, start time and duration, then
                    // rows for agent, remark and tags. It is placed ahead of contentBodyDiv inside
                    // ContentStr.
                    string sessionBeginInfo = "<div style='font-size:12px;'><div style='display:inline;background:#e0eafa;color:#666666;padding:4px 10px;'><img style='display:inline;vertical-align:middle' src='" + imagep + "' style='margin-top:2px;'/><span style=\"padding-left:8px;display:inline-block;line-height:16px;vertical-align:middle;\">" + beginTime + "</span>&nbsp;<span style=\"display:inline-block;line-height:16px;vertical-align:middle;\">(持续时间:" + Duration + ")</span></div><div style='margin-left:12px;margin-top:5px;color:#111111'>接待客服：" + WebUtility.HtmlEncode(userName) + "</div><div style='margin-left:12px;color:#8b8e93'>会话备注：" + WebUtility.HtmlEncode(Remark) + "</div><div style='margin-left:12px;color:#8b8e93'><span style='display:inline-block;margin-top:5px;'>会话标签：</span>" + SessionTagInfo + "</div></div>";
                    // Putting SessionID in the contBody_ id gives each session's body a distinct
                    // element id. Its "&*&" slot receives the contents of body.
                    string contentBodyDiv = "<div class=\"contBody\" id=\"contBody_" + SessionInfo.SessionID + "\" style=\"margin-bottom:5px\">&*&</div>";

                    string titleinfo = string.Empty;
                    // The integer SessionSource is cast to the enum to pick the wording of the
                    // opening line. Any value not listed falls to "未知会话".
                    switch ((SessionSourceOption)SessionInfo.SessionSource)
                    {
                        case SessionSourceOption.ClientOpenSession:
                            // A client-opened session with SessionType 2 gets the "[互动平台]"
                            // wording. Any other SessionType gets the plain visitor wording.
                            if (SessionInfo.SessionType == 2)
                            {
                                titleinfo = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由[互动平台]访客发起会话&nbsp;" + beginTime + "</p></div><div style='clear:both;'></div>";
                            }
                            else
                            {
                                titleinfo = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由访客发起会话&nbsp;" + beginTime + "</p></div><div style='clear:both;'></div>";
                            }
                            break;
                        case SessionSourceOption.UserOpenSession:
                            titleinfo = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由客服发起会话&nbsp;" + beginTime + "</p></div><div style='clear:both;'></div>";
                            break;
                        case SessionSourceOption.AutoInviteGuestSession:
                            titleinfo = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由客服发起预约会话&nbsp;" + beginTime + "</p></div><div style='clear:both;'></div>";
                            break;
                        case SessionSourceOption.CoerceInviteGuestSession:
                            titleinfo = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由客服发起强制邀请&nbsp;" + beginTime + "</p></div><div style='clear:both;'></div>";
                            break;
                        case SessionSourceOption.SystemOpenSession:
                            titleinfo = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由系统发起会话&nbsp;" + beginTime + "</p></div><div style='clear:both;'></div>";
                            break;
                        case SessionSourceOption.MassInviteGuestSession:
                            titleinfo = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">由批量邀请发起会话&nbsp;" + beginTime + "</p></div><div style='clear:both;'></div>";
                            break;
                        default:
                            titleinfo = "<div style=\"margin:10px 0;text-align:center\"><p class='borderRadius' style=\"font-size:12px;margin:0 auto;background:#e0eafa;color:#333333;display:inline;padding:3px 5px;\">未知会话&nbsp;" + beginTime + "</p></div><div style='clear:both;'></div>";
                            break;
                    }

                    // The opening line goes first in body, ahead of every message.
                    body.Append(titleinfo);

                    // Messages are rendered in sorted order. An ActionType with no case below adds
                    // nothing to body.
                    foreach (var message in MessageList)
                    {
                        var msgSendTime = message.MessageTime.ToString("HH:mm:ss");
                        switch (message.ActionType)
                        {
                            case ActionTypeOption.SystemMessage:
                                {
                                    string operateName = "系统操作";
                                    // MsgKey is parsed by Enum.Parse as a SessionStatusOption
                                    // name. A value that does not parse throws, and the outer
                                    // catch then stops rendering, so only the header reaches the
                                    // result.
                                    if (!string.IsNullOrEmpty(message.MsgKey))
                                    {
                                        switch ((SessionStatusOption)Enum.Parse(typeof(SessionStatusOption), message.MsgKey))
                                        {
                                            // These statuses keep the generic "系统操作" label.
                                            case SessionStatusOption.NewClient:
                                            case SessionStatusOption.AutoAllot:
                                            case SessionStatusOption.LeaveSession:
                                                break;
                                            case SessionStatusOption.TransferSession:
                                                operateName = "转接对话";
                                                break;
                                            case SessionStatusOption.BackSession:
                                                operateName = "退回对话";
                                                break;
                                            case SessionStatusOption.UserCloseSession:
                                                operateName = "客服关闭";
                                                break;
                                            case SessionStatusOption.ClientCloseSession:
                                                operateName = "访客关闭";
                                                break;
                                            case SessionStatusOption.AutoCloseSession:
                                                operateName = "系统关闭";
                                                break;
                                            case SessionStatusOption.UserReception:
                                                operateName = "客服接待";
                                                // A reception event with no content gets generated
                                                // text naming message.UserName. The text is written
                                                // back into the caller's message object.
                                                if (string.IsNullOrEmpty(message.Content))
                                                {
                                                    message.Content = "客服[" + message.UserName + "]接待了此访客";
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }

                                    // Any system message still lacking content, whatever its
                                    // status or MsgKey, gets "由于长时间未通讯". This also writes back
                                    // into the list item.
                                    if (message.Content == null || "" == message.Content)
                                    {
                                        message.Content = "由于长时间未通讯";
                                    }
                              
                                    // A system event renders as a centred line: the coloured
                                    // label, the HTML-encoded content, then the message time.
                                    body.Append("<div style=\"text-align:center;margin-top:10px;padding:3px 5px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;\"><span style=\"color:#5aabe4;\">" + operateName + "</span>&nbsp;&nbsp;<span style='color:#666666;'>" + WebUtility.HtmlEncode(message.Content) + "</span>&nbsp;&nbsp;<span style='color:#666666;'>" + msgSendTime + "</span></p></div><div style='clear:both;'></div>");
                                }
                                break;
                            case ActionTypeOption.ReceiveMessage:
                            case ActionTypeOption.ReceiveEventMessage:
                                {
                                    string messageContentHtml = string.Empty;
                                    // The received-message title class differs between the new and
                                    // old views.
                                    string className = isNewView ? "receTitleNew" : "receTitle";
                                    WeiXinHistoryMessageInFo inFo = message;
                                    if (isNewView)
                                    {
                                        //新视图
                                        messageContentHtml = GetReceiveMessageHtmlNew(SessionInfo.AppID, SessionInfo.ClientID, message, false);
                                    }
                                    else
                                    {
                                        messageContentHtml = GetReceiveMessageHtml(SessionInfo.AppID, SessionInfo.ClientID, message, false);
                                    }

                                    // Text messages and any MsgType not named below (the final
                                    // else) get a header with the encoded client name and time.
                                    // Menu and event types, and EnterTempSession, get the rendered
                                    // content alone with no header.
                                    if (inFo.MsgType == MsgTypeOption.text)
                                    {
                                        body.Append("<div class=\"dialoguePart\"><p class=\"" + className + "\">" + WebUtility.HtmlEncode(SessionInfo.ClientName) + "&nbsp;" + inFo.MessageTime.ToString("HH:mm:ss") + "</p><div class=\"dialogueCont\">" + messageContentHtml + "</div></div><div style='clear:both;'></div>");
                                    }
                                    else if (inFo.MsgType == MsgTypeOption.Menu_Pic_Photo_OR_Album || inFo.MsgType == MsgTypeOption.Menu_Location_Select || inFo.MsgType == MsgTypeOption.Menu_Pic_SysPhoto || inFo.MsgType == MsgTypeOption.Menu_Pic_WeiXin || inFo.MsgType == MsgTypeOption.Menu_ScanCode_Push || inFo.MsgType == MsgTypeOption.Menu_ScanCode_WaitMsg || inFo.MsgType == MsgTypeOption.Menu_TextKey || inFo.MsgType == MsgTypeOption.Menu_ClickEvent || inFo.MsgType == MsgTypeOption.Menu_ViewEvent || inFo.MsgType == MsgTypeOption.LocationEvent || inFo.MsgType == MsgTypeOption.ScanEvent || inFo.MsgType == MsgTypeOption.SubscribeEvent || inFo.MsgType == MsgTypeOption.UnSubscribeEvent)
                                    {
                                        body.Append("<div class=\"dialoguePart\">" + messageContentHtml + "</div><div style='clear:both;'></div>");
                                    }
                                    else if (inFo.MsgType == MsgTypeOption.EnterTempSession)
                                    {
                                        body.Append("<div class=\"dialoguePart\">" + messageContentHtml + "</div><div style='clear:both;'></div>");
                                    }
                                    else
                                    {
                                        body.Append("<div class=\"dialoguePart\"><p class=\"" + className + "\">" + WebUtility.HtmlEncode(SessionInfo.ClientName) + "&nbsp;" + inFo.MessageTime.ToString("HH:mm:ss") + "</p><div class=\"dialogueCont\">" + messageContentHtml + "</div></div><div style='clear:both;'></div>");
                                    }
                                }
                                break;
                            // Messages sent by the system side pass true as the fourth argument to
                            // the renderer.
                            case ActionTypeOption.SendMessage:
                                {
                                    WeiXinHistoryMessageInFo inFo = message;
                                    string messageContentHtml = string.Empty;
                                    if (isNewView)
                                    {
                                        //新视图
                                        messageContentHtml = GetReceiveMessageHtmlNew(SessionInfo.AppID, SessionInfo.ClientID, message, true);
                                    }
                                    else
                                    {
                                        messageContentHtml = GetReceiveMessageHtml(SessionInfo.AppID, SessionInfo.ClientID, message, true);
                                    }

                                    // text and default share one block, so every MsgType renders
                                    // the same way here. Only MsgKey and Keyword change the
                                    // labels.
                                    switch (inFo.MsgType)
                                    {
                                        case MsgTypeOption.text:
                                        default:
                                            {
                                                string autoHandleLog = "消息";
                                                string acttype = "自动回复";
                                                // MsgKey names a TriggerResponseTypeOption, and the
                                                // matching label appears in brackets. The two
                                                // invitation kinds, and any name absent from this
                                                // switch, keep "消息". A value that does not parse
                                                // throws and ends rendering through the outer catch.
                                                if (!string.IsNullOrEmpty(inFo.MsgKey))
                                                {
                                                    switch ((TriggerResponseTypeOption)Enum.Parse(typeof(TriggerResponseTypeOption), inFo.MsgKey))
                                                    {
                                                        case TriggerResponseTypeOption.InviteShiQianTiXing:
                                                        case TriggerResponseTypeOption.InviteMustSendMsg:
                                                            break;
                                                        case TriggerResponseTypeOption.Text:
                                                            autoHandleLog = "关键字回复";
                                                            break;
                                                        case TriggerResponseTypeOption.SubscribeEvent:
                                                            autoHandleLog = "关注回复";
                                                            break;
                                                        case TriggerResponseTypeOption.ScanEvent:
                                                            autoHandleLog = "扫码回复";
                                                            break;
                                                        case TriggerResponseTypeOption.AutoLocationEvent:
                                                            autoHandleLog = "自动获取位置";
                                                            break;
                                                        case TriggerResponseTypeOption.Location:
                                                            autoHandleLog = "访客上报位置";
                                                            break;
                                                        case TriggerResponseTypeOption.Prologue:
                                                            autoHandleLog = "开场白";
                                                            break;
                                                        case TriggerResponseTypeOption.NotUserOnline:
                                                            autoHandleLog = "无客服在线";
                                                            break;
                                                        case TriggerResponseTypeOption.Menu_TextKey:
                                                            autoHandleLog = "关键字回复";
                                                            break;
                                                        case TriggerResponseTypeOption.Menu_ClickEvent:
                                                            autoHandleLog = "点击菜单";
                                                            break;
                                                        case TriggerResponseTypeOption.Menu_ViewEvent:
                                                            autoHandleLog = "菜单跳转";
                                                            break;
                                                        case TriggerResponseTypeOption.Menu_ScanCode_WaitMsg:
                                                            autoHandleLog = "扫描二维码";
                                                            break;
                                                        case TriggerResponseTypeOption.Menu_ScanCode_Push:
                                                            autoHandleLog = "扫描二维码";
                                                            break;
                                                        case TriggerResponseTypeOption.Menu_Pic_Photo_OR_Album:
                                                            autoHandleLog = "打开摄像头";
                                                            break;
                                                        case TriggerResponseTypeOption.Menu_Pic_SysPhoto:
                                                            autoHandleLog = "发送图片";
                                                            break;
                                                        case TriggerResponseTypeOption.Menu_Pic_WeiXin:
                                                            autoHandleLog = "微信相册";
                                                            break;
                                                        case TriggerResponseTypeOption.Menu_Location_Select:
                                                            autoHandleLog = "上报地理位置";
                                                            break;
                                                        case TriggerResponseTypeOption.Chat:
                                                            autoHandleLog = "呼叫客服";
                                                            break;
                                                        case TriggerResponseTypeOption.AutoSendMessage:
                                                            autoHandleLog = "智能接待";
                                                            break;
                                                    }
                                                }
                                                // The header verb stays "自动回复" unless Keyword equals
                                                // the enum name "Chat", in which case it becomes
                                                // "呼叫客服". Keyword is compared as a plain string.
                                                if (inFo.Keyword.Equals(TriggerResponseTypeOption.Chat.ToString()))
                                                {
                                                    acttype = "呼叫客服";
                                                }

                                                // In the new view, sent messages use the
                                                // right-aligned part class and a different title
                                                // class.
                                                string dialogPartClass = isNewView ? "dialoguePart_right" : "dialoguePart";
                                                string sendMsgTitle = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
                                                // For example, a keyword reply sent at 09:30:05 gets
                                                // the header "自动回复 [关键字回复] 09:30:05" above its
                                                // rendered content.
                                                body.Append("<div class=\"" + dialogPartClass + "\"><p class=\"" + sendMsgTitle + "\">" + acttype + "&nbsp;&nbsp;<span style='color:#048ed6'>[" + autoHandleLog + "]</span>&nbsp;&nbsp;" + message.MessageTime.ToString("HH:mm:ss") + "&nbsp;&nbsp;</p><div class=\"dialogueCont\">" + messageContentHtml + "</div></div><div style='clear:both;'></div>");
                                            }
                                            break;
                                    }

                                }
                                break;
                            case ActionTypeOption.AutoInviteGuestMessage:
                            case ActionTypeOption.CustomMassMessage:
                            case ActionTypeOption.MassMessage:
                                {
                                    // The anonymous wrapper only holds the message, so
                                    // tmpInfo.WeiXinMessage and message refer to the same object.
                                    var tmpInfo = new
                                    {
                                        WeiXinMessage = message
                                    };

                                    // inviteType is appended right after the time in the header.
                                    // MassMessage gives "[必达消息]", CustomMassMessage gives
                                    // "[批量邀请]", and AutoInviteGuestMessage gets no suffix.
                                    string inviteType = string.Empty;
                                    if (tmpInfo.WeiXinMessage.ActionType == ActionTypeOption.MassMessage)
                                    {
                                        inviteType = "[必达消息]";
                                    }

                                    if (message.ActionType == ActionTypeOption.CustomMassMessage)
                                    {
                                        inviteType = "[批量邀请]";
                                    }

                                    string dialogPartClass = isNewView ? "dialoguePart_right" : "dialoguePart";
                                    string sendMsgTitle = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
                                    string messageContentHtml = "";
                                    // A message with a UserID is shown as sent by that agent.
                                    // Without one, it falls to the branch below, labelled "自动发送".
                                    if (!string.IsNullOrEmpty(tmpInfo.WeiXinMessage.UserID))
                                    {
                                        // The name stored on the message is shown. If the agent
                                        // list holds a different current name, that name is added
                                        // in parentheses, so a stored "A" with current "B" shows
                                        // "A(B)". The combined string is HTML-encoded once
                                        // afterwards.
                                        UserInFo model = ShellBllGlobal.AllUserList.Find(u => u.UserID == tmpInfo.WeiXinMessage.UserID);
                                        string sendUserName = tmpInfo.WeiXinMessage.UserName;
                                        if (model != null && sendUserName != model.UserName)
                                        {
                                            sendUserName = string.Format("{0}({1})", sendUserName, model.UserName);
                                        }
                                        sendUserName = WebUtility.HtmlEncode(sendUserName);

                                        // Status false is shown as a failed send. The renderer
                                        // gets true as its fifth argument, an error icon precedes
                                        // the content, and ResultContent follows in grey. The text
                                        // and non-text branches produce identical markup.
                                        if (!tmpInfo.WeiXinMessage.Status)
                                        {
                                            if (isNewView)
                                            {
                                                messageContentHtml = GetReceiveMessageHtmlNew(SessionInfo.AppID, SessionInfo.ClientID, message, true, true);
                                            }
                                            else
                                            {
                                                messageContentHtml = GetReceiveMessageHtml(SessionInfo.AppID, SessionInfo.ClientID, message, true, true);
                                            }

                                            string imageErrorPath = System.AppDomain.CurrentDomain.BaseDirectory + "img\\error.png";
                                            if (tmpInfo.WeiXinMessage.MsgType == MsgTypeOption.text)
                                            {
                                                body.Append("<div class=\"" + dialogPartClass + "\"><p class=\"" + sendMsgTitle + "\">" + sendUserName + " &nbsp;" + tmpInfo.WeiXinMessage.MessageTime.ToString("HH:mm:ss") + inviteType + "</p><div class=\"dialogueCont\"><img style='cursor:pointer;float:left;margin-top:5px;margin-right:2px;' src=\"" + imageErrorPath + "\"/>" + messageContentHtml + "<span style =\"margin-left:15px;color:#b3b3b3;font-size:12px;\">" + tmpInfo.WeiXinMessage.ResultContent + "</span></div></div><div style='clear:both;'></div>");
                                            }
                                            else
                                            {
                                                body.Append("<div class=\"" + dialogPartClass + "\"><p class=\"" + sendMsgTitle + "\">" + sendUserName + " &nbsp;" + tmpInfo.WeiXinMessage.MessageTime.ToString("HH:mm:ss") + inviteType + "</p><div class=\"dialogueCont\"><img style='cursor:pointer;float:left;margin-top:5px;margin-right:2px;' src=\"" + imageErrorPath + "\"/>" + messageContentHtml + "<span style =\"margin-left:15px;color:#b3b3b3;font-size:12px;\">" + tmpInfo.WeiXinMessage.ResultContent + "</span></div></div><div style='clear:both;'></div>");
                                            }
                                        }
                                        else
                                        {
                                            // For a successful send, news content goes directly
                                            // after the title. Every other type is wrapped in a
                                            // dialogueCont div.
                                            if (isNewView)
                                            {
                                                messageContentHtml = GetReceiveMessageHtmlNew(SessionInfo.AppID, SessionInfo.ClientID, message, true);
                                            }
                                            else
                                            {
                                                messageContentHtml = GetReceiveMessageHtml(SessionInfo.AppID, SessionInfo.ClientID, message, true);
                                            }

                                            if (tmpInfo.WeiXinMessage.MsgType == MsgTypeOption.news)
                                            {
                                                body.Append("<div class=\"" + dialogPartClass + "\"><p class=\"" + sendMsgTitle + "\">" + sendUserName + " &nbsp;" + tmpInfo.WeiXinMessage.MessageTime.ToString("HH:mm:ss") + inviteType + "</p>" + messageContentHtml + "</div><div style='clear:both;'></div>");
                                            }
                                            else
                                            {
                                                body.Append("<div class=\"" + dialogPartClass + "\"><p class=\"" + sendMsgTitle + "\">" + sendUserName + " &nbsp;" + tmpInfo.WeiXinMessage.MessageTime.ToString("HH:mm:ss") + inviteType + "</p><div class=\"dialogueCont\">" + messageContentHtml + "</div></div><div style='clear:both;'></div>");
                                            }

                                        }
                                    }
                                    else
                                    {
                                        string picture = string.Empty;
                                        string text = string.Empty;

                                        // For a failed automatic send, picture is set to the error
                                        // icon. A non-empty picture later selects the failure
                                        // layout.
                                        if (!tmpInfo.WeiXinMessage.Status)
                                        {
                                            picture = System.AppDomain.CurrentDomain.BaseDirectory + "img\\error.png";
                                            text = messageContentHtml;
                                        }

                                        if (isNewView)
                                        {
                                            messageContentHtml = GetReceiveMessageHtmlNew(SessionInfo.AppID, SessionInfo.ClientID, message, true);
                                        }
                                        else
                                        {
                                            messageContentHtml = GetReceiveMessageHtml(SessionInfo.AppID, SessionInfo.ClientID, message, true);
                                        }

                                        // The bracketed label comes from MsgKey. Only Prologue,
                                        // Text and AutoSendMessage get their own label; any other
                                        // parsed value keeps "系统消息", and an unparsable one throws
                                        // into the outer catch.
                                        string autoHandleLog = "系统消息";
                                        if (!string.IsNullOrEmpty(tmpInfo.WeiXinMessage.MsgKey))
                                        {
                                            switch ((TriggerResponseTypeOption)Enum.Parse(typeof(TriggerResponseTypeOption), tmpInfo.WeiXinMessage.MsgKey))
                                            {
                                                case TriggerResponseTypeOption.Prologue:
                                                    autoHandleLog = "开场白";
                                                    break;
                                                case TriggerResponseTypeOption.Text:
                                                    autoHandleLog = "关键字回复";
                                                    break;
                                                case TriggerResponseTypeOption.AutoSendMessage:
                                                    autoHandleLog = "智能接待";
                                                    break;
                                            }
                                        }
                                        // An empty picture means the send succeeded, so a single
                                        // "自动发送" block with the content is appended.
                                        if (string.IsNullOrEmpty(picture))
                                        {
                                            body.Append("<div class='" + dialogPartClass + "'><p class=\"" + sendMsgTitle + "\">自动发送&nbsp;&nbsp;<span style='color:#048ed6'>[" + autoHandleLog + "]</span>&nbsp;&nbsp;" + message.MessageTime.ToString("HH:mm:ss") + "&nbsp;&nbsp;</p><div class='dialogueCont'>" + messageContentHtml + "</div></div><div style='clear:both;'></div>");
                                        }
                                        else
                                        {
                                            // On failure, a nested block with the inviteType
                                            // title, the error icon, text and the grey
                                            // ResultContent is appended after the content.
                                            // Everything is then wrapped in the same "自动发送" block
                                            // used for success.
                                            text = "<div style='margin-top:-5px;margin-left:-5px;' class=\"" + dialogPartClass + "\"><p class=\"" + sendMsgTitle + "\">" + inviteType + "</p><div class=\"dialogueCont\"><img style='cursor:pointer;float:left;margin-top:3px;' src=\"" + picture + "\"/>" + text + "<span style =\"margin-left:5px;color:#b3b3b3;font-size:12px;\">" + tmpInfo.WeiXinMessage.ResultContent + "</span></div></div><div style='clear:both;'></div>";
                                            messageContentHtml += text;
                                            body.Append("<div class='" + dialogPartClass + "'><p class=\"" + sendMsgTitle + "\">自动发送&nbsp;&nbsp;<span style='color:#048ed6'>[" + autoHandleLog + "]</span>&nbsp;&nbsp;" + message.MessageTime.ToString("HH:mm:ss") + "&nbsp;&nbsp;</p><div class='dialogueCont'>" + messageContentHtml + "</div></div><div style='clear:both;'></div>");
                                        }
                                    }
                                }
                                break;
                            // Internal messages are headed "[内部消息]" plus the HTML-encoded
                            // UserName. An internal message with an empty UserID appends nothing.
                            case ActionTypeOption.UserMessage:
                                {
                                    WeiXinHistoryMessageInFo inFo = message;
                                    string dialogPartClass = isNewView ? "dialoguePart_right" : "dialoguePart";
                                    string sendMsgTitle = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
                                    string messageContentHtml = "";
                                    if (!string.IsNullOrEmpty(inFo.UserID))
                                    {
                                        // Failure and success follow the same split as agent-sent
                                        // invitations: on failure, the renderer gets a fifth
                                        // argument of true, an error icon and ResultContent are
                                        // shown; on success, the markup varies only by whether the
                                        // type is news.
                                        if (!inFo.Status)
                                        {
                                            if (isNewView)
                                            {
                                                messageContentHtml = GetReceiveMessageHtmlNew(SessionInfo.AppID, SessionInfo.ClientID, message, true, true);
                                            }
                                            else
                                            {
                                                messageContentHtml = GetReceiveMessageHtml(SessionInfo.AppID, SessionInfo.ClientID, message, true, true);
                                            }

                                            string imageErrorPath = System.AppDomain.CurrentDomain.BaseDirectory + "img\\error.png";
                                            body.Append("<div class=\"" + dialogPartClass + "\"><p class=\"" + sendMsgTitle + "\">[内部消息] " + WebUtility.HtmlEncode(inFo.UserName) + " &nbsp;" + inFo.MessageTime.ToString("HH:mm:ss") + "</p><div class=\"dialogueCont\"><img style='cursor:pointer;float:left;margin-top:5px;margin-right:2px;' src=\"" + imageErrorPath + "\"/>" + messageContentHtml + "<span style =\"margin-left:15px;color:#b3b3b3;font-size:12px;\">" + inFo.ResultContent + "</span></div></div><div style='clear:both;'></div>");
                                        }
                                        else
                                        {
                                            if (isNewView)
                                            {
                                                messageContentHtml = GetReceiveMessageHtmlNew(SessionInfo.AppID, SessionInfo.ClientID, message, true);
                                            }
                                            else
                                            {
                                                messageContentHtml = GetReceiveMessageHtml(SessionInfo.AppID, SessionInfo.ClientID, message, true);
                                            }

                                            // News content is not wrapped in dialogueCont,
                                            // matching the invitation branch above.
                                            if (inFo.MsgType == MsgTypeOption.news)
                                            {
                                                body.Append("<div class=\"" + dialogPartClass + "\"><p class=\"" + sendMsgTitle + "\">[内部消息] " + WebUtility.HtmlEncode(inFo.UserName) + " &nbsp;" + inFo.MessageTime.ToString("HH:mm:ss") + "</p>" + messageContentHtml + "</div><div style='clear:both;'></div>");
                                            }
                                            else
                                            {
                                                body.Append("<div class=\"" + dialogPartClass + "\"><p class=\"" + sendMsgTitle + "\">[内部消息] " + WebUtility.HtmlEncode(inFo.UserName) + " &nbsp;" + inFo.MessageTime.ToString("HH:mm:ss") + "</p><div class=\"dialogueCont\">" + messageContentHtml + "</div></div><div style='clear:both;'></div>");
                                            }
                                        }
                                    }
                                }
                                break;
                            // Response messages are rendered as coming from the client, with the
                            // fourth argument false.
                            case ActionTypeOption.ResponseMessage:
                                {
                                    WeiXinHistoryMessageInFo inFo = message;
                                    string messageContentHtml = string.Empty;
                                    if (isNewView)
                                    {
                                        //新视图
                                        messageContentHtml = GetReceiveMessageHtmlNew(SessionInfo.AppID, SessionInfo.ClientID, message, false);
                                    }
                                    else
                                    {
                                        messageContentHtml = GetReceiveMessageHtml(SessionInfo.AppID, SessionInfo.ClientID, message, false);
                                    }
                                    switch (inFo.MsgType)
                                    {
                                        case MsgTypeOption.text:
                                            string keyhandle = isNewView ? "receTitleNew" : "receTitle";

                                            string autoSendContenHtml = string.Empty;
                                            // The client header label depends on the app's
                                            // configuration: SmallApp gives "[微客服插件]" and any
                                            // other type gives "[互动平台]". If no configuration is
                                            // found for the AppID, there is no label.
                                            var appInfo = WeiXinInfoManager.CreateInstance().GetWeixinInfo(SessionInfo.AppID);
                                            if (appInfo != null)
                                            {
                                                if (appInfo.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
                                                {
                                                    autoSendContenHtml = "[微客服插件]";
                                                }
                                                else
                                                {
                                                    autoSendContenHtml = "[互动平台]";
                                                }
                                            }
                                            body.Append("<div class=\"dialoguePart\"><p class=\"" + keyhandle + "\">" + WebUtility.HtmlEncode(SessionInfo.ClientName) + "&nbsp;" + message.MessageTime.ToString("HH:mm:ss") + "&nbsp;" + autoSendContenHtml + "</p><div class=\"dialogueCont\">" + messageContentHtml + "</div></div><div style='clear:both;'></div>");
                                            break;
                                        // A read-news event is shown as a visitor operation
                                        // labelled "访客阅读". It uses the sendMsgTitle class whatever
                                        // isNewView is.
                                        case MsgTypeOption.ReadNews:
                                            string actionType = "访客阅读";
                                            if (message.MsgType == MsgTypeOption.CloseNews)
                                            {
                                                actionType = "访客关闭";
                                            }

                                            body.Append("<div class=\"dialoguePart\"><p class=\"sendMsgTitle\">访客操作&nbsp;&nbsp;<span style='color:#048ed6'>[" + actionType + "]</span>&nbsp;&nbsp;" + message.MessageTime.ToString("HH:mm:ss") + "&nbsp;&nbsp;</p><div class=\"dialogueCont\">" + messageContentHtml + "</div></div><div style='clear:both;'></div>");
                                            break;
                                        // Service-session create and close events show only the
                                        // rendered content inside a dialoguePart, with no header.
                                        case MsgTypeOption.KFCreateSession:
                                        case MsgTypeOption.KFCloseSession:
                                            body.Append("<div class=\"dialoguePart\">" + messageContentHtml + "</div><div style='clear:both;'></div>");
                                            break;
                                        // A scan event is appended as bare rendered content
                                        // followed by DivClearStyle, without a dialoguePart
                                        // wrapper.
                                        case MsgTypeOption.ScanEvent:
                                            body.Append(messageContentHtml + DivClearStyle);
                                            break;
                                        case MsgTypeOption.KFSwitchSession:
                                            body.Append("<div class=\"dialoguePart\" style='margin-top:5px;'>" + messageContentHtml + "</div><div style='clear:both;'></div>");
                                            break;
                                        // Any other MsgType gets the client header with a fixed
                                        // "[互动平台]" label. It uses the receTitle class whatever
                                        // isNewView is.
                                        default:
                                            body.Append("<div class=\"dialoguePart\"><p class=\"receTitle\">" + WebUtility.HtmlEncode(SessionInfo.ClientName) + "&nbsp;" + inFo.MessageTime.ToString("HH:mm:ss") + "&nbsp;[互动平台]</p><div class=\"dialogueCont\">" + messageContentHtml + "</div></div><div style='clear:both;'></div>");
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    // Order matters: body fills contentBodyDiv first, and then the summary plus
                    // that div fills ContentStr. Replace substitutes every "&*&" occurrence in
                    // each template.
                    contentBodyDiv = contentBodyDiv.Replace("&*&", body.ToString());
                    ContentStr = ContentStr.Replace("&*&", sessionBeginInfo + contentBodyDiv);
                    // ContentStr is appended only after the whole loop, so the final order is
                    // header, summary, then message body.
                    buf.Append(ContentStr);
                }
            }
            catch (Exception err)
            {
                // The exception is recorded and not rethrown, so the caller gets the partial buf.
                // For example, if a MsgKey fails to parse, the result holds at most the header,
                // because ContentStr has not been appended yet.
                WeldeRio.Utility.MyException.Record(err);
            }

            // The result is an empty string for an empty list or early failure. Otherwise it is
            // the optional header followed by the full session block.
            return buf.ToString();
        }
        #endregion
    }
}
