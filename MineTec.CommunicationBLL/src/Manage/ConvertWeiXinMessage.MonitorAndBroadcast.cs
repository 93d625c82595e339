/*
 * Turns stored WeChat message records into HTML for a conversation view. ConvertMonitorView
 * renders chat history entries. ConvertBroadcastView first reshapes each broadcast record into a
 * WeiXinHistoryMessageInFo. Both methods build a title row and hand the message body to
 * GetReceiveMessageHtml, which lives in the other part of this partial class. Fragments are joined
 * in input order, so an empty list yields an empty string.
 */
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.ReturnModel;
using System.Collections.Generic;
using MineTec.WeiXinModel.MessageModel;
using MineTec.ShellBLL;
using System;
using System.Linq;
using System.Net;
using System.Text;
using MineTec.WeiXinModel.ParamModel;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 微信消息的转换
    /// </summary>
    public partial class ConvertWeiXinMessage
    {
        /// <summary>
        /// 转换历史消息为页面展示样式
        /// </summary>
        /// <param name="msgList"></param>
        /// <returns></returns>
        public string ConvertMonitorView(List<WeiXinHistoryMessageInFo> msgList)
        {
            // Nothing filters history entries out, so each item in msgList produces exactly one
            // dialoguePart block in the same order.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < msgList.Count; i++)
            {
                // For ReceiveMessage and SendMessage entries, UserName leads the title and
                // SessionID is shown as the visitor, with sendMsgTitle and isSendMsg true. Every
                // other action type swaps the two names, labels UserName as the receiving agent
                // and uses receTitle with isSendMsg false. Names and ResultCode are HTML-encoded,
                // and the time uses HH:mm, so 14:05:59 shows as 14:05.
                if (msgList[i].ActionType == ActionTypeOption.ReceiveMessage || msgList[i].ActionType == ActionTypeOption.SendMessage)
                {
                    string content = GetReceiveMessageHtml(msgList[i].AppID, msgList[i].ResultCode, msgList[i], true, false) + "</div>";
                    sb.Append("<div class=\"dialoguePart\"><p class=\"sendMsgTitle\"><span style='float:left'>"
                        + WebUtility.HtmlEncode(msgList[i].UserName) + " &nbsp;</span><span style='color:#999;float:left;'>(访客："
                        + WebUtility.HtmlEncode(msgList[i].SessionID) + ")</span><a style='float:right;' href='" + WebUtility.HtmlEncode(msgList[i].ResultCode) + ".view'>查看</a>"
                        + "<span style='float:right;margin-right:3px;color:#999;'>"
                        + msgList[i].MessageTime.ToString("HH:mm") + "</span></p><div style='clear:both;'></div>"
                        + "<div class=\"dialogueCont\">" + content + "</div></div><div style='clear:both;'></div>");
                }
                else
                {
                    // isSendMsg false gives the body the receTipIcon marker instead of
                    // sendTipIcon. noTip stays false in both branches.
                    string content = GetReceiveMessageHtml(msgList[i].AppID, msgList[i].ResultCode, msgList[i], false, false) + "</div>";
                    sb.Append("<div class=\"dialoguePart\"><p class=\"receTitle\"><span style='float:left'>"
                        + WebUtility.HtmlEncode(msgList[i].SessionID) + " &nbsp;</span><span style='color:#999;float:left;'>(接待客服："
                        + WebUtility.HtmlEncode(msgList[i].UserName) + ")</span><a style='float:right;' href='" + WebUtility.HtmlEncode(msgList[i].ResultCode) + ".view'>查看</a>"
                        + "<span style='float:right;margin-right:3px;color:#999;'>"
                        + msgList[i].MessageTime.ToString("HH:mm") + "</span></p><div style='clear:both;'></div>"
                        + "<div class=\"dialogueCont\">" + content + "</div></div><div style='clear:both;'></div>");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 转换广播消息为页面展示样式
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public string ConvertBroadcastView(List<BroadcastMessageInFo> list)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in list)
            {
                // Only records whose SendStatus is Ok or Lose are rendered. Any other status
                // produces no output for that record.
                if (item.SendStatus == SendBroadcastStatusOption.Ok || item.SendStatus == SendBroadcastStatusOption.Lose)
                {
                    try
                    {
                        item.MessageContent.ToDecode();
                        WeiXinMessageParam param = new WeiXinMessageParam();
                        // The decoded WeiXinMessageParam supplies MsgType, which selects the
                        // renderer, and MessageContent, which becomes the view model's Content.
                        param.ToDecode(item.MessageContent);
                        WeiXinHistoryMessageInFo viewModel = new WeiXinHistoryMessageInFo();
                        switch (param.MsgType)
                        {
                            case MsgTypeOption.voice:
                                VoiceMessageRecord record = new VoiceMessageRecord();
                                UploadMediaReturn ret = new UploadMediaReturn();
                                // A broadcast voice body is stored as an UploadMediaReturn. Key
                                // becomes VoiceID, and Content becomes the duration only when
                                // CheckUtil.IsOnlyNumber accepts it: "12" gives 12, while a
                                // rejected value such as "12s" gives 0. The voice renderer then
                                // draws and labels 0 as 1.
                                ret.ToDecode(param.MessageContent);
                                record.VoiceID = ret.Key;
                                if (CheckUtil.IsOnlyNumber(ret.Content))
                                {
                                    record.VoiceDuration = long.Parse(ret.Content);
                                }
                                else
                                {
                                    record.VoiceDuration = 0;
                                }
                                // The record is serialised back to JSON because the voice branch
                                // of GetReceiveMessageHtml reads Content with
                                // ToEntity<VoiceMessageRecord>. Other message types keep their
                                // content unchanged.
                                param.MessageContent = record.ToJson();
                                break;
                            default:
                                break;
                        }
                        viewModel.ActionType = viewModel.ActionType;
                        viewModel.Content = param.MessageContent;
                        viewModel.MsgType = param.MsgType;
                        viewModel.Status = true;
                        viewModel.UserID = item.UserID;
                        // The sender name comes from the shared ShellBllGlobal.AllUserList. A
                        // UserID that is not in the list yields an empty name.
                        var sendUser = ShellBllGlobal.AllUserList.Find(n => n.UserID == item.UserID);
                        viewModel.UserName = sendUser == null ? string.Empty : sendUser.UserName;
                        viewModel.MessageTime = item.CreateTime;
                        viewModel.AppID = item.AppID;
                        // This value reaches GetReceiveMessageHtml as ClientID. Its video branch
                        // compares ResultCode with this exact string for sent or mass action
                        // types.
                        viewModel.ResultCode = "BroadcastHost";
                        viewModel.ID = item.ID;
                        viewModel.ActionType = ActionTypeOption.ReceiveMessage;

                        // Broadcast bodies are always rendered with isSendMsg true, so they carry
                        // the sendTipIcon marker.
                        string content = GetReceiveMessageHtml(viewModel.AppID, viewModel.ResultCode, viewModel, true, false) + "</div>";
                        string sendTypeTip = string.Empty;
                        string failString = "";
                        if (item.SendStatus == SendBroadcastStatusOption.Lose)
                        {
                            failString = "(发送失败)";
                        }
                        // For SendType All, Subscribe or Unsubscribe, the tip names the audience
                        // and the count; SendCount 12 with status Lose reads "12人收到广播(发送失败)". Any
                        // other SendType leaves the tip empty.
                        switch (item.SendType)
                        {
                            case SendBroadcastTypeOption.All:
                                sendTypeTip = "<span style='float:left;color:#ff9c00'>(在线访客)</span><span style='float:left;color:#999999;margin-left:5px;'>" + item.SendCount + "人收到广播" + failString + "</span>";
                                break;
                            case SendBroadcastTypeOption.Subscribe:
                                sendTypeTip = "<span style='float:left;'>(订阅访客)</span><span style='float:left;color:#999999;margin-left:5px;'>" + item.SendCount + "人收到广播" + failString + "</span>";
                                break;
                            case SendBroadcastTypeOption.Unsubscribe:
                                sendTypeTip = "<span style='float:left;'>(未订阅访客)</span><span style='float:left;color:#999999;margin-left:5px;'>" + item.SendCount + "人收到广播" + failString + "</span>";
                                break;
                            default:
                                break;
                        }
                        sb.Append("<div class=\"dialoguePart\"><p class=\"sendMsgTitle\"><span style='float:left'>"
                            + WebUtility.HtmlEncode(viewModel.UserName) + " </span>" + sendTypeTip
                            + "<span style='float:left;color:#999;margin-left:5px;'>"
                            + viewModel.MessageTime.ToString("HH:mm:ss") + "</span></p><div style='clear:both;'></div>"
                            + "<div class=\"dialogueCont\">" + content + "</div></div><div style='clear:both;'></div>");
                    }
                    catch (Exception ex)
                    {
                        // A record that fails to decode or render is logged and skipped. Nothing
                        // was appended for it, because the Append call is the last step in the try
                        // block.
                        MyException.Record(ex);
                    }
                }
            }
            return sb.ToString();

        }
    }

}
