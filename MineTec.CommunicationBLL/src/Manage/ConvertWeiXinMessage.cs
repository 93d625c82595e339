/*
 * Turns a list of stored WeChat history messages into one HTML fragment for a conversation track
 * view, using the HTML format-string constants for layout. ToTrackHtml walks the list in order.
 * For each message it first uses ActionType to choose one of three routes: render it as an
 * auto-reply block, pass it on to the MsgType switch, or skip it. The inner markup of every
 * rendered message comes from GetReceiveMessageHtml. A float-clearing div follows each block, and
 * a dated divider can close a historical conversation; any exception is recorded and the HTML
 * built so far is returned.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.ReceiveMessageModel;

using WeldeRio.Utility;
using MineTec.CompanyModel;
using MineTec.ShellBLL.Model;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace MineTec.CommunicationBLL.Manage
{
    public partial class ConvertWeiXinMessage
    {
        #region 新闻的样式定义
        /// <summary>
        /// 单图文说明
        /// </summary>
        private const String NewsSingleDivStyle = "<Table style='border: 1px double #C0C0C0;width: 200px;height: 150px;overflow:hidden'>{0}</Table>";
        /// <summary>
        /// Title row of a single-item news card: {0} is the link target and {1} the title text;
        /// rows like this fill the {0} of the single-item table style above.
        /// </summary>
        private const String NewsSingleLabelStyle = "<tr><td style='border: 1px double #C0C0C0;width: 200px;height: 20px;overflow:hidden'><a href='{0}' style='cursor:pointer;'><p style='padding:2;margin:0;word-break;'>{1}</p></a></td></tr>";
        /// <summary>
        /// Picture row of the same card: {0} is the link target and {1} the image URL, drawn 200
        /// wide by 100 high.
        /// </summary>
        private const String NewsSingleImageStyle = "<tr><td style='border: 1px double #C0C0C0;width: 200px;'><a href='{0}' style='cursor:pointer;'><img src='{1}' style='height:100;width:200;'/></a></td></tr>";

        /// <summary>
        /// 多图文说明
        /// </summary>
        private const String NewsDoubleDivStyle = "<Table style='border: 1px double #C0C0C0;width: 200px;overflow:hidden'>{0}</Table>";
        /// <summary>
        /// One row per item of a multi-item news card: {0} appears twice so the 64x64 thumbnail in
        /// the left cell and the title in the right cell link to the same place, {1} is the
        /// thumbnail URL and {2} the title.
        /// </summary>
        private const String NewsDoubleImageStyle = "<tr><td style='border: 1px double #C0C0C0;width: 64px;height: 64px;'><a href='{0}' style='cursor:pointer;'><img src='{1}' style='height:64px;width:64px;'/></a></td><td style='border: 1px dotted #C0C0C0;overflow:hidden'><a href='{0}' style='cursor:pointer;'><p style='padding:2;margin:0;word-break;'>{2}</p></a></td></tr>";
        #endregion
        #region 图文消息样式定义
        /// <summary>
        /// Inline wrappers for text in {0}; the red and blue variants differ only in colour.
        /// </summary>
        private const String LabelStyle = "<label>{0}</label>";
        private const String LabelHandlerResultStyle = "<label style='color:red'>{0}</label>";
        private const String LabelWeiXinStyle = "<label style='color:blue'>{0}</label>";
        /// <summary>
        /// {0} is the link target and {1} the visible text.
        /// </summary>
        private const String LinkStyle = "<a href='{0}' style='cursor:pointer;'>{1}</a>";
        /// <summary>
        /// Fixed-size image wrappers: {0} is the image URL and {1} is markup placed inside the img
        /// element, after a line break in the 64 size.
        /// </summary>
        private const String Image128Style = "<img src='{0}' height='128' width='128'>{1}</img>";
        private const String Image64Style = "<img src='{0}' height='64' width='64'></br>{1}</img>";
        /// <summary>
        /// Icon form with only the URL placeholder and no caption.
        /// </summary>
        private const String Image16Style = "<img src='{0}' height='16' width='16'>";
        private const String LabelPStyle = "<p style='padding:2;margin:0;word-break;'>{0}</p>";
        /// <summary>
        /// Appends a line break after {0}.
        /// </summary>
        private const String LabelBrStyle = "{0}</br>";
        /// <summary>
        /// Lays {0} and {1} side by side in one two-cell table row.
        /// </summary>
        private const String Table2ColumnStyle = "<table><tr><td>{0}</td><td>{1}</td></table>";
        /// <summary>
        /// Appended after every block ToTrackHtml emits so the next block starts below any floated
        /// content of the previous one.
        /// </summary>
        private const string DivClearStyle = "<div style='clear:both;'></div>";
        #endregion
        #region 成员变量
        private ActionTypeOption lastMsgType;
        private DateTime lastMsgTime;
        private string lastUserID;
        #endregion  
        #region 脸表情

        private static Hashtable _WXFace;
        #endregion
        /// <summary>
        /// appID and clientID are only passed through to GetReceiveMessageHtml, while
        /// isHisConversation and startTime control the trailing date divider. A null or empty list
        /// yields an empty string, with no divider even for a history conversation.
        /// </summary>
        public string ToTrackHtml(List<WeiXinHistoryMessageInFo> MessageList, string appID, string clientID,bool isHisConversation,DateTime startTime,string appName)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (MessageList != null && MessageList.Count > 0)
                {
                    // Messages are rendered in list order; no sorting happens here.
                    foreach (WeiXinHistoryMessageInFo msgModel in MessageList)
                    {
                        DateTime startDate = DateTime.MinValue;
                        startDate = startDate.AddTicks(msgModel.TickTime);
                        string strTime = startDate.ToString("HH:mm:ss");

                        bool isCustomerService = false;
                        // SendMessage and SystemMessage break out to the MsgType switch below.
                        // ResponseMessage is fully rendered inside its own case and then
                        // continues. The three Receive kinds and any other value continue without
                        // output.
                        switch (msgModel.ActionType)
                        {
                            case ActionTypeOption.SendMessage:
                            case ActionTypeOption.SystemMessage:
                                isCustomerService = true;
                                break;
                            case ActionTypeOption.ResponseMessage:
                                {
                                    // The reply body is rendered before its header, with the flags
                                    // set differently from the call made for other messages.
                                    string autoReplyHtml = GetReceiveMessageHtml(appID, clientID, msgModel, true, false);
                                    string triggerName = "消息";
                                    string replyTitle = "自动回复";
                                    // MsgKey must be the exact, case-sensitive name or numeric
                                    // value of a TriggerResponseTypeOption member. Otherwise
                                    // Enum.Parse throws into the outer catch, which ends the whole
                                    // rendering with only the blocks already appended. Members
                                    // without a case below keep the default label.
                                    if (!string.IsNullOrEmpty(msgModel.MsgKey))
                                    {
                                        switch ((TriggerResponseTypeOption)Enum.Parse(typeof(TriggerResponseTypeOption), msgModel.MsgKey, false))
                                        {
                                            case TriggerResponseTypeOption.Text:
                                                triggerName = "关键字回复";
                                                break;
                                            case TriggerResponseTypeOption.SubscribeEvent:
                                                triggerName = "关注回复";
                                                break;
                                            case TriggerResponseTypeOption.ScanEvent:
                                                triggerName = "扫码回复";
                                                break;
                                            case TriggerResponseTypeOption.AutoLocationEvent:
                                                triggerName = "自动获取位置";
                                                break;
                                            case TriggerResponseTypeOption.Location:
                                                triggerName = "访客上报位置";
                                                break;
                                            case TriggerResponseTypeOption.Prologue:
                                                triggerName = "开场白";
                                                break;
                                            case TriggerResponseTypeOption.NotUserOnline:
                                                triggerName = "无客服在线";
                                                break;
                                            case TriggerResponseTypeOption.Chat:
                                                triggerName = "呼叫客服";
                                                break;
                                            // Menu text-key triggers share the keyword-reply label
                                            // with Text.
                                            case TriggerResponseTypeOption.Menu_TextKey:
                                                triggerName = "关键字回复";
                                                break;
                                            case TriggerResponseTypeOption.Menu_ClickEvent:
                                                triggerName = "点击菜单";
                                                break;
                                            case TriggerResponseTypeOption.Menu_ViewEvent:
                                                triggerName = "菜单跳转";
                                                break;
                                            // Both scan-code menu variants get the same label.
                                            case TriggerResponseTypeOption.Menu_ScanCode_Push:
                                            case TriggerResponseTypeOption.Menu_ScanCode_WaitMsg:
                                                triggerName = "扫描二维码";
                                                break;
                                            case TriggerResponseTypeOption.Menu_Pic_SysPhoto:
                                                triggerName = "打开摄像头";
                                                break;
                                            case TriggerResponseTypeOption.Menu_Pic_Photo_OR_Album:
                                                triggerName = "发送图片";
                                                break;
                                            case TriggerResponseTypeOption.Menu_Pic_WeiXin:
                                                triggerName = "微信相册";
                                                break;
                                            case TriggerResponseTypeOption.Menu_Location_Select:
                                                triggerName = "上报地理位置";
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    // The title changes when Keyword equals the name of
                                    // TriggerResponseTypeOption.Chat, independently of the label
                                    // chosen from MsgKey.
                                    if (msgModel.Keyword.Equals(TriggerResponseTypeOption.Chat.ToString()))
                                        replyTitle = "呼叫客服";
                                    // The header shows the title, the bracketed trigger label in
                                    // blue and MessageTime as 24-hour HH:mm:ss (for example
                                    // 14:05:09), followed by the reply body.
                                    sb.Append("<div class=\"dialoguePart\"><p class=\"sendMsgTitle\">" + replyTitle + "&nbsp;&nbsp;<span style='color:#048ed6'>[" + triggerName + "]</span>&nbsp;&nbsp;" + msgModel.MessageTime.ToString("HH:mm:ss") + "&nbsp;&nbsp;</p><div class=\"dialogueCont\">" + autoReplyHtml + "</div></div>" + DivClearStyle + "");
                                    // Skips the MsgType switch so the reply is not emitted a
                                    // second time.
                                    continue;
                                }
                            case ActionTypeOption.ReceiveMessage:
                            case ActionTypeOption.ReceiveEventMessage:
                            case ActionTypeOption.ReceiveWebEventMessage:
                            default:
                                continue;
                        }
                        string senderName = string.Empty;
                        if (msgModel.ActionType != ActionTypeOption.ResponseMessage)
                            senderName = msgModel.ActionType.ToString();
                        // Only SendMessage and SystemMessage entries reach this point.
                        string wxMsgHtml = GetReceiveMessageHtml(appID, clientID, msgModel, false, false);

                        // text, session-entry and media types get a plain block with a 10px top
                        // margin. ReadNews and CloseNews get an action header. link, location,
                        // music, file, news, CustomMass, Menu_TextKey and KFCreateSession get an
                        // unmargined block. Any other type emits nothing.
                        switch (msgModel.MsgType)
                        {
                            case MsgTypeOption.text:
                                //客户发送                                
                                sb.Append("<div class=\"dialoguePart\" style='margin-top:10px;'>" + wxMsgHtml + "</div>" + DivClearStyle + "");
                                break;
                            case MsgTypeOption.ReadNews:
                            case MsgTypeOption.CloseNews:
                                // CloseNews only swaps the bracketed label; both types use the
                                // same header layout as the auto-reply block.
                                string msgTypeStr = "访客阅读";
                                if (msgModel.MsgType == MsgTypeOption.CloseNews)
                                    msgTypeStr = "访客关闭";                               
                                sb.Append("<div class=\"dialoguePart\"><p class=\"sendMsgTitle\">访客操作&nbsp;&nbsp;<span style='color:#048ed6'>[" + msgTypeStr + "]</span>&nbsp;&nbsp;" + msgModel.MessageTime.ToString("HH:mm:ss") + "&nbsp;&nbsp;</p><div class=\"dialogueCont\">" + wxMsgHtml + "</div></div>" + DivClearStyle + "");
                                break;           
                            case MsgTypeOption.EnterSession:
                            case MsgTypeOption.WebSessionSource:
                                sb.Append("<div class=\"dialoguePart\" style='margin-top:10px;'>" + wxMsgHtml + "</div>" + DivClearStyle + "");
                                break;
                            case MsgTypeOption.image:
                            case MsgTypeOption.voice:
                            case MsgTypeOption.video:
                            case MsgTypeOption.shortvideo:
                                sb.Append("<div class=\"dialoguePart\" style='margin-top:10px;'>" + wxMsgHtml + "</div>" + DivClearStyle + "");
                                break;
                            case MsgTypeOption.link:
                            case MsgTypeOption.location:
                            case MsgTypeOption.music:
                            case MsgTypeOption.file:
                            case MsgTypeOption.news:
                            case MsgTypeOption.CustomMass:
                            case MsgTypeOption.Menu_TextKey:
                            case MsgTypeOption.KFCreateSession:
                                sb.Append("<div class=\"dialoguePart\">" + wxMsgHtml + "</div>" + DivClearStyle + "");
                                break;
                            default:
                                break;
                        }
                    }
                    // The divider is added once, after all messages, and only when the list was
                    // non-empty.
                    if (isHisConversation)
                    {
                        // Only the date part of startTime is shown, formatted yyyy-MM-dd with no
                        // time of day.
                        string hisConversationStartTimeBl = startTime.ToString("yyyy-MM-dd");
                        string hisConversationBl = "<div style='border-bottom:1px solid #ccc;margin:15px 5px 0 5px;'></div>";
                        // The grey line is drawn first, then the date paragraph is pulled up 10px
                        // over it with a background fill, so the date sits centred across the
                        // line.
                        sb.Append("<div style=\"margin-top:5px;text-align:center;zoom:1\">"+hisConversationBl+"<p style='font-size:12px;text-align:center;color:#ccc;width:80px;margin:-10px auto 0 auto;background:#f7f7f7'>"+hisConversationStartTimeBl+"</p></div>"+DivClearStyle+"");
                    }  
                     
                }               
            }
            catch (Exception ex)
            {
                // The exception is recorded and swallowed, so callers never see it and receive
                // whatever HTML was appended before the failure.
                MyException.Record(ex);
            }            
            return sb.ToString();
        }


    }
}
