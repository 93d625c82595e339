/*
 * Presents a modal picker for the media materials of one WeiXin account: articles, images, cards,
 * QR codes, voice, video, files and templates. The user's choice is left in selectedModel for the
 * caller once the dialog closes with OK. The Load handler rebuilds the tab pages and the per-type
 * group lists for the current _appid. Every tab change, group click, search or paging click then
 * goes through the matching Show* method, which fetches one page and rebuilds that tab's card
 * panel on the control thread. Card selection events go to Card_Click, which builds a list of up
 * to six same-kind materials, or to Card_Click_Single, which keeps a single item. Page counters,
 * selected group labels and group lists are kept per tab, while groupID and searchStr form one
 * filter shared by all tabs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using WeldeRio.Utility;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.ConvertEntity;

using MineTec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;

using MineTec.ShellBLL;

using MineTec.CompanyModel;
using MineTec.CompanyModel.ParamModel;

using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.QrcodeModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;

using MineTec.CommunicationBLL;
using MineTec.CommunicationBLL.Manage;

using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.Material;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 媒体素材选择器窗口
    /// </summary>
    public partial class MediaSelectForm : Minetec.BaseUI.BaseForm.DZFormNew
    {
        /// <summary>
        /// Account whose materials are listed and uploaded. It starts as the constructor argument
        /// and is replaced whenever another account is picked in Cmb_App.
        /// </summary>
        private string _appid;
        private string _clientID;
        /// <summary>
        /// Exposes the account currently shown, which can differ from the one passed to the
        /// constructor after the user switches accounts.
        /// </summary>
        public string AppID { get { return _appid; } }
               

        /// <summary>
        /// Constructor account, never reassigned. The Load handler reads it to decide whether the
        /// file, voice and video tabs exist, so that tab set does not follow account switches.
        /// </summary>
        private string _originalAppID;
        
        /// <summary>
        /// 外部调用可以拿选择得媒体素材, 类型有 WeiXinMaterialInfo, List<WeiXinMaterialInfo>, QrcodeInFo, 模板
        /// </summary>
        public object selectedModel;

        /// <summary>
        /// Business-layer entry point for every material, group, template, upload and delete call
        /// made by this form.
        /// </summary>
        private WeiXinInfoManager Manager = WeiXinInfoManager.CreateInstance();
        /// <summary>
        /// Holds the article cards. The cards are positioned by hand into three columns rather than
        /// flowed, so this is a plain Panel and not a FlowLayoutPanel.
        /// </summary>
        private Panel Pan_Article = new Panel();
        /// <summary>
        /// Card panels for the remaining tabs. Each becomes the content of a DZScroller in the Load
        /// handler, except pan_Template, which is only filled by ShowTemplate.
        /// </summary>
        private FlowLayoutPanel pan_Img = new FlowLayoutPanel();
        private FlowLayoutPanel pan_Code = new FlowLayoutPanel();
        private FlowLayoutPanel pan_Video = new FlowLayoutPanel();
        private FlowLayoutPanel pan_Template = new FlowLayoutPanel();
        private FlowLayoutPanel pan_File = new FlowLayoutPanel();
        private FlowLayoutPanel pan_MinApp = new FlowLayoutPanel();

        /// <summary>
        /// Number of items requested per page by every Show* method except ShowTemplate.
        /// </summary>
        private int pageSize = 14;

        /// <summary>
        /// Page state for the article tab. Each other tab has its own pair below, so switching tabs
        /// can restore the page label without fetching again.
        /// </summary>
        private int currentPage;
        private int totalPage;

        /// <summary>
        /// Page state for the image tab. It is set only after a fetch completes, from the requested
        /// page and the PageTotal the server reports.
        /// </summary>
        private int curttenPageImg;
        private int totalPageImg;

        private int curttenPageCode;
        private int totalPageCode;

        private int curttenPageVoice;
        private int totalPageVoice;

        private int curttenPageVideo;
        private int totalPageVideo;

        private int curttenPageFile;
        private int totalPageFile;

        private int curttenPageMinApp;
        private int totalPageMinApp;

        /// <summary>
        /// The group label currently highlighted on each tab, kept so that Lb_Click can clear the
        /// previous highlight before marking a new one.
        /// </summary>
        DZSuperLable SelectGroup;
        DZSuperLable SelectGroupImg;
        DZSuperLable SelectGroupCode;
        DZSuperLable SelectGroupVoice;
        DZSuperLable SelectGroupVideo;
        DZSuperLable SelectGroupFile;
        DZSuperLable SelectGroupMinApp;

        /// <summary>
        /// Group filter shared by all tabs. The value "-1" comes from the 全部 entry and is turned
        /// into an empty filter by every Show* method.
        /// </summary>
        string groupID = string.Empty;
        /// <summary>
        /// Search keyword shared by all tabs. Tab changes, uploads, edits and deletes reset it to
        /// empty; a group click keeps it.
        /// </summary>
        string searchStr = string.Empty;
        /// <summary>
        /// Running bottom edge of each of the three article columns, used by GetLowColumn and reset
        /// before each article page is laid out.
        /// </summary>
        int[] columnHeight = new int[3];
        /// <summary>
        /// Voice card that is currently playing, or null. It is the only card stopped when another
        /// play starts, the tab changes or the form closes.
        /// </summary>
        private VoiceCard _playingCard;

        /// <summary>
        /// Group list for each tab. The Load handler prepends a 全部 entry with ID -1 to each list
        /// before the server groups are added.
        /// </summary>
        List<WeiXinMaterialGroupInFo> List = new List<WeiXinMaterialGroupInFo>();
        List<WeiXinMaterialGroupInFo> ListImg = new List<WeiXinMaterialGroupInFo>();
        List<WeiXinMaterialGroupInFo> ListCode = new List<WeiXinMaterialGroupInFo>();
        List<WeiXinMaterialGroupInFo> ListVoice = new List<WeiXinMaterialGroupInFo>();
        List<WeiXinMaterialGroupInFo> ListVideo = new List<WeiXinMaterialGroupInFo>();
        List<WeiXinMaterialGroupInFo> ListFile = new List<WeiXinMaterialGroupInFo>();
        List<WeiXinMaterialGroupInFo> ListMinApp = new List<WeiXinMaterialGroupInFo>();


        /// <summary>
        /// Floating detail view for template cards, shown on hover. It is added directly to the
        /// form so it can overlap the tab area.
        /// </summary>
        TemplateDetailCard _templateDetailCard = new TemplateDetailCard();

        /// <summary>
        /// When true, card selection events go to Card_Click_Single and Btn_Single refuses to send.
        /// initAppList forces this on for a Business account.
        /// </summary>
        bool _isSingleMode = false;
        bool _isShowCode = true;
        bool _isShowFile = true;
        /// <summary>
        /// The constructor wires every event before the form loads; the actual material fetching
        /// waits for the Load handler.
        /// </summary>
        public MediaSelectForm(string appid, string clientID = "", bool isSingleMode = false, bool canSelectOtherApp = true, bool isShowCode = true,bool isShowFile=true) 
        {
            _isShowFile = isShowFile;
            _isShowCode = isShowCode;
            _appid = _originalAppID = appid;
            _clientID = clientID;
            _isSingleMode = isSingleMode;
            InitializeComponent();
            this.BackColor = ColorTranslator.FromHtml("#3e3e40");

            this.pan.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            this.pan.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);

            this.Pan_Article.BackColor = ColorTranslator.FromHtml("#f7f7f7");

            this.Pan_Bottom.BackColor = ColorTranslator.FromHtml("#ededed");
            this.Pan_VoiceList.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.Pan_Group.BackColor = ColorTranslator.FromHtml("#ededed");

            this.pan_Img.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.pan_Code.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.pan_File.BackColor = ColorTranslator.FromHtml("#f7f7f7");

            // Handlers are attached here rather than in the designer file. The tab-change handler
            // is detached and reattached inside the Load handler.
            this.Tab_Main.SelectPageChanged += new EventHandler(Tab_Main_SelectPageChanged);
            this.Load += new EventHandler(MediaSelectForm_Load);
            this.searchBox.Search += new EventHandler<SearchBox.SearchEventArgs>(Btn_Search_Click);
            this.Btn_FPage.Click += new EventHandler(Btn_FPage_Click);
            this.Btn_PPage.Click += new EventHandler(Btn_PPage_Click);
            this.Btn_NPage.Click += new EventHandler(Btn_NPage_Click);
            this.Btn_LPage.Click += new EventHandler(Btn_LPage_Click);
            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);
            this.Btn_Split.Click += new EventHandler(Btn_Split_Click);
            this.Btn_Single.Click += new EventHandler(Btn_Single_Click);
            this.Btn_Combin.Click += new EventHandler(Btn_Combin_Click);
            this.Btn_Upload.Click += new EventHandler(Btn_Upload_Click);
            this.Btn_Record.Click += new EventHandler(Btn_Record_Click);
            this.FormClosing += new FormClosingEventHandler(MediaSelectForm_FormClosing);

            // PlayerForm.PlayStopped is a static event. The handler compares the event key with
            // the playing card's handle string and ignores stops for other keys.
            PlayerForm.PlayStopped += new EventHandler<PlayStoppedEventArgs>(PlayerForm_PlayStopped);

            // Only administrators may add voice materials, so both voice-adding buttons are
            // disabled for everyone else.
            if (!ShellBllGlobal.IsAdmin())
            {
                Btn_Upload.Enabled = false;
                Btn_Record.Enabled = false;
            }

            // The detail card is added hidden and is only revealed by Card_MouseHover through
            // ShowConent.
            _templateDetailCard.Visible = false;
            Controls.Add(_templateDetailCard);

            // Fills Cmb_App and subscribes to its selection change. It can also switch
            // _isSingleMode on, so it must run before any Show* method attaches card handlers.
            initAppList();
            // Split mode is held in static state on ArticleBase, so it is cleared here in case a
            // previous picker left it on.
            Material.ArticleBase.IsSplitting = false;

            // With a client given, the account must match that client. If the client's last
            // message is more than 48 hours old, switching accounts is disabled outright.
            if (!String.IsNullOrEmpty(_clientID))
            {
                var wxClient = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_clientID, _appid, false);
                //只能发送48小时内的消息
                if ((DateTime.Now - (wxClient.LastReceiveTime)).TotalHours > 48)
                {
                    // Example: a LastReceiveTime 50 hours ago gives TotalHours 50 > 48, so Cmb_App
                    // is disabled and the canSelectOtherApp check below cannot enable it again.
                    Cmb_App.Enabled = false;
                }
            }
            //AppID必须跟客户保持一致
            if (Cmb_App.Enabled)
            {
                // Reached only while Cmb_App is still enabled, so canSelectOtherApp can only
                // narrow the 48-hour rule, never override it.
                Cmb_App.Enabled = canSelectOtherApp;
            }


            if (canSelectOtherApp == false)
            {
                // Moving the split button to Top -100 keeps it off-screen even when the article
                // tab later makes it Visible.
                Btn_Split.Top = -100;
            }

            // The group labels live in Pan_Group, which scrolls inside the designer's Scroller.
            Scroller.Content = Pan_Group;
        }

        /// <summary>
        /// Loads the account list into Cmb_App, leaving out Business and EnterpriseWeiXin entries
        /// and entries whose status is neither Stop nor Open. It then selects the current account
        /// by display name.
        /// </summary>
        private void initAppList()
        {
            var weixinInfo = Manager.GetWeixinInfo(_appid);

            List<WeiXinMPConfigInFo> list = new List<WeiXinMPConfigInFo>();
            List<WeiXinMPConfigInFo> wxList = Manager.GetWeiXinMPInfoList();
            // 如果当前选中的是应用门户，则只能发送应用门户的消息
            if (weixinInfo != null && weixinInfo.WeiXinMPType == WeiXinMPConfigTypeOption.Business)
            {
                // A Business account gets the same filtered list as other accounts but also forces
                // single-selection mode.
                list = wxList.FindAll(n => n.WeiXinMPType != WeiXinMPConfigTypeOption.Business
                    && n.WeiXinMPType != WeiXinMPConfigTypeOption.EnterpriseWeiXin
                    && (n.WeiXinMPStatus == WeiXinMPStatusConfigOption.Stop || n.WeiXinMPStatus ==WeiXinMPStatusConfigOption.Open));
                _isSingleMode = true;
            }
            else
            {
                // Keeps entries whose type is neither Business nor EnterpriseWeiXin and whose
                // status is Stop or Open.
                list = wxList.FindAll(n => n.WeiXinMPType != WeiXinMPConfigTypeOption.Business
                     && n.WeiXinMPType != WeiXinMPConfigTypeOption.Business
                     && n.WeiXinMPType != WeiXinMPConfigTypeOption.EnterpriseWeiXin
                    && (n.WeiXinMPStatus == WeiXinMPStatusConfigOption.Stop || n.WeiXinMPStatus == WeiXinMPStatusConfigOption.Open));
            }

            // Items are WeiXinMPConfigInFo objects shown by their Name property.
            // Cmb_App_SelectedItemChanged casts the clicked item back to that type.
            this.Cmb_App.DataSource = list;
            this.Cmb_App.DisplayMember = "Name"; 
            this.Cmb_App.SelectedItemChanged += new EventHandler<Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs>(Cmb_App_SelectedItemChanged);

            // When the current appid is unknown to Manager, the first list entry's name is shown,
            // so the list must hold at least one entry here.
            if (weixinInfo != null)
                this.Cmb_App.Text = weixinInfo.Name;
            else
                this.Cmb_App.Text = list[0].Name;
        }

        /// <summary>
        /// Switches the picker to another account: _appid is replaced and the whole Load routine
        /// runs again for it.
        /// </summary>
        private void Cmb_App_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            var weixin = e.Item as WeiXinMPConfigInFo;
            // Picking the account already shown does nothing, so no reload or selection loss
            // happens.
            if (_appid != weixin.AppID)
            {
                _appid = weixin.AppID;
                // Calls the Load handler directly, which clears every panel and group list and
                // refetches groups and the first image page for the new _appid.
                MediaSelectForm_Load(null, null);
                setArticleMode(false);
                Btn_Split.Visible = false;
            }
        }

        #region 事件

        /// <summary>
        /// Sends the articles chosen in split mode as one combined item. ArticleBase.Combine
        /// returns null when nothing is selected, and then the dialog stays open.
        /// </summary>
        private void Btn_Combin_Click(object sender, EventArgs e)
        {
            // The selection is read from ArticleBase, not from selectedModel, because split mode
            // tracks sub-article picks there.
            var model = Material.ArticleBase.Combine();
            if (model == null)
            {
                DZMessageBox.Show("请至少选择一个图文");
                return;
            }
            selectedModel = model;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Sends each chosen sub-article as its own item. It is refused in single mode, where only
        /// one article or a combined one may be used.
        /// </summary>
        private void Btn_Single_Click(object sender, EventArgs e)
        {
            // 如果单图文选择
            if (_isSingleMode)
            {
                DZMessageBox.Show("只能选择单个图文进行邀请，或者把多个图文组合其他进行邀请");
                return;
            }

            // MakeSingles returns an empty list when nothing is chosen, and the dialog then stays
            // open with a message.
            var models = Material.ArticleBase.MakeSingles();
            if (models.Count == 0)
            {
                DZMessageBox.Show("请至少选择一个图文");
                return;
            }
            selectedModel = models;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Toggles split mode. All selections are cleared first, so picks made before the switch
        /// never mix with sub-article picks.
        /// </summary>
        private void Btn_Split_Click(object sender, EventArgs e)
        {
            // Clears only the ArticleBase selection; selectedModel and setSelectCount are left as
            // they were.
            Material.ArticleBase.ClearSelect();
            Material.ArticleBase.IsSplitting = !Material.ArticleBase.IsSplitting;

            // Every control in Pan_Article is an ArticleContainer, so each one is told the new
            // mode and can redraw for sub-article picking.
            foreach (var t in Pan_Article.Controls)
            {
                (t as ArticleContainer).IsSplitting = Material.ArticleBase.IsSplitting;
            }
            setArticleMode(Material.ArticleBase.IsSplitting);
        }

        /// <summary>
        /// Swaps the bottom buttons between normal mode (split plus OK) and split mode (cancel
        /// split, combine, single). It also writes the mode back to ArticleBase.IsSplitting.
        /// </summary>
        private void setArticleMode(bool isSplitMode)
        {
            if (isSplitMode)
            {
                Btn_Split.Text = "取消拆分";

                Btn_OK.Visible = false;
                Btn_Combin.Visible = true;
                Btn_Single.Visible = true;

                // In split mode the split button moves left to 543 and Combin and Single take 628
                // and 715, the slots of the split and hidden OK buttons.
                Btn_Split.Left = 543;
                Btn_Combin.Left = 628;
                Btn_Single.Left = 715;

                Btn_Split.BackColor = ColorTranslator.FromHtml("#e15d5d");
            }
            else
            {
                Btn_Split.Text = "拆分";

                Btn_OK.Visible = true;
                Btn_Combin.Visible = false;
                Btn_Single.Visible = false;

                Btn_Split.Left = 628;

                Btn_Split.BackColor = ColorTranslator.FromHtml("#00a8ff");
            }

            // Written last so that callers passing false, such as the tab change and account
            // switch handlers, also leave ArticleBase out of split mode.
            Material.ArticleBase.IsSplitting = isSplitMode;
        }

        /// <summary>
        /// Runs when PlayerForm reports a stop. Only the card whose window handle string equals
        /// PlayKey is reset, because the handle string is the key passed to PlayerForm.Play.
        /// </summary>
        void PlayerForm_PlayStopped(object sender, PlayStoppedEventArgs e)
        {
            if (_playingCard != null)
            {
                // Keys from other players, such as a video card's handle, do not match and leave
                // the voice card playing.
                if (_playingCard.Handle.ToString() == e.PlayKey)
                {
                    _playingCard.StopPlay();
                    _playingCard = null;
                }
            }
        }

        /// <summary>
        /// Reacts to a Windows Media Player state change by resetting the playing voice card.
        /// </summary>
        private void MediaPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Only state value 8 resets the card; any other state leaves _playingCard untouched.
            if (e.newState == 8)
            {
                if (_playingCard != null)
                {
                    _playingCard.StopPlay();
                    _playingCard = null;
                }
            }
        }

        /// <summary>
        /// Stops any voice playback before the form goes away, so PlayerForm does not keep playing
        /// for a closed picker.
        /// </summary>
        void MediaSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SotpPlayVoice();
        }

        /// <summary>
        /// Runs the bundled recorder with a fresh temp mp3 path and waits for it to finish. If it
        /// wrote the file, the recording is named and grouped in VoiceEditForm and then uploaded as
        /// a voice material.
        /// </summary>
        private void Btn_Record_Click(object sender, EventArgs e)
        {
            // The recorder is expected at Recoder\Recoder.exe under the application's base
            // directory, and its only argument is the output file path.
            string exePath = AppDomain.CurrentDomain.BaseDirectory + "Recoder\\Recoder.exe";
            string filePath = ShellBllGlobal.GetTempDataPath() + Guid.NewGuid().ToString() + ".mp3";
            Process p = new Process();
            p.StartInfo.FileName = exePath;
            p.StartInfo.Arguments = filePath;
            p.Start();
            // WaitForExit(70000) blocks the UI thread for at most 70 seconds, then execution
            // continues whether or not the recorder has exited.
            p.WaitForExit(1000 * 70);
            // The recorder is expected to have written the file by now; no file means nothing is
            // shown or uploaded.
            if (File.Exists(filePath))
            {
                VoiceEditForm form = new VoiceEditForm(this, null, ListVoice, filePath, this.groupID);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Replaces the GUID part of the name with the chosen name. Example: a temp
                    // path ending in {guid}.mp3 with VoiceName "hello" becomes the same directory
                    // plus hello.mp3.
                    string recordRenamePath = filePath.Replace(Path.GetFileNameWithoutExtension(filePath), form.VoiceName);
                    File.Move(filePath, recordRenamePath);
                    // An empty media_id in the result is taken as a failed upload.
                    var result = Manager.UploadWeiXinMaterial(_appid, MaterialTypeOption.voice, recordRenamePath, form.GroupID);
                    if (String.IsNullOrEmpty(result.media_id))
                    {
                        DZMessageBox.Show("素材上传失败，请重试");
                        return;
                    }

                    // After a successful upload the filters are cleared and the voice tab reloads
                    // page 1.
                    groupID = string.Empty;
                    searchStr = string.Empty;
                    ShowVoice(1);
                }
            }
        }

        /// <summary>
        /// Uploads a local mp3 or amr file as a voice material after the user names and groups it
        /// in VoiceEditForm.
        /// </summary>
        private void Btn_Upload_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            // Filter entries are pairs of label and pattern, giving two choices, mp3 and amr.
            dialog.Filter = "mp3文件|*.mp3|amr文件|*.amr";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                VoiceEditForm form = new VoiceEditForm(this, null, ListVoice, dialog.FileName, this.groupID);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Length and size are checked only after the edit dialog closes with OK, so a
                    // file that is too large is rejected after it has been named.
                    var vocieLength = VoiceUtil.GetVoiceDuration(dialog.FileName);
                    var voiceSize = FileHelper.GetFileLength(dialog.FileName);
                    // Example: a 45-second, 6 MB file passes the length test but fails the size
                    // test, since 6 > 5, and nothing is copied or uploaded.
                    if (vocieLength > 60 || voiceSize.ToMB() > 5)
                    {
                        DZMessageBox.Show("只能上传60秒和5M之内的音频文件，请重新选择");
                        return;
                    }
                    string vname = form.VoiceName;
                    // The upload uses a copy in the temp data folder named after the chosen voice
                    // name, keeping the source file's extension.
                    string tempPath = Path.Combine(ShellBllGlobal.GetTempDataPath(), vname + Path.GetExtension(dialog.FileName));
                    File.Copy(dialog.FileName, tempPath);
                    var result = Manager.UploadWeiXinMaterial(_appid, MaterialTypeOption.voice, tempPath, form.GroupID);
                    // Here a non-zero errcode is taken as the failure signal, whereas the record
                    // path checks media_id instead.
                    if (result.errcode != 0)
                    {
                        DZMessageBox.Show("素材上传失败，请重试");
                        return;
                    }

                    groupID = string.Empty;
                    searchStr = string.Empty;
                    ShowVoice(1);
                }
            }
        }

        /// <summary>
        /// Resets shared state and then shows the chosen tab. A tab's card panel is fetched only
        /// when it is still empty; otherwise the stored page counters restore the label.
        /// </summary>
        void Tab_Main_SelectPageChanged(object sender, EventArgs e)
        {
            // Clears selectedModel and card highlights on every tab, so a selection never carries
            // over to another material type.
            clearSelect();
            groupID = string.Empty;
            searchStr = string.Empty;
            SotpPlayVoice();
            ReSetViewZone();
            setArticleMode(false);
            Btn_Split.Visible = false;
            setSelectCount();

            // Tabs are recognised by their caption text, so these strings must match the captions
            // set in the Load handler.
            if (Tab_Main.SelectedTab.Text == "图文")
            {
                ShowGroupList(List);
                SelectGroup = this.Pan_Group.Controls[0] as DZSuperLable;

                // An already-filled panel keeps its cards and page, but groupID and searchStr were
                // just reset, so a later paging click fetches unfiltered results.
                if (Pan_Article.Controls.Count == 0)
                {
                    ShowArticle(1);
                }
                else
                {
                    Lab_Count.Text = "第" + currentPage.ToString() + "页, 共" + totalPage.ToString() + "页";
                }
                setArticleMode(false);
                Btn_Split.Visible = true;
            }
            else if (Tab_Main.SelectedTab.Text == "图片")
            {
                ShowGroupList(ListImg);
                SelectGroupImg = this.Pan_Group.Controls[0] as DZSuperLable;

                if (pan_Img.Controls.Count == 0)
                {
                    ShowImg(1);
                }
                else
                {
                    Lab_Count.Text = "第" + curttenPageImg.ToString() + "页, 共" + totalPageImg.ToString() + "页";
                }
            }
            else if (Tab_Main.SelectedTab.Text == "卡片")
            {
                ShowGroupList(ListMinApp);
                SelectGroupMinApp = this.Pan_Group.Controls[0] as DZSuperLable;

                if (pan_MinApp.Controls.Count == 0)
                {
                    ShowMinApp(1);
                }
                else
                {
                    Lab_Count.Text = "第" + curttenPageMinApp.ToString() + "页, 共" + totalPageMinApp.ToString() + "页";
                }
            }
            else if (Tab_Main.SelectedTab.Text == "二维码")
            {
                ShowGroupList(ListCode);
                SelectGroupCode = this.Pan_Group.Controls[0] as DZSuperLable;

                if (pan_Code.Controls.Count == 0)
                {
                    ShowCode(1);
                }
                else
                {
                    Lab_Count.Text = "第" + curttenPageCode.ToString() + "页, 共" + totalPageCode.ToString() + "页";
                }
            }
            else if (Tab_Main.SelectedTab.Text == "语音")
            {
                ShowGroupList(ListVoice);
                SelectGroupVoice = this.Pan_Group.Controls[0] as DZSuperLable;

                if (Pan_VoiceList.Controls.Count == 0)
                {
                    ShowVoice(1);
                }
                else
                {
                    Lab_Count.Text = "第" + curttenPageVoice.ToString() + "页, 共" + totalPageVoice.ToString() + "页";
                }
            }
            else if (Tab_Main.SelectedTab.Text == "视频")
            {
                ShowGroupList(ListVideo);
                SelectGroupVideo = this.Pan_Group.Controls[0] as DZSuperLable;

                if (pan_Video.Controls.Count == 0)
                {
                    ShowVideo(1);
                }
                else
                {
                    Lab_Count.Text = "第" + curttenPageVideo.ToString() + "页, 共" + totalPageVideo.ToString() + "页";
                }
            }
            else if (Tab_Main.SelectedTab.Text == "文件")
            {
                ShowGroupList(ListFile);
                SelectGroupFile = this.Pan_Group.Controls[0] as DZSuperLable;

                if (pan_File.Controls.Count == 0)
                {
                    ShowFile(1);
                }
                else
                {
                    Lab_Count.Text = "第" + curttenPageFile.ToString() + "页, 共" + totalPageFile.ToString() + "页";
                }
            }
            else if (Tab_Main.SelectedTab.Text == "模板")
            {
                // The template branch neither rebuilds Pan_Group nor uses paging, so the last line
                // below marks the first label left from the previous list.
                ShowTemplate();
            }

            (this.Pan_Group.Controls[0] as DZSuperLable).IsSelected = true;
        }

        /// <summary>
        /// Lays out the tab area for the current tab. The template tab takes the full 800-pixel
        /// width over the group column and hides paging, and the other tabs sit at 140 with width
        /// 660.
        /// </summary>
        private void ReSetViewZone()
        {
            // Compared by caption like the other handlers, so the layout follows the text "模板".
            if (Tab_Main.SelectedTab.Text == "模板")
            {
                Tab_Main.Left = 0;
                Tab_Main.Width = 800;
                Btn_FPage.Visible = false;
                Btn_LPage.Visible = false;
                Btn_PPage.Visible = false;
                Btn_NPage.Visible = false;
                Lab_Count.Visible = false;

                Tab_Main.BringToFront();
            }
            else
            {
                Tab_Main.Left = 140;
                Tab_Main.Width = 660;
                Btn_FPage.Visible = true;
                Btn_LPage.Visible = true;
                Btn_PPage.Visible = true;
                Btn_NPage.Visible = true;
                Lab_Count.Visible = true;
            }
            // The search box sits in the designer's panel and is raised again so the repositioned
            // tab control cannot cover it.
            searchBox.BringToFront();
            this.Refresh();
        }

        /// <summary>
        /// Drops selectedModel and unhighlights cards in the article, image, video, file, voice and
        /// code panels. Mini-app and template cards are not touched here.
        /// </summary>
        private void clearSelect()
        {
            selectedModel = null;

            foreach (var t in Pan_Article.Controls)
            {
                ArticleContainer card = t as ArticleContainer;
                if (card.IsSelected) card.IsSelected = false;
            }
            foreach (var t in pan_Img.Controls)
            {
                ImageCard card = t as ImageCard;
                if (card.IsSelected) card.IsSelected = false;
            }
            foreach (var t in pan_Video.Controls)
            {
                VideoCard card = t as VideoCard;
                if (card.IsSelected) card.IsSelected = false;
            }
            foreach (var t in pan_File.Controls)
            {
                FileCard card = t as FileCard;
                if (card.IsSelected) card.IsSelected = false;
            }
            foreach (var t in Pan_VoiceList.Controls)
            {
                VoiceCard card = t as VoiceCard;
                if (card.IsSelected) card.IsSelected = false;
            }
            foreach (var t in pan_Code.Controls)
            {
                CodeCard card = t as CodeCard;
                if (card.IsSelected) card.IsSelected = false;
            }
        }

        /// <summary>
        /// Rebuilds every tab for the current _appid. It clears the old group lists and panels,
        /// adds the tab pages and their scrollers, reloads each type's groups from Manager and
        /// finally shows the first image page.
        /// </summary>
        private void MediaSelectForm_Load(object sender, EventArgs e)
        {
            // Under Mono adding the first page raises the page change before the group lists below are loaded.
            Tab_Main.SelectPageChanged -= Tab_Main_SelectPageChanged;
            // Existing pages are discarded so that an account switch starts from a fresh set of
            // tabs.
            Tab_Main.TabPages.Clear();

            // Each group list is cleared before it is refilled below, otherwise a reload would
            // duplicate the 全部 entry and the server groups.
            List.Clear();
            ListCode.Clear();
            ListImg.Clear();
            ListVideo.Clear();
            ListVoice.Clear();
            ListFile.Clear();
            ListMinApp.Clear();

            // Clearing the card panels also makes the tab-change handler fetch again, because it
            // only fetches when a panel is empty.
            Pan_Group.Controls.Clear();
            Pan_Article.Controls.Clear();
            pan_Img.Controls.Clear();
            pan_Video.Controls.Clear();
            Pan_VoiceList.Controls.Clear();
            pan_Code.Controls.Clear();
            pan_File.Controls.Clear();
            pan_MinApp.Controls.Clear();

            // The tab order starts 图片, 图文, so the image tab comes first; the end of this method
            // shows image groups and page 1 to match.
            TabPage pic = new TabPage();
            pic.Text = "图片";
            Tab_Main.TabPages.Add(pic);
            TabPage art = new TabPage();
            TabPage voice = new TabPage();
            TabPage video = new TabPage();
            TabPage file = new TabPage();
            TabPage min = new TabPage();
            art.Text = "图文";
            Tab_Main.TabPages.Add(art);

            // File, voice and video tabs are skipped only when the constructor account is
            // Business. If GetWeixinInfo returns null, the lifted comparison is true and the tabs
            // are added.
            if (Manager.GetWeixinInfo(_originalAppID)?.WeiXinMPType != WeiXinMPConfigTypeOption.Business)
            {

                if (_isShowFile)
                {
                    file.Text = "文件";
                    Tab_Main.TabPages.Add(file);

                }

                voice.Text = "语音";
                voice.BackColor = ColorTranslator.FromHtml("#f7f7f7");
                voice.AutoScroll = false;
                Tab_Main.TabPages.Add(voice);
                video.Text = "视频";
                Tab_Main.TabPages.Add(video);
            }
            min.Text = "卡片";
            Tab_Main.TabPages.Add(min);


            // The QR code tab exists only for service-type accounts and only when the caller
            // allowed it. pan_Code is wired into a scroller only in this case.
            if (IsServerType() && _isShowCode)
            {
                TabPage code = new TabPage();
                code.Text = "二维码";
                Tab_Main.TabPages.Add(code);

                #region code
                DZScroller scrollerCode = new DZScroller();
                scrollerCode.BackColor = ColorTranslator.FromHtml("#f7f7f7");
                scrollerCode.Dock = DockStyle.Fill;
                pan_Code.AutoScroll = false;
                pan_Code.AutoSize = true;
                pan_Code.MaximumSize = new System.Drawing.Size(650, 1000);
                scrollerCode.Content = pan_Code;
                code.Controls.Add(scrollerCode);
                #endregion

                // The authorization check runs only when the QR tab is actually built.
                AuthMange.CheckAuthFuncCode(FuncCodeRefer.FW0001);
            }

            #region article
            // Each card panel is AutoSize without its own scrolling and is wrapped in a
            // DZScroller, which provides the scrolling. The flow panels are capped at 650 wide so
            // they wrap within the tab.
            DZScroller scrollerArt = new DZScroller();
            scrollerArt.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            scrollerArt.Dock = DockStyle.Fill;
            Pan_Article.AutoScroll = false;
            Pan_Article.AutoSize = true;
            scrollerArt.Content = Pan_Article;
            art.Controls.Add(scrollerArt);
            #endregion

            #region img
            DZScroller scrollerPic = new DZScroller();
            scrollerPic.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            scrollerPic.Dock = DockStyle.Fill;
            pan_Img.AutoScroll = false;
            pan_Img.AutoSize = true;
            pan_Img.MaximumSize = new System.Drawing.Size(650, 1000);
            scrollerPic.Content = pan_Img;
            pic.Controls.Add(scrollerPic);
            #endregion

            #region mini
            DZScroller scrollerMin = new DZScroller();
            scrollerMin.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            scrollerMin.Dock = DockStyle.Fill;
            pan_MinApp.AutoScroll = false;
            pan_MinApp.AutoSize = true;
            pan_MinApp.MaximumSize = new System.Drawing.Size(650, 1000);
            scrollerMin.Content = pan_MinApp;
            min.Controls.Add(scrollerMin);
            #endregion

            #region voice
            // The voice tab hosts the designer's pan_Voice directly, filling the page, so its
            // buttons and list stay in their designed places.
            pan_Voice.AutoScroll = false;
            pan_Voice.AutoSize = false;
            pan_Voice.Dock = DockStyle.Fill;
            voice.Controls.Add(pan_Voice);
            #endregion

            #region video
            DZScroller scrollVideo = new DZScroller();
            scrollVideo.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            scrollVideo.Dock = DockStyle.Fill;
            pan_Video.AutoScroll = false;
            pan_Video.AutoSize = true;
            pan_Video.MaximumSize = new System.Drawing.Size(650, 1000);
            scrollVideo.Content = pan_Video;
            video.Controls.Add(scrollVideo);
            #endregion

            #region file
            DZScroller scrollerFile = new DZScroller();
            scrollerFile.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            scrollerFile.Dock = DockStyle.Fill;
            pan_File.AutoScroll = false;
            pan_File.AutoSize = true;
            pan_File.MaximumSize = new System.Drawing.Size(650, 1000);
            scrollerFile.Content = pan_File;
            file.Controls.Add(scrollerFile);
            #endregion

            // Every type list starts with a synthetic 全部 group with ID -1 and Count 0.
            // ShowGroupList relies on it being at index 0 when it writes the total.
            List.Add(new WeiXinMaterialGroupInFo() { ID = -1, Name = "全部", Count = 0 });
            List.AddRange(Manager.GetMediaGroup(_appid, MaterialTypeOption.news));

            ListImg.Add(new WeiXinMaterialGroupInFo() { ID = -1, Name = "全部", Count = 0 });
            ListImg.AddRange(Manager.GetMediaGroup(_appid, MaterialTypeOption.image));

            ListVoice.Add(new WeiXinMaterialGroupInFo() { ID = -1, Name = "全部", Count = 0 });
            ListVoice.AddRange(Manager.GetMediaGroup(_appid, MaterialTypeOption.voice));

            ListCode.Add(new WeiXinMaterialGroupInFo() { ID = -1, Name = "全部", Count = 0 });
            ListCode.AddRange(Manager.GetMediaGroup(_appid, MaterialTypeOption.Qrcode));

            ListVideo.Add(new WeiXinMaterialGroupInFo() { ID = -1, Name = "全部", Count = 0 });
            ListVideo.AddRange(Manager.GetMediaGroup(_appid, MaterialTypeOption.video));

            ListFile.Add(new WeiXinMaterialGroupInFo() { ID = -1, Name = "全部", Count = 0 });
            ListFile.AddRange(Manager.GetMediaGroup(_appid, MaterialTypeOption.File));

            ListMinApp.Add(new WeiXinMaterialGroupInFo() { ID = -1, Name = "全部", Count = 0 });
            ListMinApp.AddRange(Manager.GetMediaGroup(_appid, MaterialTypeOption.MiniprogramPage));

            // Reattached only after every group list is loaded, matching the detach at the top of
            // this method.
            Tab_Main.SelectPageChanged += Tab_Main_SelectPageChanged;
            // Shows the image groups because the image tab is the first page added.
            ShowGroupList(ListImg);
            SelectGroup = this.Pan_Group.Controls[0] as DZSuperLable;
            (this.Pan_Group.Controls[0] as DZSuperLable).IsSelected = true;

            // Loads page 1 of images with the current filters; on an account switch these are
            // whatever groupID and searchStr held before.
            ShowImg(1);
        }

        /// <summary>
        /// Reports whether the current _appid appears in Manager's account list with type Serve or
        /// ServeCertified. This decides whether a QR tab is added.
        /// </summary>
        private bool IsServerType()
        {
            if(Manager.GetWeiXinMPInfoList().Exists(n=>n.AppID == _appid&& 
                (n.WeiXinMPType == WeiXinMPConfigTypeOption.Serve || n.WeiXinMPType == WeiXinMPConfigTypeOption.ServeCertified)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the group labels with one label per group, showing "name(count)" and carrying
        /// the group in Tag for Lb_Click.
        /// </summary>
        private void ShowGroupList(List<WeiXinMaterialGroupInFo> gList)
        {
            this.Pan_Group.Controls.Clear();
            int countAll = 0;
            foreach (var t in gList)
            {
                // Counts are summed as the labels are created, so the first label can show the
                // overall total afterwards.
                countAll += t.Count;
                DZSuperLable dztrv = new DZSuperLable();
                dztrv.Text = string.Format("{0}({1})", t.Name, t.Count);
                dztrv.Font = new Font("微软雅黑", 10.5f);
                dztrv.ForeColor = ColorTranslator.FromHtml("#666666");
                dztrv.CustomBackColor = ColorTranslator.FromHtml("#e5e5e5");
                dztrv.BackColor = ColorTranslator.FromHtml("#e5e5e5");
                dztrv.Tag = t;
                dztrv.Click += new EventHandler(Lb_Click);
                dztrv.Padding = new Padding(10, 4, 0, 0);
                dztrv.Margin = new Padding(0, 0, 0, 1);
                dztrv.Height = 30;
                dztrv.Width = 126;
                this.Pan_Group.Controls.Add(dztrv);
            }
            (this.Pan_Group.Controls[0] as DZSuperLable).Text = string.Format("全部({0})", countAll);
        }

        /// <summary>
        /// Fetches one page of article materials for the current filters and lays the cards out in
        /// three columns of the shortest-column-first kind.
        /// </summary>
        private void ShowArticle(int pageNum)
        {
            // The fetch runs inside Task.DoAsyncTask, and every control is changed only in the
            // RunOnControlThread delegate.
            Task.DoAsyncTask(() =>
            {
                // The "-1" of the 全部 group is sent as an empty group filter. Example: clicking 全部
                // gives groupID "-1", so string.Empty is passed and every group is returned.
                var presult = Manager.GetMedia(_appid, MaterialTypeOption.news, pageNum, this.pageSize, this.searchStr, this.groupID != "-1" ? this.groupID : string.Empty);

                Task.RunOnControlThread(this, delegate()
                {
                    // A new page discards any split-mode selection and returns the buttons to
                    // normal mode.
                    Material.ArticleBase.ClearSelect();
                    setArticleMode(false);

                    currentPage = pageNum;
                    totalPage = presult.PageTotal;
                    this.Lab_Count.Text = "第" + currentPage.ToString() + "页, 共" + totalPage.ToString() + "页";

                    var clist = new List<WeiXinMaterialInFo>();
                    XmlExtend.ToEntity(clist, presult.Content);
                    Pan_Article.Controls.Clear();
                    // The column heights restart at zero for each page, so the layout begins at
                    // the top of Pan_Article.
                    columnHeight = new int[3];
                    foreach (var t in clist)
                    {
                        var msg = new NewsMessageTemplateModel();
                        JsonExtend.ToEntity(msg, t.Content);
                        // Articles with one item and with several items are placed the same way. A
                        // material whose content holds zero articles gets no card.
                        if (msg.Articles.Count == 1)
                        {
                            ArticleContainer entityListContainer = new ArticleContainer(t, _appid);
                            var lowColumn = GetLowColumn();
                            Pan_Article.Controls.Add(entityListContainer);
                            entityListContainer.Top = columnHeight[lowColumn] + 10;
                            // Columns are 210 pixels apart with a 10-pixel gap. Example: with card
                            // heights 200, 150 and 180, the fourth card goes to column 1 at top
                            // 170 and left 220, since that column is lowest at 160.
                            entityListContainer.Left = lowColumn * 210 + 10;
                            columnHeight[lowColumn] += entityListContainer.Height + 10;

                            if (_isSingleMode)
                                entityListContainer.CardSelected += Card_Click_Single;
                            else
                                entityListContainer.CardSelected += Card_Click;

                        }
                        // The multi-article case uses the same placement and the same handler
                        // choice as the single-article case above.
                        if (msg.Articles.Count > 1)
                        {
                            ArticleContainer entityListContainer = new ArticleContainer(t, _appid);
                            var lowColumn = GetLowColumn();
                            Pan_Article.Controls.Add(entityListContainer);
                            entityListContainer.Top = columnHeight[lowColumn] + 10;
                            entityListContainer.Left = lowColumn * 210 + 10;
                            columnHeight[lowColumn] += entityListContainer.Height + 10;

                            if (_isSingleMode)
                                entityListContainer.CardSelected += Card_Click_Single;
                            else
                                entityListContainer.CardSelected += Card_Click;

                        }
                    }
                });
            }, this.Tab_Main.SelectedTab);
        }

        /// <summary>
        /// Returns the index of the lowest column, preferring the smaller index on ties. Example:
        /// heights [210, 160, 190] return 1, and [0, 0, 0] return 0.
        /// </summary>
        private int GetLowColumn()
        {
            if (columnHeight[0] <= columnHeight[1])
            {
                if (columnHeight[0] <= columnHeight[2])
                {
                    return 0;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                if (columnHeight[1] <= columnHeight[2])
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
        }

        /// <summary>
        /// Fetches one page of images and refills pan_Img. The page label and counters are updated
        /// only after the data arrives.
        /// </summary>
        private void ShowImg(int pageNum)
        {
            Task.DoAsyncTask(() =>
            {
                // Like the other Show* methods, it reads groupID and searchStr at fetch time, so
                // the current shared filter applies.
                var presult = Manager.GetMedia(_appid, MaterialTypeOption.image, pageNum, this.pageSize, this.searchStr, this.groupID != "-1" ? this.groupID : string.Empty);

                Task.RunOnControlThread(this, delegate()
                {
                    curttenPageImg = pageNum;
                    totalPageImg = presult.PageTotal;
                    Lab_Count.Text = "第" + curttenPageImg.ToString() + "页, 共" + totalPageImg.ToString() + "页";
                    var clist = new List<WeiXinMaterialInFo>();
                    XmlExtend.ToEntity(clist, presult.Content);
                    pan_Img.Controls.Clear();
                    foreach (var t in clist)
                    {
                        ImageCard iCard = new ImageCard(t, _appid);
                        iCard.Margin = new Padding(10, 10, 0, 0);

                        if (_isSingleMode)
                            iCard.CardSelected += Card_Click_Single;
                        else
                            iCard.CardSelected += Card_Click;

                        pan_Img.Controls.Add(iCard);
                    }
                });
            }, this.Tab_Main.SelectedTab);
        }

        /// <summary>
        /// Fetches one page of voice materials into Pan_VoiceList. Each card also reports play,
        /// stop, download, delete and edit actions to VoiceAction.
        /// </summary>
        private void ShowVoice(int pageNum)
        {
            Task.DoAsyncTask(() =>
            {
                var presult = Manager.GetMedia(_appid, MaterialTypeOption.voice, pageNum, this.pageSize, this.searchStr, this.groupID != "-1" ? this.groupID : string.Empty);

                Task.RunOnControlThread(this, delegate()
                {
                    curttenPageVoice = pageNum;
                    totalPageVoice = presult.PageTotal;
                    Lab_Count.Text = "第" + curttenPageVoice.ToString() + "页, 共" + totalPageVoice.ToString() + "页";
                    var clist = new List<WeiXinMaterialInFo>();
                    XmlExtend.ToEntity(clist, presult.Content);
                    Pan_VoiceList.Controls.Clear();
                    foreach (var t in clist)
                    {
                        VoiceCard voiceCard = new VoiceCard(t);
                        // Play and delete requests from the card are handled by this form, which
                        // keeps track of the single playing card.
                        voiceCard.VoiceAction += this.VoiceAction;
                        if (_isSingleMode)
                            voiceCard.CardSelected += Card_Click_Single;
                        else
                            voiceCard.CardSelected += Card_Click;

                        voiceCard.Margin = new Padding(0, 0, 0, 1);
                        Pan_VoiceList.Controls.Add(voiceCard);
                    }
                });
            }, this.Tab_Main.SelectedTab);
        }

        /// <summary>
        /// Fetches QR codes through GetCode rather than GetMedia, and the content is read into
        /// QrcodeInFo items.
        /// </summary>
        private void ShowCode(int pageNum)
        {
            Task.DoAsyncTask(() =>
            {
                // Uses the same "-1" to empty conversion for the group as the material fetches.
                var presult = Manager.GetCode(_appid, MaterialTypeOption.Qrcode, pageNum, this.pageSize, this.searchStr, this.groupID != "-1" ? this.groupID : string.Empty);

                Task.RunOnControlThread(this, delegate()
                {
                    curttenPageCode = pageNum;
                    totalPageCode = presult.PageTotal;
                    Lab_Count.Text = "第" + curttenPageCode.ToString() + "页, 共" + totalPageCode.ToString() + "页";
                    var clist = new List<QrcodeInFo>();
                    XmlExtend.ToEntity(clist, presult.Content);
                    pan_Code.Controls.Clear();
                    foreach (var t in clist)
                    {
                        CodeCard tCard = new CodeCard(t, _appid);
                        tCard.Margin = new Padding(10, 10, 0, 0);

                        if (_isSingleMode)
                            tCard.CardSelected += Card_Click_Single;
                        else
                            tCard.CardSelected += Card_Click;

                        pan_Code.Controls.Add(tCard);
                    }
                });
            }, this.Tab_Main.SelectedTab);
        }

        /// <summary>
        /// Fetches one page of video materials into pan_Video. Each card forwards play requests to
        /// PlayVideo.
        /// </summary>
        private void ShowVideo(int pageNum)
        {
            Task.DoAsyncTask(() =>
            {
                var presult = Manager.GetMedia(_appid, MaterialTypeOption.video, pageNum, this.pageSize, this.searchStr, this.groupID != "-1" ? this.groupID : string.Empty);

                Task.RunOnControlThread(this, delegate()
                {
                    curttenPageVideo = pageNum;
                    totalPageVideo = presult.PageTotal;
                    Lab_Count.Text = "第" + curttenPageVideo.ToString() + "页, 共" + totalPageVideo.ToString() + "页";
                    var clist = new List<WeiXinMaterialInFo>();
                    XmlExtend.ToEntity(clist, presult.Content);
                    pan_Video.Controls.Clear();
                    foreach (var t in clist)
                    {
                        VideoCard vCard = new VideoCard(t, _appid, 1);
                        vCard.Margin = new Padding(10, 10, 0, 0);
                        if (_isSingleMode)
                            vCard.CardSelected += Card_Click_Single;
                        else
                            vCard.CardSelected += Card_Click;

                        // Video playback goes through PlayVideo, which first stops any playing
                        // voice card.
                        vCard.VideoPlay += PlayVideo;

                        pan_Video.Controls.Add(vCard);
                    }
                });
            }, this.Tab_Main.SelectedTab);
        }

        /// <summary>
        /// Fetches one page of file materials into pan_File.
        /// </summary>
        private void ShowFile(int pageNum)
        {
            Task.DoAsyncTask(() =>
            {
                var presult = Manager.GetMedia(_appid, MaterialTypeOption.File, pageNum, this.pageSize, this.searchStr, this.groupID != "-1" ? this.groupID : string.Empty);

                Task.RunOnControlThread(this, delegate()
                {
                    curttenPageFile = pageNum;
                    totalPageFile = presult.PageTotal;
                    Lab_Count.Text = "第" + curttenPageFile.ToString() + "页, 共" + totalPageFile.ToString() + "页";
                    var clist = new List<WeiXinMaterialInFo>();
                    XmlExtend.ToEntity(clist, presult.Content);
                    pan_File.Controls.Clear();
                    foreach (var t in clist)
                    {
                        // The second FileCard argument is passed as true here; the card's own code
                        // decides what it does.
                        FileCard vCard = new FileCard(t, true);
                        vCard.Margin = new Padding(10, 10, 0, 0);

                        if (_isSingleMode)
                            vCard.CardSelected += Card_Click_Single;
                        else
                            vCard.CardSelected += Card_Click;

                        pan_File.Controls.Add(vCard);
                    }
                });
            }, this.Tab_Main.SelectedTab);
        }

        /// <summary>
        /// Fetches one page of mini-program cards. These always use single selection, whatever
        /// _isSingleMode is.
        /// </summary>
        private void ShowMinApp(int pageNum)
        {
            Task.DoAsyncTask(() =>
            {
                var presult = Manager.GetMedia(_appid, MaterialTypeOption.MiniprogramPage, pageNum, this.pageSize, this.searchStr, this.groupID != "-1" ? this.groupID : string.Empty);

                Task.RunOnControlThread(this, delegate()
                {
                    curttenPageMinApp = pageNum;
                    totalPageMinApp = presult.PageTotal;
                    Lab_Count.Text = "第" + curttenPageMinApp.ToString() + "页, 共" + totalPageMinApp.ToString() + "页";
                    var clist = new List<WeiXinMaterialInFo>();
                    XmlExtend.ToEntity(clist, presult.Content);
                    pan_MinApp.Controls.Clear();
                    foreach (var t in clist)
                    {
                        MiniAppCard minAppCard = new MiniAppCard(t, _appid, true);
                        minAppCard.Margin = new Padding(10, 10, 0, 0);

                        // 卡片目前只能发送一张
                        minAppCard.CardSelected += Card_Click_Single;

                        pan_MinApp.Controls.Add(minAppCard);
                    }
                });
            }, this.Tab_Main.SelectedTab);
        }

        /// <summary>
        /// Fills pan_Template with a header image followed by one TemplateCard per template of the
        /// account. There is no paging, and unlike the other Show* methods the panel is cleared
        /// before the fetch.
        /// </summary>
        private void ShowTemplate()
        {
            pan_Template.Controls.Clear();
            PictureBox pb = new PictureBox();
            pb.Height = 40;
            pb.Width = 800;
            // The header picture is the first control in pan_Template. This is why the deselection
            // loops check t is TemplateCard before casting.
            pb.Image = Properties.Resources.TemplateHeader;
            pan_Template.Controls.Add(pb);
            // Template cards also get hover handlers that drive the shared _templateDetailCard.
            Task.DoAsyncTask(() =>
            {
                var tmps = Manager.GetTemplateInfo(_appid);
                Task.RunOnControlThread(this, delegate()
                {
                    foreach (var t in tmps)
                    {
                        TemplateCard tcard = new TemplateCard(t);
                        tcard.Margin = new Padding(0, 0, 0, 2);

                        if (_isSingleMode)
                            tcard.CardSelected += Card_Click_Single;
                        else
                            tcard.CardSelected += Card_Click;

                        tcard.MouseHover += Card_MouseHover;
                        tcard.MouseLeave += Card_MouseLeave;
                        pan_Template.Controls.Add(tcard);
                    }
                });
            }, this.Tab_Main.SelectedTab);
        }

        /// <summary>
        /// Hides the template detail view as soon as the pointer leaves a card.
        /// </summary>
        void Card_MouseLeave(object sender, EventArgs e)
        {
            _templateDetailCard.HideContent();
        }

        /// <summary>
        /// Shows the hovered card's template, read from its Tag, in the detail view.
        /// </summary>
        void Card_MouseHover(object sender, EventArgs e)
        {
            Control card = sender as Control;
            var model = card.Tag as TemplateMessageInFo;

            // The detail view is placed at x 70 and 70 pixels below the card's top. Example: a
            // card at Top 120 shows its details at y 190.
            _templateDetailCard.ShowConent(model, 70, card.Top + 70);
        }

        /// <summary>
        /// Adds a material to the multi-selection list. A list of a different kind is replaced, so
        /// selectedModel holds only one kind of material at a time.
        /// </summary>
        private void addMaterial(WeiXinMaterialInFo model)
        {
            if (selectedModel == null)
            {
                var lst = new List<WeiXinMaterialInFo>();
                lst.Add(model);
                selectedModel = lst;
                return;
            }

            // An existing list is changed in place, so the same list object stays in
            // selectedModel.
            if (selectedModel is List<WeiXinMaterialInFo>)
            {
                var lst = selectedModel as List<WeiXinMaterialInFo>;
                if (lst.Count == 0) // 如果列表为空，则添加
                {
                    lst.Add(model);
                    return;
                }

                // 如果类型一致则添加
                if (isSameMaterialType(lst[0].MaterialType, model.MaterialType))
                {
                    lst.Add(model);
                    return;
                }
                else
                {
                    // A different kind clears the list first. Example: a list holding one image
                    // then receiving a voice becomes a list with only that voice.
                    lst.Clear();
                    lst.Add(model);
                    return;
                }
            }

            {
                // Reached when selectedModel holds a single non-list object, such as a QR code or
                // template. It is replaced by a new one-item list.
                var lst = new List<WeiXinMaterialInFo>();
                lst.Add(model);
                selectedModel = lst;
            }
        }

        /// <summary>
        /// 分辨类型
        /// </summary>
        /// <param name="one"></param>
        /// <param name="two"></param>
        /// <returns></returns>
        bool isSameMaterialType(MineTec.WeiXinModel.MaterialTypeOption one, MineTec.WeiXinModel.MaterialTypeOption two)
        {
            // Two kinds match when they are equal, and news and image also count as matching each
            // other, so articles and images can be selected together.
            if (one == two) return true;
            if (one == MineTec.WeiXinModel.MaterialTypeOption.news || one == MineTec.WeiXinModel.MaterialTypeOption.image)
            {
                if (two == MineTec.WeiXinModel.MaterialTypeOption.image || two == MineTec.WeiXinModel.MaterialTypeOption.news)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 能否添加素材
        /// </summary>
        /// <param name="model"></param>
        private bool canAddMaterial(WeiXinMaterialInFo model)
        {
            // Refuses a material only when the list already holds six of a matching kind. A
            // different kind is allowed, because addMaterial will then replace the list.
            if (selectedModel == null)
            {
                return true;
            }

            if (selectedModel is List<WeiXinMaterialInFo>)
            {
                var lst = selectedModel as List<WeiXinMaterialInFo>;
                if (lst.Count == 0)
                {
                    return true;
                }

                // Example: with six images selected, a voice returns true here and later replaces
                // the list, while a seventh image or article reaches the limit check below.
                if (!isSameMaterialType(lst[0].MaterialType, model.MaterialType)) return true;

                // Six is the maximum: with a count of 5 the sixth is accepted, and with a count of
                // 6 it is refused.
                return lst.Count < 6;
            }
            return true;
        }

        /// <summary>
        /// Takes a material out of the multi-selection list. It does nothing when selectedModel is
        /// null or not a list.
        /// </summary>
        private void removeMaterial(WeiXinMaterialInFo model)
        {
            if (selectedModel == null) return;
            if (selectedModel is List<WeiXinMaterialInFo>)
            {
                var lst = selectedModel as List<WeiXinMaterialInFo>;
                lst.Remove(model);
                return;
            }
        }

        /// <summary>
        /// Multi-selection handler. The card has already toggled its own IsSelected, so the handler
        /// adds the material on select and removes it on deselect.
        /// </summary>
        void Card_Click(object sender, EventArgs e)
        {
            // Article, image, voice, video and file cards share the same rule: when the six-item
            // limit is hit, the card's highlight is undone and a message is shown.
            if (sender is ArticleContainer)
            {
                var card = sender as ArticleContainer;
                if (card.IsSelected)
                {
                    if (!canAddMaterial(card._model))
                    {
                        card.IsSelected = false;
                        DZMessageBox.Show("最多可以同时发送6个素材");
                        return;
                    }

                    addMaterial(card._model);
                }
                else
                {
                    removeMaterial(card._model); 
                }
            }
            else if (sender is ImageCard)
            {
                var card = sender as ImageCard;
                if (card.IsSelected)
                {
                    if (!canAddMaterial(card.Model))
                    {
                        card.IsSelected = false;
                        DZMessageBox.Show("最多可以同时发送6个素材");
                        return;
                    }

                    addMaterial(card.Model);
                }
                else
                {
                    removeMaterial(card.Model); 
                }
            }
            else if (sender is CodeCard)
            {
                var card = sender as CodeCard;
                // A QR code replaces the whole selection with that one object, whether or not the
                // card is now selected.
                selectedModel = card.Model;
            }
            else if (sender is VoiceCard)
            {
                var card = sender as VoiceCard;
                if (card.IsSelected)
                {
                    if (!canAddMaterial(card.Model))
                    {
                        card.IsSelected = false;
                        DZMessageBox.Show("最多可以同时发送6个素材");
                        return;
                    }

                    addMaterial(card.Model);
                }
                else
                {
                    removeMaterial(card.Model); 
                }
            }
            else if (sender is VideoCard)
            {
                var card = sender as VideoCard;
                if (card.IsSelected)
                {
                    if (!canAddMaterial(card.Model))
                    {
                        card.IsSelected = false;
                        DZMessageBox.Show("最多可以同时发送6个素材");
                        return;
                    }

                    addMaterial(card.Model);
                }
                else
                {
                    removeMaterial(card.Model); 
                }
            }
            else if (sender is FileCard)
            {
                var card = sender as FileCard;
                if (card.IsSelected)
                {
                    if (!canAddMaterial(card.Model))
                    {
                        card.IsSelected = false;
                        DZMessageBox.Show("最多可以同时发送6个素材");
                        return;
                    }

                    addMaterial(card.Model);
                }
                else
                {
                    removeMaterial(card.Model); 
                }
            }
            else if (sender is TemplateCard)
            {
                var card = sender as TemplateCard;
                // A template replaces the selection with the card's Tag, which holds the template
                // model.
                selectedModel = card.Tag;
            }

            // QR codes and templates are single-choice even in multi mode, so every other code and
            // template card is unhighlighted.
            foreach (var t in pan_Code.Controls)
            {
                if (!t.Equals(sender))
                    (t as CodeCard).IsSelected = false; ;
            }

            foreach (var t in pan_Template.Controls)
            {
                if (!t.Equals(sender) && t is TemplateCard)
                    (t as TemplateCard).IsSelected = false; ;
            }
            setSelectCount();
        }

        /// <summary>
        /// Single-selection handler: whatever card fired becomes the only selection, and every
        /// other card on every tab is unhighlighted.
        /// </summary>
        void Card_Click_Single(object sender, EventArgs e)
        {
            if (sender is ArticleContainer)
            {
                var card = sender as ArticleContainer;
                selectedModel = new List<WeiXinMaterialInFo>() { card.Model };
            }
            else if(sender is ImageCard)
            {
                var card = sender as ImageCard;
                selectedModel = new List<WeiXinMaterialInFo>(){card.Model};
            }
            else if (sender is MiniAppCard)
            {
                var card = sender as MiniAppCard;
                selectedModel = new List<WeiXinMaterialInFo>() { card.Model };
            }
            else if (sender is CodeCard)
            {
                var card = sender as CodeCard;
                selectedModel = card.Model;
            }
            else if (sender is VoiceCard)
            {
                var card = sender as VoiceCard;
                selectedModel = new List<WeiXinMaterialInFo>() { card.Model };
            }
            else if (sender is VideoCard)
            {
                var card = sender as VideoCard;
                selectedModel = new List<WeiXinMaterialInFo>() { card.Model };
            }
            else if (sender is FileCard)
            {
                var card = sender as FileCard;
                selectedModel = new List<WeiXinMaterialInFo>() { card.Model };
            }
            else if (sender is TemplateCard)
            {
                var card = sender as TemplateCard;
                selectedModel = card.Tag;
            }

            // These casts assume each panel holds only its own card type; pan_Template and
            // pan_File are checked with is because they may hold other controls.
            foreach (var t in Pan_Article.Controls)
            {
                if (!t.Equals(sender)) (t as ArticleContainer).IsSelected = false; ;
            }
            foreach (var t in pan_MinApp.Controls)
            {
                if (!t.Equals(sender)) (t as MiniAppCard).IsSelected = false;
            }
            foreach (var t in pan_Img.Controls)
            {
                if (!t.Equals(sender)) (t as ImageCard).IsSelected = false;
            }
            foreach (var t in pan_Code.Controls)
            {
                if (!t.Equals(sender)) (t as CodeCard).IsSelected = false;
            }
            foreach (var t in Pan_VoiceList.Controls)
            {
                if (!t.Equals(sender)) (t as VoiceCard).IsSelected = false;
            }
            foreach (var t in pan_Video.Controls)
            {
                if (!t.Equals(sender)) (t as VideoCard).IsSelected = false;
            }
            // The type check skips the header picture that ShowTemplate puts first in this panel.
            foreach (var t in pan_Template.Controls)
            {
                if (!t.Equals(sender) && t is TemplateCard)
                    (t as TemplateCard).IsSelected = false; 
            }
            foreach (var t in pan_File.Controls)
            {
                if (!t.Equals(sender) && t is FileCard)
                    (t as FileCard).IsSelected = false; 
            }

            setSelectCount();
        }

        /// <summary>
        /// Writes the selection count to the bottom label. Lists report their length, a single
        /// material or QR code reports 1, and anything else, such as a template, reports 0.
        /// </summary>
        private void setSelectCount()
        {
            if (selectedModel == null)
            {
                this.Lab_SeletedCount.Text = string.Format("已选择 {0} 个", 0);
            }
            else if (selectedModel is WeiXinMaterialInFo)
            {
                this.Lab_SeletedCount.Text = string.Format("已选择 {0} 个", 1);
            }
            else if (selectedModel is List<WeiXinMaterialInFo>)
            {
                this.Lab_SeletedCount.Text = string.Format("已选择 {0} 个", (selectedModel as List<WeiXinMaterialInFo>).Count);
            }
            else if (selectedModel is QrcodeInFo)
            {
                this.Lab_SeletedCount.Text = string.Format("已选择 {0} 个", 1);
            }
            else
            {
                this.Lab_SeletedCount.Text = string.Format("已选择 {0} 个", 0);
            }
        }

        /// <summary>
        /// Closes with OK and leaves selectedModel as it stands, which may be null if nothing was
        /// chosen.
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Filters the current tab by the clicked group and reloads its first page. The previous
        /// highlight on that tab is cleared first.
        /// </summary>
        private void Lb_Click(object sender, EventArgs e)
        {
            var lb = sender as DZSuperLable;
            var group = lb.Tag as WeiXinMaterialGroupInFo;
            // Example: the 全部 label has ID -1, so groupID becomes "-1" and the fetch sends an
            // empty group; a group with ID 0 also gives an empty filter.
            if (group.ID == 0) this.groupID = string.Empty; else this.groupID = group.ID.ToString();
            if (Tab_Main.SelectedTab.Text == "图文")
            {
                if (this.SelectGroup != null) this.SelectGroup.IsSelected = false;
                this.SelectGroup = lb;
                lb.IsSelected = true;
                ShowArticle(1);
            }
            if (Tab_Main.SelectedTab.Text == "图片")
            {
                if (this.SelectGroupImg != null) this.SelectGroupImg.IsSelected = false;
                this.SelectGroupImg = lb;
                lb.IsSelected = true;
                ShowImg(1);
            }
            if (Tab_Main.SelectedTab.Text == "卡片")
            {
                if (this.SelectGroupMinApp != null) this.SelectGroupMinApp.IsSelected = false;
                this.SelectGroupMinApp = lb;
                lb.IsSelected = true;
                ShowMinApp(1);
            }
            if (Tab_Main.SelectedTab.Text == "二维码")
            {
                if (this.SelectGroupCode != null) this.SelectGroupCode.IsSelected = false;
                this.SelectGroupCode = lb;
                lb.IsSelected = true;
                ShowCode(1);
            }
            if (Tab_Main.SelectedTab.Text == "语音")
            {
                if (this.SelectGroupVoice != null) this.SelectGroupVoice.IsSelected =false;
                this.SelectGroupVoice = lb;
                lb.IsSelected = true;
                ShowVoice(1);
            }
            if (Tab_Main.SelectedTab.Text == "视频")
            {
                if (this.SelectGroupVideo != null) this.SelectGroupVideo.IsSelected = false;
                this.SelectGroupVideo = lb;
                lb.IsSelected = true;
                ShowVideo(1);
            }
            if (Tab_Main.SelectedTab.Text == "文件")
            {
                if (this.SelectGroupFile != null) this.SelectGroupFile.IsSelected = false;
                this.SelectGroupFile = lb;
                lb.IsSelected = true;
                ShowFile(1);
            }
        }

        /// <summary>
        /// Jumps to the last page, using the total reported by the current tab's most recent fetch.
        /// </summary>
        private void Btn_LPage_Click(object sender, EventArgs e)
        {
            if (Tab_Main.SelectedTab.Text == "图文")
            {
                // Each branch uses its own tab's totals, so paging never mixes counters between
                // tabs.
                ShowArticle(totalPage);
            }
            if (Tab_Main.SelectedTab.Text == "图片")
            {
                ShowImg(totalPageImg);
            }
            if (Tab_Main.SelectedTab.Text == "卡片")
            {
                ShowMinApp(totalPageMinApp);
            }
            if (Tab_Main.SelectedTab.Text == "二维码")
            {
                ShowCode(totalPageCode);
            }
            if (Tab_Main.SelectedTab.Text == "语音")
            {
                ShowVoice(totalPageVoice);
            }
            if (Tab_Main.SelectedTab.Text == "视频")
            {
                ShowVideo(totalPageVideo);
            }
            if (Tab_Main.SelectedTab.Text == "文件")
            {
                ShowFile(totalPageFile);
            }
        }

        /// <summary>
        /// Moves one page forward, guarded so that nothing happens when the tab is already on its
        /// last page.
        /// </summary>
        private void Btn_NPage_Click(object sender, EventArgs e)
        {
            if (Tab_Main.SelectedTab.Text == "图文")
            {
                if (currentPage < totalPage) ShowArticle(currentPage + 1);
            }
            if (Tab_Main.SelectedTab.Text == "图片")
            {
                if (curttenPageImg < totalPageImg) ShowImg(curttenPageImg + 1);
            }
            if (Tab_Main.SelectedTab.Text == "卡片")
            {
                if (curttenPageMinApp < totalPageMinApp) ShowMinApp(curttenPageMinApp + 1);
            }
            if (Tab_Main.SelectedTab.Text == "二维码")
            {
                if (curttenPageCode < totalPageCode) ShowCode(curttenPageCode + 1);
            }
            if (Tab_Main.SelectedTab.Text == "语音")
            {
                if (curttenPageVoice < totalPageVoice) ShowVoice(curttenPageVoice + 1);
            }
            if (Tab_Main.SelectedTab.Text == "视频")
            {
                if (curttenPageVideo < totalPageVideo) ShowVideo(curttenPageVideo + 1);
            }
            if (Tab_Main.SelectedTab.Text == "文件")
            {
                if (curttenPageFile < totalPageFile) ShowFile(curttenPageFile + 1);
            }
           
        }

        /// <summary>
        /// Moves one page back; nothing happens on page 1.
        /// </summary>
        private void Btn_PPage_Click(object sender, EventArgs e)
        {
            if (Tab_Main.SelectedTab.Text == "图文")
            {
                if (currentPage > 1) ShowArticle(currentPage - 1);
            }
            if (Tab_Main.SelectedTab.Text == "图片")
            {
                if (curttenPageImg > 1) ShowImg(curttenPageImg - 1);
            }
            if (Tab_Main.SelectedTab.Text == "卡片")
            {
                if (curttenPageMinApp > 1) ShowMinApp(curttenPageMinApp - 1);
            }
            if (Tab_Main.SelectedTab.Text == "二维码")
            {
                if (curttenPageCode > 1) ShowCode(curttenPageCode - 1);
            }
            if (Tab_Main.SelectedTab.Text == "语音")
            {
                if (curttenPageVoice > 1) ShowVoice(curttenPageVoice - 1);
            }
            if (Tab_Main.SelectedTab.Text == "视频")
            {
                if (curttenPageVideo > 1) ShowVideo(curttenPageVideo - 1);
            }
            if (Tab_Main.SelectedTab.Text == "文件")
            {
                if (curttenPageFile > 1) ShowFile(curttenPageFile - 1);
            }
        }

        /// <summary>
        /// Reloads page 1 of the current tab with the current filters.
        /// </summary>
        private void Btn_FPage_Click(object sender, EventArgs e)
        {
            if (Tab_Main.SelectedTab.Text == "图文")
            {
                ShowArticle(1);
            }
            if (Tab_Main.SelectedTab.Text == "图片")
            {
                ShowImg(1);
            }
            if (Tab_Main.SelectedTab.Text == "卡片")
            {
                ShowMinApp(1);
            }
            if (Tab_Main.SelectedTab.Text == "二维码")
            {
                ShowCode(1);
            }
            if (Tab_Main.SelectedTab.Text == "语音")
            {
                ShowVoice(1);
            }
            if (Tab_Main.SelectedTab.Text == "视频")
            {
                ShowVideo(1);
            }
            if (Tab_Main.SelectedTab.Text == "文件")
            {
                ShowFile(1);
            }
        }

        /// <summary>
        /// Applies the search box keyword to the current tab and reloads its first page. The group
        /// filter is kept.
        /// </summary>
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            // The keyword is stored in the shared searchStr, so it also applies to later paging
            // and group clicks until a tab change clears it.
            searchStr = this.searchBox.Keyword;
            if (Tab_Main.SelectedTab.Text == "图文")
            {
                ShowArticle(1);
            }
            if (Tab_Main.SelectedTab.Text == "图片")
            {
                ShowImg(1);
            }
            if (Tab_Main.SelectedTab.Text == "卡片")
            {
                ShowMinApp(1);
            }
            if (Tab_Main.SelectedTab.Text == "二维码")
            {
                ShowCode(1);
            }
            if (Tab_Main.SelectedTab.Text == "语音")
            {
                ShowVoice(1);
            }
            if (Tab_Main.SelectedTab.Text == "视频")
            {
                ShowVideo(1);
            }
            if (Tab_Main.SelectedTab.Text == "文件")
            {
                ShowFile(1);
            }
        }

        #endregion

        #region 音频操作

        /// <summary>
        /// Dispatches the actions a voice card raises: play, stop, download, delete and edit. The
        /// card's window handle string serves as its player key.
        /// </summary>
        void VoiceAction(object sender, VoiceEventArgs e)
        {
            VoiceCard voicecard = sender as VoiceCard;
            switch (e.Action)
            {
                // Starting a new voice stops the previous card first, so at most one card shows a
                // playing state.
                case MineTec.CommunicationModule.VoiceAction.Play:
                    if (_playingCard != null)
                    {
                        _playingCard.StopPlay();
                    }
                    _playingCard = voicecard;
                    // The handle string passed here is what PlayerForm_PlayStopped later compares
                    // with PlayKey.
                    PlayerForm.Play(voicecard.Model.MaterialUrl, voicecard.Handle.ToString(),false);
                    break;
                // Resets the tracked card and asks PlayerForm to stop the key of the card that
                // raised the action.
                case MineTec.CommunicationModule.VoiceAction.Stop:
                    if (_playingCard != null)
                    {
                        _playingCard.StopPlay();
                    }
                    _playingCard = null;
                    PlayerForm.Stop(voicecard.Handle.ToString());
                    break;
                case MineTec.CommunicationModule.VoiceAction.Download:
                    DownloadVoice(voicecard.Model);
                    break;
                case MineTec.CommunicationModule.VoiceAction.Delete:
                    // Deletion runs only after confirmation. A successful delete clears the
                    // filters and reloads voice page 1 on the control thread.
                    if (DZMessageBox.Show("是否确认删除: " + voicecard.Model.Name, "删除确认", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        Task.DoAsyncTask(() =>
                        {
                            var result = Manager.DelWeiXinMaterial(_appid, voicecard.Model.MediaID);
                            if (!result)
                            {
                                Task.RunOnControlThread(this, delegate()
                                {
                                    DZMessageBox.Show("素材删除失败，请重试");
                                });
                            }
                            else
                            {
                                Task.RunOnControlThread(this, delegate()
                                {
                                    // Filters are reset because the deleted item may have been the
                                    // last one matching them.
                                    groupID = string.Empty;
                                    searchStr = string.Empty;
                                    ShowVoice(1);
                                });
                            }
                        });
                    }
                    break;
                // Opens the editor for the existing voice material, and on OK saves the group
                // change and then the material itself.
                case MineTec.CommunicationModule.VoiceAction.Edit:
                    VoiceEditForm form = new VoiceEditForm(this, voicecard.Model, ListVoice, "", "");
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        Task.DoAsyncTask(() =>
                        {
                            // The group is updated only when the chosen group differs from the
                            // material's current one. A failure here is reported, but the material
                            // update below still runs.
                            if (form.GroupID != form.Model.GroupID.ToString())
                            {
                                var updateGroupResult = Manager.UpdateWeiXinMaterialGroup(_appid, form.Model.GroupID.ToString(), form.GroupID, form.Model.MediaID);
                                if (!updateGroupResult)
                                {
                                    Task.RunOnControlThread(this, delegate()
                                    {
                                        DZMessageBox.Show("素材分组更新失败，请重试");
                                    });
                                }
                            }

                            // The list reloads only when this update succeeds; otherwise an error
                            // message is shown and the list stays as it was.
                            var result = Manager.UpdateWeiXinMaterial(_appid, form.Model);
                            if (!result)
                            {
                                Task.RunOnControlThread(this, delegate()
                                {
                                    DZMessageBox.Show("素材更新失败，请重试");
                                });
                            }
                            else
                            {
                                Task.RunOnControlThread(this, delegate()
                                {
                                    groupID = string.Empty;
                                    searchStr = string.Empty;
                                    ShowVoice(1);
                                });
                            }
                        });
                    }
                    break;
            }
        }

        /// <summary>
        /// Plays a video card. A locally cached mp4 under the account's material folder is used
        /// directly; otherwise the file is downloaded there first and then played.
        /// </summary>
        private void PlayVideo(object sender, EventArgs e)
        {
            VideoCard voicecard = sender as VideoCard;
            // Only the voice card is stopped; videos play under their own handle key in
            // PlayerForm.
            if (_playingCard != null)
            {
                _playingCard.StopPlay();
            }
            var vm = new VideoMessageTemplateModel();
            JsonExtend.ToEntity(vm, voicecard.Model.Content);

            PlayerForm.ShowVideoWaiting(voicecard.Handle.ToString(), vm.Title);

            // The cache file name is the MediaID with an .mp4 extension, so a video downloaded
            // once is reused on later plays.
            string localPath = ShellBllGlobal.GetWeiXinMaterialPath(_appid) + voicecard.Model.MediaID + ".mp4";

            if (File.Exists(localPath))
            {
                PlayerForm.Play(localPath, voicecard.Handle.ToString(), true);
            }
            else
            {
                Task.DoAsyncTask(() =>
                {
                    string url = string.Empty;
                    // The download source is VideoID when the content has a ThumbID, and the
                    // material URL otherwise.
                    if (!string.IsNullOrEmpty(vm.ThumbID))
                        url = vm.VideoID;
                    else
                        url = voicecard.Model.MaterialUrl;
                    // Playback starts only when the download succeeds; a failed download shows no
                    // message here.
                    bool res = HttpHelper.DownloadFile(url, localPath);

                    Task.RunOnControlThread(this, delegate()
                    {
                        if (res)
                        {
                            PlayerForm.Play(localPath, voicecard.Handle.ToString(), true);
                        }
                    });

                });
            }
        }

        /// <summary>
        /// Asks for a save location and downloads the voice file there. Only a failed download is
        /// reported.
        /// </summary>
        private void DownloadVoice(WeiXinMaterialInFo model)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            // The filter and default file name both use MaterialFormat as the extension. Example:
            // a format ".mp3" with name "hi" suggests hi.mp3.
            fileDialog.Filter = string.Format("{0}文件（*{0}）|", model.MaterialFormat);
            fileDialog.RestoreDirectory = true;
            fileDialog.FileName = model.Name + model.MaterialFormat;

            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string savepath = fileDialog.FileName;
                Task.DoAsyncTask(() =>
                {
                    bool res = HttpHelper.DownloadFile(model.MaterialUrl, savepath);
                    if (!res)
                    {
                        Task.RunOnControlThread(this, delegate()
                        {
                            DZMessageBox.Show("文件下载失败，请重试");
                        });
                    }
                });
            }
        }

        /// <summary>
        /// Stops the tracked voice card, both in PlayerForm and on the card, and forgets it. It
        /// does nothing when no card is playing.
        /// </summary>
        private void SotpPlayVoice()
        {
            if (_playingCard != null)
            {
                PlayerForm.Stop(_playingCard.Handle.ToString());
                _playingCard.StopPlay();
                _playingCard = null;
            }
        }

        #endregion
    }
}
