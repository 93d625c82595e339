/*
 * Provides a single-instance window for sending broadcast messages to the audience of a chosen
 * WeiXin MP app and for showing that app's broadcast history as HTML in an embedded browser. The
 * combo box sets appid, and the three audience buttons set btype; both feed SetWebContent, which
 * rebuilds the page and the cached htmlcontent. Sending echoes the draft locally, snapshots the
 * editor into a TempMsg, then in a background task turns it into a JSON WeiXinMessageParam and
 * hands it to BroadcastManager. Images, voice and video are loaded afterwards and patched into the
 * page through its script functions, with playingMediaKey tracking the one medium being played.
 * Load runs SetUI before subscribing to BroadcastEvent, and FormClosing unsubscribes and clears
 * the static instance.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.ParamModel;
using MineTec.WeiXinModel.ReturnModel;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseForm;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;

namespace MineTec.CommunicationModule
{
    public partial class BroadcastForm : DZFormNew
    {


        /// <summary>
        /// Current audience filter; it selects which history entries are shown (those sent to All
        /// plus those of this type) and becomes SendType of each new broadcast. The default All
        /// matches the button that SetUI selects first.
        /// </summary>
        private SendBroadcastTypeOption btype = SendBroadcastTypeOption.All;

        public BroadcastForm()
        {
            InitializeComponent();
            this.MyEditor.BackColor = ColorTranslator.FromHtml("#f7f7f7");

            this.MyEditor.SetBackColor("#f7f7f7", false);
            this.Pan_Top.BackColor = ColorTranslator.FromHtml("#e2e2e2");
            this.Pan_Top.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            this.BackColor = ColorTranslator.FromHtml("#3e3e40");
            this.Pan_Main.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.Pan_Main.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            this.Pan_Main.BorderColor = ColorTranslator.FromHtml("#e2e2e2");


            this.Btn_All.Click += Btn_All_Click;
            this.Btn_In.Click += Btn_In_Click;
            this.Btn_Out.Click += Btn_Out_Click;
            this.Btn_SendMsg.Click += Btn_SendMsg_Click;
            this.Btn_CloseSession.Click += Btn_CloseSession_Click;
            this.Cmb_App.SelectedItemChanged += Cmb_App_SelectedItemChanged;
            // Finishing an edit in the editor goes through the same send path as clicking the send
            // button, including the empty-content check.
            this.MyEditor.EditCompleted += Btn_SendMsg_Click;
            this.FormClosing += BroadcastForm_FormClosing;
            this.Load += BroadcastForm_Load;
            // The handler ignores stop notifications whose key differs from playingMediaKey.
            PlayerForm.PlayStopped += PlayerForm_PlayStopped;
            // Subscribes to the shared HistoryManager instance; FormClosing removes this handler
            // again.
            HistoryManager.CreateInstance().FileDownloadedEvent += new HistoryManager.FileDownloadedHandler(HistoryManager_FileDownloadedEvent);
            this.Web_ChatContent.ElementClickEvent += new DZWebBrowser.ElementClickHandler(Web_Content_ElementClickEvent);

            Web_ChatContent.IsWebBrowserContextMenuEnabled = false;
            Web_ChatContent.AllowWebBrowserDrop = false;

            this.MyEditor.HideConversationSetting();

        }

        /// <summary>
        /// Clearing the static form lets the next ShowWindow build a fresh window instead of
        /// showing the closed one.
        /// </summary>
        void BroadcastForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            BroadcastManager.Instance.BroadcastEvent -= BroadcastForm_BroadcastEvent;
            HistoryManager.CreateInstance().FileDownloadedEvent -= HistoryManager_FileDownloadedEvent;
            form = null;
        }

        /// <summary>
        /// Each audience button highlights itself, resets the other two, stores its filter in btype
        /// and rebuilds the page; Btn_Out selects Unsubscribe.
        /// </summary>
        void Btn_Out_Click(object sender, EventArgs e)
        {
            this.Btn_Out.BackColor = ColorTranslator.FromHtml("#e9eafd");
            this.Btn_In.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.Btn_All.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.btype = SendBroadcastTypeOption.Unsubscribe;
            SetWebContent();
        }

        /// <summary>
        /// Same pattern as Btn_Out_Click with the Subscribe filter.
        /// </summary>
        void Btn_In_Click(object sender, EventArgs e)
        {
            this.Btn_Out.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.Btn_In.BackColor = ColorTranslator.FromHtml("#e9eafd");
            this.Btn_All.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.btype = SendBroadcastTypeOption.Subscribe;
            SetWebContent();
        }

        /// <summary>
        /// Same pattern with the All filter, so every stored broadcast for the app is shown.
        /// </summary>
        void Btn_All_Click(object sender, EventArgs e)
        {
            this.Btn_Out.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.Btn_In.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.Btn_All.BackColor = ColorTranslator.FromHtml("#e9eafd");
            this.btype = SendBroadcastTypeOption.All;
            SetWebContent();
        }

        /// <summary>
        /// Rebuilds the whole page from stored history rather than appending. With btype Subscribe,
        /// entries sent to All or Subscribe are kept and Unsubscribe entries are dropped.
        /// htmlcontent is replaced so later BroadcastEvent appends start from this view, and
        /// TryGetImg then starts loading pictures for the kept entries only.
        /// </summary>
        private void SetWebContent()
        {
            List<BroadcastMessageInFo> list = BroadcastManager.Instance.GetBroadcastHistory(appid);
            list = list.FindAll(n => n.SendType == SendBroadcastTypeOption.All || n.SendType == btype);
            htmlcontent= MsgHtmlConverter.WeiXinHtml.ConvertBroadcastView(list);
            this.Web_ChatContent.HtmlContent = htmlcontent;
            TryGetImg(list);
        }

        /// <summary>
        /// Selecting an app sets appid on both the form and the editor, so later uploads, downloads
        /// and history lookups use that app.
        /// </summary>
        void Cmb_App_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            // The items come from WeiXinMPConfigInFo list bound in SetUI, so this cast expects
            // that type.
            WeiXinMPConfigInFo mpConfig = this.Cmb_App.SelectedItem as WeiXinMPConfigInFo;

            this.appid = mpConfig.AppID;
            this.MyEditor.AppID = appid;

            BroadcastManager.Instance.GetBroadcastHistory(appid);
            // From here on BroadcastForm_BroadcastEvent appends incoming messages; before any app
            // is chosen it ignores them.
            isLoadHistory = true;
            
            SetWebContent();
        }

        /// <summary>
        /// Btn_All_Click runs first, so the filter is All before any app is selected. Setting
        /// SelectedIndex to 0 picks the first configured app; its history is loaded through
        /// Cmb_App_SelectedItemChanged when that selection raises SelectedItemChanged.
        /// </summary>
        private void SetUI()
        {
            Btn_All_Click(null, null);

            List<WeiXinMPConfigInFo> list = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList();
            this.Cmb_App.DataSource = list;
            this.Cmb_App.DisplayMember = "Name";
            this.Cmb_App.SelectedIndex = 0;

        


            this.Web_ChatContent.ScrollToBottom();
        }

        private bool isLoadHistory = false;


        /// <summary>
        /// Holds the one open instance that ShowWindow reuses; FormClosing sets it back to null.
        /// </summary>
        private static BroadcastForm form = null;
        private string appid = string.Empty;
        /// <summary>
        /// Key of the medium being played, in the form "id.voice" or "id.video"; empty means
        /// nothing is playing.
        /// </summary>
        private string playingMediaKey = string.Empty;


        /// <summary>
        /// Creates the window only on first call or after it was closed, then shows it, restores it
        /// from minimized or maximized and brings it to the front.
        /// </summary>
        public static void ShowWindow()
        {
            if (form == null)
            {
                form = new BroadcastForm();
            }
            form.Show();
            form.WindowState = FormWindowState.Normal;
            form.Activate();
        }

        /// <summary>
        /// Appends only messages for the current app that match the filter, then reassigns the
        /// whole page from htmlcontent on the form's thread. The IsHandleCreated check skips the
        /// page update when the window has no handle to marshal onto; the HTML is still appended to
        /// htmlcontent.
        /// </summary>
        void BroadcastForm_BroadcastEvent(object sender, BroadcastEventArgs e)
        {
            if (isLoadHistory)
            {
                string html = MineTec.CommunicationBLL.Manage.MsgHtmlConverter.WeiXinHtml.ConvertBroadcastView(e.BroadcastMsgs.FindAll(n => n.AppID == appid && (n.SendType == SendBroadcastTypeOption.All || n.SendType == btype)));
                htmlcontent += html;

                if (this.IsHandleCreated)
                {
                    Task.RunOnControlThread(this, delegate
                    {
                        this.Web_ChatContent.HtmlContent = htmlcontent;
                        TryGetImg(e.BroadcastMsgs);
                    });
                }
            }

        }

        /// <summary>
        /// Subscribing after SetUI means incoming broadcasts are handled only once the controls and
        /// the first app are set up.
        /// </summary>
        void BroadcastForm_Load(object sender, EventArgs e)
        {
            this.SetUI();
            BroadcastManager.Instance.BroadcastEvent += BroadcastForm_BroadcastEvent;

        }

        void Btn_CloseSession_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Order matters: the local echo HTML and the TempMsg snapshot are both built from
        /// EditResult before Clear resets the editor, and the background task works only from that
        /// snapshot. Nothing happens when the editor has no content.
        /// </summary>
        void Btn_SendMsg_Click(object sender, EventArgs e)
        {
            if (!MyEditor.HasContent)
            {
                return;
            }
            // The echo goes straight into the browser and not into htmlcontent, so the next
            // SetWebContent or BroadcastEvent redraw replaces it with the stored history.
            Web_ChatContent.HtmlContent += GetTempDisplayHtml(ShellBllGlobal.User.UserName);

            TempMsg editResult = GetTempMsg();

            this.Web_ChatContent.ScrollToBottom();
            this.MyEditor.Clear();

            // The upload and send run through Task.DoAsyncTask; only the failure dialog is
            // marshalled back with RunOnControlThread.
            Task.DoAsyncTask(delegate
            {
                //--------------发送
                BroadcastMessageInFo info = new BroadcastMessageInFo();

                WeiXinMessageParam param = GetMsg(editResult);
                // The stored MessageContent is JSON of WeiXinMessageParam, whose own
                // MessageContent is itself JSON for image and voice; TryGetImg, StartPlay and
                // GetVideo decode the two levels in turn.
                info.MessageContent = CodingExtend.ToEncode(param, CodingTypeOption.Json);

                info.SendType = btype;
                info.UserID = ShellBllGlobal.User.UserID;
                info.CompanyID = ShellBllGlobal.CompanyInfo.ID;
                info.CreateTime = DateTime.Now;
                info.AppID = appid;
                info.SessionType = CompanyModel.SessionModel.SessionTypeOption.Default;

                bool isSuccess = CommunicationBLL.Manage.BroadcastManager.Instance.Broadcast(info);
                if (!isSuccess)
                {
                    Task.RunOnControlThread(this, delegate
                    {
                        Minetec.BaseUI.BaseForm.DZMessageBox.Show("广播消息发送失败，请重试", "", MessageBoxButtons.OK, false);
                    });

                }

            }, null);



        }

        /// <summary>
        /// Turns an editor snapshot into a WeiXin message. Local images and voices are uploaded for
        /// appid and the upload result is JSON-encoded; materials already held by the app skip the
        /// upload and are wrapped in an UploadMediaReturn built from the snapshot. Video and card
        /// content is passed through as GetTempMsg encoded it, and any other type leaves param at
        /// its defaults.
        /// </summary>
        WeiXinMessageParam GetMsg(TempMsg result)
        {
            WeiXinMessageParam param = new WeiXinMessageParam();


            switch (result.MsgType)
            {
                case MessageEditResultType.Text:  //text
                    param.MessageContent = result.MessageContent;
                    param.MsgType = MsgTypeOption.text;
                    break;
                case MessageEditResultType.Image: //image

                    UploadMediaReturn returnImg = WeiXinInfoManager.CreateInstance().UploadMedia(result.MessageContent, appid);
                    param.MessageContent = CodingExtend.ToEncode(returnImg, CodingTypeOption.Json);
                    param.MsgType = MsgTypeOption.image;
                    break;
                case MessageEditResultType.Voice: //voice

                    UploadMediaReturn returnVoice = WeiXinInfoManager.CreateInstance().UploadMedia(result.MessageContent, appid);
                    // Stores the voice duration as text in Content, the field that material voices
                    // also fill from their own Content.
                    returnVoice.Content = VoiceUtil.GetVoiceDuration(result.MessageContent) + "";
                    param.MessageContent = CodingExtend.ToEncode(returnVoice, CodingTypeOption.Json);
                    param.MsgType = MsgTypeOption.voice;
                    break;

                // Case order has no effect in a C# switch; Material below is still matched by its
                // own label.
                default:

                    break;


                case MessageEditResultType.Material: //link

                    switch (result.MediaInfo.MaterialType)
                    {
                        // GetTempMsg put the media ID in MessageContent and the material URL in
                        // Key, so FilePath carries the media ID here.
                        case MaterialTypeOption.image:
                            UploadMediaReturn uimg = new UploadMediaReturn();
                            uimg.FilePath = result.MessageContent;
                            uimg.Key = result.Key;
                            param.MessageContent = CodingExtend.ToEncode(uimg, CodingTypeOption.Json);
                            param.MsgType = MsgTypeOption.image;
                            break;
                        case MaterialTypeOption.voice:
                            UploadMediaReturn uvoice = new UploadMediaReturn();
                            uvoice.FilePath = result.MessageContent;
                            uvoice.Content = result.Content;
                            uvoice.Key = result.Key;
                            param.MessageContent = CodingExtend.ToEncode(uvoice, CodingTypeOption.Json);
                            param.MsgType = MsgTypeOption.voice;
                            break;

                        case MaterialTypeOption.video: //video
                                                {
                            param.MessageContent = result.MessageContent;
                            param.MsgType = MsgTypeOption.video;
                            break;
                        }
                        case MaterialTypeOption.Cards:
                            {
                                param.MessageContent = result.MessageContent;
                                param.MsgType = MsgTypeOption.wxcard;
                                break;
                            }
                        default:
                            break;
                    }
                    break;

            }


            return param;
        }

        /// <summary>
        /// Snapshots the editor result on the UI thread. For materials, MediaInfo is preferred and
        /// the first of MediaInfos is used when it is null. Image and voice keep MediaID and
        /// MaterialUrl, voice also Content; video Content is parsed into VideoMessageTemplateModel
        /// and re-encoded as JSON; cards keep Content as is. Result types without a case leave
        /// MessageContent unset.
        /// </summary>
        TempMsg GetTempMsg()
        {
            TempMsg returnInfo = new TempMsg();

            returnInfo.MsgType = MyEditor.EditResult.Type;

            switch (this.MyEditor.EditResult.Type)
            {
                case MessageEditResultType.Text:  //text
                    returnInfo.MessageContent = MyEditor.EditResult.Text;
                    break;

                case MessageEditResultType.Image: //img

                    returnInfo.MessageContent = MyEditor.EditResult.Path;

                    break;

                case MessageEditResultType.Voice: //voice

                    returnInfo.MessageContent = MyEditor.EditResult.Path;

                    break;

                case MessageEditResultType.Material: //media

                    WeiXinMaterialInFo info = MyEditor.EditResult.MediaInfo;
                    if (info == null)
                    {
                        info = MyEditor.EditResult.MediaInfos[0];
                    }

                    returnInfo.MediaInfo = info;

                    switch (info.MaterialType)
                    {
                        case MaterialTypeOption.image:

                            returnInfo.MessageContent = info.MediaID;
                            returnInfo.Key = info.MaterialUrl;
                            break;
                        case MaterialTypeOption.voice:
                            returnInfo.MessageContent = info.MediaID;
                            returnInfo.Key = info.MaterialUrl;
                            returnInfo.Content=info.Content;
                            break;
                        case MaterialTypeOption.video:
                            VideoMessageTemplateModel videoInfo = new VideoMessageTemplateModel();
                            JsonExtend.ToEntity<VideoMessageTemplateModel>(videoInfo, info.Content);
                            returnInfo.MessageContent = CodingExtend.ToEncode(videoInfo, CodingTypeOption.Json);
                            break;
                        case MaterialTypeOption.Cards:
                            returnInfo.MessageContent = info.Content;

                            break;
                    }


                    break;
            }

            return returnInfo;
        }

        /// <summary>
        /// Cached HTML of the displayed history: replaced by SetWebContent, appended by
        /// BroadcastEvent, and read back from the browser after each script update so loaded images
        /// survive the next reassignment.
        /// </summary>
        private string htmlcontent = string.Empty;

        /// <summary>
        /// Builds the local echo shown right after sending, stamped with DateTime.Now in the
        /// current culture. Material video yields an empty string, so nothing visible is echoed,
        /// and cards use ConvertArticle without the user name.
        /// </summary>
        string GetTempDisplayHtml(string username)
        {
            string time = DateTime.Now.ToString();
            string str = string.Empty;

            WeiXinMessageParam param = new WeiXinMessageParam();

            switch (MyEditor.EditResult.Type)
            {
                case MessageEditResultType.Text:  //text

                    str = MsgHtmlConverter.ConvertText(MyEditor.EditResult.Text, username, time);
                    break;

                case MessageEditResultType.Image: //img
                    str = MsgHtmlConverter.ConvertImg(MyEditor.EditResult.Path, username, time);

                    break;

                case MessageEditResultType.Voice: //voice

                    str = MsgHtmlConverter.ConvertVoice(username, time);
                    break;

                case MessageEditResultType.Video: //video
                    str = MsgHtmlConverter.ConvertVideo(username, time);

                    break;

                case MessageEditResultType.Material: //media

                    WeiXinMaterialInFo info = MyEditor.EditResult.MediaInfo;
                    if (info == null)
                    {
                        info = MyEditor.EditResult.MediaInfos[0];
                    }

                    switch (info.MaterialType)
                    {
                        case MaterialTypeOption.image: //图片

                            str = MsgHtmlConverter.ConvertLinkImg(info.MaterialUrl, username, time);
                            break;
                        case MaterialTypeOption.voice: //voice


                            str = MsgHtmlConverter.ConvertVoice(username, time);
                            break;

                        case MaterialTypeOption.video:

                            break;
                        case MaterialTypeOption.Cards://卡券

                            str = MsgHtmlConverter.ConvertArticle(info.Content, DateTime.Now);

                            break;
                    }
                    break;
            }

            return str;
        }

        /// <summary>
        /// Collects image keys from the given messages. The key handed on is the whole inner JSON
        /// text in param.MessageContent, which is the same text the page's image element is
        /// expected to be addressed by.
        /// </summary>
        void TryGetImg(List<BroadcastMessageInFo> list)
        {
            List<string> imgKeys = new List<string>();
            foreach (BroadcastMessageInFo item in list)
            {
                WeiXinMessageParam param = new WeiXinMessageParam();
                CodingExtend.ToDecode<WeiXinMessageParam>(param, item.MessageContent, CodingTypeOption.Json);
                if (param.MsgType == MsgTypeOption.image)
                {
                    CodingExtend.ToDecode<UploadMediaReturn>(new UploadMediaReturn(), param.MessageContent, CodingTypeOption.Json);
                    imgKeys.Add(param.MessageContent);
                }
            }
           tryGetChatImages(imgKeys);
        }

        /// <summary>
        /// Starts one background task per key. Each waits one second, asks DownloadManager for the
        /// image under this app, and patches the page only when a non-empty path comes back, so a
        /// failed lookup leaves the page unchanged.
        /// </summary>
        void tryGetChatImages(List<string> imageKeys)
        {
            foreach (string key in imageKeys)
            {
                Task.DoAsyncTask(delegate
                {
                    Thread.Sleep(1000);
                    string path = CommunicationBLL.Manage.DownloadManager.GetImgByKey(this.appid, "BroadcastHost", key);

                    if (!string.IsNullOrEmpty(path))
                    {
                        Task.RunOnControlThread(this, delegate
                        {
                            updateChatContent(key, path);
                        });
                    }
                });
            }
        }

        /// <summary>
        /// Sends the local picture to the page through setImgSrc(key, path, size[0], size[1]) and
        /// setLink(key + "Link", path), then copies the browser HTML into htmlcontent. If reading
        /// the size or any later step throws, the bundled img\ImgError.jpg is shown at 150 by 100
        /// instead.
        /// </summary>
        void updateChatContent(string key, string path)
        {
            try
            {
                int[] size = MediaMsgManager.GetImgSize(path);
                object[] objects = new object[] { key, path, size[0], size[1] };
                object[] objectsLink = new object[] { key + "Link", path };
                Task.RunOnControlThread(this, delegate
                {
                    this.Web_ChatContent.Document.InvokeScript("setImgSrc", objects);
                    this.Web_ChatContent.Document.InvokeScript("setLink", objectsLink);
                    htmlcontent = this.Web_ChatContent.HtmlContent;
                });
            }
            catch (Exception)
            {
                int[] size = new int[] { 150, 100 };
                path = AppDomain.CurrentDomain.BaseDirectory + "img\\ImgError.jpg";
                object[] objects = new object[] { key, path, size[0], size[1] };
                object[] objectsLink = new object[] { key + "Link", path };
                Task.RunOnControlThread(this, delegate
                {
                    this.Web_ChatContent.Document.InvokeScript("setImgSrc", objects);
                    this.Web_ChatContent.Document.InvokeScript("setLink", objectsLink);
                    htmlcontent = this.Web_ChatContent.HtmlContent;
                });
            }

        }

        /// <summary>
        /// Handles finished downloads by extension. jpg patches the page exactly as
        /// updateChatContent does. wav starts the voice under key + ".voice" and switches its icon
        /// to stop.png through setTimeFun(key, icon, key + "Text", true). mp4 starts video playback
        /// under key + ".video".
        /// </summary>
        void HistoryManager_FileDownloadedEvent(object sender, FileDownloadedEventArgs e)
        {
            if (e.ExtandName == "jpg")
            {
                try
                {
                    int[] size = MediaMsgManager.GetImgSize(e.path);
                    object[] objects = new object[] { e.key, e.path, size[0], size[1] };
                    object[] objectsLink = new object[] { e.key + "Link", e.path };
                    Task.RunOnControlThread(this, delegate
                    {
                        this.Web_ChatContent.Document.InvokeScript("setImgSrc", objects);
                        this.Web_ChatContent.Document.InvokeScript("setLink", objectsLink);
                        htmlcontent = this.Web_ChatContent.HtmlContent;
                    });
                }
                catch (Exception)
                {
                    int[] size = new int[] { 150, 100 };
                    string path = AppDomain.CurrentDomain.BaseDirectory + "img\\ImgError.jpg";
                    object[] objects = new object[] { e.key, path, size[0], size[1] };
                    object[] objectsLink = new object[] { e.key + "Link", path };
                    Task.RunOnControlThread(this, delegate
                    {
                        this.Web_ChatContent.Document.InvokeScript("setImgSrc", objects);
                        this.Web_ChatContent.Document.InvokeScript("setLink", objectsLink);
                        htmlcontent = this.Web_ChatContent.HtmlContent;
                    });
                }
            }
            if (e.ExtandName == "wav")
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "img\\stop.png";
                object[] objects = new object[] { e.key, path, e.key + "Text", true };
                Task.RunOnControlThread(this, delegate
                {
                    PlayerForm.Play(e.path, e.key + ".voice", false);
                    this.Web_ChatContent.Document.InvokeScript("setTimeFun", objects);
                });
            }
            if (e.ExtandName == "mp4")
            {
                Task.RunOnControlThread(this, delegate
                {
                    PlayerForm.Play(e.path, e.key + ".video", true);
                });
            }
        }


        /// <summary>
        /// Only the medium this form started is handled. For "123.voice" the page element "123" and
        /// text "123Text" get the play icon back, and playingMediaKey is cleared only when
        /// setTimeFun returns true; a stopped video just clears the key.
        /// </summary>
        void PlayerForm_PlayStopped(object sender, PlayStoppedEventArgs e)
        {
            if (e.PlayKey != playingMediaKey)
            {
                return;
            }
            if (playingMediaKey.EndsWith(".voice"))
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "img\\play.png";
                object[] objects = new object[] { playingMediaKey.Replace(".voice", ""), path, playingMediaKey.Replace(".voice", "") + "Text", false };
                Task.RunOnControlThread(this, delegate
                {
                    if ((bool)Web_ChatContent.Document.InvokeScript("setTimeFun", objects))
                    {
                        playingMediaKey = string.Empty;
                    }
                });
            }
            else if (playingMediaKey.EndsWith(".video"))
            {
                playingMediaKey = string.Empty;
            }

        }

        /// <summary>
        /// Routes a click by the URL's ending; the checks are separate ifs, so a URL matching
        /// several rules runs each of them.
        /// </summary>
        void Web_Content_ElementClickEvent(object sender, ElementClickEventArgs e)
        {
            if (e.Url.EndsWith(".jpg"))//Img
            {
                try
                {
                    if (e.Url.Contains("file:///"))
                    {
                        e.Url = e.Url.Replace("file:///", "").Replace("/", "\\");
                    }
                    ImageViewer.ShowImage("broadcast", "广播", e.Url);
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
            }
            if (e.Url.EndsWith(".voice"))
            {
                // "about:123.voice" gives the key "123.voice". Clicking the item that is playing
                // stops it; clicking another stops the current one first and then starts the new
                // one.
                string key = e.Url.Replace("about:", "");
                //点击播放音频
                if (!string.IsNullOrEmpty(playingMediaKey))//有正在播放的音频
                {
                    if (playingMediaKey == e.Url.Replace("about:", ""))
                    {
                        StopPlay(key);
                    }
                    else
                    {
                        StopPlay(playingMediaKey);
                        StartPlay(key);
                    }
                }
                else
                {
                    StartPlay(key);
                }
            }
            if (e.Url.EndsWith(".video"))
            {
                // Same toggle rule as voice, with keys ending in ".video".
                string key = e.Url.Replace("about:", "");

                if (!string.IsNullOrEmpty(playingMediaKey))
                {
                    if (playingMediaKey == e.Url.Replace("about:", ""))
                    {
                        StopPlay(key);
                    }
                    else
                    {
                        StopPlay(playingMediaKey);
                        StartPlay(key);
                    }
                }
                else
                {
                    StartPlay(key);
                }
            }
            if (e.Url.EndsWith(".location"))
            {
                string key = e.Url.Replace("about:", "");
                ShowMap(key);
            }
            // Web links open through Process.Start with the URL, leaving the handler at once.
            if (e.Url.StartsWith("http://") || e.Url.StartsWith("https://"))
            {
                Process.Start(e.Url);
                return;
            }


        }

        /// <summary>
        /// Passes the full key, including its ".location" ending, to the map viewer.
        /// </summary>
        void ShowMap(string key)
        {
            MapViewer.Create(key);
        }

        /// <summary>
        /// For voice, the page first shows a loading animation, the message is found by ID, and its
        /// two JSON levels are decoded to reach the download Key. The download and playback run in
        /// the background and then switch the icon to stop.png. playingMediaKey is set before the
        /// download ends, so a second click meanwhile counts as a stop.
        /// </summary>
        private void StartPlay(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            if (key.EndsWith(".voice"))
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "img\\audioloading.gif";
                object[] objects = new object[] { key.Replace(".voice", ""), path, null, null };
                Task.RunOnControlThread(this, delegate
                {
                    this.Web_ChatContent.Document.InvokeScript("setImgSrcStatic", objects);
                });

                // The lookup covers only the current app and filter; when nothing matches, the
                // loading animation stays and playingMediaKey is left as it was.
                BroadcastMessageInFo msg = GetMessageByID(key.Replace(".voice", ""));
                if (null == msg)
                {
                    return;
                }
                WeiXinMessageParam param = new WeiXinMessageParam();
                CodingExtend.ToDecode<WeiXinMessageParam>(param, msg.MessageContent);
                VoiceMessageRecord voiceRecord = new VoiceMessageRecord();

                UploadMediaReturn returnVoice = new UploadMediaReturn();
                CodingExtend.ToDecode<UploadMediaReturn>(returnVoice, param.MessageContent);
                voiceRecord.VoiceID = returnVoice.Key;
                string downloadKey = voiceRecord.VoiceID;

                Task.DoAsyncTask(delegate
                {
                    string picpath = AppDomain.CurrentDomain.BaseDirectory + "img\\stop.png";
                    object[] stopObjects = new object[] { key.Replace(".voice", ""), picpath, key.Replace(".voice", "") + "Text", true };
                    string voicePath = DownloadManager.GetVoiceByKey(appid, "BroadcastHost", downloadKey);
                    Task.RunOnControlThread(this, delegate
                      {
                          PlayerForm.Play(voicePath, key, false);
                          this.Web_ChatContent.Document.InvokeScript("setTimeFun", stopObjects);
                      });
                });

                playingMediaKey = key;
            }
            else if (key.EndsWith(".video"))
            {
                GetVideo(key.Replace(".video", ""));
                playingMediaKey = key;
            }
        }

        /// <summary>
        /// The key argument only selects the branch; the icon reset and PlayerForm.Stop use
        /// playingMediaKey. Both callers pass either that key itself or one equal to it, and both
        /// branches leave playingMediaKey empty.
        /// </summary>
        private void StopPlay(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            if (key.EndsWith(".voice"))
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "img\\play.png";
                object[] tempobjects = new object[] { playingMediaKey.Replace(".voice", ""), path, playingMediaKey.Replace(".voice", "") + "Text", false };
                Task.RunOnControlThread(this, delegate
                {
                    this.Web_ChatContent.Document.InvokeScript("setTimeFun", tempobjects);
                });

                PlayerForm.Stop(playingMediaKey);
                playingMediaKey = string.Empty;
            }
            else if (key.EndsWith(".video"))
            {
                PlayerForm.Stop(playingMediaKey);
                playingMediaKey = string.Empty;
            }
        }

        /// <summary>
        /// 根据key返回广播消息
        /// </summary>
        /// <param name="msgID"></param>
        /// <returns></returns>
        public BroadcastMessageInFo GetMessageByID(string msgID)
        {
            // Searches the current app's history under the same filter as the page and returns the
            // first entry with that ID, or null when none matches.
            List<BroadcastMessageInFo> tempList = BroadcastManager.Instance.GetBroadcastHistory(appid);
            tempList = tempList.FindAll(n => n.SendType == SendBroadcastTypeOption.All || n.SendType == btype);
            if (tempList != null && tempList.Count > 0)
            {
                BroadcastMessageInFo messageInfo = tempList.Find(n => n.ID == msgID);
                if (messageInfo != null)
                {
                    return messageInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks the message up in BroadcastManager.BroadcastList and decodes it to
        /// VideoMessageTemplateModel. The video is cached as MediaID + ".mp4" in the message's app
        /// material folder and fetched with VideoID as the download source only when that file is
        /// missing. The play key msgid + ".video" matches playingMediaKey, so PlayStopped can clear
        /// it.
        /// </summary>
        private void GetVideo(string msgid)
        {
            BroadcastMessageInFo bmsg = BroadcastManager.Instance.BroadcastList.Find(n => n.ID == msgid);
            WeiXinMessageParam param = new WeiXinMessageParam();
            CodingExtend.ToDecode<WeiXinMessageParam>(param, bmsg.MessageContent);
            VideoMessageTemplateModel vm = new VideoMessageTemplateModel();
            CodingExtend.ToDecode<VideoMessageTemplateModel>(vm, param.MessageContent);
            Task.DoAsyncTask(delegate
            {
                string path = ShellBllGlobal.GetWeiXinMaterialPath(bmsg.AppID) + vm.MediaID + ".mp4";
                if (!File.Exists(path))
                {
                    HttpHelper.DownloadFile(vm.VideoID, path);
                }
                Task.RunOnControlThread(this, delegate
                {
                    PlayerForm.Play(path, msgid + ".video", true);
                });
            });
        }
    }
}
