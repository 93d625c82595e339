/*
 * Builds HTML snippets for a chat history view. The "sending" methods wrap content in a header
 * holding the user name and time, add a loading gif from the application's img folder, and switch
 * to right-aligned class names when isNewView is true. ConvertText also draws bubble corner images
 * in the new view and shows the spinner only when ShellBllGlobal.IsLimited is set. ConvertFile,
 * ConvertArticle and ConvertTemplate decode stored message content into cards, passing the decoded
 * text through HtmlConvert. The four-argument ConvertArticle wraps an already rendered card in the
 * same header.
 */
using MineTec.ShellBLL;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using System;
using System.Drawing;
using System.Text;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 消息记录html内容转化器
    /// </summary>
    public static class MsgHtmlConverter
    {
        public static ConvertWeiXinMessage WeiXinHtml = new ConvertWeiXinMessage();

        #region 发送时的动态

        /// <summary>
        /// A clearing div is appended after floated message blocks so the next message starts on
        /// its own line. Only the sending ConvertFile uses this constant; the other methods inline
        /// the same markup.
        /// </summary>
        private const String DivClearStyle = "<div style='clear:both;'></div>";

        /// <summary>
        /// 转化文字发送时返回的html的样式
        /// </summary>
        public static String ConvertText(String text, String userName, String time, bool isNewView = false)
        {
            // Local path under the application's base directory, used as the src of the spinner
            // shown beside a message that is still being sent.
            String loading = System.AppDomain.CurrentDomain.BaseDirectory + "img\\loadingsmall.gif";
            StringBuilder sb = new StringBuilder();
            if (isNewView)
            {
                // The new view draws a bubble from three corner images plus the text, with CRLF
                // turned into <br/> before ReplaceWXSymbol is applied.
                String UpLeft = System.AppDomain.CurrentDomain.BaseDirectory + "img\\self_up_left.png";
                String DownLeft = System.AppDomain.CurrentDomain.BaseDirectory + "img\\self_down_left.png";
                String DownRight = System.AppDomain.CurrentDomain.BaseDirectory + "img\\self_down_right.png";

                text = "<div class=\"msg_send\">" +
                    "<img src=\"" + UpLeft + "\" class=\"msg_send_top_left\"/>" +
                    "<img src=\"" + DownLeft + "\" class=\"msg_send_bottom_left\"/>" +
                    "<img src=\"" + DownRight + "\" class=\"msg_send_bottom_right\"/>"
                    + ConvertWeiXinMessage.ReplaceWXSymbol(text.Replace("\r\n", "<br/>")) +
                    "</div><div style='clear:both;'></div>";
                // Inside this branch isNewView is true, so these resolve to dialoguePart_right and
                // sendMsgTitleNew.
                var partName = isNewView ? "dialoguePart_right" : "dialoguePart";
                var pName = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";

                // When IsLimited is set, the spinner is placed beside the bubble; otherwise the
                // bubble is shown alone.
                if (ShellBllGlobal.IsLimited)
                {
                    sb.Append("<div class=\"" + partName + "\"><p class=\"" + pName + "\">" + userName + " &nbsp;" + time + "</p>" +
                      "<div class=\"dialogueCont\">" +
                        "<img style=\"vertical-align:middle;margin-right:5px;\" src=\"" + loading + "\"/>" +
                        "<span style=\"vertical-align:middle\">" + text + "</span>" +
                      "</div>" +
                    "</div><div style='clear:both;'></div>");
                }
                else
                {
                    sb.Append("<div class=\"" + partName + "\"><p class=\"" + pName + "\">" + userName + " &nbsp;" + time + "</p>" +
                             "<div class=\"dialogueCont\">" +
                               text +
                             "</div>" +
                           "</div><div style='clear:both;'></div>");
                }
            }
            else if (ShellBllGlobal.IsLimited)
            {
                // Old view: a sendTipIcon dot label, plus the spinner when IsLimited is set. The
                // text goes in without the CRLF or symbol conversion that the new view applies.
                sb.Append("<div class=\"dialoguePart\">" +
                      "<p class=\"sendMsgTitle\">" + userName + " &nbsp;" + time + "</p>" +
                      "<div class=\"dialogueCont\">" +
                        "<label class=\"sendTipIcon\">·</label>" +
                        "<img style=\"vertical-align:middle;margin-right:5px;\" src=\"" + loading + "\"/>" +
                        "<span style=\"vertical-align:middle\">" + text + "</span>" +
                      "</div>" +
                    "</div><div style='clear:both;'></div>");
            }
            else
            {
                sb.Append("<div class=\"dialoguePart\">" +
                      "<p class=\"sendMsgTitle\">" + userName + " &nbsp;" + time + "</p>" +
                      "<div class=\"dialogueCont\">" +
                        "<label class=\"sendTipIcon\">·</label>" +
                        text +
                      "</div>" +
                    "</div><div style='clear:both;'></div>");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 转化图片发送时返回的html的样式
        /// </summary>
        public static String ConvertImg(String imgpath, String userName, String time, bool isNewView = false)
        {
            String loading = System.AppDomain.CurrentDomain.BaseDirectory + "img\\loadingsmall.gif";
            StringBuilder sb = new StringBuilder();
            // The size is computed from the local file before rendering. A missing file gets the
            // 150 by 100 fallback, so the tag always carries dimensions.
            int[] newsize = MediaMsgManager.GetImgSize(imgpath);

            // The path serves as the link target, the element id and the image source, so clicking
            // opens the same file that is displayed.
            String imghtml = "<a href=\"" + imgpath + "\"><img style=\"margin-top:5px\" id=\"" + imgpath +
                "\" src =\"" + imgpath + "\" width=\"" + @newsize[0] +
                "\" height=\"" + @newsize[1] + "\"/></a>";
            // isNewView picks the right-aligned container and title classes. The sending methods
            // below all use the same pair of class names.
            var partName = isNewView ? "dialoguePart_right" : "dialoguePart";
            var pName = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
            sb.Append("<div class=\"" + partName + "\"><p class=\"" + pName + "\">" + userName + " &nbsp;" + time + "</p>" +
                  "<div class=\"dialogueCont\">" +
                    "<img style=\"vertical-align:middle;margin-right:5px;\" src=\"" + loading + "\"/>" +
             imghtml +
                  "</div>" +
                "</div><div style='clear:both;'></div>");

            return sb.ToString();
        }

        /// <summary>
        /// 转化网络图片发送时返回的html的样式
        /// </summary>
        public static String ConvertLinkImg(String Url, String userName, String time, bool isNewView = false)
        {
            String loading = System.AppDomain.CurrentDomain.BaseDirectory + "img\\loadingsmall.gif";
            StringBuilder sb = new StringBuilder();

            // Shows a placeholder loading image. Uri turns the local path into a file URI string
            // for the src attribute.
            Uri imgSrc = new Uri(System.AppDomain.CurrentDomain.BaseDirectory + "\\img\\imgLoading.gif");

            String imghtml = "<img style=\"margin:5px 0\" src =\"" + imgSrc.ToString() + "\"/><div style='clear:both;'></div>";
            var partName = isNewView ? "dialoguePart_right" : "dialoguePart";
            var pName = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
            sb.Append("<div class=\"" + partName + "\"><p class=\"" + pName + "\">" + userName + " &nbsp;" + time + "</p>" +
               "<div class=\"dialogueCont\">" +
                 "<img style=\"vertical-align:middle;margin-right:5px;\" src=\"" + loading + "\"/>" +
          imghtml +
               "</div>" +
             "</div><div style='clear:both;'></div>");
            return sb.ToString();
        }

        /// <summary>
        /// 转化语音发送时返回的html的样式
        /// </summary>
        public static String ConvertVoice(String userName, String time, bool isNewView = false)
        {
            String loading = System.AppDomain.CurrentDomain.BaseDirectory + "img\\loadingsmall.gif";
            StringBuilder sb = new StringBuilder();
            // Fixed placeholder text followed by a clearing div; this method takes no content
            // argument.
            String voicehtml = "正在发送语音<div style='clear:both;'></div>";
            var partName = isNewView ? "dialoguePart_right" : "dialoguePart";
            var pName = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
            sb.Append("<div class=\"" + partName + "\"><p class=\"" + pName + "\">" + userName + " &nbsp;" + time + "</p>" +
              "<div class=\"dialogueCont\">" +
                "<img style=\"vertical-align:middle;margin-right:5px;\" src=\"" + loading + "\"/>" +
                voicehtml +
              "</div>" +
            "</div><div style='clear:both;'></div>");
            return sb.ToString();
        }

        /// <summary>
        /// 转化文件发送时返回的html的样式
        /// </summary>
        public static String ConvertFile(String fileName, String userName, String time, bool isNewView)
        {
            String loading = System.AppDomain.CurrentDomain.BaseDirectory + "img\\loadingsmall.gif";
            StringBuilder sb = new StringBuilder();
            String filehtml = "正在发送文件 : " + fileName + DivClearStyle;
            var partName = isNewView ? "dialoguePart_right" : "dialoguePart";
            var pName = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
            sb.Append("<div class=\"" + partName + "\"><p class=\"" + pName + "\">" + userName + " &nbsp;" + time + "</p>" +
          "<div class=\"dialogueCont\">" +
            "<img style=\"vertical-align:middle;margin-right:5px;\" src=\"" + loading + "\"/>" +
            filehtml +
          "</div>" +
        "</div><div style='clear:both;'></div>");
            return sb.ToString();
        }

        /// <summary>
        /// 根据消息模板，转化微信端文件信息==为客户端消息记录模板
        /// </summary>
        public static String ConvertFile(String Content, DateTime CreateTime, bool NoTip = false)
        {
            // ToEntity fills the file template model from Content. Title and Url are escaped
            // before insertion, and Format only selects the icon.
            FileMessageTemplateModel msg = new FileMessageTemplateModel();
            msg.ToEntity(Content);
            var input = Content.ToEncode(CodingTypeOption.Json);
            String externalHtml = String.Empty;
            string title = HtmlConvert(msg.Title);
            // The icon is chosen by extension and returned as a file URI.
            string imgsrc = getFileImg(msg.Format);
            string len = String.Empty;
            // When ToKB() exceeds 1000, the ToMB() figure is shown with an "M" suffix; otherwise
            // the ToKB() figure is shown with "K".
            if (msg.FileLen.ToKB() > 1000)
            {
                len = msg.FileLen.ToMB() + "M";
            }
            else
            {
                len = msg.FileLen.ToKB() + "K";
            }
            CreateTime.ToString("HH:mm:ss");
            // The URL is escaped because it goes into a double-quoted href attribute.
            var href = HtmlConvert(msg.Url);
            if (NoTip)
            {
                // Card 250px wide with a fixed 75px height. A 60px floated icon sits on the left,
                // and the title and size lines are clipped with an ellipsis at 155px.
                externalHtml = "<div class='dialogueCont' style=\"font-size:12px;background:#fff;border:1px solid #ebebeb;width:250px;height:75px;overflow:hidden;padding:4px 8px\">" +
                                  "<a id=\"Article\" style=\"text-decoration:none\" href=\"" + href + "\">" +
                                  "<img style=\"float:left;width:60px;\" src=\"" + imgsrc + "\"/>" +
                                  "<div style=\"overflow-x: auto;vertical-align:top;margin:10px 0 0 70px;\">" +
                                  "<p style='font-size:12px;color:#111111;margin-bottom:10px;width:155px;overflow:hidden;text-overflow: ellipsis;white-space: nowrap;'>" + title + "</p>" +
                                  "<p style=\"font-size:12px;color:#111111;width:155px;overflow:hidden;text-overflow: ellipsis;white-space: nowrap;\">" + len + "</p>" +
                                  "</div>" +
                                  "</a>" +
                                 "</div>";
            }
            else
            {
                externalHtml = "<div class='dialogueCont' style=\"font-size:12px;background:#fff;border:1px solid #ebebeb;width:250px;height:75px;overflow:hidden;padding:4px 8px\">" +
                                  "<a id=\"Article\" style=\"text-decoration:none;\" href=\"" + href + "\">" +
                                  "<img style=\"float:left;width:60px;\" src=\"" + imgsrc + "\"/>" +
                                  "<div style=\"overflow-x: auto;vertical-align:top;margin:10px 0 0 70px;\">" +
                                  "<p style='font-size:12px;color:#111111;margin-bottom:10px;width:155px;overflow:hidden;text-overflow: ellipsis;white-space: nowrap;'>" + title + "</p>" +
                                  "<p style=\"font-size:12px;color:#111111;width:155px;overflow:hidden;text-overflow: ellipsis;white-space: nowrap;\">" + len + "</p>" +
                                  "</div>" +
                                  "</a>" +
                                 "</div>";
            }

            // A clearing div follows the card so later content is not laid out beside it.
            externalHtml += "<div style='clear:both;'></div>";
            return externalHtml;
        }

        /// <summary>
        /// 根据文件后缀获取图片路径
        /// </summary>
        private static String getFileImg(String extandName)
        {
            String filePath = String.Empty;
            // Matching is exact and case-sensitive, so ".PPTX", or "pptx" without the dot, falls
            // through to file_other.png.
            switch (extandName)
            {
                case ".ppt":
                case ".pptx":
                    filePath = System.AppDomain.CurrentDomain.BaseDirectory + "\\img\\file_powerpoint.png";
                    break;
                case ".xls":
                case ".xlsx":
                    filePath = System.AppDomain.CurrentDomain.BaseDirectory + "\\img\\file_excel.png";
                    break;
                case ".doc":
                case ".docx":
                    filePath = System.AppDomain.CurrentDomain.BaseDirectory + "\\img\\file_word.png";
                    break;
                default:
                    filePath = System.AppDomain.CurrentDomain.BaseDirectory + "\\img\\file_other.png";
                    break;
            }
            // Uri converts the absolute local path into a file URI string that works as an img
            // src.
            Uri uri = new Uri(filePath);
            return uri.ToString();
        }


        /// <summary>
        /// 转化视频发送时返回的html的样式
        /// </summary>
        public static String ConvertVideo(String userName, String time, bool isNewView = false)
        {
            String loading = System.AppDomain.CurrentDomain.BaseDirectory + "img\\loadingsmall.gif";
            StringBuilder sb = new StringBuilder();
            String videoHtml = "正在发送视频<div style='clear:both;'></div>";
            var partName = isNewView ? "dialoguePart_right" : "dialoguePart";
            var pName = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
            sb.Append("<div class=\"" + partName + "\"><p class=\"" + pName + "\">" + userName + " &nbsp;" + time + "</p>" +
                  "<div class=\"dialogueCont\">" +
                    "<img style=\"vertical-align:middle;margin-right:5px;\" src=\"" + loading + "\"/>" +
                    videoHtml +
                  "</div>" +
                "</div><div style='clear:both;'></div>");
            return sb.ToString();
        }

        /// <summary>
        /// 转化小程序卡片发送时返回的html的样式
        /// </summary>
        public static String ConvertMinApp(String userName, String time, bool isNewView)
        {
            String loading = System.AppDomain.CurrentDomain.BaseDirectory + "img\\loadingsmall.gif";
            StringBuilder sb = new StringBuilder();
            String videoHtml = "正在发送小程序卡片<div style='clear:both;'></div>";
            var partName = isNewView ? "dialoguePart_right" : "dialoguePart";
            var pName = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
            sb.Append("<div class=\"" + partName + "\"><p class=\"" + pName + "\">" + userName + " &nbsp;" + time + "</p>" +
                  "<div class=\"dialogueCont\">" +
                    "<img style=\"vertical-align:middle;margin-right:5px;\" src=\"" + loading + "\"/>" +
                    videoHtml +
                  "</div>" +
                "</div><div style='clear:both;'></div>");
            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// 转化图文消息信息
        /// 根据消息模板，转化微信端图文信息==为客户端消息记录模板
        /// </summary>
        public static String ConvertArticle(String Content, DateTime CreateTime, bool NoTip = false)
        {
            // Content is parsed into the news template. A single article renders as a compact
            // card, and several articles render as a cover followed by a list.
            NewsMessageTemplateModel msg = new NewsMessageTemplateModel();
            msg.ToEntity(Content);
            var input = Content.ToEncode(CodingTypeOption.Json);
            String externalHtml = String.Empty;
            // Zero articles also take the else branch, which yields only the empty container div
            // and the clearing div.
            if (msg.Articles.Count == 1)
            {
                string title = HtmlConvert(msg.Articles[0].Title);
                // ThumbUrl is preferred, and LocalThumbUrl is used when ThumbUrl is null or empty.
                string imgsrc = HtmlConvert(string.IsNullOrEmpty(msg.Articles[0].ThumbUrl) ? msg.Articles[0].LocalThumbUrl : msg.Articles[0].ThumbUrl);
                String desc = HtmlConvert(msg.Articles[0].Description);
                CreateTime.ToString("HH:mm:ss");
                var href = HtmlConvert(msg.Articles[0].Url);
                if (NoTip)
                {
                    // 40px thumbnail under the title. The description is pulled up beside it with
                    // a -40px top margin and a 45px left margin, clipped to two 13px lines' worth
                    // of height.
                    externalHtml = "<div class='dialogueCont' style=\"font-size:12px;background:#fff;border:1px solid #ebebeb;width:210px;height:75px;overflow:hidden;padding:4px 8px\">" +
                                        "<p style='font-size:12px;color:#111111;margin-bottom:2px;width:190px;overflow:hidden;text-overflow: ellipsis;white-space: nowrap;'>" + title + "</p>" +
                                        "<a id=\"Article\" style=\"text-decoration:none;\" href=\"" + href + "\">" +
                                            "<img style=\"width:40px;height:40px\" src=\"" + imgsrc + "\"/>" +
                                        "</a>" +
                                        "<div style=\"word-wrap:break-word;word-break:break-all;width:155px;height:40px;overflow:hidden;margin-top:-40px;margin-left:45px;color:#b6b6b6;line-height:13px;\">" +
                                        desc + "</div>" +
                                        "</div>";
                }
                else
                {
                    externalHtml = "<div class='dialogueCont' style=\"font-size:12px;background:#fff;border:1px solid #ebebeb;width:210px;height:75px;overflow:hidden;padding:4px 8px\">" +
                                        "<p style='font-size:12px;color:#111111;margin-bottom:2px;width:190px;overflow:hidden;text-overflow: ellipsis;white-space: nowrap;'>" + title + "</p>" +
                                        "<a id=\"Article\" style=\"text-decoration:none;\" href=\"" + href + "\">" +
                                            "<img style=\"width:40px;height:40px\" src=\"" + imgsrc + "\"/>" +
                                        "</a>" +
                                        "<div style=\"word-wrap:break-word;word-break:break-all;width:155px;height:40px;overflow:hidden;margin-top:-40px;margin-left:45px;color:#b6b6b6;line-height:13px;\">" +
                                        desc + "</div>" +
                                     "</div>";
                }
            }
            else
            {
                if (NoTip)
                {
                    // Opens a 200px container that is closed after the loop.
                    externalHtml = "<div class='dialogueCont' style=\"font-size:12px;background:#fff;border:1px solid #ebebeb;width:200px;overflow:hidden;\">";
                }
                else
                {
                    externalHtml = "<div class='dialogueCont' style=\"font-size:12px;background:#fff;border:1px solid #ebebeb;width:200px;overflow:hidden;\">";
                }
                for (var i = 0; i < msg.Articles.Count; i++)
                {
                    var item = msg.Articles[i];
                    if (i == 0)
                    {
                        string title = HtmlConvert(item.Title);
                        string imgsrc = HtmlConvert(string.IsNullOrEmpty(item.ThumbUrl) ? item.LocalThumbUrl : item.ThumbUrl);
                        String desc = HtmlConvert(msg.Articles[0].Description);
                        CreateTime.ToString();
                        var href = HtmlConvert(item.Url);
                        // The first article becomes a 200x104 cover image. Its title sits on a 70%
                        // opaque black strip pulled up 31px to overlay the image's bottom edge.
                        externalHtml = externalHtml + "<div style=\"width:200px;height:104px;overflow:hidden;margin:0\">" +
                                                      "<a id=\"Article\" style=\"text-decoration:none;\" href=\"" + href + "\">" +
                                                          "<img style=\"width:200px;height:104px\" src=\"" + imgsrc + "\"/>" +
                                                          "<p style=\"font-size:12px;width: 200px;background:#000;filter:alpha(opacity=70);-moz-opacity:0.7;-khtml-opacity:0.7;opacity:0.7;color:#FFF;padding:7px;margin:0;margin-top:-31px;text-overflow:ellipsis;white-space:nowrap;overflow:hidden;margin-bottom:0;\">" + title + "</p>" +
                                                       "</a>" +
                                    "</div>";
                    }
                    else
                    {
                        string title = HtmlConvert(item.Title);
                        string imgsrc = HtmlConvert(string.IsNullOrEmpty(item.ThumbUrl) ? item.LocalThumbUrl : item.ThumbUrl);
                        String desc = HtmlConvert(msg.Articles[i].Description);
                        CreateTime.ToString();
                        var href = HtmlConvert(item.Url);
                        // Each later article is a 42px row below a 1px rule, with its title on the
                        // left and a 30px thumbnail absolutely positioned on the right.
                        externalHtml = externalHtml +
                                                    "<div style=\"height:1px;margin:0;padding:0;border:1px solid #ebebeb;overflow:hidden;\">&nbsp;</div>" +
                                                     "<div style=\"position:relative;display: table;margin:0px 10px 0px 10px;width: 200px;height:42px;overflow:hidden\">" +
                                                          "<div style=\"position:absolute;top:60%;display:table-cell;vertical-align:middle;\">" +
                                                           "<p style=\"font-size:12px;position:relative;top:-50%;width:150px;height:28px;line-height:15px;overflow:hidden;\"> " + title + "</p>" +
                                                          "</div>" +
                                                          "<a style=\"text-decoration:none;\" href=\"" + href + "\">" +
                                                                    "<img width=\"30\" height=\"30\" src=\"" + imgsrc + "\" style=\"position:absolute;right:20px;top:6px;width:30px;height:30px\"/>" +
                                                          "</a>" +
                                                    "</div>";
                    }
                }
                // Closes the container opened before the loop and clears floats.
                externalHtml += "</div><div style='clear:both;'></div>";
            }
            return externalHtml;
        }

        /// <summary>
        /// Wraps pre-rendered card HTML, such as the output of the three-argument overload, in the
        /// sender header. articleHtml is inserted as given, so it must already be escaped.
        /// </summary>
        public static String ConvertArticle(String articleHtml, String username, String time, bool isNewView)
        {
            StringBuilder sb = new StringBuilder();
            var partName = isNewView ? "dialoguePart_right" : "dialoguePart";
            var pName = isNewView ? "sendMsgTitleNew" : "sendMsgTitle";
            sb.Append("<div class=\"" + partName + "\"><p class=\"" + pName + "\">" + username + " &nbsp;" + time + "</p>" +
                articleHtml +
                "</div><div style='clear:both;'></div>");
            return sb.ToString();
        }

        /// <summary>
        /// 转化模版消息到客户端样式
        /// </summary>
        public static String ConvertTemplate(String Content)
        {
            String externalHtml = String.Empty;
            TemplateMessageParam msg = new TemplateMessageParam();
            // Unlike the file and article converters, this decodes Content as JSON through
            // ToDecode.
            msg.ToDecode(Content, CodingTypeOption.Json);
            // Format is escaped first, so placeholders are matched against escaped names. For
            // example, "Hi {{first.DATA}}" with Name "first" and Value "A&B" becomes "Hi <q
            // style='color:…'>A&amp;B</q>", colored by the item's Color.
            String value = HtmlConvert(msg.Format);
            for (int i = 0; i < msg.Data.Count; i++)
            {
                value = value.Replace("{{" + HtmlConvert(msg.Data[i].Name) + ".DATA}}", "<q style='color:" + HtmlConvert(msg.Data[i].Color) + "'>" + HtmlConvert(msg.Data[i].Value) + "</q>");
                // CRLF is replaced before a lone LF so that Windows line breaks become one <br>
                // without a stray carriage return. These replacements run only inside the loop, so
                // with no data items the newlines are left as they are.
                value = value.Replace("\r\n", "<br>");
                value = value.Replace("\n", "<br>");
            }
            // The escaped title sits above the substituted body in a bordered box at 90% width.
            externalHtml = "<div style='border: 1px solid #e1e1e1; padding: 15px;margin-top: 10px; margin-left: 5%; width:90%'><div>" + HtmlConvert(msg.Title) + "</div>" + value + "</div>";


            return externalHtml;
        }

        /// <summary>
        /// 转化浏览器内容
        /// </summary>
        public static String HtmlConvert(String str)
        {
            // Null or empty input is returned unchanged, so callers can get null back.
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            // "&" is replaced first so that the ampersands introduced by the later entities are
            // not escaped again, e.g. "<" becomes "&lt;" rather than "&amp;lt;". Both quote kinds
            // are escaped because the markup here uses double- and single-quoted attributes.
            return str.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("'", "&#39;").Replace("<", "&lt;").Replace(">", "&#62;");
        }

    }
}
