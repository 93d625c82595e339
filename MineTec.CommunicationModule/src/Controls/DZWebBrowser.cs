/*
 * Shows a message view in a WebBrowser. Init loads a page whose head carries the scripts and
 * styles the message markup uses, and HtmlContent, AppendToTop and AppendToEnd then replace the
 * body markup and adjust scrolling. While there is no loaded body, those setters park the markup
 * in Tag; the DocumentCompleted handler later writes it into the body and clears Tag, so only the
 * latest parked value survives. That handler also attaches a body click handler that cancels
 * anchor navigation and raises ElementClickEvent with a trimmed link. The head template is also
 * written once to the current user's template folder.
 */
using System;
using System.Windows.Forms;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using System.IO;
using mshtml;
using MineTec.CommunicationModule.Controls;
using System.Text.RegularExpressions;

namespace MineTec.CommunicationModule.Controls
{
    /// <summary>
    /// Carries the clicked anchor and its href after Body_Click has trimmed it.
    /// </summary>
    public class ElementClickEventArgs : EventArgs
    {
        public IHTMLAnchorElement element;
        public string Url;
    }

    public class DZWebBrowser : WebBrowser
    {
        public delegate void ElementClickHandler(object sender, ElementClickEventArgs e);

        /// <summary>
        /// Raised only when the active element at click time is an anchor; the link's default
        /// navigation is cancelled whether or not anyone subscribes.
        /// </summary>
        public event ElementClickHandler ElementClickEvent;

        /// <summary>
        /// With no browser engine (Mono) WebBrowser.Refresh throws; every modal dialog calls it through the owner's Enabled change.
        /// </summary>
        public override void Refresh()
        {
            if (this.Document != null)
            {
                base.Refresh();
            }
        }

        /// <summary>
        /// 得到或设置浏览器的HTML源代码
        /// </summary>
        public String HtmlContent
        {
            get
            {
                // Returns an empty string until a document with a body has loaded; markup still
                // parked in Tag is not returned.
                String content = "";
                if (this.Document != null && this.Document.Body != null)
                {
                    return this.Document.Body.InnerHtml;
                }
                return content;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                value = Regex.Replace(value, "alert\\(", "alert(");
                // Rewrites every "<iframe" in any letter case to "<if rame", so the markup cannot
                // open an iframe element.
                value = Regex.Replace(value, "<iframe", "<if rame", RegexOptions.IgnoreCase);
                
                try
                {
                    
                    // With no loaded body, the markup goes to Tag instead, and the
                    // DocumentCompleted handler writes it into the body once loading finishes.
                    if (this.Document != null && this.Document.Body != null)
                    {
                        string strPrevious = this.Document.Body.InnerHtml;
                        // When the markup differs, the body is cleared first, so the assignment
                        // below fills an empty body.
                        if (!value.Equals(strPrevious, StringComparison.Ordinal))
                        {
                            this.Document.Body.InnerHtml = string.Empty;
                        }
                        // Identical non-empty markup leaves the body and its scroll position
                        // untouched; if either side is empty, the markup is always assigned.
                        if (string.IsNullOrEmpty(strPrevious) || string.IsNullOrEmpty(value))
                        {
                            this.Document.Body.InnerHtml = value;
                        }
                        else if (!strPrevious.Equals(value, StringComparison.Ordinal))
                        {
                            this.Document.Body.InnerHtml = value;
                        }
                        // Compares with what the browser reports back, so only a real change
                        // scrolls to the bottom: replacing <p>a</p> with <p>b</p> scrolls, while
                        // sending <p>a</p> again does not.
                        if (this.Document.Body.InnerHtml != strPrevious)
                        {
                            this.Document.Body.ScrollTop = this.Document.Body.ScrollRectangle.Height;
                        }
                    }
                    else
                    {
                        this.Tag = value;
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the DOM calls are recorded through MyException and are not
                    // passed on to the caller.
                    MyException.Record(ex);
                }
            }
        }

        /// <summary>
        /// Hooks DocumentCompleted before Init assigns DocumentText, so the completion of that
        /// first load reaches the handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DZWebBrowser
            // 
            this.ResumeLayout(false);
            this.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webHtmlContent_DocumentCompleted);
            Init();
        }

        public DZWebBrowser()
        {
            InitializeComponent();
            // Keeps script errors in the loaded page from showing dialogs, alongside the page's
            // own window.onerror handler.
            ScriptErrorsSuppressed = true;
        }

        /// <summary>
        /// Loads another document; when it completes, the DocumentCompleted handler again applies
        /// any parked markup, re-attaches the body click handler and scrolls to the bottom.
        /// </summary>
        public void SetNewContent(String path)
        {
            this.Navigate(path);
        }

        /// <summary>
        /// Builds the page head as one string of JavaScript helpers and CSS classes, with image
        /// paths from the application's img folder turned into file URIs, and then loads it with an
        /// empty body.
        /// </summary>
        private void Init()
        {
            // setImgSrc sets src, width and height on an element and renames it to the id plus
            // _new plus the global index, so getElementById finds the next element with the same
            // id. It recurses until no element with that id is left, then renames the last updated
            // element back to the bare id; the index is never reset between calls.
            string strGetIndex = "var index=1;function setImgSrc(id,src,width,height){if(document.getElementById(id)&&src){document.getElementById(id).src=src;if(width){document.getElementById(id).width=width;}if(height){document.getElementById(id).height=height;}document.getElementById(id).id=id+'_new'+index;" + "if(document.getElementById(id)){index++;setImgSrc(id,src,width,height);}else{" + "document.getElementById(id+'_new'+index).id=id;}}}";
            // setImgSrcStatic updates only the first element with the id and renames nothing.
            string strSetImgSrcStatic = "function setImgSrcStatic(id,src,width,height){if(document.getElementById(id)&&src){document.getElementById(id).src=src;if(width){document.getElementById(id).width=width;}if(height){document.getElementById(id).height=height;}}}";
            
            // setTimeFun swaps an image and, when isPlay is true, counts the number in textID down
            // once a second: a text of 5 shows 4, 3, 2, 1, 0, and on the next tick closeTimeFun
            // restores 5. Starting a countdown first stops the recorded previous one and restores
            // its text, and isPlay false only stops it. If setting the image throws, it returns
            // false and leaves the timer alone.
            string strSetPlayTimeFun = "var voiceTimer,defaultText,defaultID;" +
                "function setTimeFun(imgID,imgSrc,textID,isPlay){" +
                "if(!imgID||!imgSrc||!textID) return;" +
                "try{" +
                "document.getElementById(imgID).src = imgSrc;" +
                "}catch(err){" +
                "return false;" +
                "}" +
                "var text = document.getElementById(textID).innerHTML; " +
                "document.getElementById(textID).innerHTML= text;" +
                "var num = parseInt(text);" +
                "if (isPlay == true){" +
                "if (defaultID && defaultText){" +
                "closeTimeFun();" +
                "}" +
                "defaultText = text;" +
                "defaultID = textID;" +
                "voiceTimer = setInterval(function(){" +
                "if (num > 0)" +
                "{" +
                "num--;" +
                "document.getElementById(textID).innerHTML = num;" +
                "}else{" +
                "closeTimeFun();" +
                "}" +
                "}, 1000);" +
                "}else{" +
                "closeTimeFun();" +
                "}" +
                "return true;" +
                "}" +
                "function closeTimeFun(){" +
                "if (voiceTimer){" +
                "clearInterval(voiceTimer);" +
                "}" +
                "if (defaultID && defaultText){" +
                "document.getElementById(defaultID).innerHTML = defaultText;" +
                "defaultID = null;" +
                "defaultText = null;" +
                "}" +
                "}";

            // setLink sets an anchor's href only when both an id and an href are given.
            string strSetLinkStyle = "function setLink(id,href){if(id&&href){document.getElementById(id).href = href}}";

            // fixPNG acts only in Internet Explorer 5.5 up to but not including 7. It replaces
            // each img whose src mentions png with a span that has the same id, class, title (or
            // alt) and size, and draws the image through the AlphaImageLoader filter.
            string strFixPNG = "function fixPNG() {" +
			"var arVersion = navigator.appVersion.split(\"MSIE\");" +
			"var version = parseFloat(arVersion[1]);" +
			"if ((version >= 5.5) && (version < 7) && (document.body.filters))" +
			"{" +
            "var allmg = document.getElementsByTagName(\"img\"); " +
            "for (var i = 0; i < allmg.length; i++)" +
            "{" +
            "var myImage = allmg[i];" +
            "if (myImage.src.indexOf(\"png\") != -1||myImage.src.indexOf(\"PNG\") != -1)" +
            "{" +		
			"var imgID = (myImage.id) ? \"id='\" + myImage.id + \"' \" : \"\";" +
			"var imgClass = (myImage.className) ? \"class='\" + myImage.className + \"' \" : \"\";" +
			"var imgTitle = (myImage.title) ? \"title='\" + myImage.title + \"' \" : \"title='\" + myImage.alt + \"' \";" +
			"var imgStyle = \"display:inline-block;\" + myImage.style.cssText;" +
            "var strNewHTML = \"<span \" + imgID + imgClass + imgTitle" +
            "+ \" style=\\\"width:\" + myImage.width" +
            "+ \"px; height:\" + myImage.height" +
            "+ \"px;\" + imgStyle + \";" +
            "filter:progid:DXImageTransform.Microsoft.AlphaImageLoader" +
            "(src='\" + myImage.src + \"\\', sizingMethod='scale');\\\"></span>\";" +
            "myImage.outerHTML = strNewHTML;" +
			"}" +
			"}" +
			"}" +
			"}";

            // The arrow images are turned into file URIs built from absolute paths under the
            // application base directory, so a page loaded from a string can reference them.
            string downArr = AppDomain.CurrentDomain.BaseDirectory + "img\\arrow_down.png";
            Uri upArrUri = new Uri(AppDomain.CurrentDomain.BaseDirectory + "img\\arrow_up.png");
            Uri downArrUri = new Uri(downArr);
            // setArrowPosition toggles one section by suffix. If the arrow's src contains "up", it
            // switches to the down image, hides contBody_suffix and drops the bottom border of
            // contHead_suffix; any other src gets the reverse.
            string arrowTip = "function setArrowPosition(suffix)" +
                "{" +
                "if (String(document.getElementById(\"arrowImg_\"+suffix).src).indexOf(\"up\") != -1)" +
                "{" +
                "document.getElementById(\"arrowImg_\"+suffix).src = \"" + downArrUri.ToString() + "\";" +
                "document.getElementById(\"contBody_\"+suffix).style.display = \"none\";" +
                "document.getElementById(\"contHead_\"+suffix).style.borderBottom = \"0px\";" +
                "}" +
                "else{" +
                "document.getElementById(\"arrowImg_\"+suffix).src = \"" + upArrUri.ToString() + "\";" +
                "document.getElementById(\"contBody_\"+suffix).style.display = \"block\";" +
                "document.getElementById(\"contHead_\"+suffix).style.borderBottom = \"1px solid #c8d1d1\";" +
                "}}";

            // setAllArrowPosition opens or closes every section in a comma-separated id list, so
            // "a,b" changes arrowImg_a and arrowImg_b. A missing element skips only that id,
            // because each step has its own try.
            string setAllSearchArrowPosition = "function setAllArrowPosition(sessionIDs,isOpen){" +
                "var sessionIDArr = sessionIDs.split(\",\");" +
                "for(var i=0;i<sessionIDArr.length;i++){" +
                "try{" +
                "if (isOpen==true){" +
                "document.getElementById(\"arrowImg_\"+sessionIDArr[i]).src = \"" + upArrUri.ToString() + "\";" +
                "document.getElementById(\"contBody_\"+sessionIDArr[i]).style.display = \"block\";" +
                "document.getElementById(\"contHead_\"+sessionIDArr[i]).style.borderBottom = \"1px solid #c8d1d1\";" +
                "}else{" +
                "document.getElementById(\"arrowImg_\"+sessionIDArr[i]).src = \"" + downArrUri.ToString() + "\";" +
                "document.getElementById(\"contBody_\"+sessionIDArr[i]).style.display = \"none\";" +
                "document.getElementById(\"contHead_\"+sessionIDArr[i]).style.borderBottom = \"0px\";" +
                "}}catch(err){}" +
                "}" +
                "}";

            // setAllArrowTip flips the allArrowTip label between its expand and collapse texts and
            // applies the matching state to the ids stored in the value of the sessionIDRecord
            // input.
            string allArrowTip = "function setAllArrowTip(){" +
                "var tipStr=document.getElementById(\"allArrowTip\").innerHTML;var data = document.getElementById(\"sessionIDRecord\").value;if(tipStr.indexOf(\"展开\")!=-1){document.getElementById(\"allArrowTip\").innerHTML=\"－ 全部折叠\";setAllArrowPosition(data,true)}else{document.getElementById(\"allArrowTip\").innerHTML=\"＋ 全部展开\";setAllArrowPosition(data,false)}}";

            // displayCont removes the moreRecord node, and showMoreLoading below replaces that
            // node's content with the loading gif; both expect the node to exist.
            string clickMoreRecord = "function displayCont(){" +
                "var thisNode=document.getElementById('moreRecord');" +
                "thisNode.parentNode.removeChild(thisNode);" +
                "}";

            Uri loadingImgUri = new Uri(AppDomain.CurrentDomain.BaseDirectory + "img\\loadingsmall.gif");
            string more = "function showMoreLoading(){" +
                "var thisNode=document.getElementById(\"moreRecord\");" +
                "thisNode.innerHTML=\"<img class='sysText' src='" + loadingImgUri.ToString() + "'/>\"" +
                "}";

            // Colour palette for the message classes; only entries 0, 1, 3 and 4 are used in the
            // styles below.
            string[] mColor = { "#222", "#228a15", "Purple", "#1901fe", "Salmon", "DarkCyan" };
            string textMiddleImage = AppDomain.CurrentDomain.BaseDirectory + "img\\con_middle.png";
            string textRightImage = AppDomain.CurrentDomain.BaseDirectory + "img\\con_right.png";
            Uri textMiddleUri = new Uri(textMiddleImage);
            Uri textRightUri = new Uri(textRightImage);
            // Box styles for sent and received messages with their corner classes, appended at the
            // end of the style block.
            string floatDivTri = ".msg_send{float:right;color:#111111;position: relative;display:inline-block; _zoom:1;*display:inline;padding: 5px 10px;background-color:#f7f7f7;border: 1px solid #e2e2e2;}.msg_send_top_left{ position: absolute; top: -1px; left: -1px;}.msg_send_bottom_left{ position: absolute; bottom: -1px; left: -1px;}.msg_send_bottom_right{ position: absolute; bottom: -1px; right: -1px;}.msg_receive{color:#20557f;position: relative; display:inline-block; _zoom:1;*display:inline; padding: 5px 10px; background - color:#cdeafc;}.msg_receive_top_right{ position: absolute; top: 0px; right: 0px;}.msg_receive_bottom_left{ position: absolute; bottom: 0px; left: 0px;}.msg_receive_bottom_right{ position: absolute; bottom: 0px; right: 0px; }";
            // The page ends with an empty body that the setters fill later. The script block joins
            // every helper above into one script, so a syntax error in any one of them breaks all
            // of them.
            String htmlHead = "<html>" +
              "<head>" +
              "<meta http-equiv =" + "\"Content-Type\" content=" + "\"text/html; charset=utf-8\">" +
              "<base target='_blank'>" + //用于指定默认链接目标，使所有链接默认在新窗口打开
              "<script language=" + "\"javascript\">" +
              "function Display(obj){ " +
              "sid = obj.parentNode.parentNode.parentNode.childNodes[1]; " +
              "if (sid.style.display == 'none') { " +
              "sid.style.display = ''; " +
              "obj.innerText = '最大单天点击关键词进入次数'; " +
              "} " +
              "else { " +
              "sid.style.display = 'none'; " +
              "obj.innerText = '您没有启用此项检查'; " +
              "} " +
              "}" +

              "function killErrors(){ return true; }" + //去掉脚本错误
              "window.onerror = killErrors;" +

              strGetIndex + strSetImgSrcStatic + strSetPlayTimeFun + strSetLinkStyle + strFixPNG + clickMoreRecord + more + arrowTip + setAllSearchArrowPosition + allArrowTip + "</script>" +
              "<style type =" + "\"text/css\">" +
              "a{ text-decoration:none; outline:none; color:#1aadbf;}" +
              "a:hover{text-decoration:none;outline:none;color:#f26d51;}" +
              "a:active, a:visited{outline:none;}" +
              "body{background:#ffffff;overflow:auto;margin:0;padding:0 8px 5px;border:1px solid #d2d9e3;font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif;font-size:14px;}" +
              "td{font-size:14px;}" +
              "p{margin-top:5px;margin-bottom:0px;font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif;font-size:14px;}" +
              "li{margin-top:5px;margin-bottom:0px;font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif;font-size:14px;}" +
              ".sysfont{font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif;font-size:14px;color: " + mColor[4] + ";}" +
              ".dialoguePart{font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif;margin:0;color:#20557f;}" +
              ".dialoguePart_right{float:right;font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif;margin:0;color:#111111;}" +
              ".dialogueCont{font-size:14px;color:" + mColor[0] + ";margin-left:0px;}" +
              ".sendMsgTitle{font-size:12px;color:" + mColor[1] + ";}" +
              ".receTitle{font-size:12px;color:" + mColor[3] + ";}" +
              ".sendMsgTitleNew{text-align:right;font-size:12px;color:#839daa;}" +
              ".receTitleNew{font-size:12px;color:#839daa;}" +
              ".sendTipIcon{color:" + mColor[1] + ";float:left;margin-right:2px}" +
              ".receTipIcon{color:" + mColor[3] + ";float:left;margin-right:2px}" +
              ".conText{margin:0;float:left;}" +
              ".sysText{font-size:12px;margin:0 auto;color:#B5B5B5;text-align:center}" +
              ".maxWidthImg{width:150px;height:100px} " +
              "*{margin:0;padding:0;border:0;word-break:break-all;word-wrap:break-word}" +
              ".audioDiv_right{float:right;text-align:right;margin:0;height: 22px; }" +
              ".audioDiv{text-align:right;margin:0;height: 22px; }" +
              ".audioContent{text-align:right;line-height:22px;float:left;position:relative;}" +
              ".autioIco{float:left; width: 22px; height: 22px;cursor: pointer;}" +
              ".conMiddle{float:left; height:22px;background:url(" + textMiddleUri.ToString() + ") repeat center center;}" +
              ".conRight{ float:left; width: 10px; height: 22px; background: url(" + textRightUri.ToString() + ") no-repeat center center; }" +
              ".contHead{font-size:12px;padding-left:5px;position:relative;border:1px solid #c8d1d1;border-left:0;border-top:0;border-right:0;background:#ebf7f7;letter-spacing:2px;zoom:1}" +
              ".contBody{margin-left:5px;}" + floatDivTri + "</style>" +
              "</head>" +
              "<body>" +
              "</body></html>";

            // The closing tags, kept as a separate footer for the template files written below.
            string htmlEnd = "</body></html>";

            try
            {
                // Both template files are written only when the header file is missing, so an
                // existing header is never rewritten and the footer is written along with it. Any
                // file error is ignored and the page still loads.
                if (!File.Exists(ShellBllGlobal.GetCurrentUserTemplateDataPath() + "ConversationHeader0815.dat"))
                {
                    // The header is stored without the closing body and html tags, which are in
                    // the footer file instead.
                    File.WriteAllText(ShellBllGlobal.GetCurrentUserTemplateDataPath() + "ConversationHeader0815.dat", htmlHead.Trim().Replace("</body></html>", ""));
                    File.WriteAllText(ShellBllGlobal.GetCurrentUserTemplateDataPath() + "Conversationbottom0815.dat", htmlEnd);
                }
            }
            catch
            {
            }
            // The string loads asynchronously, so until it completes the setters may find no body
            // and fall back to Tag.
            this.DocumentText = htmlHead.Trim();
            WebBrowserShortcutsEnabled = true;
            // Keeps browser keyboard shortcuts enabled while hiding the browser's own right-click
            // menu.
            IsWebBrowserContextMenuEnabled = false;
        }

        /// <summary>
        /// Clears the whole document by selecting everything and pasting empty HTML over the
        /// selection through the mshtml text range; it needs a loaded Document.
        /// </summary>
        public void ReSet()
        {
            this.Document.ExecCommand("SelectAll", false, null);
            (((this.Document.DomDocument as mshtml.IHTMLDocument2).selection.createRange()) as mshtml.IHTMLTxtRange).pasteHTML("");
        }

        /// <summary>
        /// Replaces the whole body with the given markup and then moves ScrollTop by how much the
        /// scroll height grew: an old height of 800 and a new height of 1200 give ScrollTop 400, so
        /// content that grew above keeps the earlier top in view.
        /// </summary>
        public void AppendToTop(string html)
        {
            // Measured before the update; with no body it is 0, but it is not used then, because
            // the markup goes to Tag.
            int oldHeight = this.Document != null && this.Document.Body != null ? this.Document.Body.ScrollRectangle.Height : 0;
            if (string.IsNullOrEmpty(html))
            {
                html = "";
            }
            html = Regex.Replace(html, "alert\\(", "alert(");
            html = Regex.Replace(html, "<iframe", "<if rame", RegexOptions.IgnoreCase);

            try
            {
                if (this.Document != null && this.Document.Body != null)
                {
                    string strPrevious = this.Document.Body.InnerHtml;

                    // Unlike HtmlContent, this comparison ignores case and the body is not cleared
                    // first.
                    if (string.IsNullOrEmpty(strPrevious) || string.IsNullOrEmpty(html))
                    {
                        this.Document.Body.InnerHtml = html;
                    }
                    else if (!strPrevious.Equals(html, StringComparison.OrdinalIgnoreCase))
                    {
                        this.Document.Body.InnerHtml = html;
                    }
                    this.Document.Body.ScrollTop = this.Document.Body.ScrollRectangle.Height - oldHeight;
                }
                else
                {
                    this.Tag = html;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// 插入html字符串
        /// </summary>
        /// <param name="html"></param>
        public void AppendToEnd(string html)
        {
            // Like AppendToTop, this replaces the whole body. Only the scrolling differs: a reader
            // already at the bottom follows the new end, and one scrolled up keeps the same
            // ScrollTop.
            int oldHeight = this.Document != null && this.Document.Body != null ? this.Document.Body.ScrollRectangle.Height : 0;
            if (string.IsNullOrEmpty(html))
            {
                html = "";
            }

            html = Regex.Replace(html, "alert\\(", "alert(");
            html = Regex.Replace(html, "<iframe", "<if rame", RegexOptions.IgnoreCase);
            

            try
            {
                if (this.Document != null && this.Document.Body != null)
                {
                    // Both values are taken before the body changes, because the new markup
                    // changes the scroll height.
                    bool isScrollBottom = this.IsScrollBottom();
                    int oldTop = this.Document.Body.ScrollTop;
                    string strPrevious = this.Document.Body.InnerHtml;

                    if (string.IsNullOrEmpty(strPrevious) || string.IsNullOrEmpty(html))
                    {
                        this.Document.Body.InnerHtml = html;
                    }
                    else if (!strPrevious.Equals(html, StringComparison.OrdinalIgnoreCase))
                    {
                        this.Document.Body.InnerHtml = html;
                    }

                    if (isScrollBottom)
                    {
                        this.Document.Body.ScrollTop = this.Document.Body.ScrollRectangle.Height;
                    }
                    else//恢复滚动条原位置
                    {
                        this.Document.Body.ScrollTop = oldTop;
                    }
                }
                else
                {
                    this.Tag = html;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// 判断浏览器控件的滚动条是否已经在最底部
        /// </summary>
        /// <returns></returns>
        public bool IsScrollBottom()
        {
            // The view is at the bottom when the scroll offset plus the visible height reaches the
            // total height: ScrollTop 600, visible 400 and total 1000 give true, while ScrollTop
            // 500 gives false. With no body the result is false.
            if (this.Document != null && this.Document.Body != null)
            {
                return this.Document.Body.ScrollTop + this.Document.Body.OffsetRectangle.Height >= this.Document.Body.ScrollRectangle.Height;
            }
            return false;
        }

        /// <summary>
        /// 滚动到滚动条底部
        /// </summary>
        public void ScrollToBottom()
        {
            if (this.Document != null && this.Document.Body != null)
            {
                this.Document.Body.ScrollTop = this.Document.Body.ScrollRectangle.Height;
            }
        }


        /// <summary>
        /// Runs after every document load, including the first one from Init and any later
        /// Navigate. Markup parked in Tag replaces whatever the document holds, Tag is emptied so
        /// it is not applied twice, and the view jumps to the bottom.
        /// </summary>
        void webHtmlContent_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (this.Tag != null)
            {
                this.ReSet();
                this.Document.Body.InnerHtml = this.Tag.ToString();
                this.Tag = null;
            }

            // Removing before adding avoids a second subscription when this handler runs again for
            // the same body.
            this.Document.Body.Click -= Body_Click;
            this.Document.Body.Click += Body_Click;

            this.Document.Body.ScrollTop = this.Document.Body.ScrollRectangle.Height;
        }

        void Body_Click(object sender, HtmlElementEventArgs e)
        {
            // Default handling is cancelled first and turned back on only when the active element
            // is not an anchor, so links never navigate the control itself.
            e.ReturnValue = false;
            if (this.Document.Body == null) return;
            //判断是否是a节点点击事件
            IHTMLAnchorElement ientity = (this.Document.DomDocument as IHTMLDocument2).activeElement as IHTMLAnchorElement;

            // The element that holds focus at click time is taken as the click target.
            if (ientity != null)
            {
                if (ElementClickEvent != null)
                {
                    string htref = ientity.href;
                    string mSearchStr = "Template/";
                    if (htref.Contains(mSearchStr))
                    {
                        int index = htref.LastIndexOf(mSearchStr);
                        htref = htref.Substring(index + mSearchStr.Length, htref.Length - index - mSearchStr.Length);
                    }
                    ElementClickEventArgs et = new ElementClickEventArgs() { element = ientity, Url = htref };
                    // Removes every "about:blank" and then every "about:" occurrence, so
                    // about:blank#top becomes #top.
                    et.Url = et.Url.Replace("about:blank", "").Replace("about:", "");
                    ElementClickEvent(this, et);
                }
            }
            else
            {
                e.ReturnValue = true;
            }
        }

    }
}
