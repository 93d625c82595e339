/*
 * Shows one client's history sessions for one account. Update stores the client and account IDs
 * and requests a page; loadPageData fetches it on a background task and builds one card per
 * session on the UI thread; selecting a card loads that session's HTML transcript and message
 * counts into Web_Content. The paging links and the search box change pageNum or keyword and
 * reload the same way. Clicks inside the transcript are routed by URL suffix to image viewing,
 * voice or video playback, maps, QR-code forms or the system browser. Media is fetched through
 * HistoryManager, whose FileDownloadedEvent pushes images into the page by script or hands audio
 * and video to PlayerForm, while PlayingMediaKey tracks the one item currently playing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WeldeRio.Utility;
using MineTec.WeiXinModel.MessageModel;
using MineTec.ShellBLL;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.ClientManage;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.QrcodeModel;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using MineTec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule.ClientManage
{
    /// <summary>
    /// 会话记录查看器，输入两个参数，客户标识，公众号标识
    /// </summary>
    public partial class ConversationsViewBig : UserControl
    {
        /// <summary>
        /// 会话管理
        /// </summary>
        HistoryManager HistoryManager = HistoryManager.CreateInstance();

        /// <summary>
        /// 当前选中的会话卡片
        /// </summary>
        ConversationCard _focusedCard = null;
        /// <summary>
        /// 搜索关键词
        /// </summary>
        string keyword = string.Empty;

        /// <summary>
        /// 搜索结果总页数
        /// </summary>
        int pageTotal = 0;
        /// <summary>
        /// 会话总数
        /// </summary>
        int totalCount = 0;
        /// <summary>
        /// 当前页码
        /// </summary>
        int pageNum = 1;

        /// <summary>
        /// 当前的客户标识
        /// </summary>
        string _clientID = string.Empty;
        /// <summary>
        /// 当前客户所属的公众号标识
        /// </summary>
        string _appID = string.Empty;


        //判空
        System.Windows.Forms.Label _emptyLabel = new System.Windows.Forms.Label();

        /// <summary>
        /// 表示当前正在播放的会话中的媒体文件唯一标识（是图片的Key）
        /// </summary>
        string PlayingMediaKey = string.Empty;

        /// <summary>
        /// 创建会话查看器
        /// </summary>
        public ConversationsViewBig()
        {
            InitializeComponent();
            // Every element click in the transcript goes to one dispatcher, which decides what to
            // do from the suffix of the clicked URL.
            Web_Content.ElementClickEvent += new DZWebBrowser.ElementClickHandler(Web_Content_ElementClickEvent);
            Web_Content.IsWebBrowserContextMenuEnabled = false;
            Web_Content.AllowWebBrowserDrop = false;
            // Media requested by StartPlay and by the transcript itself comes back through this
            // event. Its handler does all page and player work through Task.RunOnControlThread.
            HistoryManager.FileDownloadedEvent += new HistoryManager.FileDownloadedHandler(HistoryManager_FileDownloadedEvent);

            /**翻页**/
            Btn_FPage.Click += new EventHandler(Btn_FPage_Click);
            // All four paging links end in requestPageData, so any page change reloads the list
            // and reselects its first card.
            Btn_PPage.Click += new EventHandler(Btn_PPage_Click);
            Btn_NPage.Click += new EventHandler(Btn_NPage_Click);
            Btn_LPage.Click += new EventHandler(Btn_LPage_Click);
            searchBox1.Search += new EventHandler<MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs>(SearchBox1_Search);
        }



        /// <summary>
        /// 搜索操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SearchBox1_Search(object sender, MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs e)
        {
            // The keyword is kept and used for every later page load until the next search
            // replaces it, so paging stays within the search results.
            this.keyword = e.Keyword;
            pageNum = 1;
            requestPageData();
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="appID"></param>
        public void Update(string clientID, string appID)
        {
            this._clientID = clientID;
            this._appID = appID;
            // The IDs must be set before the load starts, because loadPageData reads both fields
            // from the background task.
            requestPageData();
        }

        /// <summary>
        /// 请求页面数据
        /// </summary>
        void requestPageData()
        {
            // Runs loadPageData off the UI thread with a waiting message; loadPageData itself
            // marshals every control change back to the UI thread.
            Task.DoAsyncTask(new TaskInvoker(loadPageData), null, "   加载中，请稍候...");
        }

        /// <summary>
        /// 加载当前页的会话列表
        /// </summary>
        void loadPageData()
        {
            WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_clientID, _appID, false);
            // pageTotal and totalCount are filled by reference, so the paging state and the total
            // label below always match the page just fetched.
            List<WeiXinHistorySessionInFo> hisConversations = HistoryManager.GetHistoryByClientID(_clientID, _appID, pageNum, out pageTotal, out totalCount, keyword);
            Task.RunOnControlThread(this, new MethodInvoker(() =>
            {
                // Built from totalCount, so it shows the total for the whole search, not the
                // number of cards on this page.
                Lab_AllCount.Text = string.Format("共{0}次会话", totalCount);
                UpdatePageState(pageNum, pageTotal, totalCount);
                // Clearing first means cards from the previous page or search never stay next to
                // the new ones.
                FPan_Cards.Controls.Clear();
                // When the page is empty, the blank-state label covers the whole control;
                // otherwise it is removed.
                showEmptyView(hisConversations.Count == 0);
                foreach (WeiXinHistorySessionInFo session in hisConversations)
                {
                    ConversationCard card = new ConversationCard(session);
                    // Fixed width so the cards fit the 238-pixel top-down flow panel.
                    card.Width = 231;
                    FPan_Cards.Controls.Add(card);
                    card.Click += new EventHandler(Card_Click);
                }
                if (FPan_Cards.Controls.Count > 0)
                {
                    // Selects the first card automatically with a null EventArgs, so a transcript
                    // is loaded without a user click.
                    Card_Click(FPan_Cards.Controls[0], null);
                }
            }));
        }

        /// <summary>
        /// 是否显示空视图
        /// </summary>
        /// <param name="isShow"></param>
        void showEmptyView(bool isShow)
        {
            if (isShow)
            {
                _emptyLabel.BackColor = System.Drawing.Color.White;
                _emptyLabel.Image = global::MineTec.CommunicationModule.Properties.Resources.EmptyInfo;
                _emptyLabel.AutoSize = false;
                // Docked to fill the control and brought to the front, so it hides the list,
                // paging links and transcript together.
                _emptyLabel.Dock = DockStyle.Fill;
                this.Controls.Add(_emptyLabel);
                _emptyLabel.BringToFront();
            }
            else
            {
                // Removing a label that was never added has no effect, so this branch is harmless
                // on the first non-empty load.
                this.Controls.Remove(_emptyLabel);
            }
        }

        void UpdatePageState(int currentPage, int totalPage, int totalRows)
        {
            Btn_FPage.Enabled = true;
            Btn_PPage.Enabled = true;
            Btn_NPage.Enabled = true;
            Btn_LPage.Enabled = true;
            // Rules are applied in order after all links are re-enabled. For example, page 1 of 1
            // disables all four, and page 2 of 5 keeps all four enabled.
            if (currentPage == 1)
            {
                Btn_FPage.Enabled = false;
                Btn_PPage.Enabled = false;
            }
            // Uses >= so an empty result with pageTotal 0 also disables Next and Last.
            if (currentPage >= totalPage)
            {
                Btn_NPage.Enabled = false;
                Btn_LPage.Enabled = false;
            }
        }

        #region 控件事件

        /// <summary>
        /// 会话卡片被选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Card_Click(object sender, EventArgs e)
        {
            // Only one card is highlighted at a time: the old one is cleared before the new one
            // takes the focus.
            if (_focusedCard != null)
            {
                _focusedCard.IsFocused = false;
            }
            // The sender must be a ConversationCard, because the next line dereferences the result
            // of the as cast.
            _focusedCard = sender as ConversationCard;
            _focusedCard.IsFocused = true;
            Task.DoAsyncTask(new TaskInvoker(() =>
            {
                WeiXinHistorySessionInFo modelRef = _focusedCard.Model;
                // The card holds only summary data, so the full session with its MessageList is
                // fetched by app, session and client ID before the HTML is built.
                WeiXinHistorySessionInFo fullSession = HistoryManager.GetWeiXinSessionByID(modelRef.AppID, modelRef.SessionID, modelRef.ClientID, false);
                string htmlToShow = HistoryManager.CreateInstance().GetSessionHtml(fullSession, true);

                // Counts and HTML are computed in the background, and only the control updates run
                // on the UI thread.
                Task.RunOnControlThread(this, new MethodInvoker(() =>
                {
                    setMessageCount(fullSession);
                    Web_Content.HtmlContent = htmlToShow;
                }));
            }), Parent, "   加载中，请稍候...");
        }

        void setMessageCount(WeiXinHistorySessionInFo session)
        {
            // Counts are taken by ActionType. Messages of any other action type appear in neither
            // count.
            int clientMessageCount = session.MessageList.FindAll(n => n.ActionType == ActionTypeOption.ReceiveMessage).Count;
            int serviceMessageCount = session.MessageList.FindAll(n => n.ActionType == ActionTypeOption.SendMessage).Count;

            // Duration is divided by 60 and rounded with the n0 format. For example, 170 gives
            // 2.83 and is shown as 3分钟.
            double minutes = session.Duration / 60d;
            string minuteText = minutes.ToString("n0") + "分钟";
            Lab_Count.Text = string.Format("客服 ：{0}条    " +
                "  访客 ：{1}条      用时 : {2}", serviceMessageCount, clientMessageCount, minuteText);
        }

        /// <summary>
        /// 预处理HTML内容
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        string prepareHtmlContent(string html)
        {
            string filePath = string.Empty;
            const string lockFlag = "CreateHisHtmlTempFile";
            try
            {
                // A named lock serializes callers, because every call reads the same templates and
                // overwrites the same currentHisContent.html file.
                LockManage.LockFlagEnter(lockFlag);

                string headerContent = System.IO.File.ReadAllText(ShellBllGlobal.GetCurrentUserTemplateDataPath() + "ConversationHeader0815.dat");
                string bottomContent = System.IO.File.ReadAllText(ShellBllGlobal.GetCurrentUserTemplateDataPath() + "Conversationbottom0815.dat");

                // The transcript fragment is wrapped between the header and footer templates,
                // which are read from the current user's template data folder.
                string content = headerContent + html + bottomContent;

                filePath = FileHelper.PathCombine(ShellBllGlobal.GetCurrentUserTemplateDataPath(), "currentHisContent.html");
                System.IO.File.WriteAllText(filePath, content);

                filePath = new Uri(filePath).ToString();
            }
            catch (Exception ex)
            {
                // On any failure the error is recorded and the method returns the value filePath
                // had at that moment: an empty string, a plain path, or the URI.
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(lockFlag);
            }
            return filePath;
        }


        #endregion


        #region 文件管理

        void HistoryManager_FileDownloadedEvent(object sender, FileDownloadedEventArgs e)
        {
            //显示内容
            if (e.ExtandName == "jpg")
            {
                try
                {
                    // The size is read from the downloaded file. Any failure here falls through to
                    // the error-image branch below.
                    int[] size = MediaMsgManager.GetImgSize(e.path);
                    // Arguments for the page script setImgSrc: element key, image path, width and
                    // height.
                    object[] objects = new object[] { e.key, e.path, size[0], size[1] };
                    // The link element for an image uses the image key plus "Link", so the
                    // clickable link and the image point to the same file.
                    object[] objectsLink = new object[] { e.key + "Link", e.path };
                    Task.RunOnControlThread(this, new MethodInvoker(() =>
                    {
                        Web_Content.Document.InvokeScript("setImgSrc", objects);
                        Web_Content.Document.InvokeScript("setLink", objectsLink);
                        var ss = Web_Content.HtmlContent;
                    }));
                }
                catch (Exception)
                {
                    // The failure path shows a fixed 150×100 error image from the application
                    // folder in place of the image.
                    int[] size = new int[] { 150, 100 };
                    string errorImgPath = System.AppDomain.CurrentDomain.BaseDirectory + @"img\ImgError.jpg";
                    object[] objects = new object[] { e.key, errorImgPath, size[0], size[1] };
                    object[] objectsLink = new object[] { e.key + "Link", errorImgPath };
                    Task.RunOnControlThread(this, new MethodInvoker(() =>
                    {
                        Web_Content.Document.InvokeScript("setImgSrc", objects);
                        Web_Content.Document.InvokeScript("setLink", objectsLink);
                        var ss = Web_Content.HtmlContent;
                    }));
                }
            }
            if (e.ExtandName == "wav")
            {
                string playImgPath = System.AppDomain.CurrentDomain.BaseDirectory + @"img\stop.png";

                bool isTemp = e.key.StartsWith("blank");
                // Arguments for setTimeFun: image element key, stop icon, text element key (key
                // plus "Text"), and true to start the timer display.
                object[] objects = new object[] { e.key, playImgPath, e.key + "Text", true };
                Task.RunOnControlThread(this, new MethodInvoker(() =>
                {
                    // The play key is e.key plus ".voice", the same form that StartPlay stores in
                    // PlayingMediaKey, so stop notifications can be matched to it.
                    PlayerForm.Play(e.path, e.key + ".voice", false);

                    Web_Content.Document.InvokeScript("setTimeFun", objects);
                }));
            }
            if (e.ExtandName == "mp4")
            {
                Task.RunOnControlThread(this, new MethodInvoker(() =>
                 {
                     // Video uses the ".video" suffix and the last argument true, which is the
                     // only difference from the voice call above.
                     PlayerForm.Play(e.path, e.key + ".video", true);
                 }));
            }
        }

        void PlayerForm_PlayStopped(object sender, PlayStoppedEventArgs e)
        {
            // Stop notifications for anything other than the item tracked in PlayingMediaKey are
            // ignored.
            if (e.PlayKey != PlayingMediaKey) return;
            if (PlayingMediaKey.EndsWith(".voice"))
            {
                string playImgPath = System.AppDomain.CurrentDomain.BaseDirectory + @"img\play.png";

                // Restores the play icon and stops the timer (false) for the element keys derived
                // by removing ".voice".
                object[] objects = new object[] { PlayingMediaKey.Replace(".voice", ""), playImgPath, PlayingMediaKey.Replace(".voice", "") + "Text", false };
                Task.RunOnControlThread(this, new MethodInvoker(() =>
                {
                    // The key is cleared only when the page script returns true. If it returns
                    // anything else, the item stays marked as playing.
                    if (Convert.ToBoolean(Web_Content.Document.InvokeScript("setTimeFun", objects)))
                    {
                        this.PlayingMediaKey = string.Empty;
                    }
                }));
                return;
            }
            if (PlayingMediaKey.EndsWith(".video"))
            {
                // Video has no icon in the transcript, so clearing the key is all that is needed.
                this.PlayingMediaKey = string.Empty;
            }
        }

        void MediaPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Only a new state of 8 is handled here; every other state change leaves
            // PlayingMediaKey unchanged.
            if (e.newState == (int)WMPLib.WMPPlayState.wmppsMediaEnded)
            {
                if (PlayingMediaKey.EndsWith(".voice"))
                {
                    string playImgPath = System.AppDomain.CurrentDomain.BaseDirectory + @"img\play.png";

                    object[] objects = new object[] { PlayingMediaKey.Replace(".voice", ""), playImgPath, PlayingMediaKey.Replace(".voice", "") + "Text", false };
                    Task.RunOnControlThread(this, new MethodInvoker(() =>
                    {
                        Web_Content.Document.InvokeScript("setTimeFun", objects);
                    }));
                    // Unlike the stop handler above, the key is cleared here whatever the script
                    // returns.
                    this.PlayingMediaKey = string.Empty;
                    return;
                }
                if (PlayingMediaKey.EndsWith(".video"))
                {
                    this.PlayingMediaKey = string.Empty;
                }
            }
        }

        #endregion


        #region 转到详情页

        /// <summary>
        /// 文档中的元素被点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Web_Content_ElementClickEvent(object sender, ElementClickEventArgs e)
        {
            // The checks below are separate ifs, not else-ifs, so every matching suffix or prefix
            // rule runs for the same URL.
            if (e.Url.EndsWith(".jpg"))
            {
                try
                {
                    if (e.Url.Contains("file:///"))
                    {
                        e.Url = e.Url.Replace("file:///", string.Empty).Replace("/", "\\");
                    }
                    // Needs a selected card, because the viewer is given the card's client ID and
                    // name.
                    ImageViewer.ShowImage(_focusedCard.Model.ClientID, _focusedCard.Model.ClientName, e.Url, "", "");
                }
                catch (Exception ex)
                {
                    WeldeRio.Utility.MyException.Record(ex);
                }
            }
            // Clicking voice works as a toggle: the same key stops it, a different key stops the
            // current item and starts the new one, and no current item simply starts the new one.
            if (e.Url.EndsWith(".voice"))
            {
                // Transcript links have the form about:<key>.voice. For example, about:ab12.voice
                // gives the key ab12.voice.
                string tempKey = e.Url.Replace("about:", "");
                if (!string.IsNullOrEmpty(this.PlayingMediaKey))
                {
                    if (this.PlayingMediaKey == e.Url.Replace("about:", ""))
                    {
                        StopPlay(tempKey);
                    }
                    else
                    {
                        // Stops first, because StopPlay works on PlayingMediaKey and clears it,
                        // which must happen before StartPlay sets the new key.
                        StopPlay(this.PlayingMediaKey);
                        StartPlay(tempKey);
                    }
                }
                else
                {
                    StartPlay(tempKey);
                }
            }
            // Same toggle rules as voice, keyed with the ".video" suffix.
            if (e.Url.EndsWith(".video"))
            {
                string tempKey = e.Url.Replace("about:", "");
                if (!string.IsNullOrEmpty(this.PlayingMediaKey))
                {
                    if (this.PlayingMediaKey == e.Url.Replace("about:", ""))
                    {
                        StopPlay(tempKey);
                    }
                    else
                    {
                        StopPlay(this.PlayingMediaKey);
                        StartPlay(tempKey);
                    }
                }
                else
                {
                    StartPlay(tempKey);
                }
            }
            if (e.Url.EndsWith(".qrcode"))
            {
                // The ".perpetual" flag sits before ".qrcode" because the URL must end in
                // ".qrcode". For example, about:42.perpetual.qrcode gives the ID 42 and
                // isPerpetual true.
                string qrCodeID = e.Url.Replace("about:blank", "").Replace("about:", "").Replace(".qrcode", "").Replace(".perpetual", "");
                ShowQRCodeDetail(qrCodeID, e.Url.Contains(".perpetual"));
            }
            if (e.Url.EndsWith(".location"))
            {
                // The key keeps its ".location" suffix and is passed unchanged to
                // MapViewer.Create.
                string tempKey = e.Url.Replace("about:", "");
                ShowMap(tempKey);
            }


            if (e.Url.StartsWith(@"http://") || e.Url.StartsWith(@"https://"))
            {
                // Web links open through the shell, which hands them to the system default
                // browser.
                System.Diagnostics.Process.Start(e.Url);
            }
        }

        /// <summary>
        /// 显示地理位置
        /// </summary>
        /// <param name="key"></param>
        void ShowMap(string key)
        {
            MapViewer.Create(key);
        }

        void ShowVideo(string path)
        {
        }

        #endregion


        #region 媒体文件播放

        void Webbrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser webBrowser = sender as WebBrowser;
            string content = webBrowser.Tag as string;
            // Puts the HTML string stored in the browser's Tag into the document body after the
            // page has loaded.
            webBrowser.Document.Body.InnerHtml = content;
        }


        /// <summary>
        /// 开始播放某文件
        /// </summary>
        /// <param name="key">播放媒体文件的唯一标识</param>
        void StartPlay(string key)
        {
            // A null or empty key does nothing and leaves PlayingMediaKey unchanged.
            if (string.IsNullOrEmpty(key)) return;
            if (key.EndsWith(".voice"))
            {
                string playImgPath = System.AppDomain.CurrentDomain.BaseDirectory + @"img\audioloading.gif";

                // Null width and height are passed to setImgSrc, and only the icon is switched to
                // the loading animation.
                object[] objects = new object[] { key.Replace(".voice", ""), playImgPath, null, null };
                Task.RunOnControlThread(this, new MethodInvoker(() =>
                {
                    Web_Content.Document.InvokeScript("setImgSrc", objects);
                }));
                // Only starts the download. Playback begins later in
                // HistoryManager_FileDownloadedEvent when the wav file arrives.
                HistoryManager.CreateInstance().GetVoice(_focusedCard.Model, key.Replace(".voice", ""), _focusedCard.Model.AppID);
                // The key is set right after the request, so a second click on the same item
                // before the download finishes already counts as a stop.
                this.PlayingMediaKey = key;
            }
            if (key.EndsWith(".video"))
            {
                // A waiting window is shown under the same key until the mp4 download is handed to
                // PlayerForm.Play.
                PlayerForm.ShowVideoWaiting(key, string.Format("来自[{0}]的视频", _focusedCard.Model.ClientName));
                HistoryManager.CreateInstance().GetVideo(_focusedCard.Model, key.Replace(".video", ""), _focusedCard.Model.AppID);
                this.PlayingMediaKey = key;
            }
        }
        /// <summary>
        /// 停止播放
        /// </summary>
        /// <param name="key"></param>
        void StopPlay(string key)
        {
            if (string.IsNullOrEmpty(key)) return;
            if (key.EndsWith(".voice"))
            {
                string playImgPath = System.AppDomain.CurrentDomain.BaseDirectory + @"img\play.png";

                // The icon reset and the player stop use PlayingMediaKey, not the key argument.
                // The two are equal when the same item is clicked twice, and the current item is
                // the one stopped when switching.
                object[] tempobjects = new object[] { PlayingMediaKey.Replace(".voice", ""), playImgPath, PlayingMediaKey.Replace(".voice", "") + "Text", false };
                Task.RunOnControlThread(this, new MethodInvoker(() =>
                {
                    Web_Content.Document.InvokeScript("setTimeFun", tempobjects);
                }));

                // Stops the player under the voice play key, so no later stop notification matches
                // a tracked item.
                PlayerForm.Stop(PlayingMediaKey);

                this.PlayingMediaKey = string.Empty;
            }
            if (key.EndsWith(".video"))
            {
                // For video only the tracking key is cleared here.
                this.PlayingMediaKey = string.Empty;
            }
        }


        /// <summary>
        /// 显示二维码详情
        /// </summary>
        /// <param name="qrCodeID"></param>
        void ShowQRCodeDetail(string qrCodeID, bool isPerpetual)
        {
            // The cache key combines the app ID and the QR-code ID, for example appA|42.
            string key = _focusedCard.Model.AppID + "|" + qrCodeID;
            // When an entry is found, the detail form opens at once without a service request.
            QrcodeInFo info = CacheContainerManage.GetCache<QrcodeInFo>(key);
            if (info != null)
            {
                QRCodeDetailForm formQRCode = new QRCodeDetailForm(qrCodeID, _focusedCard.Model.AppID);
                formQRCode.ShowDialog(this);
            }
            else
            {
                // Otherwise the code is looked up through the service on a background task. Forms
                // are shown on the UI thread as modal dialogs owned by this control.
                Task.DoAsyncTask(new TaskInvoker(() =>
                {
                    RequestResultParam result = WeiXinServiceProxy.Instance.Post("/API/QrcodeDataAPI/Find", qrCodeID, _focusedCard.Model.AppID);
                    if (result.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        info = new QrcodeInFo();
                        // The JSON result is decoded into a new QrcodeInFo and cached before the
                        // detail form opens.
                        CodingExtend.ToDecode(info, result.Result, CodingTypeOption.Json);
                        WeldeRio.Utility.CacheContainerManage.InitCache(key, info);
                        Task.RunOnControlThread(this, new MethodInvoker(() =>
                        {
                            QRCodeDetailForm formQRCode = new QRCodeDetailForm(qrCodeID, _focusedCard.Model.AppID);
                            formQRCode.ShowDialog(this);
                        }));
                    }
                    else
                    {
                        // Any result other than success opens the create form, with the ID and the
                        // perpetual flag from the clicked URL.
                        Task.RunOnControlThread(this, new MethodInvoker(() =>
                        {
                            QRCodeCreatForm form = new QRCodeCreatForm(_focusedCard.Model.AppID, qrCodeID, isPerpetual);
                            form.ShowDialog(this);
                        }));
                    }
                }), null, "   加载中，请稍候...");
            }
        }

        #endregion

        /// <summary>
        /// 点击下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_NPage_Click(object sender, EventArgs e)
        {
            // Bounded by pageTotal from the last load, so Next does nothing on the last page.
            if (pageNum < pageTotal)
            {
                pageNum++;
                requestPageData();
            }
        }

        /// <summary>
        /// 点击上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_PPage_Click(object sender, EventArgs e)
        {
            // Bounded below by 1; pages are numbered from 1.
            if (pageNum > 1)
            {
                pageNum--;
                requestPageData();
            }
        }

        /// <summary>
        /// 点击首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_FPage_Click(object sender, EventArgs e)
        {
            // Reloads even when already on page 1, which also refreshes the current results.
            pageNum = 1;
            requestPageData();
        }

        /// <summary>
        /// 点击末页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_LPage_Click(object sender, EventArgs e)
        {
            // Jumps to the page count reported by the last load, not to a newly fetched total.
            pageNum = this.pageTotal;
            requestPageData();
        }

    }
}
