/*
 * Turns one stored WeChat history message into an HTML fragment built from inline-styled markup,
 * as one method of the partial ConvertWeiXinMessage class. GetReceiveMessageHtmlNew switches on
 * Message.MsgType and, where needed, parses Message.Content into the matching model. It resolves
 * local media through MediaMsgManager and appends the markup to a StringBuilder that it returns.
 * Icons, placeholders and error images are absolute paths under the application base directory.
 * Several anchors carry hrefs built from message IDs or data with suffixes such as .voice, .video,
 * .location and .qrcode rather than web addresses. Files, news and template messages are handed to
 * MsgHtmlConverter, and any exception is recorded rather than thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Net;
using WeldeRio.Utility;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.ConvertEntity;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel.MessageModel.ReceiveMessageModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.QrcodeModel;
using MineTec.CompanyModel;
using MineTec.ShellBLL;
using System.Drawing;
using System.Text.RegularExpressions;


namespace MineTec.CommunicationBLL.Manage
{
    //转换聊天消息
    public partial class ConvertWeiXinMessage
    {     
        /// <summary>
        /// 获取收到的消息(新版)
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        private string GetReceiveMessageHtmlNew(string AppID, string ClientID, WeiXinHistoryMessageInFo Message, bool isSendMsg, bool noTip = false)
        {
            // Collects the markup for this single message. Each case appends at most one fragment,
            // and always as its last step, so the result is empty for MsgTypeOption.Event or when
            // an exception is thrown before that append.
            StringBuilder sb_html = new StringBuilder();
            // The whole switch runs inside this try. If parsing Content, resolving a file or
            // building a string fails, the catch below records the exception and the method still
            // returns, usually with an empty string.
            try
            {
                //展示内容
                switch (Message.MsgType)
                {
                    //文本
                    case MsgTypeOption.text:
                        {
                            // Text path: the content goes through ReplaceWXSymbol and is wrapped
                            // in a bubble div. Phone-like numbers inside it are then highlighted,
                            // and newlines are turned into <br/> last.
                            string msgStr = "";
                            // isSendMsg picks the bubble: msg_send with the self_ corner images,
                            // or msg_receive with the client_ corner images.
                            if (isSendMsg)
                            {
                                // Both noTip branches assign the same value, so noTip does not
                                // change text output.
                                if (noTip)
                                {
                                    msgStr = ReplaceWXSymbol(Message.Content);
                                }
                                else
                                {
                                    msgStr = ReplaceWXSymbol(Message.Content);
                                }

                                // The corner images are absolute file-system paths built from the
                                // base directory, so they only resolve where the img folder sits
                                // beside the application.
                                string self_up_left_path = AppDomain.CurrentDomain.BaseDirectory + @"img\self_up_left.png";
                                string self_down_left_path = AppDomain.CurrentDomain.BaseDirectory + @"img\self_down_left.png";
                                string self_down_right_path = AppDomain.CurrentDomain.BaseDirectory + @"img\self_down_right.png";
                                // The bubble is closed and followed by a clearing div so that the
                                // next message starts below it rather than beside it.
                                msgStr = "<div class=\"msg_send\"><img src=\"" + self_up_left_path + "\" class=\"msg_send_top_left\"/><img src=\"" + self_down_left_path + "\" class=\"msg_send_bottom_left\"/><img src=\"" + self_down_right_path + "\" class=\"msg_send_bottom_right\"/>" + msgStr + "</div><div style='clear:both;'></div>";

                            }
                            else
                            {
                                if (noTip)
                                {
                                    msgStr = ReplaceWXSymbol(Message.Content);
                                }
                                else
                                {
                                    msgStr = ReplaceWXSymbol(Message.Content);
                                }

                                // The receive bubble differs from the send bubble only in its
                                // class names and its client_ corner images.
                                string client_up_right_path = AppDomain.CurrentDomain.BaseDirectory + @"img\client_up_right.png";
                                string client_down_left_path = AppDomain.CurrentDomain.BaseDirectory + @"img\client_down_left.png";
                                string client_down_right_path = AppDomain.CurrentDomain.BaseDirectory + @"img\client_down_right.png";
                                msgStr = "<div class=\"msg_receive\"><img src=\"" + client_up_right_path + "\" class=\"msg_receive_top_right\"/><img src=\"" + client_down_left_path + "\" class=\"msg_receive_bottom_left\"/><img src=\"" + client_down_right_path + "\" class=\"msg_receive_bottom_right\"/>" + msgStr + "</div><div style='clear:both;'></div>";
                            }
                            // Finds runs of text between tags that contain a phone-like number,
                            // optionally enclosed in an <a ...> and </a> pair. The run needs at
                            // least one non-angle character on each side of the number. So "call
                            // 13812345678 now" matches, but a message that is only the number,
                            // with tags directly against it, does not. The matches are taken from
                            // msgStr as it stands here, before any replacement.
                            foreach (Match m in Regex.Matches(msgStr, @"(\<a.+\>)?([^\<\>]+[1]+[3-9]+\d{9}[^\<\>]+)(\</a\>)?"))
                            {
                                // Checks whether the matched run holds an anchor whose inner text
                                // contains a digit. If there is none, the run is handled as plain
                                // text.
                                var matches = Regex.Matches(m.Value, @"\<a.+\>(.+\d.+)\</a\>");
                                if (matches.Count == 0)
                                {
                                    // The number pattern is one or more 1s, one or more digits
                                    // from 3 to 9, then nine digits. For 13812345678 the engine
                                    // backtracks so that [3-9]+ takes only the 3 and \d{9} takes
                                    // 812345678, matching all 11 digits. Each number found is
                                    // replaced at every occurrence in msgStr, not only inside this
                                    // run.
                                    foreach (Match sm in Regex.Matches(m.Value, @"[1]+[3-9]+\d{9}"))
                                        msgStr = msgStr.Replace(sm.Value, "<label style=font-size:16px;color:#00a8ff>" + sm.Value + "</label>");
                                    // continue skips the anchor handling below, which needs the
                                    // inner anchor match.
                                    continue;
                                }

                                // For an anchor, group 1 is the link text and group 0 is the whole
                                // <a ...>...</a> string. The index and length of group 1 mark
                                // where that text sits.
                                var linkStr = matches[0].Groups[1].Value;
                                var allStr = matches[0].Groups[0].Value;
                                var startIndex = matches[0].Groups[1].Index;
                                var matchCount = matches[0].Groups[1].Length;

                                Regex.Matches(linkStr, @"[1]+[3-9]+\d{9}");
                                // Numbers are wrapped only within the link text, so digits in the
                                // href or other attributes are left as they are.
                                string replaceValue = Regex.Replace(linkStr, @"[1]+[3-9]+\d{9}", x =>
                                                     {
                                                         return "<label style=font-size:16px;color:#00a8ff>" + x.Value + "</label>";
                                                     });

                                // The anchor is rebuilt as the text before the link text, the
                                // highlighted link text and the text after it. startIndex is
                                // measured in the run that was searched, and it lines up with
                                // allStr when the anchor begins that run, as the outer pattern
                                // arranges.
                                string beforeText = allStr.Substring(0, startIndex);
                                string afterText = allStr.Substring(startIndex + matchCount);

                                string newLink = beforeText + replaceValue + afterText;
                                // The original anchor string is replaced in msgStr by the rebuilt
                                // one.
                                msgStr = msgStr.Replace(allStr, newLink);
                            }
                            // Line breaks are converted after highlighting. CRLF is replaced first
                            // so that it becomes a single <br/> instead of a stray CR followed by
                            // <br/>, and a bare LF then becomes one <br/> as well.
                            sb_html.Append(msgStr.Replace("\r\n", "<br/>").Replace("\n", "<br/>"));
                            break;
                        }
                    //图片
                    case MsgTypeOption.image:
                        {
                            // Image path: Content is the media key for
                            // MediaMsgManager.GetLocalFile. A non-empty result means a local copy
                            // exists and is shown at its measured size. An empty result shows a
                            // loading placeholder instead.
                            string filePath = MediaMsgManager.GetLocalFile(AppID, ClientID, Message.Content);
                            if (!string.IsNullOrEmpty(filePath))
                            {
                                string ImgMedia = "";
                                try
                                {
                                    // GetImgSize returns the width then the height, used as
                                    // imgWH[0] and imgWH[1]. All four isSendMsg/noTip branches
                                    // below build the same bordered anchor, and both its href and
                                    // the img id are the local path.
                                    int[] imgWH = MediaMsgManager.GetImgSize(filePath);
                                    if (isSendMsg)
                                    {
                                        if (noTip)
                                        {
                                            ImgMedia = "<a style=\"border:1px solid #e2e2e2\" href=\"" + filePath + "\"><img style=\"margin:5px 0\" id=\"" + filePath + "\" src =\"" + filePath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            ImgMedia = "<a style=\"border:1px solid #e2e2e2\" href=\"" + filePath + "\"><img style=\"margin:5px 0\" id=\"" + filePath + "\" src =\"" + filePath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                    }
                                    else
                                    {
                                        if (noTip)
                                        {
                                            ImgMedia = "<a style=\"border:1px solid #e2e2e2\" href=\"" + filePath + "\"><img style=\"margin:5px 0\" id=\"" + filePath + "\" src =\"" + filePath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            ImgMedia = "<a style=\"border:1px solid #e2e2e2\" href=\"" + filePath + "\"><img style=\"margin:5px 0\" id=\"" + filePath + "\" src =\"" + filePath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // If measuring the image throws, a fixed 150 by 100 error
                                    // image from the base directory is shown instead, without the
                                    // border.
                                    int[] imgWH = new int[2] { 150, 100 };
                                    filePath = AppDomain.CurrentDomain.BaseDirectory + @"img\ImgError.jpg";
                                    filePath = new Uri(filePath).ToString();
                                    if (isSendMsg)
                                    {
                                        if (noTip)
                                        {
                                            ImgMedia = "<a href=\"" + filePath + "\"><img style=\"margin:5px 0\" id=\"" + filePath + "\" src =\"" + filePath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            ImgMedia = "<a href=\"" + filePath + "\"><img style=\"margin:5px 0\" id=\"" + filePath + "\" src =\"" + filePath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                    }
                                    else
                                    {
                                        if (noTip)
                                        {
                                            ImgMedia = "<a href=\"" + filePath + "\"><img style=\"margin:5px 0\" id=\"" + filePath + "\" src =\"" + filePath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            ImgMedia = "<a href=\"" + filePath + "\"><img style=\"margin:5px 0\" id=\"" + filePath + "\" src =\"" + filePath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                    }
                                }
                                sb_html.Append(ImgMedia);
                            }
                            else
                            {
                                // With no local file yet, a loading GIF is shown. The anchor id
                                // (the content plus Link), the href and the img id are all the
                                // HTML-encoded content, so these elements carry the media key.
                                Uri path = new Uri(AppDomain.CurrentDomain.BaseDirectory + @"\img\imgLoading.gif");
                                string ImgM = "";
                                if (isSendMsg)
                                {
                                    if (noTip)
                                    {
                                        ImgM = "<a id=\"" + WebUtility.HtmlEncode(Message.Content) + "Link\" href=\"" + WebUtility.HtmlEncode(Message.Content) + "\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(Message.Content) + "\" src =\"" + path.ToString() + "\"/></a><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        ImgM = "<a id=\"" + WebUtility.HtmlEncode(Message.Content) + "Link\" href=\"" + WebUtility.HtmlEncode(Message.Content) + "\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(Message.Content) + "\" src =\"" + path.ToString() + "\"/></a><div style='clear:both;'></div>";
                                    }
                                }
                                else
                                {
                                    if (noTip)
                                    {
                                        ImgM = "<a id=\"" + WebUtility.HtmlEncode(Message.Content) + "Link\" href=\"" + WebUtility.HtmlEncode(Message.Content) + "\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(Message.Content) + "\" src =\"" + path.ToString() + "\"/></a><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        ImgM = "<a id=\"" + WebUtility.HtmlEncode(Message.Content) + "Link\" href=\"" + WebUtility.HtmlEncode(Message.Content) + "\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(Message.Content) + "\" src =\"" + path.ToString() + "\"/></a><div style='clear:both;'></div>";
                                    }
                                }
                                sb_html.Append(ImgM);
                            }
                            break;
                        }
                    //声音
                    case MsgTypeOption.voice:
                        {

                            // Voice path: Content is parsed into VoiceMessageRecord. Its
                            // VoiceRecognition text, VoiceID and VoiceDuration shape the bubble.
                            string play_pic_href = AppDomain.CurrentDomain.BaseDirectory + @"img\play.png";
                            string voiceMedia = "";
                            VoiceMessageRecord voiceMsg = Message.Content.ToEntity<VoiceMessageRecord>();

                            /*-------------------语音识别-------------------------*/
                            string voice_recognition = voiceMsg.VoiceRecognition;
                            string span = string.Empty;
                            // Recognized text, when present, is shown in a span after the bubble.
                            // For AutoInviteGuestMessage and CoerceInviteGuestMessage it stays on
                            // the left; for every other action type it floats right.
                            if (!String.IsNullOrEmpty(voice_recognition))
                            {
                                if (Message.ActionType == ActionTypeOption.AutoInviteGuestMessage || Message.ActionType == ActionTypeOption.CoerceInviteGuestMessage)
                                {
                                    span = "<span style='margin-left:15px;'>" + voice_recognition + "</span>";
                                }
                                else
                                {
                                    span = "<span style='margin-left:15px;float:right'>" + voice_recognition + "</span>";
                                }
                            }
                            /*-------------------语音识别-------------------------*/

                            string voiceId = voiceMsg.VoiceID;
                            // The duration is cast to int, and any value of zero or less becomes
                            // 1. rateVoice keeps this value for the seconds label, while rate is
                            // clamped to 60 for the width. A 90-second clip therefore shows 90 but
                            // is drawn as wide as a 60-second one.
                            int rate = (int)voiceMsg.VoiceDuration > 0 ? (int)voiceMsg.VoiceDuration : 1;
                            int rateVoice = rate;
                            // rateMax and rateMin are fixed pixel widths added on both sides of
                            // the variable middle segment.
                            int rateMax = 22;
                            int rateMin = 13;
                            if (rate > 60)
                            {
                                rate = 60;
                            }
                            int rateX = 0;
                            // The middle width in pixels depends on the band: under 5 it is 30+2r,
                            // from 5 to 9 it is 40+r, from 10 to 29 it is 60+r, and from 30 to 60
                            // it is 90+r. For example, 3 s gives 36, 7 s gives 47, 20 s gives 80
                            // and 60 s gives 150. Widths jump at the band edges: 4 s is 38 while 5
                            // s is 45, and 9 s is 49 while 10 s is 70.
                            if (rate < 5) { rateX = 30 + rate * 2; } else if (rate < 10) { rateX = 30 + rate * 2 + (10 - rate); } else if (rate < 30) { rateX = 30 + rate * 2 + (30 - rate); } else { rateX = 30 + rate * 2 + (60 - rate); }

                            MediaMsgManager.GetLocalFile(AppID, ClientID, voiceId);
                            // The play anchor's href is the message ID plus .voice, and the icon's
                            // id is the message ID, not a file path.
                            string link_voice = "<a href =\"" + Message.ID + ".voice\"><img id =\"" + Message.ID + "\" src=\"" + play_pic_href + "\"/></a>";
                            // The same split as the recognition span: invite messages use
                            // audioDiv, and every other action type uses audioDiv_right.
                            string voiceDivClass = Message.ActionType == ActionTypeOption.AutoInviteGuestMessage || Message.ActionType == ActionTypeOption.CoerceInviteGuestMessage ? "audioDiv" : "audioDiv_right";
                            // The outer width is rateMax + rateX + rateMin, so a 3-second clip is
                            // 22 + 36 + 13 = 71 px. The seconds label has the id messageID plus
                            // Text. All four branches build the same markup, ending with
                            // DivClearStyle.
                            if (isSendMsg)
                            {
                                if (noTip)
                                {
                                    voiceMedia = "<div class=\"" + voiceDivClass + "\" style=\"margin-top:4px;width:" + (rateMax + rateX + rateMin) + "px\"><div class=\"autioIco\">" + link_voice + "</div><div class=\"audioContent\"  id=\"audioContent\"><div class=\"conMiddle\" style=\"width:" + rateX + "px\"></div><div class=\"conRight\"></div><span id=\"" + Message.ID + "Text\" style=\"position: absolute; right: 15px; top: 0px\">" + rateVoice + "</span><span style=\"position: absolute; right: 8px; top: 0px\">\"</span></div><div style='clear:both;'></div></div><div style='clear:both;'></div>" + span + DivClearStyle;
                                }
                                else
                                {
                                    voiceMedia = "<div class=\"" + voiceDivClass + "\" style=\"margin-top:4px;width:" + (rateMax + rateX + rateMin) + "px\"><div class=\"autioIco\">" + link_voice + "</div><div class=\"audioContent\"  id=\"audioContent\"><div class=\"conMiddle\" style=\"width:" + rateX + "px\"></div><div class=\"conRight\"></div><span id=\"" + Message.ID + "Text\" style=\"position: absolute; right: 15px; top: 0px\">" + rateVoice + "</span><span style=\"position: absolute; right: 8px; top: 0px\">\"</span></div><div style='clear:both;'></div></div><div style='clear:both;'></div>" + span + DivClearStyle;
                                }
                            }
                            else
                            {
                                if (noTip)
                                {
                                    voiceMedia = "<div class=\"" + voiceDivClass + "\" style=\"margin-top:4px;width:" + (rateMax + rateX + rateMin) + "px\"><div class=\"autioIco\">" + link_voice + "</div><div class=\"audioContent\"  id=\"audioContent\"><div class=\"conMiddle\" style=\"width:" + rateX + "px\"></div><div class=\"conRight\"></div><span id=\"" + Message.ID + "Text\" style=\"position: absolute; right: 15px; top: 0px\">" + rateVoice + "</span><span style=\"position: absolute; right: 8px; top: 0px\">\"</span></div><div style='clear:both;'></div></div><div style='clear:both;'></div>" + span + DivClearStyle;
                                }
                                else
                                {
                                    voiceMedia = "<div class=\"" + voiceDivClass + "\" style=\"margin-top:4px;width:" + (rateMax + rateX + rateMin) + "px\"><div class=\"autioIco\">" + link_voice + "</div><div class=\"audioContent\"  id=\"audioContent\"><div class=\"conMiddle\" style=\"width:" + rateX + "px\"></div><div class=\"conRight\"></div><span id=\"" + Message.ID + "Text\" style=\"position: absolute; right: 15px; top: 0px\">" + rateVoice + "</span><span style=\"position: absolute; right: 8px; top: 0px\">\"</span></div><div style='clear:both;'></div></div><div style='clear:both;'></div>" + span + DivClearStyle;
                                }
                            }
                            sb_html.Append(voiceMedia);

                            break;
                        }
                    //视频小视频
                    case MsgTypeOption.video:
                    case MsgTypeOption.shortvideo:
                        {
                            // Video and short video share one path, whose main work is finding a
                            // thumbnail path. Where that path comes from depends on the action
                            // type.
                            string ThumbID = string.Empty;
                            string thumb_path = string.Empty;
                            string play_pic = AppDomain.CurrentDomain.BaseDirectory + @"img\videoplay.png";
                            // Mass, inform and send actions carry a VideoMessageTemplateModel in
                            // Content. Any other action type is read as a received video record.
                            if (Message.ActionType == ActionTypeOption.CustomMassMessage
                                || Message.ActionType == ActionTypeOption.InformMessage
                                || Message.ActionType == ActionTypeOption.SendMessage)
                            {
                                // When ResultCode is BroadcastHost, the content is decoded with
                                // ToDecode using the default CodingTypeOption. The thumbnail is
                                // then the material folder for Message.AppID plus MediaID and
                                // .jpg. Note that the material path uses Message.AppID, while
                                // local lookups use the AppID parameter.
                                if (Message.ResultCode == "BroadcastHost")
                                {
                                    VideoMessageTemplateModel wxTemplateMessage = new VideoMessageTemplateModel();
                                    wxTemplateMessage.ToDecode<VideoMessageTemplateModel>(Message.Content, default(CodingTypeOption));
                                    ThumbID = wxTemplateMessage.ThumbID;
                                    thumb_path = ShellBllGlobal.GetWeiXinMaterialPath(Message.AppID) + wxTemplateMessage.MediaID + ".jpg";
                                }
                                else
                                {
                                    VideoMessageTemplateModel wxTemplateMessage = Message.Content.ToEntity<VideoMessageTemplateModel>();
                                    ThumbID = wxTemplateMessage.ThumbID;
                                    // A MediaID without a dot is mapped to MediaID.jpg in the
                                    // material folder. A MediaID with a dot falls back to the
                                    // local file for ThumbID. Material paths end in .jpg and so
                                    // are never empty, which means the loading placeholder only
                                    // appears when GetLocalFile returns an empty string.
                                    if (!wxTemplateMessage.MediaID.Contains("."))
                                    {
                                        thumb_path = ShellBllGlobal.GetWeiXinMaterialPath(Message.AppID) + wxTemplateMessage.MediaID + ".jpg";
                                    }
                                    else
                                    {
                                        thumb_path = MediaMsgManager.GetLocalFile(AppID, ClientID, ThumbID);
                                    }
                                }
                            }
                            else
                            {
                                // Received videos use VideoThumbID from
                                // ReceiveVideoMessageRecordModel as the key for the local
                                // thumbnail.
                                ReceiveVideoMessageRecordModel wxVideoMsg = Message.Content.ToEntity<ReceiveVideoMessageRecordModel>();
                                ThumbID = wxVideoMsg.VideoThumbID;
                                thumb_path = MediaMsgManager.GetLocalFile(AppID, ClientID, ThumbID);
                            }
                            // With a thumbnail, the anchor targets the message ID plus .video, and
                            // the play icon is placed over the image at top 30px, left 45px. The
                            // img id is the thumbnail path, and the four branches build identical
                            // markup.
                            if (!string.IsNullOrEmpty(thumb_path))
                            {
                                string VideoMedia = "";
                                if (isSendMsg)
                                {
                                    if (noTip)
                                    {
                                        VideoMedia = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + thumb_path + "\" class=\"maxWidthImg\" src =\"" + thumb_path + "\";/><img onload=\"fixPNG(this)\" style=\"position:absolute;top:30px;left:45px\" src=\"" + play_pic + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        VideoMedia = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + thumb_path + "\" class=\"maxWidthImg\" src =\"" + thumb_path + "\";/><img onload=\"fixPNG(this)\" style=\"position:absolute;top:30px;left:45px\" src=\"" + play_pic + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                }
                                else
                                {
                                    if (noTip)
                                    {
                                        VideoMedia = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + thumb_path + "\" class=\"maxWidthImg\" src =\"" + thumb_path + "\";/><img onload=\"fixPNG(this)\" style=\"position:absolute;top:30px;left:45px\" src=\"" + play_pic + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        VideoMedia = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + thumb_path + "\" class=\"maxWidthImg\" src =\"" + thumb_path + "\";/><img onload=\"fixPNG(this)\" style=\"position:absolute;top:30px;left:45px\" src=\"" + play_pic + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                }
                                sb_html.Append(VideoMedia);
                            }
                            else
                            {
                                // Without a thumbnail, the loading GIF stands in and the img id is
                                // the encoded ThumbID. The overlay icon here has no onload
                                // handler.
                                Uri path = new Uri(AppDomain.CurrentDomain.BaseDirectory + @"\img\imgLoading.gif");
                                string VideoM = "";
                                if (isSendMsg)
                                {
                                    if (noTip)
                                    {
                                        VideoM = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(ThumbID) + "\" class=\"maxWidthImg\" src =\"" + path.ToString() + "\";/><img style=\"position:absolute;top:30px;left:45px\" src=\"" + play_pic + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        VideoM = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(ThumbID) + "\" class=\"maxWidthImg\" src =\"" + path.ToString() + "\";/><img style=\"position:absolute;top:30px;left:45px\" src=\"" + play_pic + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                }
                                else
                                {
                                    if (noTip)
                                    {
                                        VideoM = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(ThumbID) + "\" class=\"maxWidthImg\" src =\"" + path.ToString() + "\";/><img style=\"position:absolute;top:30px;left:45px\" src=\"" + play_pic + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        VideoM = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(ThumbID) + "\" class=\"maxWidthImg\" src =\"" + path.ToString() + "\";/><img style=\"position:absolute;top:30px;left:45px\" src=\"" + play_pic + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                }
                                sb_html.Append(VideoM);
                            }
                            break;
                        }
                    //位置
                    case MsgTypeOption.location:
                        {
                            // Location path: Content becomes a ReceiveLocationMessageRecordModel.
                            // A Baidu static map URL is built from its latitude, longitude and
                            // scale, with 访客位置 as a label argument and a 500 by 240 size, while
                            // the shown image is scaled to 250 by 120.
                            ReceiveLocationMessageRecordModel wxLocation = Message.Content.ToEntity<ReceiveLocationMessageRecordModel>();
                            string location_url = WeldeRio.Utility.BaiduUtil.Map.GetBaiduStaticMap(wxLocation.Latitude, wxLocation.Longitude, wxLocation.Scale, "访客位置", "500", "240");
                            string label = WebUtility.HtmlEncode(wxLocation.Label);
                            string contentId = WebUtility.HtmlEncode(Message.Content);
                            // The href joins longitude, latitude and the label with &, then adds
                            // .location. For example, longitude 116.4, latitude 39.9 and the label
                            // Park give 116.4&amp;39.9&amp;Park.location in the markup, which
                            // reads back as 116.4&39.9&Park.location.
                            string href = WebUtility.HtmlEncode(wxLocation.Longitude + "&" + wxLocation.Latitude + "&") + label;
                            string MapMedia = "";
                            // noTip only moves the caption: margin-left is 8px with noTip and 0
                            // without. The caption is pulled up 27px over the bottom of the map
                            // image, and long labels are cut with an ellipsis.
                            if (noTip)
                            {
                                MapMedia = "<a href=\"" + href + ".location\"><img style=\"margin-top:4px;border:1px solid #ccc;width:250px;height:120px\" id=\"" + contentId + "\" class=\"maxWidthImg\" src =\"" + location_url + "\";/></a><p class=\"receTitle\" style=\"background:#000;color:#e9ebe9;opacity:0.7;filter:alpha(opacity=70);width:252px;display:block;overflow:hidden;margin-top:-27px;padding:5px;margin-left:8px;white-space:nowrap;text-overflow:ellipsis;\">" + label + "</p><div style='clear:both;'></div>";
                            }
                            else
                            {
                                MapMedia = "<a href=\"" + href + ".location\"><img style=\"margin-top:4px;border:1px solid #ccc;width:250px;height:120px\" id=\"" + contentId + "\" class=\"maxWidthImg\" src =\"" + location_url + "\";/></a><p class=\"receTitle\" style=\"background:#000;color:#e9ebe9;opacity:0.7;filter:alpha(opacity=70);width:252px;display:block;overflow:hidden;margin-top:-27px;padding:5px;margin-left:0;white-space:nowrap;text-overflow:ellipsis;\">" + label + "</p><div style='clear:both;'></div>";
                            }
                            sb_html.Append(MapMedia);
                            break;
                        }
                    //链接
                    case MsgTypeOption.link:
                        {
                            // Link path: the Url, Title and Description of
                            // ReceiveLinkMessageRecordModel are HTML-encoded into a 300px card
                            // with a fixed article icon. isSendMsg and noTip do not affect it.
                            string link_picHref = AppDomain.CurrentDomain.BaseDirectory + @"img\link_article.png";
                            ReceiveLinkMessageRecordModel linkMsg = new ReceiveLinkMessageRecordModel();
                            linkMsg.ToEntity<ReceiveLinkMessageRecordModel>(Message.Content);
                            string linkMedia = "<div style=\"margin:5px auto;padding:8px;border: 1px solid #e2e2e2;width:300px;overflow:hidden;border-radius:5px;\"><a style=\"text-decoration:none;color:#999999;\" href=\"" + WebUtility.HtmlEncode(linkMsg.Url) + "\"><img src=\"" + link_picHref + "\" style=\"float:left;margin-top:5px;margin-right:2px;width:40px;height:40px;vertical-align:middle;\"/><div style = \"float:right;width:235px;overflow:hidden;vertical-align:top;cursor:pointer\"><p style=\"color:#111111;font-size:14px;\">" + WebUtility.HtmlEncode(linkMsg.Title) + "</p><p style=\"word-wrap:break-word;word-break:break-all;margin-top:5px;letter-spacing:1px;max-height:50px;text-overflow:ellipsis;overflow:hidden\">" + WebUtility.HtmlEncode(linkMsg.Description) + "</p></div></a></div><div style='clear:both;'></div>";
                            sb_html.Append(linkMedia);
                            break;
                        }
                    //文件
                    case MsgTypeOption.file:
                        {
                            // Files and news articles are rendered by MsgHtmlConverter, which also
                            // receives the message time and noTip.
                            string fileMedia = MsgHtmlConverter.ConvertFile(Message.Content, Message.MessageTime, noTip);
                            sb_html.Append(fileMedia);
                            break;
                        }
                    //文章
                    case MsgTypeOption.news:
                        {
                            string newsMedia = MsgHtmlConverter.ConvertArticle(Message.Content, Message.MessageTime, noTip);
                            sb_html.Append(newsMedia);
                            break;
                        }
                    //发送图文
                    case MsgTypeOption.mpnews:
                        {
                            // Outgoing rich article: Title and Description pass through
                            // MsgHtmlConverter.HtmlConvert. ThumbUrl and SourceUrl are placed as
                            // given into a 200 by 75 card with a 40px thumbnail, and the title is
                            // cut with an ellipsis.
                            ArticleWebMessageTemplateModel wxTemplateMessage = new ArticleWebMessageTemplateModel();
                            wxTemplateMessage.ToEntity<ArticleWebMessageTemplateModel>(Message.Content);
                            string Title = MsgHtmlConverter.HtmlConvert(wxTemplateMessage.Title);
                            string ThumbUrl = wxTemplateMessage.ThumbUrl;
                            string Description = MsgHtmlConverter.HtmlConvert(wxTemplateMessage.Description);
                            string messageTime = Message.MessageTime.ToString("HH:mm:ss");
                            string SourceUrl = wxTemplateMessage.SourceUrl;
                            string ArticleMedia = "<div class='dialogueCont' style=\"font-size:12px;background:#fff;border:1px solid #ebebeb;width:200px;height:75px;overflow:hidden;padding:4px 8px\"><p style='font-size:12px;color:#111111;margin-bottom:2px;width:190px;overflow:hidden;text-overflow: ellipsis;white-space: nowrap;'>" + Title + "</p><a id=\"Article\" style=\"text-decoration:none;\" href=\"" + SourceUrl + "\"><img style=\"width:40px;height:40px\" src=\"" + ThumbUrl + "\"/></a><div style=\"word-wrap:break-word;word-break:break-all;width:155px;height:40px;overflow:hidden;margin-top:-40px;margin-left:45px;color:#b6b6b6;line-height:13px;\">" + Description + "</div></div>";
                            sb_html.Append(ArticleMedia);
                            break;
                        }
                    //访客发起对话
                    case MsgTypeOption.EnterSession:
                        {
                            // Session start and end are centered notices showing the raw content
                            // and the time in 24-hour HH:mm:ss.
                            string StartSession = "<div style=\"text-align:center;margin-top:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\">访客进入对话&nbsp;&nbsp;" + Message.Content + "&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            sb_html.Append(StartSession);
                            break;
                        }
                    //访客发起结束对话
                    case MsgTypeOption.LeaveSession:
                        {
                            string EndSession = "<div style=\"text-align:center;margin-top:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\">访客离开对话&nbsp;&nbsp;" + Message.Content + "&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            sb_html.Append(EndSession);
                            break;
                        }
                    //二维码
                    //扫码关注/扫码进入
                    case MsgTypeOption.SubscribeEvent:
                    case MsgTypeOption.ScanEvent:
                        {
                            // Subscribe and scan events share one path. scanMedia starts as a
                            // short label and is replaced by full markup in most branches. In the
                            // generic QR branch, that label is embedded in the card footer
                            // instead.
                            string scanMedia = Message.MsgType == MsgTypeOption.SubscribeEvent ? "扫码关注：" : "扫码进入：";
                            string qrcodeKind = "渠道二维码：";
                            string qrcodeTitle = "";
                            string qrcodeHref = "";
                            // With empty Content, the final else shows a plain notice with the
                            // default channel-code label and the empty content.
                            if (!string.IsNullOrEmpty(Message.Content))
                            {
                                QrcodeMessageTemplateModel qrcodeModel = new QrcodeMessageTemplateModel();
                                qrcodeModel.ToEntity<QrcodeMessageTemplateModel>(Message.Content);
                                // A QrcodeID of subscribe means a follow without a QR code, and it
                                // gets a simple notice.
                                if (qrcodeModel.QrcodeID == "subscribe")
                                {
                                    scanMedia = "<div style=\"text-align:center;margin-top:15px;margin-bottom:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:5px 10px;color:#333333;\"><span style=\"color:#5aabe4;\">访客关注</span>&nbsp;&nbsp;<span>搜索公众号或蓝色字关注</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                                }
                                else if (qrcodeModel.QrcodeID == "scansubscribe")
                                {
                                    // scansubscribe shows the default QR code image. It is cached
                                    // in the temp data folder under the name AppID followed by
                                    // scansubscribe.jpg. The cache is reused when the file has a
                                    // non-zero length; otherwise the image is downloaded and the
                                    // file is checked again.
                                    string scanType = qrcodeModel.IsSubscribe ? "扫码关注" : "扫码进入";
                                    string qrcodeImg = qrcodeModel.QrcodeUrl;
                                    string qrcodeFile = ShellBllGlobal.GetTempDataPath() + Message.AppID + qrcodeModel.QrcodeID + ".jpg";
                                    if (!string.IsNullOrEmpty(qrcodeFile) && FileHelper.GetFileLength(qrcodeFile) != 0)
                                    {
                                        qrcodeImg = new Uri(qrcodeFile).ToString();
                                    }
                                    else
                                    {
                                        // If the file is still missing or empty after the
                                        // download, qrcodeImg keeps the remote QrcodeUrl, so the
                                        // card points at the web address.
                                        HttpHelper.DownloadFile(qrcodeModel.QrcodeUrl, qrcodeFile, 0);
                                        if (!string.IsNullOrEmpty(qrcodeFile) && FileHelper.GetFileLength(qrcodeFile) != 0)
                                        {
                                            qrcodeImg = new Uri(qrcodeFile).ToString();
                                        }
                                    }
                                    string messageTime = Message.MessageTime.ToString("HH:mm:ss");
                                    scanMedia = "<div style=\"margin-top:15px;margin-bottom:10px;text-align:center;\"><div style=\"text-align:left;font-size:12px;background:#e0eafa;padding:5px 10px ;color:#8b8e93;width:200px;margin:0 auto;border:1px solid #e2e2e2;\"><img src='" + qrcodeImg + "' width='60' height='60' style=\"float:left;display:inline-block;margin-right:10px;\"/><div style=\"width:110px;float:right;overflow:hidden;text-align:left;\"><p style=\"width:110px;text-overflow:ellipsis;overflow:hidden;margin:0 0 5px 0;white-space:nowrap;font-size:12px;color:#00a8ff;\">" + scanType + "</p><p style=\"width:110px;text-overflow:ellipsis;overflow:hidden;margin:0 0 5px 0;white-space:nowrap;font-size:12px;color:#111111;\">[扫码]默认二维码</p><p style=\"width:110px;text-overflow:ellipsis;overflow:hidden;margin:0;white-space:nowrap;font-size:12px;\">" + messageTime + "</p></div></div></div><div style='clear:both;'></div>";
                                }
                                else
                                {
                                    // Generic QR codes: scanMedia becomes the follow-or-enter
                                    // label and the image is the bundled default QR icon. The link
                                    // is QrcodeID, with .perpetual added for QR_LIMIT_SCENE codes,
                                    // and .qrcode is appended in the markup.
                                    scanMedia = qrcodeModel.IsSubscribe ? "扫码关注：" : "扫码进入：";
                                    string qrcodeImg = AppDomain.CurrentDomain.BaseDirectory + @"img\defaultQRCode.png";
                                    qrcodeImg = new Uri(qrcodeImg).ToString();
                                    qrcodeTitle = qrcodeModel.Title;
                                    string perpetual = qrcodeModel.QrcodeType == QrcodeTypeOption.QR_LIMIT_SCENE ? ".perpetual" : "";
                                    qrcodeHref = qrcodeModel.QrcodeID + perpetual;
                                    // The Default relation type is labelled as a channel code and
                                    // every other type as a fan code. A title containing [扫码]未知
                                    // overrides both with an unknown-code label.
                                    qrcodeKind = qrcodeModel.RelationType == QrcodeRelationTypeOption.Default ? "渠道二维码：" : "粉丝二维码：";
                                    if (qrcodeTitle.Contains("[扫码]未知"))
                                    {
                                        qrcodeKind = "未知二维码 : ";
                                    }
                                    if (!string.IsNullOrEmpty(qrcodeImg))
                                    {
                                        string title = qrcodeModel.Title;
                                        string groupID = qrcodeModel.RelationGroupID;
                                        string userID = qrcodeModel.RelationUserID;
                                        // A missing title, group or user value is replaced with 无
                                        // before the lengths are measured.
                                        if (string.IsNullOrEmpty(title) || "" == title)
                                        {
                                            title = "无";
                                        }
                                        if (string.IsNullOrEmpty(groupID) || "" == groupID)
                                        {
                                            groupID = "无";
                                        }
                                        if (string.IsNullOrEmpty(userID) || "" == userID)
                                        {
                                            userID = "无";
                                        }
                                        // Each length is the UTF-16 code-unit count (Unicode bytes
                                        // divided by 2) plus 5, so every character is treated as
                                        // the same width.
                                        double titleLength = Math.Ceiling(Encoding.Unicode.GetBytes(title).Length / 2d) + 5d;
                                        double groupLength = Math.Ceiling(Encoding.Unicode.GetBytes(groupID).Length / 2d) + 5d;
                                        double userLength = Math.Ceiling(Encoding.Unicode.GetBytes(userID).Length / 2d) + 5d;
                                        // The longest of the three lengths is clamped to the range
                                        // 19 to 30. Multiplying by 12.5 px gives the text width,
                                        // and adding 72 px gives the box. For example, an
                                        // 8-character title (13), 无 (6) and a 20-character user ID
                                        // (25) give 25, so the text is 312.5 px and the box 384.5
                                        // px. Strings longer than 25 characters hit the cap at 375
                                        // and 447 px.
                                        double maxLength = Math.Max(Math.Max(titleLength, groupLength), userLength);
                                        if (maxLength > 30d)
                                        {
                                            maxLength = 30d;
                                        }
                                        else if (maxLength < 19d)
                                        {
                                            maxLength = 19d;
                                        }
                                        double textWidth = maxLength * 12.5;
                                        double boxWidth = textWidth + 72d;
                                        // The card shows the QR icon linked to qrcodeHref.qrcode,
                                        // then the kind and title, then the owning service user
                                        // from userID. The footer holds the scanMedia label, the
                                        // time and a 查看更多 link to the same href.
                                        scanMedia = "<div style=\"margin-top:15px;margin-bottom:10px;text-align:center;\"><div style=\"text-align:left;font-size:12px;background:#e0eafa;padding:10px ;color:#8b8e93;width:" + boxWidth + "px;margin:0 auto;border:1px solid #e2e2e2;\"><a href='" + qrcodeHref + ".qrcode'><img src='" + qrcodeImg + "' width='40' height='40' style=\"float:left;display:inline-block;margin-right:3px;\"/></a><div style=\"width:" + textWidth + "px;float:right;overflow:hidden;text-align:left;\"><p style=\"width:" + textWidth + "px;text-overflow:ellipsis;overflow:hidden;margin:0 0 5px 0;white-space:nowrap;font-size:12px;\"><span style=\"color:#5aabe4;\">" + qrcodeKind + "</span><span>" + qrcodeTitle + "</span></p><p style=\"width:" + textWidth + "px;text-overflow:ellipsis;overflow:hidden;margin:0;white-space:nowrap;font-size:12px;\">所属客服：<span>" + userID + "</span></p></div></div><div style=\"text-align:left;font-size:12px;background:#ffffff;padding:5px 10px;color:#999999;width:" + boxWidth + "px;margin:0 auto;border:1px solid #e2e2e2;border-top:none;position:relative;\"><p style=\"white-space:nowrap;font-size:12px;display:inline;\">" + scanMedia + "<span>" + Message.MessageTime.ToString("HH:mm:ss") + "</span></p><a href=\"" + qrcodeHref + ".qrcode\" style=\"color:00a8ff;position:absolute;right: 10px;\">查看更多</a></div></div><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        scanMedia = "<div style=\"text-align:center;margin-top:15px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:10px;color:#333333;\"><span style=\"color:#5aabe4;\">" + qrcodeKind + "</span>&nbsp;&nbsp;<span>" + qrcodeModel.Title + "</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                                    }
                                }
                            }
                            else
                            {
                                scanMedia = "<div style=\"text-align:center;margin-top:15px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:10px;color:#333333;\"><span style=\"color:#5aabe4;\">" + qrcodeKind + "</span>&nbsp;&nbsp;<span>" + Message.Content + "</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            }
                            sb_html.Append(scanMedia);
                            break;
                        }
                    //取消关注
                    case MsgTypeOption.UnSubscribeEvent:
                        {
                            // Unsubscribe is a fixed notice that the visitor unfollowed and the
                            // session is closed; only the time varies.
                            string unsubscribeMedia = "<div style=\"text-align:center;margin-top:15px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\"><span style=\"color:red;\">访客取消关注</span>&nbsp;&nbsp;<span>对话已关闭</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            sb_html.Append(unsubscribeMedia);
                            break;
                        }
                    //菜单操作
                    case MsgTypeOption.Menu_ClickEvent:
                    case MsgTypeOption.Menu_ViewEvent:
                    case MsgTypeOption.Menu_ScanCode_Push:
                    case MsgTypeOption.Menu_ScanCode_WaitMsg:
                    case MsgTypeOption.Menu_Pic_SysPhoto:
                    case MsgTypeOption.Menu_Pic_Photo_OR_Album:
                    case MsgTypeOption.Menu_Pic_WeiXin:
                    case MsgTypeOption.Menu_Location_Select:
                        {
                            // All eight menu event types share one notice showing the raw content
                            // and the time.
                            string menuMedia = "<div style=\"text-align:center;margin-top:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\">用户操作菜单&nbsp;&nbsp;" + Message.Content + "&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            sb_html.Append(menuMedia);
                            break;
                        }
                    //模板消息
                    case MsgTypeOption.TemplateMessage:
                        {
                            // Template messages are rendered entirely by
                            // MsgHtmlConverter.ConvertTemplate.
                            sb_html.Append(MsgHtmlConverter.ConvertTemplate(Message.Content));
                            break;
                        }
                    // Generic events append nothing, so the method returns an empty string for
                    // them.
                    case MsgTypeOption.Event:
                        {
                            break;
                        }
                    //小程序
                    case MsgTypeOption.miniprogrampage:
                        {
                            // Mini program card: ThumbUrl is the key for the local thumbnail, and
                            // Title is HTML-encoded. A local file gives a titled card with a 小程序
                            // caption; otherwise a loading GIF is shown.
                            string Media = string.Empty;
                            MiniprogramPageTemplateModel model = new MiniprogramPageTemplateModel();
                            model.ToEntity<MiniprogramPageTemplateModel>(Message.Content);

                            string imgPath = MediaMsgManager.GetLocalFile(AppID, ClientID, model.ThumbUrl);
                            string thumbTitle = WebUtility.HtmlEncode(model.Title);

                            if (!string.IsNullOrEmpty(imgPath))
                            {
                                string ImgMedia = "";
                                try
                                {
                                    // The size is fixed at 150 by 100 rather than measured. On the
                                    // send side the thumbnail has no margin, on the receive side
                                    // it gets margin:5px 0, and noTip changes nothing.
                                    int[] imgWH = new int[2] { 150, 100 };
                                    if (isSendMsg)
                                    {
                                        if (noTip)
                                        {
                                            ImgMedia = "<a style=\"color:#111111;border:1px solid #e2e2e2;padding:5px 10px 0;display:inline-block;\" href=\"" + imgPath + "\"><p>" + thumbTitle + "</p><img  id=\"" + imgPath + "\" src =\"" + imgPath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            ImgMedia = "<a style=\"color:#111111;border:1px solid #e2e2e2;padding:5px 10px 0;display:inline-block;\" href=\"" + imgPath + "\"><p>" + thumbTitle + "</p><img  id=\"" + imgPath + "\" src =\"" + imgPath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                        }
                                    }
                                    else
                                    {
                                        if (noTip)
                                        {
                                            ImgMedia = "<a style=\"color:#111111;border:1px solid #e2e2e2;padding:5px 10px 0;display:inline-block;\" href=\"" + imgPath + "\"><p>" + thumbTitle + "</p><img style=\"margin:5px 0\" id=\"" + imgPath + "\" src =\"" + imgPath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            ImgMedia = "<a style=\"color:#111111;border:1px solid #e2e2e2;padding:5px 10px 0;display:inline-block;\" href=\"" + imgPath + "\"><p>" + thumbTitle + "</p><img style=\"margin:5px 0\" id=\"" + imgPath + "\" src =\"" + imgPath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // On an exception, the card is replaced by the bare 150 by 100
                                    // error image as a file URI, without the title or the 小程序
                                    // caption.
                                    int[] imgWH = new int[2] { 150, 100 };
                                    imgPath = AppDomain.CurrentDomain.BaseDirectory + @"img\ImgError.jpg";
                                    imgPath = new Uri(imgPath).ToString();
                                    if (isSendMsg)
                                    {
                                        if (noTip)
                                        {
                                            ImgMedia = "<a href=\"" + imgPath + "\"><img style=\"margin:5px 0\" id=\"" + imgPath + "\" src =\"" + imgPath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            ImgMedia = "<a href=\"" + imgPath + "\"><img style=\"margin:5px 0\" id=\"" + imgPath + "\" src =\"" + imgPath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                    }
                                    else
                                    {
                                        if (noTip)
                                        {
                                            ImgMedia = "<a href=\"" + imgPath + "\"><img style=\"margin:5px 0\" id=\"" + imgPath + "\" src =\"" + imgPath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            ImgMedia = "<a href=\"" + imgPath + "\"><img style=\"margin:5px 0\" id=\"" + imgPath + "\" src =\"" + imgPath + "\" width=\"" + imgWH[0] + "\"" + ";" + "height=\"" + imgWH[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                    }
                                }
                                Media = ImgMedia;
                            }
                            else
                            {
                                // The loading placeholder keeps the title and caption. It uses the
                                // raw ThumbUrl for the anchor id (plus Link), the href and the img
                                // id.
                                Uri path = new Uri(AppDomain.CurrentDomain.BaseDirectory + @"\img\imgLoading.gif");
                                string ImgM = "";
                                if (isSendMsg)
                                {
                                    if (noTip)
                                    {
                                        ImgM = "<a id=\"" + model.ThumbUrl + "Link\" href=\"" + model.ThumbUrl + "\" style=\"color:#111111;padding:5px 10px 0;display:inline-block;\"><p>" + thumbTitle + "</p><img style=\"margin:5px 0\" id=\"" + model.ThumbUrl + "\" src =\"" + path.ToString() + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\" >小程序</p></p></a><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        ImgM = "<a id=\"" + model.ThumbUrl + "Link\" href=\"" + model.ThumbUrl + "\" style=\"color:#111111;padding:5px 10px 0;display:inline-block;\"><p>" + thumbTitle + "</p><img style=\"margin:5px 0\" id=\"" + model.ThumbUrl + "\" src =\"" + path.ToString() + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                    }
                                }
                                else
                                {
                                    if (noTip)
                                    {
                                        ImgM = "<a id=\"" + model.ThumbUrl + "Link\" href=\"" + model.ThumbUrl + "\" style=\"color:#111111;padding:5px 10px 0;display:inline-block;\"><p>" + thumbTitle + "</p><img style=\"margin:5px 0\" id=\"" + model.ThumbUrl + "\" src =\"" + path.ToString() + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        ImgM = "<a id=\"" + model.ThumbUrl + "Link\" href=\"" + model.ThumbUrl + "\" style=\"color:#111111;padding:5px 10px 0;display:inline-block;\"><p>" + thumbTitle + "</p><img style=\"margin:5px 0\" id=\"" + model.ThumbUrl + "\" src =\"" + path.ToString() + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                    }
                                }
                                Media = ImgM;
                            }
                            sb_html.Append(Media);
                            break;
                        }
                    // Any other type is shown as a visitor-action notice with the raw content and
                    // the time.
                    default:
                        {
                            string prompt = "<div style=\"text-align:center;margin-top:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\"><span style=\"color:#5aabe4;\">访客操作</span>&nbsp;&nbsp;<span>"
                                            + Message.Content + "</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            sb_html.Append(prompt);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded through MyException.Record and not rethrown, so
                // callers get back whatever markup was appended before the failure.
                WeldeRio.Utility.MyException.Record(ex);
            }
            // Returns the fragment for this one message; the caller gets an empty string when no
            // case appended anything.
            return sb_html.ToString();
        }
    }
}
