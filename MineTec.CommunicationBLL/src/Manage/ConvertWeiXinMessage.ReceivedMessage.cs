/*
 * Renders one stored WeChat message as an HTML fragment, choosing the markup by MsgType. It
 * handles text with highlighted mobile numbers, images, voice bars, video thumbnails, static map
 * snapshots, link and article cards, mini-program cards, QR scan and follow notices, and centered
 * notices for session and menu events. Media are resolved to local files through MediaMsgManager
 * or ShellBllGlobal paths. A loading or error image from the application's img folder stands in
 * when a file is missing or unreadable. Any exception is logged and the text appended so far is
 * returned.
 */
using System;
using System.Web;
using System.Net;
using System.Text;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.MessageModel.ReceiveMessageModel;
using MineTec.WeiXinModel.QrcodeModel;
using WeldeRio.Utility;
using static WeldeRio.Utility.BaiduUtil;
using MineTec.WeiXinModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using MineTec.ShellBLL;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationBLL.Manage
{
    public partial class ConvertWeiXinMessage
    {
        /// <summary>
        /// AppID and ClientID are used only to locate media files; Message supplies MsgType,
        /// Content, ID, ActionType, ResultCode and MessageTime. For text, image, voice and video,
        /// isSendMsg picks the sendTipIcon or receTipIcon label and noTip true drops it. Location,
        /// mini-program, card and notice types ignore one or both flags.
        /// </summary>
        private string GetReceiveMessageHtml(string AppID, string ClientID, WeiXinHistoryMessageInFo Message, bool isSendMsg, bool noTip = false)
        {

            StringBuilder sb = new StringBuilder();
            // The whole switch runs in one try block, and each case appends to sb only as its
            // final step. A parse or markup exception therefore normally leaves sb empty for this
            // message.
            try
            {
                switch (Message.MsgType)
                {
                    case MsgTypeOption.text:
                        {
                            var msgContent = "";

                            // The marker label and DivClearStyle are added around the
                            // ReplaceWXSymbol output before highlighting. The phone-number search
                            // below therefore runs over the whole fragment, including that markup.
                            if (isSendMsg)
                            {
                                if (noTip)
                                {
                                    msgContent = (ReplaceWXSymbol(Message.Content)) + DivClearStyle;
                                }
                                else
                                {
                                    msgContent = "<label class=\"sendTipIcon\">·</label>" + (ReplaceWXSymbol(Message.Content)) + DivClearStyle;
                                }
                            }
                            else
                            {
                                if (noTip)
                                {
                                    msgContent = (ReplaceWXSymbol(Message.Content)) + DivClearStyle;
                                }
                                else
                                {
                                    msgContent = "<label class=\"receTipIcon\">·</label>" + (ReplaceWXSymbol(Message.Content)) + DivClearStyle;
                                }
                            }
                            // Each match is a run of text without angle brackets that contains a
                            // mobile-style number, optionally wrapped by an opening <a ...> and a
                            // closing </a>. The number is one or more 1s, then one or more digits
                            // 3 to 9, then nine digits, with at least one non-bracket character on
                            // each side. In "call 13812345678 now", the number found inside the
                            // run is 13812345678.
                            var matches = Regex.Matches(msgContent, @"(\<a.+\>)?([^\<\>]+[1]+[3-9]+\d{9}[^\<\>]+)(\</a\>)?");

                            foreach (Match m in matches)
                            {
                                // A run wrapped in an <a> element whose text contains a digit is
                                // handled as a link in the else branch. Plain text goes to the
                                // first branch.
                                var linkMatches = Regex.Matches(m.Value, @"\<a.+\>(.+\d.+)\</a\>");
                                //文本不是链接
                                if (linkMatches.Count == 0)
                                {
                                    //获取文本中的手机号码并高亮
                                    var phoneMatches = Regex.Matches(m.Value, @"[1]+[3-9]+\d{9}");
                                    // Each number found is wrapped in a 16px blue label.
                                    // string.Replace changes every occurrence of that number in
                                    // the whole fragment, not only the one inside this run.
                                    foreach (Match phoneMatch in phoneMatches)
                                    {
                                        string replaceTo = "<label style=font-size:16px;color:#00a8ff>" + phoneMatch.Value + "</label>";
                                        msgContent = msgContent.Replace(phoneMatch.Value, replaceTo);
                                    }
                                }
                                else
                                {
                                    //a链接里面的文本
                                    string aLink = linkMatches[0].Groups[1].Value;
                                    //整个a链接
                                    string urlLink = linkMatches[0].Groups[0].Value;
                                    //a链接文本的索引
                                    int aLinkIndex = linkMatches[0].Groups[1].Index;
                                    //a链接文本的长度
                                    int aLinkLength = linkMatches[0].Groups[1].Length;
                                    //a链接里面是否有电话号码(验证文本不是链接)
                                    Regex.Matches(aLink, @"[1]+[3-9]+\d{9}");

                                    //替换掉a里面的号码
                                    var highlightedText = Regex.Replace(aLink, @"[1]+[3-9]+\d{9}", x => "<label style=font-size:16px;color:#00a8ff>" + x.Value + "</label>");
                                    //截取掉a(插到开始到a之间的内容)
                                    string beforeText = urlLink.Substring(0, aLinkIndex);
                                    //截取掉a(截取a之后的内容)
                                    string afterText = urlLink.Substring(aLinkIndex + aLinkLength);
                                    //插入截取之后的内容
                                    var newLink = beforeText + highlightedText + afterText;
                                    // The link text is rebuilt with its numbers highlighted and
                                    // placed between the unchanged markup before and after it.
                                    // Every copy of the original link markup in the fragment is
                                    // then swapped for the rebuilt one, so the opening tag and its
                                    // href stay as they were.
                                    msgContent = msgContent.Replace(urlLink, newLink);

                                }
                            }




                            // Line breaks become <br/> only after highlighting. "\r\n" is replaced
                            // before "\n", so a Windows line end becomes a single <br/> with no
                            // stray carriage return.
                            sb.Append(msgContent.Replace("\r\n", "<br/>").Replace("\n", "<br/>"));
                        }; break;
                    case MsgTypeOption.image:
                        {
                            // GetLocalFile maps the media id in Content to a local image path. An
                            // empty result sends rendering to the loading placeholder further
                            // down.
                            string imgUrl = MediaMsgManager.GetLocalFile(AppID, ClientID, Message.Content);
                            if (!string.IsNullOrEmpty(imgUrl))
                            {
                                var msgContent = "";
                                try
                                {
                                    // GetImgSize returns the width in size[0] and the height in
                                    // size[1].
                                    var size = MediaMsgManager.GetImgSize(imgUrl);

                                    // The four variants differ only in the leading marker:
                                    // sendTipIcon for sent, receTipIcon for received, none when
                                    // noTip is set. imgUrl serves as link target, source and
                                    // element id.
                                    if (isSendMsg)
                                    {
                                        if (noTip)
                                        {
                                            msgContent = "<a style=\"border:1px solid #e2e2e2\" href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            msgContent = "<label class=\"sendTipIcon\">·</label><a style=\"border:1px solid #e2e2e2\" href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                    }
                                    else
                                    {
                                        if (noTip)
                                        {
                                            msgContent = "<a style=\"border:1px solid #e2e2e2\" href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            msgContent = "<label class=\"receTipIcon\">·</label><a style=\"border:1px solid #e2e2e2\" href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // If anything in the try block throws, the error image is
                                    // shown at a fixed 150 by 100 instead.
                                    var size = new int[] { 150, 100 };

                                    //获取图片路径
                                    imgUrl = AppDomain.CurrentDomain.BaseDirectory + "img\\ImgError.jpg";
                                    // The error image path is built from the application base
                                    // directory, and Uri turns that local path into a file URI
                                    // string for the markup.
                                    imgUrl = new Uri(imgUrl).ToString();

                                    // The error variants drop the border style of the normal image
                                    // but follow the same marker rules.
                                    if (isSendMsg)
                                    {
                                        if (noTip)
                                        {
                                            msgContent = "<a href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            msgContent = "<label class=\"sendTipIcon\">·</label><a href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                    }
                                    else
                                    {
                                        if (noTip)
                                        {
                                            msgContent = "<a href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            msgContent = "<label class=\"receTipIcon\">·</label><a href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }

                                    }

                                }

                                sb.Append(msgContent);
                            }
                            else
                            {
                                // With no local file, the loading GIF is shown. The anchor id (the
                                // media id plus "Link"), the href and the image id all come from
                                // the HTML-encoded media id in Content, so each placeholder
                                // carries the id of the media it stands for.
                                var loadImg = new Uri(AppDomain.CurrentDomain.BaseDirectory + "\\img\\imgLoading.gif");
                                string imgUrl1 = "";

                                if (isSendMsg)
                                {

                                    if (noTip)
                                    {
                                        imgUrl1 = "<a id=\"" + WebUtility.HtmlEncode(Message.Content) + "Link\" href=\"" + WebUtility.HtmlEncode(Message.Content) + "\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(Message.Content) + "\" src =\"" + loadImg.ToString() + "\"/></a><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        imgUrl1 = "<label class=\"sendTipIcon\">·</label><a id=\"" + WebUtility.HtmlEncode(Message.Content) + "Link\" href=\"" + WebUtility.HtmlEncode(Message.Content) + "\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(Message.Content) + "\" src =\"" + loadImg.ToString() + "\"/></a><div style='clear:both;'></div>";
                                    }
                                }
                                else
                                {
                                    if (noTip)
                                    {
                                        imgUrl1 = "<a id=\"" + WebUtility.HtmlEncode(Message.Content) + "Link\" href=\"" + WebUtility.HtmlEncode(Message.Content) + "\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(Message.Content) + "\" src =\"" + loadImg.ToString() + "\"/></a><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        imgUrl1 = "<label class=\"receTipIcon\">·</label><a id=\"" + WebUtility.HtmlEncode(Message.Content) + "Link\" href=\"" + WebUtility.HtmlEncode(Message.Content) + "\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(Message.Content) + "\" src =\"" + loadImg.ToString() + "\"/></a><div style='clear:both;'></div>";
                                    }

                                }
                                sb.Append(imgUrl1);
                            }
                        }
                        break;
                    case MsgTypeOption.voice:
                        {
                            //语音播放图标
                            var voiceIcon = AppDomain.CurrentDomain.BaseDirectory + "img\\play.png";
                            string retHtml = "";
                            // Content is read as a VoiceMessageRecord; broadcast voice content
                            // arrives here already re-serialised into this shape.
                            var voice = Message.Content.ToEntity<VoiceMessageRecord>();
                            //语音识别文本
                            var voiceText = voice.VoiceRecognition;
                            var voiceTextLabel = string.Empty;
                            // A non-empty VoiceRecognition text is HTML-encoded and shown in a
                            // span after the bar. An empty one adds nothing.
                            if (!string.IsNullOrEmpty(voiceText))
                            {
                                voiceTextLabel = "<span style='margin-left:15px'>" + HttpUtility.HtmlEncode(voiceText) + "</span>";
                            }

                            var voiceId = voice.VoiceID;

                            //语音长度
                            var voiceLength = (int)voice.VoiceDuration > 0 ? (int)voice.VoiceDuration : 1;
                            // voiceLength is at least 1, so a zero or negative duration counts as
                            // 1. voiceLength2 keeps that value before the 60-second cap, so the
                            // number printed beside the bar can exceed 60 while the bar stops
                            // growing.
                            var voiceLength2 = voiceLength;

                            //语音div额外的距离
                            var moveX = 22;
                            var moveY = 13;

                            //最长60读秒
                            if (voiceLength > 60)
                            {
                                voiceLength = 60;
                            }

                            //中间的序列张数
                            var maxNum = 0;
                            // maxNum is the pixel width of the middle segment: 30 plus twice the
                            // length, plus padding that depends on the band. For 3 s it is 36; 7 s
                            // gives 30+14+3=47; 20 s gives 30+40+10=80; 45 s gives 30+90+15=135;
                            // 60 s gives 150. Width jumps at band edges: 9 s is 49 but 10 s is 70.
                            if (voiceLength < 5)
                            {
                                maxNum = 30 + voiceLength * 2;
                            }
                            else if (voiceLength < 10)
                            {
                                maxNum = 30 + voiceLength * 2 + (10 - voiceLength);
                            }
                            else if (voiceLength < 30)
                            {
                                maxNum = 30 + voiceLength * 2 + (30 - voiceLength);
                            }
                            else
                            {
                                maxNum = 30 + voiceLength * 2 + (60 - voiceLength);
                            }


                            MediaMsgManager.GetLocalFile(AppID, ClientID, voiceId);

                            // The play icon links to Message.ID with a ".voice" suffix. The icon
                            // id and the duration span id are both built from Message.ID, so each
                            // voice bubble is addressed by its own message id.
                            string voiceHtml = "<a href =\"" + Message.ID + ".voice\"><img id =\"" + Message.ID + "\" src=\"" + voiceIcon + "\"/></a>";
                            if (isSendMsg)
                            {
                                if (noTip)
                                {
                                    // The outer box is moveX + maxNum + moveY, that is maxNum plus
                                    // 35. A 20 s clip gets a 115 px box around an 80 px middle
                                    // segment. The four variants differ only in the marker label.
                                    retHtml = "<div class=\"audioDiv\" style=\"margin-top:4px;width:" + (moveX + maxNum + moveY) + "px\"><div class=\"autioIco\">" + voiceHtml + "</div><div class=\"audioContent\"  id=\"audioContent\"><div class=\"conMiddle\" style=\"width:" + maxNum + "px\"></div><div class=\"conRight\"></div><span id=\"" + Message.ID + "Text\" style=\"position: absolute; right: 15px; top: 0px\">" + voiceLength2 + "</span><span style=\"position: absolute; right: 8px; top: 0px\">\"</span></div><div style='clear:both;'></div></div>" + voiceTextLabel + DivClearStyle + "";
                                }
                                else
                                {
                                    retHtml = "<label class=\"sendTipIcon\">·</label><div class=\"audioDiv\" style=\"margin-top:4px;width:" + (moveX + maxNum + moveY) + "px\"><div class=\"autioIco\">" + voiceHtml + "</div><div class=\"audioContent\"  id=\"audioContent\"><div class=\"conMiddle\" style=\"width:" + maxNum + "px\"></div><div class=\"conRight\"></div><span id=\"" + Message.ID + "Text\" style=\"position: absolute; right: 15px; top: 0px\">" + voiceLength2 + "</span><span style=\"position: absolute; right: 8px; top: 0px\">\"</span></div><div style='clear:both;'></div></div>" + voiceTextLabel + DivClearStyle + "";
                                }

                            }
                            else
                            {
                                if (noTip)
                                {
                                    retHtml = "<div class=\"audioDiv\" style=\"margin-top:4px;width:" + (moveX + maxNum + moveY) + "px\"><div class=\"autioIco\">" + voiceHtml + "</div><div class=\"audioContent\"  id=\"audioContent\"><div class=\"conMiddle\" style=\"width:" + maxNum + "px\"></div><div class=\"conRight\"></div><span id=\"" + Message.ID + "Text\" style=\"position: absolute; right: 15px; top: 0px\">" + voiceLength2 + "</span><span style=\"position: absolute; right: 8px; top: 0px\">\"</span></div><div style='clear:both;'></div></div>" + voiceTextLabel + DivClearStyle + "";
                                }
                                else
                                {
                                    retHtml = "<label class=\"receTipIcon\">·</label><div class=\"audioDiv\" style=\"margin-top:4px;width:" + (moveX + maxNum + moveY) + "px\"><div class=\"autioIco\">" + voiceHtml + "</div><div class=\"audioContent\"  id=\"audioContent\"><div class=\"conMiddle\" style=\"width:" + maxNum + "px\"></div><div class=\"conRight\"></div><span id=\"" + Message.ID + "Text\" style=\"position: absolute; right: 15px; top: 0px\">" + voiceLength2 + "</span><span style=\"position: absolute; right: 8px; top: 0px\">\"</span></div><div style='clear:both;'></div></div>" + voiceTextLabel + DivClearStyle + "";
                                }

                            }

                            sb.Append(retHtml);
                        }
                        break;
                    case MsgTypeOption.video:
                    case MsgTypeOption.shortvideo:
                        {
                            // Video and short video share one renderer. It needs a thumbnail path
                            // and a thumbnail id, which are found differently for sent and
                            // received messages.
                            string videoUrl = string.Empty;
                            string localPath = string.Empty;
                            //播放图片
                            var playerImg = AppDomain.CurrentDomain.BaseDirectory + "img\\videoplay.png";

                            // Mass, custom mass and sent messages carry a
                            // VideoMessageTemplateModel, and the thumbnail id comes from its
                            // ThumbID.
                            if (Message.ActionType == ActionTypeOption.MassMessage || Message.ActionType == ActionTypeOption.CustomMassMessage || Message.ActionType == ActionTypeOption.SendMessage)
                            {
                                // When ResultCode is "BroadcastHost", the template is filled with
                                // ToDecode. The thumbnail is then expected in the account's
                                // material folder as MediaID plus ".jpg".
                                if (Message.ResultCode == "BroadcastHost")
                                {
                                    VideoMessageTemplateModel videoTemplate1 = new VideoMessageTemplateModel();
                                    videoTemplate1.ToDecode<VideoMessageTemplateModel>(Message.Content);

                                    videoUrl = videoTemplate1.ThumbID;
                                    localPath = ShellBllGlobal.GetWeiXinMaterialPath(Message.AppID) + videoTemplate1.MediaID + ".jpg";
                                }
                                else
                                {
                                    var videoTemplate1 = Message.Content.ToEntity<VideoMessageTemplateModel>();

                                    videoUrl = videoTemplate1.ThumbID;
                                    // A MediaID without a dot is taken as a material id whose
                                    // thumbnail is MediaID.jpg in the material folder. A MediaID
                                    // containing a dot makes the thumbnail come from GetLocalFile
                                    // with ThumbID. For example, "abc123" looks for abc123.jpg,
                                    // while "clip.mp4" uses the ThumbID lookup.
                                    if (!videoTemplate1.MediaID.Contains("."))
                                    {
                                        localPath = ShellBllGlobal.GetWeiXinMaterialPath(Message.AppID) + videoTemplate1.MediaID + ".jpg";
                                    }
                                    else
                                    {
                                        localPath = MediaMsgManager.GetLocalFile(AppID, ClientID, videoUrl);
                                    }

                                }


                            }
                            else
                            {
                                // Received videos carry a ReceiveVideoMessageRecordModel, whose
                                // VideoThumbID is resolved to a local path through GetLocalFile.
                                var msgContent = Message.Content.ToEntity<ReceiveVideoMessageRecordModel>();
                                videoUrl = msgContent.VideoThumbID;
                                localPath = MediaMsgManager.GetLocalFile(AppID, ClientID, videoUrl);
                            }


                            // The thumbnail is shown only when a path was found and the file
                            // exists on disk. Otherwise the loading GIF stands in, using the
                            // encoded thumbnail id as its element id. Both versions link to
                            // Message.ID with a ".video" suffix and overlay the play icon 30 px
                            // down and 45 px in.
                            if (!string.IsNullOrEmpty(localPath) && System.IO.File.Exists(localPath))
                            {
                                string retHtml = "";

                                if (isSendMsg)
                                {
                                    if (noTip)
                                    {
                                        retHtml = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + localPath + "\" class=\"maxWidthImg\" src =\"" + localPath + "\";/><img onload=\"fixPNG(this)\" style=\"position:absolute;top:30px;left:45px\" src=\"" + playerImg + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        retHtml = "<label class=\"sendTipIcon\">·</label><div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + localPath + "\" class=\"maxWidthImg\" src =\"" + localPath + "\";/><img onload=\"fixPNG(this)\" style=\"position:absolute;top:30px;left:45px\" src=\"" + playerImg + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                }
                                else
                                {
                                    if (noTip)
                                    {
                                        retHtml = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + localPath + "\" class=\"maxWidthImg\" src =\"" + localPath + "\";/><img onload=\"fixPNG(this)\" style=\"position:absolute;top:30px;left:45px\" src=\"" + playerImg + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        retHtml = "<label class=\"receTipIcon\">·</label><div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + localPath + "\" class=\"maxWidthImg\" src =\"" + localPath + "\";/><img onload=\"fixPNG(this)\" style=\"position:absolute;top:30px;left:45px\" src=\"" + playerImg + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                }

                                sb.Append(retHtml);
                            }
                            else
                            {
                                //如果图片不存在显示加载图片
                                var loadImg = new Uri(AppDomain.CurrentDomain.BaseDirectory + "\\img\\imgLoading.gif");
                                string imgUrl1 = "";

                                if (isSendMsg)
                                {
                                    if (noTip)
                                    {
                                        imgUrl1 = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(videoUrl) + "\" class=\"maxWidthImg\" src =\"" + loadImg.ToString() + "\";/><img style=\"position:absolute;top:30px;left:45px\" src=\"" + playerImg + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        imgUrl1 = "<label class=\"sendTipIcon\">·</label><div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(videoUrl) + "\" class=\"maxWidthImg\" src =\"" + loadImg.ToString() + "\";/><img style=\"position:absolute;top:30px;left:45px\" src=\"" + playerImg + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                }
                                else
                                {
                                    if (noTip)
                                    {
                                        imgUrl1 = "<div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(videoUrl) + "\" class=\"maxWidthImg\" src =\"" + loadImg.ToString() + "\";/><img style=\"position:absolute;top:30px;left:45px\" src=\"" + playerImg + "\"/></a></div><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        imgUrl1 = "<label class=\"receTipIcon\">·</label><div style=\"position:relative\"><a href=\"" + Message.ID + ".video\"><img style=\"margin:5px 0\" id=\"" + WebUtility.HtmlEncode(videoUrl) + "\" class=\"maxWidthImg\" src =\"" + loadImg.ToString() + "\";/><img style=\"position:absolute;top:30px;left:45px\" src=\"" + playerImg + "\"/></a></div><div style='clear:both;'></div>";
                                    }

                                }


                                sb.Append(imgUrl1);
                            }
                        }; break;
                    case MsgTypeOption.location:
                        {
                            // Content is read as a ReceiveLocationMessageRecordModel. Its
                            // latitude, longitude and scale produce a 500 by 240 static map
                            // through Map.GetBaiduStaticMap, displayed at 250 by 120 with the
                            // encoded label overlaid at the bottom.
                            var location = Message.Content.ToEntity<ReceiveLocationMessageRecordModel>();

                            var imgPath = Map.GetBaiduStaticMap(location.Latitude, location.Longitude, location.Scale, "访客位置", "500", "240");

                            // The link target joins longitude, latitude and label with "&" and
                            // adds a ".location" suffix, longitude first. Longitude 116.4,
                            // latitude 39.9 and label "Office" give "116.4&39.9&Office.location",
                            // which is attribute-encoded before it goes into href.
                            var msgContent = location.Longitude + "&" + location.Latitude + "&" + location.Label + "";

                            string locationLink = "";
                            // isSendMsg plays no part here. Without noTip the label uses the
                            // sendTipIcon class.
                            if (noTip)
                            {
                                locationLink = "<a href=\"" + HttpUtility.HtmlAttributeEncode(msgContent + ".location") + "\"><img style=\"margin-top:4px;border:1px solid #ccc;width:250px;height:120px\" id=\"" + HttpUtility.HtmlAttributeEncode(Message.Content) + "\" class=\"maxWidthImg\" src =\"" + HttpUtility.HtmlAttributeEncode(imgPath) + "\";/></a><p class=\"receTitle\" style=\"background:#000;color:#e9ebe9;opacity:0.7;filter:alpha(opacity=70);width:252px;display:block;overflow:hidden;margin-top:-27px;padding:5px;margin-left:8px;white-space:nowrap;text-overflow:ellipsis;\">" + HttpUtility.HtmlEncode(location.Label) + "</p><div style='clear:both;'></div>";
                            }
                            else
                            {
                                locationLink = "<label class=\"sendTipIcon\">·</label><a href=\"" + HttpUtility.HtmlAttributeEncode(msgContent + ".location") + "\"><img style=\"margin-top:4px;border:1px solid #ccc;width:250px;height:120px\" id=\"" + HttpUtility.HtmlAttributeEncode(Message.Content) + "\" class=\"maxWidthImg\" src =\"" + HttpUtility.HtmlAttributeEncode(imgPath) + "\";/></a><p class=\"receTitle\" style=\"background:#000;color:#e9ebe9;opacity:0.7;filter:alpha(opacity=70);width:252px;display:block;overflow:hidden;margin-top:-27px;padding:5px;margin-left:8px;white-space:nowrap;text-overflow:ellipsis;\">" + HttpUtility.HtmlEncode(location.Label) + "</p><div style='clear:both;'></div>";
                            }

                            sb.Append(locationLink);
                        }
                        ; break;
                    case MsgTypeOption.LocationEvent:
                        {
                            // An automatically reported location becomes its own dialoguePart
                            // titled 自动获取 with the time, independent of both flags. A blank label
                            // is replaced with a fixed notice, and the map is requested at 400 by
                            // 240 and displayed at 200 by 120.
                            var location = Message.Content.ToEntity<ReceiveLocationMessageRecordModel>();
                            if (string.IsNullOrEmpty(location.Label))
                            {
                                location.Label = "未能识别访客具体位置";
                            }

                            var imgPath = Map.GetBaiduStaticMap(location.Latitude, location.Longitude, location.Scale, "访客位置", "400", "240");

                            var msgContent = location.Longitude + "&" + location.Latitude + "&" + location.Label;

                            string locationLink = "<div class=\"dialoguePart\" style='margin:0'><p class=\"sendMsgTitle\">自动获取&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p><p class='dialogueCont' style='margin-top:0'><a href=\"" + HttpUtility.HtmlAttributeEncode(msgContent + ".location") + "\"><img style=\"margin-top:4px;border:1px solid #ccc;width:200px;height:120px\" id=\"" + HttpUtility.HtmlAttributeEncode(Message.Content) + "\" class=\"maxWidthImg\" src =\"" + HttpUtility.HtmlAttributeEncode(imgPath) + "\";/></a><span class=\"receTitle\" style=\"background:#000;color:#e9ebe9;opacity:0.7;filter:alpha(opacity=70);width:202px;display:block;overflow:hidden;margin-top:-27px;padding:5px;white-space:nowrap;text-overflow:ellipsis;\">" + HttpUtility.HtmlEncode(location.Label) + "</span></p></div><div style='clear:both;'></div>";

                            sb.Append(locationLink);
                        }
                        break;

                    case MsgTypeOption.link:
                        {
                            var linkMsg = AppDomain.CurrentDomain.BaseDirectory + "img\\link_article.png";
                            // The link record is filled in place by the instance ToEntity call.
                            // The card links to its Url and shows the encoded Title and
                            // Description beside the link_article icon from the img folder.
                            var msgContent = new ReceiveLinkMessageRecordModel();
                            msgContent.ToEntity<ReceiveLinkMessageRecordModel>(Message.Content);

                            var CopyHTML = "<div style=\"margin:5px auto;padding:8px;border: 1px solid #e2e2e2;width:300px;overflow:hidden;border-radius:5px;\"><a style=\"text-decoration:none;color:#999999;\" href=\"" + HttpUtility.HtmlAttributeEncode(msgContent.Url) + "\"><img src=\"" + linkMsg + "\" style=\"float:left;margin-top:5px;margin-right:2px;width:40px;height:40px;vertical-align:middle;\"/><div style = \"float:right;width:235px;overflow:hidden;vertical-align:top;cursor:pointer\"><p style=\"color:#111111;font-size:14px;\">" + HttpUtility.HtmlEncode(msgContent.Title) + "</p><p style=\"word-wrap:break-word;word-break:break-all;margin-top:5px;letter-spacing:1px;max-height:50px;text-overflow:ellipsis;overflow:hidden\">" + HttpUtility.HtmlEncode(msgContent.Description) + "</p></div></a></div><div style='clear:both;'></div>";
                            sb.Append(CopyHTML);
                        }
                        break;
                    case MsgTypeOption.file:
                        {
                            // File and news bodies are built by MsgHtmlConverter from Content and
                            // the message time. noTip is passed on, and isSendMsg is not used.
                            string fileImg = MsgHtmlConverter.ConvertFile(Message.Content, Message.MessageTime, noTip);
                            sb.Append(fileImg);
                        }; break;
                    case MsgTypeOption.news:
                        {
                            string artical = MsgHtmlConverter.ConvertArticle(Message.Content, Message.MessageTime, noTip);
                            sb.Append(artical);
                        }
                        break;
                    // Music messages append nothing, so they render as an empty body.
                    case MsgTypeOption.music:
                        break;
                    case MsgTypeOption.mpnews:
                        {
                            // An mpnews body is an ArticleWebMessageTemplateModel. Its title and
                            // description go through MsgHtmlConverter.HtmlConvert, and its
                            // thumbnail links to SourceUrl inside a fixed 200 by 75 box that clips
                            // longer text.
                            var data = new ArticleWebMessageTemplateModel();
                            data.ToEntity<ArticleWebMessageTemplateModel>(Message.Content);

                            var title = MsgHtmlConverter.HtmlConvert(data.Title);
                            var thumbUrl = data.ThumbUrl;

                            // When ThumbUrl is empty, the card shows smallAppLogo.png from the
                            // application's img folder instead.
                            if (string.IsNullOrEmpty(thumbUrl))
                            {
                                thumbUrl = AppDomain.CurrentDomain.BaseDirectory + "img\\smallAppLogo.png";
                            }

                            var description = MsgHtmlConverter.HtmlConvert(data.Description);

                            var time = Message.MessageTime.ToString("HH:mm:ss");

                            var url = data.SourceUrl;


                            var CopyHTML = "<div class='dialogueCont' style=\"font-size:12px;background:#fff;border:1px solid #ebebeb;width:200px;height:75px;overflow:hidden;padding:4px 8px\"><p style='font-size:12px;color:#111111;margin-bottom:2px;width:190px;overflow:hidden;text-overflow: ellipsis;white-space: nowrap;'>" + title + "</p><a id=\"Article\" style=\"text-decoration:none;\" href=\"" + url + "\"><img style=\"width:40px;height:40px\" src=\"" + thumbUrl + "\"/></a><div style=\"word-wrap:break-word;word-break:break-all;width:155px;height:40px;overflow:hidden;margin-top:-40px;margin-left:45px;color:#b6b6b6;line-height:13px;\">" + description + "</div></div>";
                            sb.Append(CopyHTML);
                        }
                        ; break;
                    case MsgTypeOption.EnterSession:
                        {
                            // Entering and leaving a session give centered notices with Content
                            // and the HH:mm:ss time. Both flags are ignored.
                            string cont = "<div style=\"text-align:center;margin-top:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\">访客进入对话&nbsp;&nbsp;" + Message.Content + "&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            sb.Append(cont);
                        }
                        ; break;
                    case MsgTypeOption.LeaveSession:
                        {
                            string cont = "<div style=\"text-align:center;margin-top:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\">访客离开对话&nbsp;&nbsp;" + Message.Content + "&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            sb.Append(cont);
                        }
                        break;
                    case MsgTypeOption.miniprogrampage:
                        //卡片
                        {
                            var cont = string.Empty;

                            // A mini-program card is a MiniprogramPageTemplateModel. Its ThumbUrl
                            // is resolved through GetLocalFile, and its title is HTML-encoded once
                            // here for every variant below.
                            var msgContent = new MiniprogramPageTemplateModel();
                            msgContent.ToEntity<MiniprogramPageTemplateModel>(Message.Content);

                            string imgUrl = MediaMsgManager.GetLocalFile(AppID, ClientID, msgContent.ThumbUrl);
                            string title = WebUtility.HtmlEncode(msgContent.Title);
                            if (!string.IsNullOrEmpty(imgUrl))
                            {
                                var msgTexts = "";
                                try
                                {
                                    // The card always uses a fixed 150 by 100 image that links to
                                    // the local thumbnail. noTip has no effect, and isSendMsg only
                                    // decides whether the image gets a 5 px margin (received cards
                                    // do).
                                    var size = new int[] { 150, 100 };
                                    if (isSendMsg)
                                    {
                                        if (noTip)
                                        {
                                            msgTexts = "<a style=\"color:#111111;border:1px solid #e2e2e2;padding:5px 10px 0;display:inline-block;\" href=\"" + imgUrl + "\"><p>" + title + "</p><img  id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            msgTexts = "<a style=\"color:#111111;border:1px solid #e2e2e2;padding:5px 10px 0;display:inline-block;\" href=\"" + imgUrl + "\"><p>" + title + "</p><img  id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                        }
                                    }
                                    else
                                    {
                                        if (noTip)
                                        {
                                            msgTexts = "<a style=\"color:#111111;border:1px solid #e2e2e2;padding:5px 10px 0;display:inline-block;\" href=\"" + imgUrl + "\"><p>" + title + "</p><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            msgTexts = "<a style=\"color:#111111;border:1px solid #e2e2e2;padding:5px 10px 0;display:inline-block;\" href=\"" + imgUrl + "\"><p>" + title + "</p><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                        }

                                    }
                                }
                                catch (Exception)
                                {
                                    // The error variant shows ImgError.jpg at the same size but
                                    // without the title or the 小程序 caption.
                                    var size = new int[] { 150, 100 };
                                    //获取图片路径
                                    imgUrl = AppDomain.CurrentDomain.BaseDirectory + "img\\ImgError.jpg";
                                    imgUrl = new Uri(imgUrl).ToString();

                                    if (isSendMsg)
                                    {
                                        if (noTip)
                                        {
                                            msgTexts = "<a href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            msgTexts = "<a href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                    }
                                    else
                                    {
                                        if (noTip)
                                        {
                                            msgTexts = "<a href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }
                                        else
                                        {
                                            msgTexts = "<a href=\"" + imgUrl + "\"><img style=\"margin:5px 0\" id=\"" + imgUrl + "\" src =\"" + imgUrl + "\" width=\"" + size[0] + "\";height=\"" + size[1] + "\"/></a><div style='clear:both;'></div>";
                                        }

                                    }

                                }

                                sb.Append(msgTexts);
                            }
                            else
                            {
                                //如果图片不存在显示加载图片
                                var loadImg = new Uri(AppDomain.CurrentDomain.BaseDirectory + "\\img\\imgLoading.gif");
                                // Without a local thumbnail, the card keeps its title and caption
                                // but shows the loading GIF. ThumbUrl becomes the href and the
                                // image id, and with "Link" appended, the anchor id.
                                string imgUrl1 = "";

                                if (isSendMsg)
                                {
                                    if (noTip)
                                    {
                                        imgUrl1 = "<a id=\"" + msgContent.ThumbUrl + "Link\" href=\"" + msgContent.ThumbUrl + "\" style=\"color:#111111;padding:5px 10px 0;display:inline-block;\"><p>" + title + "</p><img style=\"margin:5px 0\" id=\"" + msgContent.ThumbUrl + "\" src =\"" + loadImg.ToString() + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\" >小程序</p></p></a><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        imgUrl1 = "<a id=\"" + msgContent.ThumbUrl + "Link\" href=\"" + msgContent.ThumbUrl + "\" style=\"color:#111111;padding:5px 10px 0;display:inline-block;\"><p>" + title + "</p><img style=\"margin:5px 0\" id=\"" + msgContent.ThumbUrl + "\" src =\"" + loadImg.ToString() + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                    }
                                }
                                else
                                {
                                    if (noTip)
                                    {
                                        imgUrl1 = "<a id=\"" + msgContent.ThumbUrl + "Link\" href=\"" + msgContent.ThumbUrl + "\" style=\"color:#111111;padding:5px 10px 0;display:inline-block;\"><p>" + title + "</p><img style=\"margin:5px 0\" id=\"" + msgContent.ThumbUrl + "\" src =\"" + loadImg.ToString() + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                    }
                                    else
                                    {
                                        imgUrl1 = "<a id=\"" + msgContent.ThumbUrl + "Link\" href=\"" + msgContent.ThumbUrl + "\" style=\"color:#111111;padding:5px 10px 0;display:inline-block;\"><p>" + title + "</p><img style=\"margin:5px 0\" id=\"" + msgContent.ThumbUrl + "\" src =\"" + loadImg.ToString() + "\"/><p style=\"border-top:1px solid #e2e2e2;font-size:12px;margin:0 -10px 5px\"><p style=\"font-size:12px;\">小程序</p></p></a><div style='clear:both;'></div>";
                                    }
                                }
                                sb.Append(imgUrl1);
                            }

                            sb.Append(cont);

                        }
                        break;
                    case MsgTypeOption.SubscribeEvent:
                    case MsgTypeOption.ScanEvent:
                        {
                            // Subscribe and scan events share one renderer. titleLabel starts as a
                            // plain prefix and each branch below replaces it with a full HTML
                            // block. titleLabel2 defaults to the channel QR label.
                            var titleLabel = (Message.MsgType == MsgTypeOption.SubscribeEvent ? "扫码关注：" : "扫码进入：");
                            //二维码标题
                            var titleLabel2 = "渠道二维码：";

                            //把二维码信息传输到前台
                            var qrcodeTitle = "";
                            var QrcodeID = "";
                            // Empty Content gives a simple notice with the default label and the
                            // time. Otherwise Content is read as a QrcodeMessageTemplateModel, and
                            // its QrcodeID selects one of three layouts.
                            if (!string.IsNullOrEmpty(Message.Content))
                            {
                                QrcodeMessageTemplateModel qrcodeData = new QrcodeMessageTemplateModel();
                                qrcodeData.ToEntity<QrcodeMessageTemplateModel>(Message.Content);

                                // QrcodeID "subscribe" is rendered as a fixed follow notice, with
                                // the time, telling that the visitor followed by searching or via
                                // the blue text.
                                if (qrcodeData.QrcodeID == "subscribe")
                                {
                                    titleLabel = "<div style=\"text-align:center;margin-top:15px;margin-bottom:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:5px 10px;color:#333333;\"><span style=\"color:#5aabe4;\">访客关注</span>&nbsp;&nbsp;<span>搜索公众号或蓝色字关注</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                                }
                                else if (qrcodeData.QrcodeID == "scansubscribe")
                                {
                                    //根据是否关注
                                    titleLabel = qrcodeData.IsSubscribe ? "扫码关注" : "扫码进入";

                                    //二维码地址
                                    var imgUrl = qrcodeData.QrcodeUrl;

                                    // For "scansubscribe", the QR image is cached in the temp data
                                    // folder as AppID + QrcodeID + ".jpg". A zero-length file
                                    // counts as missing.
                                    var strPathImg = ShellBllGlobal.GetTempDataPath() + Message.AppID + qrcodeData.QrcodeID + ".jpg";
                                    if (!string.IsNullOrEmpty(strPathImg) && FileHelper.GetFileLength(strPathImg) != 0)
                                    {
                                        imgUrl = new Uri(strPathImg).ToString();
                                    }
                                    else
                                    {
                                        // A missing cache file is downloaded from QrcodeUrl and
                                        // used only if the download left a non-empty file.
                                        // Otherwise imgUrl stays the remote QrcodeUrl.
                                        HttpHelper.DownloadFile(qrcodeData.QrcodeUrl, strPathImg);
                                        if (!string.IsNullOrEmpty(strPathImg) && FileHelper.GetFileLength(strPathImg) != 0)
                                        {
                                            imgUrl = new Uri(strPathImg).ToString();
                                        }
                                    }

                                    var time = Message.MessageTime.ToString("HH:mm:ss");

                                    // The scansubscribe card shows the 60 px QR image, the follow
                                    // or enter wording chosen by IsSubscribe, a fixed default-QR
                                    // caption and the time.
                                    titleLabel = "<div style=\"margin-top:15px;margin-bottom:10px;text-align:center;\"><div style=\"text-align:left;font-size:12px;background:#e0eafa;padding:5px 10px ;color:#8b8e93;width:200px;margin:0 auto;border:1px solid #e2e2e2;\"><img src='" + imgUrl + "' width='60' height='60' style=\"float:left;display:inline-block;margin-right:10px;\"/><div style=\"width:110px;float:right;overflow:hidden;text-align:left;\"><p style=\"width:110px;text-overflow:ellipsis;overflow:hidden;margin:0 0 5px 0;white-space:nowrap;font-size:12px;color:#00a8ff;\">" + titleLabel + "</p><p style=\"width:110px;text-overflow:ellipsis;overflow:hidden;margin:0 0 5px 0;white-space:nowrap;font-size:12px;color:#111111;\">[扫码]默认二维码</p><p style=\"width:110px;text-overflow:ellipsis;overflow:hidden;margin:0;white-space:nowrap;font-size:12px;\">" + time + "</p></div></div></div><div style='clear:both;'></div>";

                                }
                                else
                                {
                                    // Any other QrcodeID is rendered as a channel or fan QR card
                                    // using the default QR image from the img folder. The link id
                                    // gets ".perpetual" unless the type is QR_SCENE, so code "42"
                                    // of another type links to "42.perpetual.qrcode".
                                    titleLabel = qrcodeData.IsSubscribe ? "扫码关注：" : "扫码进入：";
                                    //获取图片路径
                                    var imgUrl = AppDomain.CurrentDomain.BaseDirectory + "img\\defaultQRCode.png";
                                    imgUrl = new Uri(imgUrl).ToString();

                                    qrcodeTitle = qrcodeData.Title;
                                    var perpetualMarck = qrcodeData.QrcodeType == QrcodeTypeOption.QR_SCENE ? "" : ".perpetual";
                                    QrcodeID = qrcodeData.QrcodeID + perpetualMarck;
                                    // RelationType Default gives the channel label and any other
                                    // value gives the fan label. A title containing "[扫码]未知"
                                    // overrides both with the unknown label.
                                    titleLabel2 = qrcodeData.RelationType == QrcodeRelationTypeOption.Default ? "渠道二维码：" : "粉丝二维码：";


                                    if (qrcodeTitle.Contains("[扫码]未知"))
                                    {
                                        titleLabel2 = "未知二维码 : ";
                                    }

                                    if (!string.IsNullOrEmpty(imgUrl))
                                    {

                                        // A missing title, group id or user id is shown as 无. The
                                        // card prints qrcodeTitle and shownUserID, while
                                        // shownGroupID only feeds the width calculation below.
                                        var shownTitle = qrcodeData.Title;
                                        var shownGroupID = qrcodeData.RelationGroupID;
                                        var shownUserID = qrcodeData.RelationUserID;

                                        if (string.IsNullOrEmpty(shownTitle) || "" == shownTitle)
                                        {
                                            shownTitle = "无";
                                        }

                                        if (string.IsNullOrEmpty(shownGroupID) || "" == shownGroupID)
                                        {
                                            shownGroupID = "无";
                                        }

                                        if (string.IsNullOrEmpty(shownUserID) || "" == shownUserID)
                                        {
                                            shownUserID = "无";
                                        }


                                        // Each width is the string's UTF-16 code-unit count plus
                                        // 5, because Unicode.GetBytes yields two bytes per code
                                        // unit. The largest is clamped to 19 to 30 units of 12.5
                                        // px. Title "春季活动" (9) and user "无" (6) give 9, raised to
                                        // 19: a 237.5 px text box in a 309.5 px card. A
                                        // 40-character title gives 45, capped at 30: 375 px and
                                        // 447 px.
                                        var widthLong = Math.Ceiling(System.Text.Encoding.Unicode.GetBytes(shownTitle).Length / 2.0) + 5;
                                        double widthLong1 = System.Text.Encoding.Unicode.GetBytes(shownGroupID).Length / 2;
                                        widthLong1 = Math.Ceiling(widthLong1) + 5;
                                        double widthLong2 = System.Text.Encoding.Unicode.GetBytes(shownUserID).Length / 2;
                                        widthLong2 = Math.Ceiling(widthLong2) + 5;

                                        var widthUnitLong = Math.Max(Math.Max(widthLong, widthLong1), widthLong2);

                                        if (widthUnitLong > 30)
                                        {
                                            widthUnitLong = 30;
                                        }
                                        else if (widthUnitLong < 19)
                                        {
                                            widthUnitLong = 19;
                                        }

                                        var textBoxWidth = widthUnitLong * 12.5;
                                        var widthContLong = textBoxWidth + 72;

                                        // The top box holds the clickable QR image, the label with
                                        // the title, and the owning agent. The bottom strip holds
                                        // the follow or enter wording, the time and a 查看更多 link.
                                        // Both links point to QrcodeID with a ".qrcode" suffix.
                                        titleLabel = "<div style=\"margin-top:15px;margin-bottom:10px;text-align:center;\"><div style=\"text-align:left;font-size:12px;background:#e0eafa;padding:10px ;color:#8b8e93;width:" + widthContLong + "px;margin:0 auto;border:1px solid #e2e2e2;\"><a href='" + QrcodeID + ".qrcode'><img src='" + imgUrl + "' width='40' height='40' style=\"float:left;display:inline-block;margin-right:3px;\"/></a><div style=\"width:" + textBoxWidth + "px;float:right;overflow:hidden;text-align:left;\"><p style=\"width:" + textBoxWidth + "px;text-overflow:ellipsis;overflow:hidden;margin:0 0 5px 0;white-space:nowrap;font-size:12px;\"><span style=\"color:#5aabe4;\">" + titleLabel2 + "</span><span>" + qrcodeTitle + "</span></p><p style=\"width:" + textBoxWidth + "px;text-overflow:ellipsis;overflow:hidden;margin:0;white-space:nowrap;font-size:12px;\">所属客服：<span>" + shownUserID + "</span></p></div></div><div style=\"text-align:left;font-size:12px;background:#ffffff;padding:5px 10px;color:#999999;width:" + widthContLong + "px;margin:0 auto;border:1px solid #e2e2e2;border-top:none;position:relative;\"><p style=\"white-space:nowrap;font-size:12px;display:inline;\">" + titleLabel + "<span>" + Message.MessageTime.ToString("HH:mm:ss") + "</span></p><a href=\"" + QrcodeID + ".qrcode\" style=\"color:00a8ff;position:absolute;right: 10px;\">查看更多</a></div></div><div style='clear:both;'></div>";

                                    }
                                    else
                                    {
                                        titleLabel = "<div style=\"text-align:center;margin-top:15px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:10px;color:#333333;\"><span style=\"color:#5aabe4;\">" + titleLabel2 + "</span>&nbsp;&nbsp;<span>" + qrcodeData.Title + "</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";

                                    }
                                }
                            }
                            else
                            {
                                // With empty Content, this notice shows the default channel label,
                                // the empty content and the time.
                                titleLabel = "<div style=\"text-align:center;margin-top:15px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:10px;color:#333333;\"><span style=\"color:#5aabe4;\">" + titleLabel2 + "</span>&nbsp;&nbsp;<span>" + Message.Content + "</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            }
                            sb.Append(titleLabel);


                        }
                        break;
                    case MsgTypeOption.UnSubscribeEvent:
                        {
                            // Unsubscribe gives a fixed red notice that the visitor unfollowed and
                            // the conversation is closed, followed by the time.
                            var cont = "<div style=\"text-align:center;margin-top:15px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\"><span style=\"color:red;\">访客取消关注</span>&nbsp;&nbsp;<span>对话已关闭</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";

                            sb.Append(cont);
                        }
                        break;

                    case MsgTypeOption.Menu_ClickEvent:
                    case MsgTypeOption.Menu_TextKey:
                        {
                            // Menu clicks and menu text keys show Content in a centered 用户操作菜单
                            // notice with the time.
                            string cont = "<div style=\"text-align:center;margin-top:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\">用户操作菜单&nbsp;&nbsp;" + Message.Content + "&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            sb.Append(cont);
                        }; break;
                    case MsgTypeOption.TemplateMessage:
                        {
                            // Template messages are rendered entirely by
                            // MsgHtmlConverter.ConvertTemplate from Content, with no marker or
                            // time added here.
                            sb.Append(MsgHtmlConverter.ConvertTemplate(Message.Content));
                        }
                        break;
                    case MsgTypeOption.EnterTempSession:
                        {
                            // Entering a mini-program shows Content in a centered notice labeled
                            // 进入小程序, with the time.
                            string cont = "<div style=\"text-align:center;margin-top:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\"><span style=\"color:#5aabe4;\">进入小程序</span>&nbsp;&nbsp;<span>" + Message.Content + "</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            sb.Append(cont);
                        }
                        break;
                    default:
                        {
                            //其他消息
                            string otherHTML = "<div style=\"text-align:center;margin-top:10px;\"><p style=\"font-size:12px;background:#e0eafa;display:inline;padding:3px 5px;color:#333333;\"><span style=\"color:#5aabe4;\">访客操作</span>&nbsp;&nbsp;<span>" + Message.Content + "</span>&nbsp;&nbsp;" + Message.MessageTime.ToString("HH:mm:ss") + "</p></div><div style='clear:both;'></div>";
                            // Any MsgType without its own case falls back to a generic 访客操作 notice
                            // showing Content and the time.
                            sb.Append(otherHTML);
                        }; break;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged through MyException.Record and not rethrown, so one malformed
                // message yields a short or empty fragment instead of stopping the caller's loop.
                MyException.Record(ex);
            }
            // Returns the appended markup; music messages and failures usually give an empty
            // string.
            return sb.ToString();
        }
    }
}
