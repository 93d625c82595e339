/*
 * Wraps a WebBrowser whose page has a contentEditable body and turns it into a rich message
 * editor. The HTML template in _content is loaded into wb. Each time DocumentCompleted fires, the
 * body's key and focus events are forwarded, and any content queued in Tag while no body existed
 * is applied. While the body has focus the control registers itself as an application message
 * filter, so it sees keystrokes bound for the browser window first: F5 is swallowed, and Ctrl+V
 * with an image or file list on the clipboard goes to subscribers. Insert methods append HTML to
 * the body, and Text flattens it back to plain text while keeping anchor tags as markup.
 */
using MineTec.CommunicationBLL.Manage;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public partial class HtmlTextBox : UserControl,IMessageFilter
    {
        /// <summary>
        /// Win32 message number for a key press; PreFilterMessage acts only on messages carrying
        /// it.
        /// </summary>
        int WM_KEYDOWN = 0x100;
        #region Win32

        /// <summary>
        /// PreFilterMessage uses the class name returned here to tell whether a key message targets
        /// the browser's document window.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
        #endregion
        /// <summary>
        /// Raised with wb as sender, from both Body_KeyDown and Body_KeyPress, so subscribers see
        /// the browser rather than this control.
        /// </summary>
        public event HtmlElementEventHandler HtmlKeyDown;
        public event HtmlElementEventHandler HtmlKeyUp;
        /// <summary>
        /// 粘贴图片
        /// </summary>
        public event EventHandler PasteImg;
        /// <summary>
        /// 粘贴文件
        /// </summary>
        public event EventHandler PasteFile;
        /// <summary>
        /// 拖动图片
        /// </summary>
        public event EventHandler DragImg;
        /// <summary>
        /// 拖动文件
        /// </summary>
        public event EventHandler DragFile;
        /// <summary>
        /// Returning true drops the message before the browser sees it; false lets it pass.
        /// Example: Ctrl+V with a bitmap on the clipboard, a PasteImg subscriber and a visible
        /// parent form raises PasteImg and returns true, so the browser's own paste never runs.
        /// With only text on the clipboard it returns false and the browser pastes normally.
        /// </summary>
        public Boolean PreFilterMessage(ref Message msg)
        {
            // Any exception, for example reading Visible when ParentForm is null, lets the message
            // through unchanged.
            try
            {
                if (msg.Msg == WM_KEYDOWN)
                {
                    // Class names longer than the 50-character buffer come back truncated and will
                    // not match; the comparison ignores case by lowering the name.
                    StringBuilder className = new StringBuilder(50);
                    GetClassName(msg.HWnd, className, 50);
                    if (className.ToString().ToLower() == "internet explorer_server")
                    {
                        //屏蔽F5刷新
                        if (((int)msg.WParam & 0xffff) == (int)Keys.F5)
                        {
                            return true;
                        }
                        // Equality means Ctrl alone is held, so Ctrl+Shift+V is not intercepted.
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            //Ctrl+V很特殊，要判断剪贴板的类型
                            if (((int)msg.WParam & 0xffff) == (int)Keys.V)
                            {
                                // The image check comes first, so a clipboard holding both an
                                // image and a file list is treated as an image paste.
                                if (Clipboard.ContainsImage())
                                {
                                    // With no subscriber or a hidden parent form, control falls
                                    // through to return false and the browser performs its own
                                    // paste.
                                    if (this.PasteImg != null && ParentForm.Visible)
                                    {
                                        this.PasteImg(this, null);
                                        return true;
                                    }
                                }
                                else if (Clipboard.ContainsFileDropList())
                                {
                                    if (this.PasteFile != null && ParentForm.Visible)
                                    {
                                        this.PasteFile(this, null);
                                        return true;
                                    }
                                }
                                else if (Clipboard.ContainsText())
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Colours are used by position in the template's CSS: 4 for sysfont, 1 for
        /// operatornamefont, 0 for operatorfont, 3 for both client name classes, 2 for client text,
        /// 5 for trackfont.
        /// </summary>
        static string[] Fonts = new string[] { "Black", "Blue", "Purple", "Green", "Salmon", "DarkCyan" };
        /// <summary>
        /// Absolute paths under the application base directory, written into the template's script
        /// tags.
        /// </summary>
        static string json2Path = AppDomain.CurrentDomain.BaseDirectory + @"Template\json2.js";
        static string jsPath = AppDomain.CurrentDomain.BaseDirectory + @"Template\msgEdit.js";
        /// <summary>
        /// "#f7f7f7" in the body style is the placeholder swapped by SetBackColor and the string
        /// constructor, and " contentEditable=true" is removed for read-only use. Both replacements
        /// change this instance field, so a second SetBackColor only recolours if #f7f7f7 is still
        /// present.
        /// </summary>
        string _content = @"<html><head><meta http-equiv =""Content-Type"" content=""text/html; charset=utf-8""><base target='_blank'><style type =""text/css"">body{background:#f7f7f7;overflow: auto;margin: 5px; padding:0px; border:1px solid #d2d9e3;;font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 12px;}td{font-size: 12px;}p { margin-top:5px;margin-bottom:0px;font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 12px;}li { margin-top:5px;margin-bottom:0px;font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 12px;}.sysfont{font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 12px;color: " + Fonts[4] +
          ";}.operatornamefont{font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 12px;color: " + Fonts[1] + ";}.operatorfont{font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 12px;color: " + Fonts[0] +
          ";}.clientnamefont{font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 12px;color: " + Fonts[3] + ";}.clientfont{font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 12px;color: " + Fonts[2] + ";}.clientnamefont1{font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 12px;color: " + Fonts[3] + ";}.clientfont1{font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 12px;color: " + Fonts[2] + ";}.trackfont{font-family:Microsoft YaHei,微软雅黑,Tahoma,Geneva,sans-serif; font-size: 9pt;color: " + Fonts[5] + ";}.head1 {color: DarkCyan; font-weight: bold; }.tipIcon{color:#ccc;float:left}.conText{margin:0 0 0 5px;float:left;}.sysText{margin:0 auto; color:#B5B5B5; text-align:center}.maxWidthImg{width:150px;height:100px} *{margin:0 ;padding:0; border:0;word-break: break-all; word-wrap:break-word} .audioDiv{margin-top:5px; height: 22px; }.audioContent{text-align:right; line-height:22px; float:left; position: relative;} .autioIco{ width: 22px; height: 22px; float:left;cursor: pointer;}</style><script src=\"" + json2Path + "\"></script><script src=\"" + jsPath + @"""></script></head><body contentEditable=true></body></html>";
        /// <summary>
        /// This constructor never assigns DocumentText, so no page exists until SetBackColor is
        /// called and setters queue their value in Tag. It enables drops onto the browser; they
        /// surface through Wb_Navigating.
        /// </summary>
        public HtmlTextBox()
        {
            InitializeComponent();
            ChangeImeMode(wb);
            wb.DocumentCompleted += Wb_DocumentCompleted;
            wb.AllowWebBrowserDrop = true;
            wb.WebBrowserShortcutsEnabled = true;
            wb.Navigating += Wb_Navigating;
            Menu.ItemClicked += Menu_ItemClicked;
        }

        /// <summary>
        /// Dropping a file onto the browser makes it navigate to that file. Every navigation except
        /// about:blank is cancelled, and the local path becomes the sender of DragImg for .png or
        /// .jpg, otherwise of DragFile. Example: dropping C:\a\b.JPG raises DragImg with sender
        /// "C:\a\b.JPG", because the extension test is lower-cased; a .jpeg goes to DragFile.
        /// </summary>
        private void Wb_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url != new Uri("about:blank"))
            {
                e.Cancel = true;
            }
            else
            {
                return;
            }
            if (e.Url.LocalPath.ToLower().EndsWith(".png") || e.Url.LocalPath.ToLower().EndsWith(".jpg"))
            {
                if (DragImg != null)
                    DragImg(e.Url.LocalPath, null);
            }
            else
            {
                if (DragFile != null)
                    DragFile(e.Url.LocalPath, null);
            }
        }

        /// <summary>
        /// Reloading the page discards the current body; Wb_DocumentCompleted afterwards restores
        /// only what Tag holds.
        /// </summary>
        public void SetBackColor(string htmlcolor, bool isReadonly = false)
        {
            if (isReadonly)
            {
                _content = _content.Replace(" contentEditable=true", string.Empty);
            }
            _content = _content.Replace("#f7f7f7", htmlcolor);
            wb.DocumentText = _content;
        }
        /// <summary>
        /// Loads the page at once with drops onto the browser disabled; it sets no IME mode and
        /// does not subscribe to Navigating.
        /// </summary>
        public HtmlTextBox(string backcolor = "")
        {
            InitializeComponent();
            if (!String.IsNullOrEmpty(backcolor))
            {
                _content = _content.Replace("#f7f7f7", backcolor);
            }
            wb.DocumentText = _content;
            wb.DocumentCompleted += Wb_DocumentCompleted;
            wb.AllowWebBrowserDrop = false;
            Menu.ItemClicked += Menu_ItemClicked;
        }

        /// <summary>
        /// Items are told apart by caption, not by field, so the designer texts 剪切, 复制, 粘贴 and 全部选择
        /// must equal these strings. After Paste, PasteImg is raised whenever it has a subscriber,
        /// whatever the clipboard holds.
        /// </summary>
        private void Menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == "剪切")
            {
                wb.Document.ExecCommand("Cut", false, null);
            }
            if (e.ClickedItem.Text == "复制")
            {
                wb.Document.ExecCommand("Copy", false, null);
            }
            if (e.ClickedItem.Text == "粘贴")
            {
                wb.Document.ExecCommand("Paste", false, null);
                if (PasteImg != null)
                    PasteImg(this, null);
            }
            if (e.ClickedItem.Text == "全部选择")
            {
                wb.Document.ExecCommand("SelectAll", false, null);
            }
        }
        private void Body_KeyPress(object sender, HtmlElementEventArgs e)
        {
            if (HtmlKeyDown != null)
            {
                HtmlKeyDown(wb, e);
            }
        }

        /// <summary>
        /// Runs after every page load, including each SetBackColor reload, so handlers are attached
        /// to each new body. Tag is a one-shot queue: it is written as HTML and then cleared, so a
        /// string queued by the Text setter is also applied as HTML.
        /// </summary>
        private void Wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            wb.Document.Body.KeyDown += Body_KeyDown;
            wb.Document.Body.KeyUp += Body_KeyUp;
            wb.Document.Body.GotFocus += Body_GotFocus;
            wb.Document.Body.LostFocus += Body_LostFocus;
            wb.Document.Body.Focusing += Body_Focusing;
            if (this.Tag != null)
            {
                wb.Document.Body.InnerHtml = this.Tag.ToString();
                this.Tag = null;
            }
        }

        /// <summary>
        /// Tries OnHalf and falls back to NoControl if that assignment throws.
        /// </summary>
        public static void ChangeImeMode(Control tb)
        {
            try
            {
                tb.ImeMode = ImeMode.OnHalf;
            }
            catch
            {
                tb.ImeMode = ImeMode.NoControl;
            }
        }

        private void Body_Focusing(object sender, HtmlElementEventArgs e)
        {
            ChangeImeMode(wb);
        }

        /// <summary>
        /// The filter is active only while the body has focus, so other controls never lose F5 or
        /// Ctrl+V.
        /// </summary>
        private void Body_LostFocus(object sender, HtmlElementEventArgs e)
        {
            Application.RemoveMessageFilter(this);
        }

        private void Body_GotFocus(object sender, HtmlElementEventArgs e)
        {
            // Removing first keeps repeated focus events from registering the filter more than
            // once.
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);
        }

        private void Body_KeyDown(object sender, HtmlElementEventArgs e)
        {
            if (HtmlKeyDown != null)
            {
                HtmlKeyDown(wb, e);
            }
        }
        private void Body_KeyUp(object sender, HtmlElementEventArgs e)
        {
            if (HtmlKeyUp != null)
            {
                HtmlKeyUp(wb, e);
            }
        }

        /// <summary>
        /// 对替换的链接关系
        /// </summary>
        Dictionary<string, string> HtmlTagDic = new Dictionary<string, string>();
        /// <summary>
        /// Hides Control.Text. The getter works on a copy of InnerHtml: emoticon images become
        /// minimal IMG tags, ReplaceWXFace converts the result, and each link tag is swapped for a
        /// GUID. The body then gets this HTML so the browser can produce OuterText. Finally the
        /// GUIDs become the decoded tags again and the original HTML is put back.
        /// </summary>
        public string Text
        {
            get
            {
                if (wb.Document != null && wb.Document.Body != null)
                {

                    string htmltext = wb.Document.Body.InnerHtml;
                    string originalHtml = htmltext;

                    foreach (var item in GetFacekey())
                    {
                        string Url = item.Split('*')[1];
                        string Key = item.Split('*')[0];
                        string Img = "<IMG border = 0 src =\"" + Key + "\" height=24>";

                        htmltext = htmltext.Replace(Url, Img);

                    }
                    string convertedText = ConvertWeiXinMessage.ReplaceWXFace(htmltext);
                    Dictionary<string, string> linkTags = new Dictionary<string, string>();

                    // GUID placeholders are plain text, so they survive the conversion to
                    // OuterText while the anchor markup itself would be dropped.
                    foreach (string tag in GetLinkTags())
                    {
                        string key = Guid.NewGuid().ToString();
                        convertedText = convertedText.Replace(tag, key);
                        // HtmlDecode turns entities in the stored tag, such as &amp; in an href,
                        // back into characters.
                        linkTags.Add(key, System.Web.HttpUtility.HtmlDecode(tag));
                    }

                    // The live body renders the text, so each read of Text reassigns InnerHtml
                    // twice.
                    wb.Document.Body.InnerHtml = convertedText;
                    string text = wb.Document.Body.OuterText;
                    foreach (var kv in linkTags)
                    {
                        // Only <A and </A> are lowered; attribute names keep the case the browser
                        // serialized.
                        text = text.Replace(kv.Key, kv.Value.Replace("<A", "<a").Replace("</A>", "</a>"));
                    }
                    wb.Document.Body.InnerHtml = originalHtml;
                    return text != null ? text : String.Empty;
                }
                else
                {
                    // No browser engine gives a document (Mono): what is queued in Tag is the content, read as the
                    // document would give it (faces as their codes, breaks as new lines).
                    return HttpUtility.HtmlDecode(ConvertWeiXinMessage.ReplaceWXFace(Convert.ToString(this.Tag).Replace("<IMG border=0 src =", "<IMG border = 0 src =").Replace("<br/>", "\r\n")));
                }
            }
            // Assigns through InnerText, so markup in value shows literally once loaded; before
            // the load it is queued in Tag.
            set
            {
                if (wb.Document != null && wb.Document.Body != null)
                {
                    Clear();
                    wb.Document.Body.InnerText = value;
                }
                else
                {
                    this.Tag = value;
                }
            }
        }
        /// <summary>
        /// The setter clears first, which also removes PictureBox children.
        /// </summary>
        public string HtmlText
        {
            get
            {
                if (wb.Document != null && wb.Document.Body != null)
                {
                    return wb.Document.Body.InnerHtml;
                }
                else
                {
                    return Convert.ToString(this.Tag);
                }
            }
            set
            {
                if (wb.Document != null && wb.Document.Body != null)
                {
                    Clear();
                    wb.Document.Body.InnerHtml = value;
                }
                else
                {
                    this.Tag = value;
                }
            }
        }
        /// <summary>
        /// 原始的文本，不带样式
        /// </summary>
        public string OriginalText
        {
            get
            {
                return wb.Document != null && wb.Document.Body != null ? wb.Document.Body.InnerText : Convert.ToString(this.Tag);
            }
        }
        public IntPtr GetHandle()
        {
            return wb.Handle;
        }

        /// <summary>
        /// Matches emoticon images whose src is img\Face\ plus one to three digits and .gif under the
        /// application base directory, as a URI. Parentheses in the base path are escaped so they
        /// match literally. %20 in the tag becomes a space to match the unescaped form Uri.ToString
        /// gives the pattern.
        /// </summary>
        public List<string> GetFacekey()
        {
            List<string> ResultList = new List<string>();
            if (wb.Document != null && wb.Document.Body != null)
            {

                var imgs = (wb.Document.DomDocument as mshtml.IHTMLDocument2).images;
                foreach (HtmlElement item in wb.Document.Images)
                {
                    string imgTag = item.OuterHtml;
                    Regex re = new Regex((new Uri(AppDomain.CurrentDomain.BaseDirectory + "img\\Face\\[0-9]{1,3}.gif").ToString()).Replace("(", @"\(").Replace(")", @"\)"));

                    MatchCollection mc = re.Matches(imgTag.Replace("%20"," "));
                    if (mc.Count > 0)
                    {
                        for (int m = 0; m < mc.Count; m++)
                        {
                            string Key = mc[m].Value;
                            ResultList.Add(Key + '*' + imgTag);
                        }
                    }
                }
            }
            return ResultList;
        }
        /// <summary>
        /// Returns each link's exact OuterHtml, which Text then looks up verbatim inside InnerHtml.
        /// </summary>
        List<string> GetLinkTags()
        {
            List<string> ResultList = new List<string>();
            if (wb.Document != null && wb.Document.Body != null)
            {
                var imgs = (wb.Document.DomDocument as mshtml.IHTMLDocument2).links;
                foreach (HtmlElement item in wb.Document.Links)
                {
                    string tag = item.OuterHtml;
                    ResultList.Add(tag);
                }
            }
            return ResultList;
        }
        /// <summary>
        /// True only when some element has id Article, so inserted article HTML counts only if it
        /// carries that id.
        /// </summary>
        public bool IsArticle()
        {
            if (wb.Document != null && wb.Document.Body != null)
            {
                if (wb.Document.GetElementById("Article") != null)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Inspects child controls, not the HTML: images in the body do not count, only PictureBox
        /// children.
        /// </summary>
        public bool IsImg()
        {
            if (this.Controls.Count > 0)
            {
                foreach (var item in this.Controls)
                {
                    if (item is PictureBox)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Detects content from InsertLinkImg through its fixed id LinkImg.
        /// </summary>
        public bool IsLinkImg()
        {
            if (wb.Document != null && wb.Document.Body != null)
            {
                if (wb.Document.GetElementById("LinkImg") != null)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Both commands act on the current selection or caret; the size is an HTML font-size
        /// number passed as text.
        /// </summary>
        public void SetFont(int fontNum, string fontName)
        {
            wb.Document.ExecCommand("FontSize", true, fontNum.ToString());
            wb.Document.ExecCommand("FontName", true, fontName);
        }

        public void InsertImg(string path)
        {
            // A local path becomes a file: URI, the form GetFacekey later searches for; the body
            // must already be loaded.
            Uri uri = new Uri(path);
            string script = "<IMG border=0 src=\"" + uri.ToString() + "\" height=24>";
            if (wb.Document != null && wb.Document.Body != null)
                wb.Document.Body.InnerHtml += script;
            else // no document (Mono): the face joins the kept-aside content as its WeChat code, as Text would give it
                this.Tag = Convert.ToString(this.Tag) + HttpUtility.HtmlDecode(ConvertWeiXinMessage.ReplaceWXFace("<IMG border = 0 src =\"" + uri + "\" height=24>"));

            ChangeImeMode(wb);
        }

        public void InsertLink(string name, string url)
        {
            // An invalid url throws UriFormatException before anything is inserted. The name is
            // HTML-encoded, and Text later returns it decoded inside the <a> tag.
            Uri uri = new Uri(url);
            Guid guid = Guid.NewGuid();
            String script = "<A href=\"" + HttpUtility.HtmlAttributeEncode(uri.ToString()) + "\">" + HttpUtility.HtmlEncode(name) + "</A>";
            if (wb.Document != null && wb.Document.Body != null)
                wb.Document.Body.InnerHtml += script;
            else
            {
                // Tag is overwritten, not appended to, so only the latest insert made before
                // loading survives.
                this.Tag = script;
            }
        }
        /// <summary>
        /// 插入图文内容
        /// </summary>
        public void InsertArticle(string html)
        {
            // html is inserted as given; IsArticle depends on it holding an element with id
            // Article.
            if (wb.Document != null && wb.Document.Body != null)
                wb.Document.Body.InnerHtml += html;
            else
            {
                this.Tag = html;
            }
        }
        /// <summary>   
        /// 插入带超链的图片
        /// </summary>
        public void InsertLinkImg(string Url)
        {
            // Fixed 100 by 100 size; the id lets IsLinkImg find it.
            string tag = "<img id='LinkImg' src='" + HttpUtility.HtmlAttributeEncode(Url) + "' width='100' height='100'/>";
            if (wb.Document != null && wb.Document.Body != null)
                wb.Document.Body.InnerHtml += tag;
            else
            {
                this.Tag = tag;
            }
        }
        public void SetInputFocus()
        {
            if (wb.Document != null && wb.Document.Body != null)
            {
                wb.Document.Body.Focus();
            }
        }
        /// <summary>
        /// 插入文本
        /// </summary>
        /// <param name="text"></param>
        public void InsertText(string text)
        {
            if (wb.Document != null)
            {
                var range = (wb.Document.DomDocument as mshtml.IHTMLDocument2).selection.createRange() as mshtml.IHTMLTxtRange;
                if (range != null)
                    range.text = text;
            }
            else // no document (Mono): the text joins the kept-aside content
                this.Tag = Convert.ToString(this.Tag) + text;
        }
        /// <summary>
        /// 清除编辑框
        /// </summary>
        public void Clear()
        {
            // HtmlTagDic is emptied only when the body exists.
            if (wb.Document != null && wb.Document.Body != null)
            {
                HtmlTagDic.Clear();
                wb.Document.Body.InnerHtml = string.Empty;
            }
            else
            {
                this.Tag = null;
            }
            // PictureBox children, which IsImg reports on, are removed even before the page loads.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                if (this.Controls[i] is PictureBox)
                {
                    this.Controls.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// 禁止输入
        /// </summary>
        public void LockInput()
        {
            // Only the browser's Enabled state changes; the content is kept.
            wb.Enabled = false;
        }
        /// <summary>
        /// 允许输入
        /// </summary>
        public void UnLockInput()
        {
            wb.Enabled = true;
        }

        public object InvokeJS(string jsFun, object[] args)
        {
            // Needs a loaded document; returns whatever the page function returns.
            return wb.Document.InvokeScript(jsFun, args);

        }
        /// <summary>
        ///释放控件资源
        /// </summary>
        public void Kill()
        {
            // Browser and menu are disposed before the control itself; the instance must not be
            // used afterwards.
            Application.RemoveMessageFilter(this);
            wb.Dispose();
            Menu.Dispose();
            this.Dispose();
        }
    }
}
