/*
 * Hosts one conversation at a time: a header with the visitor's name, badges and action buttons,
 * an MSHTML chat view, a message editor and a side tab strip for quick replies, visitor details,
 * booking invitations and the visitor track. A host calls Initialize once, then SetConversation
 * for each conversation it shows, then Kill when the panel is discarded. SetConversation saves the
 * old draft, rebinds the conversation's events and rebuilds the header, chat, input and side
 * zones, which those events later refresh. Slow work goes to Task.DoAsyncTask and returns through
 * Task.RunOnControlThread, mostly after checking that the bound conversation hasn't changed. Every
 * send echoes into the chat view first, then reports any result that lacks "成功".
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.ReplyForms;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.ShellBLL.Model;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using WeldeRio.Utility;
using WeldeRio.Utility.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using mshtml;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.Properties;
using WeldeRio.Utility.ConvertEntity;
using MineTec.WeiXinModel.MessageModel.ReceiveMessageModel;
using MineTec.WeiXinModel.ClientModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.WeiXinModel.QrcodeModel;
using MineTec.WeiXinModel.MaterialModel;
using System.Threading;
using System.Diagnostics;

namespace MineTec.CommunicationModule.Controls
{
    public partial class ChatPanel : UserControl
    {
        /// <summary>
        /// 需要关闭父窗口
        /// </summary>
        public event EventHandler NeedClose;

        /// <summary>
        /// Shared tooltip provider; Initialize uses it to label Btn_Set.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// Static, so every ChatPanel shares one key and at most one voice or video plays across
        /// all panels. It holds the clicked element key ending in ".voice" or ".video", or is empty
        /// when nothing plays; StartPlay sets it, and StopPlay and PlayerForm_PlayStopped clear it.
        /// </summary>
        private static string PlayingMediaKey; 
        /// <summary>
        /// Created with the panel and closed in Kill.
        /// </summary>
        FaceSelectForm FaceSelectForm = new FaceSelectForm();

        /// <summary>
        /// 会话选项窗体
        /// </summary>
        ConversationOption _optionForm;

        /// <summary>
        /// Hosted by Initialize as a child control inside TabP_Reply. Its ReplyOptionEvent feeds
        /// _replyForm_ReplyOptionEvent, and the chat menu's recommended-reply item drives it
        /// through SearchReplyKey.
        /// </summary>
        public ReplyForms.ReplyForm _replyView = new ReplyForms.ReplyForm();
        /// <summary>
        /// Cover laid over the whole panel from construction until the first SetConversation
        /// removes it.
        /// </summary>
        private FishTipView _tipView = new FishTipView();

        /// <summary>
        /// Width of the right-hand panel, recorded when the visitor info or booking tab is
        /// selected, just before the splitter is moved.
        /// </summary>
        private int rightPanelWidth;

        /// <summary>
        /// Browser for the track tab; ShowTrack docks it into TabP_Track and UpdateTrack fills its
        /// HTML.
        /// </summary>
        DZWebBrowser web_Track = new DZWebBrowser();

        /// <summary>
        /// Exists from construction so the constructor can wire Btn_OrderInvent to its
        /// Btn_New_Click; it is docked into TabP_InventTask only when that tab is first needed.
        /// </summary>
        InventTaskViewForClient inventTaskView = new InventTaskViewForClient();

        List<SessionTitleInFo> _sessionTitleList;

        /// <summary>
        /// Loaded from ConversationSettingManager on first read and cached for the panel's
        /// lifetime, so stored titles that change later are not seen here.
        /// GetSortedSessionTitleList also writes reassigned OrderIndex values back into these
        /// cached items.
        /// </summary>
        private List<SessionTitleInFo> sessionTitleList
        {
            get
            {
                if (_sessionTitleList == null)
                {
                    _sessionTitleList = ConversationSettingManager.GetSessionTitle();
                }
                return _sessionTitleList;
            }
        }

        /// <summary>
        /// Visitor details view, created in Initialize and refreshed by updateClientInfo.
        /// </summary>
        ClientInfoView _clientInfoView;

        /// <summary>
        /// The conversation now shown; null until the first SetConversation. Background callbacks
        /// compare against it to drop results that arrive after the agent has switched
        /// conversations.
        /// </summary>
        Conversation _conversation;

        /// <summary>
        /// Round 58×58 avatar painted by drawHeadImage; setClientPhoto disposes the old bitmap
        /// before it builds a new one.
        /// </summary>
        Bitmap _headImg;

        /// <summary>
        /// Side length in pixels of the avatar bitmap and of the white ring drawn around it.
        /// </summary>
        const int HEAD_IMAGE_WIDTH = 58;

        /// <summary>
        /// Name of this panel's own chat page file in the template folder.
        /// </summary>
        private readonly string _contentFileName = "currentContent" + Guid.NewGuid().ToString("N") + ".html";

        /// <summary>
        /// Wires events and styling only; everything that needs a conversation waits for Initialize
        /// and SetConversation. The start cover is added last so it sits above every designer
        /// control.
        /// </summary>
        public ChatPanel()
        {
            InitializeComponent();

            this.Load += ChatPanel_Load;

            this.Btn_SendMsg.Click += Btn_SendMsg_Click;
            // The booking button calls straight into the invitation view's handler, without the
            // CanOrderInvent check that InventTaskView_Click makes.
            this.Btn_OrderInvent.Click += inventTaskView.Btn_New_Click;

            this.MsgEditer.EditCompleted += MsgEditer_EditCompleted;
            this.Web_ChatContent.ElementClickEvent += Web_ChatContent_ElementClickEvent;

            this.Spl_ChatOther.BackColor = ColorTranslator.FromHtml("#e2e2e2");
            this.Lab_ClientName.Font = new Font("微软雅黑", 10);


            this.Menu_ChatContent.ItemClicked += Menu_ChatContent_ItemClicked;
            try
            {
                // Item 3 is the designer's chat-mode item. Its text is set to the opposite of the
                // current view mode so Menu_ChatContent_ItemClicked can dispatch on the text. If
                // reading the setting throws, the designer text stays and neither switch branch
                // matches.
                this.Menu_ChatContent.Items[3].Text =ShellBllGlobal.GetUserSetting().IsNewView? "切换到普通模式" : "切换到气泡模式";
            }
            catch { }

            // The avatar is painted rather than held in a child control, so it is redrawn on every
            // repaint of the contact panel.
            this.Pan_ContactInfo.Paint += ChatPanel_Paint;
            this.Btn_Accept.Click += Btn_Accept_Click;

            this.Tab_ChatExtand.SelectPageChanged += Tab_ChatExtand_SelectPageChanged;

         
            this.MsgEditer.BackColor = ColorTranslator.FromHtml("#ffffff");
            // The editor gets a white background both as a control colour and through its own
            // SetBackColor, which covers the editing surface.
            this.MsgEditer.SetBackColor("#ffffff", false);

            this.MsgEditer.HotCodeFitted += MsgEditer_HotCodeFitted;

            this.Btn_More.Click += Btn_More_Click;
            this.Btn_Set.Click += Btn_Set_Click;
            this.Btn_ViewTeam.Click += Btn_ViewTeam_Click;
            // Cover goes on last, after all wiring.
            this.showStartImage();
        }

        private void ChatPanel_Paint(object sender, PaintEventArgs e)
        {
            this.drawHeadImage(e);
        }

        /// <summary>
        /// Must run once before the first SetConversation. It subscribes to the logoff event that
        /// Kill later removes, hosts the reply form in its tab, and builds the visitor info view.
        /// The header controls are hidden and the chat side is disabled until setHeaderZone turns
        /// them back on.
        /// </summary>
        public void Initialize()
        {
            ShellBllGlobal.UserLogOff += ShellBllGlobal_UserLogOff;

            tooltip.SetToolTip(Btn_Set, "会话备注和标签");

            // TopLevel must be false before a form can be added to a tab page's Controls.
            _replyView.TopLevel = false;
            _replyView.Show();
            _replyView.Dock = DockStyle.Fill;
            this.TabP_Reply.Controls.Add(_replyView);
            this.Tab_ChatExtand.TabPages.Add(TabP_Reply);
            _replyView.Enabled = true;
            this._replyView.ReplyOptionEvent += _replyForm_ReplyOptionEvent;

            foreach (Control c in Pan_ContactInfo.Controls)
            {
                c.Visible = false;
            }
            // Disabling Panel1 keeps the chat side inert while no conversation is bound.
            Spl_ChatOther.Panel1.Enabled = false;
            _clientInfoView = new ClientInfoView();
            _clientInfoView.IsShowBigPhoto = true;
            this.TabP_ClientInfo.Controls.Add(_clientInfoView);
            this.TabP_ClientInfo.BackColor = System.Drawing.ColorTranslator.FromHtml("#e7f2f7");
            _clientInfoView.Dock = DockStyle.Right;
            // The info tab is built now but taken out of the strip; setExtandZone adds it back
            // once a conversation exists.
            this.Tab_ChatExtand.TabPages.Remove(TabP_ClientInfo);
        }

        void ChatPanel_Load(object sender, EventArgs e)
        {
            // Subscribes to the player's static stop event, so each panel hears stops for every
            // key; PlayerForm_PlayStopped filters them by PlayingMediaKey.
            PlayerForm.PlayStopped += PlayerForm_PlayStopped;
        }

        /// <summary>
        /// Teardown for a discarded panel: it unsubscribes from logoff, disposes the owned views,
        /// forms and tab pages, kills the reply form, client view and editor, disposes the
        /// remaining leaf controls, then the panel itself. Nothing on the panel may be touched
        /// afterwards.
        /// </summary>
        public void Kill()
        {
            ShellBllGlobal.UserLogOff -= ShellBllGlobal_UserLogOff;
            PlayerForm.PlayStopped -= PlayerForm_PlayStopped;
            inventTaskView.Dispose();
            _clientInfoView.Dispose();
            // The chat body is emptied before the browser is disposed, so the loaded chat HTML is
            // dropped first.
            if (Web_ChatContent.Document != null && Web_ChatContent.Document.Body != null)
            {
                Web_ChatContent.Document.Body.InnerHtml = string.Empty;
            }
            Web_ChatContent.Dispose();
            try { File.Delete(FileHelper.PathCombine(ShellBllGlobal.GetCurrentUserTemplateDataPath(), _contentFileName)); } catch { }
            if (_headImg != null)
            {
                _headImg.Dispose();
            }
            this.web_Track.Dispose();
            _tipView.Dispose();
            FaceSelectForm.Close();
            if (_optionForm != null)
            {
                _optionForm.Close();
            }
            this._replyView.Kill();
            this._replyView.Close();
            this.Tab_ChatExtand.Dispose();
            this.TabP_ClientInfo.Dispose();
            this.TabP_InventTask.Dispose();
            this.TabP_Reply.Dispose();
            this.TabP_Track.Dispose();
            _clientInfoView.Kill();
            MsgEditer.Kill();
            KillControl(this.Controls);
            this.Dispose();
        }

        /// <summary>
        /// Walks the tree depth first. A control with children is recursed into but not disposed
        /// here; only leaves are disposed, each inside its own try so one failure doesn't stop the
        /// walk.
        /// </summary>
        private void KillControl(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c.Controls.Count > 0)
                {
                    KillControl(c.Controls);
                }
                else
                {
                    try
                    {
                        c.Dispose();
                    }
                    catch
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Draws the avatar at (10,6), then a white ellipse over the same 58×58 square, so the ring
        /// follows the transparent corners that creatRoundImg leaves. Any drawing error is
        /// recorded, not thrown, so the rest of the panel still paints.
        /// </summary>
        private void drawHeadImage(PaintEventArgs e)
        {
            try
            {
                if (_headImg != null)
                {
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    e.Graphics.DrawImage(_headImg, new Point(10, 6));
                    Rectangle rec = new Rectangle(10, 6, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    e.Graphics.DrawEllipse(Pens.White, rec);
                }
            }
            catch (Exception ex)
            {
                ex.Record();
            }
        }
        /// <summary>
        /// The cover is sized to the splitter and anchored on all four sides, so it keeps covering
        /// the panel as it resizes.
        /// </summary>
        private void showStartImage()
        {
            _tipView.Width = Spl_ChatOther.Width;
            _tipView.Height = Spl_ChatOther.Height;
            _tipView.Top = 0;
            _tipView.Left = 0;
            _tipView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.Controls.Add(_tipView);
            _tipView.BringToFront();
        }

        /// <summary>
        /// Removal sits between SuspendLayout and ResumeLayout, so the panel lays out once after
        /// the cover is gone.
        /// </summary>
        private void hideStartImage()
        {
            this.SuspendLayout();
            this.Controls.Remove(_tipView);
            this.ResumeLayout();
        }

        /// <summary>
        /// Ignored until a conversation is bound, because the info tab shows that conversation's
        /// visitor.
        /// </summary>
        private void Pic_ContactPhoto_Click(object sender, EventArgs e)
        {
            if (_conversation != null)
            {
                Tab_ChatExtand.SelectedTab = TabP_ClientInfo;
            }
        }

        /// <summary>
        /// Dispatches the action picked in the ConversationOption popup. BreakTeamWork and
        /// QuitTeamWork both go to quitTeamwork and differ only in its flag.
        /// </summary>
        void _optionForm_OnConversationOption(object sender, ConversationOptionEventArgs e)
        {
            switch (e.OptionType)
            {
                case ConversationOptionType.BreakTeamWork:
                    quitTeamwork(true);
                    break;
                case ConversationOptionType.Close:
                    closeConversation();
                    break;
                case ConversationOptionType.OrderInvent:
                    orderInvent();
                    break;
                case ConversationOptionType.QuitTeamWork:
                    quitTeamwork(false);
                    break;
                case ConversationOptionType.SendBack:
                    sendBackConversation();
                    break;
                case ConversationOptionType.TeamWork:
                    teamwork();
                    break;
                case ConversationOptionType.Transfer:
                    transferConversation();
                    break;
            }
        }

        private void InventTaskView_Click(object sender, EventArgs e)
        {
            // Booking runs only when the conversation allows it.
            if (_conversation.CanOrderInvent)
            {
                orderInvent();
            }
        }

        /// <summary>
        /// Accept runs on the UI thread here, while acceptConversation hands it to
        /// Task.DoAsyncTask.
        /// </summary>
        void Btn_Accept_Click(object sender, EventArgs e)
        {
            if (_conversation.CanAccept)
            {
                _conversation.Accept();
            }
        }

        void Btn_Set_Click(object sender, EventArgs e)
        {
            // A new, non-modal remark and tag window opens on every click. It is placed 344 px
            // left of Btn_More's screen position and 35 px below it.
            RemarkAndTag remarkForm = new RemarkAndTag(_conversation);
            Point btnlocal = Btn_More.PointToScreen(new Point(0, 0));
            remarkForm.Show();
            remarkForm.Location = new Point(btnlocal.X - 344, btnlocal.Y + 35);
        }

        void Btn_More_Click(object sender, EventArgs e)
        {
            // The options popup is created once and reused, and its event is subscribed only at
            // creation. Each click rebinds it to the current conversation.
            if (_optionForm == null)
            {
                _optionForm = new ConversationOption();
                _optionForm.OnConversationOption += _optionForm_OnConversationOption;
            }
            if (_conversation.ConversationState == ConversationState.Waitting)
            {
                // While Waitting, the flag is true only when the invitation view allows an invite,
                // allows it for this user, and the conversation's Status is true. In every other
                // state it is true.
                _optionForm.SetBind(_conversation, inventTaskView.CanInvent()&&inventTaskView.CanInventCheckUser()&&this._conversation.Status);
            }
            else
            {
                _optionForm.SetBind(_conversation, true);
            }


            Point btnlocal = Btn_More.PointToScreen(new Point(0, 0));
            _optionForm.Show();
            _optionForm.Width = 70;
            // Placed 13 px left of Btn_More and 35 px below its top edge, with the width fixed at
            // 70.
            _optionForm.Location = new Point(btnlocal.X - 13, btnlocal.Y + 35);
        }

        void Btn_ViewTeam_Click(object sender, EventArgs e)
        {

            // The visitor record is read here on the UI thread, because both branches below may
            // need it.
            WeiXinClientInFo weiXinClientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, false);
            string users = string.Empty;
            // Team members come from the conversation while it is Accepted or WaitFor, and from
            // the stored visitor record in every other state.
            if (_conversation.ConversationState == ConversationState.Doing || _conversation.ConversationState == ConversationState.Others)
            {
                users = _conversation.UserIDList;
            }
            else
            {
                users = weiXinClientInfo.TeamUserIDList;
            }
            if (string.IsNullOrEmpty(users))
            {
                // With no team, only the visitor's last agent, the conversation's owner or an
                // admin may start one through teamwork(); anyone else gets a refusal message.
                if (weiXinClientInfo.LastUserID != ShellBllGlobal.User.UserID && _conversation.UserID != MineTec.ShellBLL.ShellBllGlobal.User.UserID && !ShellBllGlobal.IsAdmin())
                {
                    DZMessageBox.Show("您无权发起协作。", "", MessageBoxButtons.OK, false);
                    return;
                }
                else
                {
                    this.teamwork();
                }
            }
            else
            {
                // When a team exists, the team form opens modally on this conversation instead.
                TeamUserForm teamuserform = new TeamUserForm(this._conversation);
                teamuserform.ShowDialog(this);
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's text, so the texts set here and in the constructor must
        /// match these literals exactly. Copy and select-all go through the browser's ExecCommand.
        /// </summary>
        void Menu_ChatContent_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == "复制")
            {
                Web_ChatContent.Document.ExecCommand("Copy", false, null);
            }
            if (e.ClickedItem.Text == "全选")
            {
                Web_ChatContent.Document.ExecCommand("SelectAll", false, null);
            }
            if (e.ClickedItem.Text == "查询推荐回复")
            {
                // Reads the plain text of the current selection through the MSHTML text range,
                // searches the quick replies for it, and switches the side strip to its first tab.
                string text = ((IHTMLTxtRange)((IHTMLDocument2)Web_ChatContent.Document.DomDocument).selection.createRange()).text;

                _replyView.SearchReplyKey(text);

                if (Tab_ChatExtand.SelectedIndex != 0)
                {
                    Tab_ChatExtand.SelectedIndex = 0;
                }
            }
            if (e.ClickedItem.Text == "刷新")
            {
                // The conversation is passed in as the task argument. A Waitting conversation
                // reloads its last history first. The view is rebuilt only if that same
                // conversation is still bound when the reload finishes.
                Task.DoAsyncTask((obj) =>
                {
                    Conversation c = obj as Conversation;
                    if (c.ConversationState == ConversationState.Waitting)
                    {
                        c.RefreshLastHistory();
                    }
                    if (c.Equals(_conversation))
                    {

                        Task.RunOnControlThread(this, () =>
                        {
                            string htmlToShow = _conversation.GetConversationContent();
                            var pathresult = prepareHtmlContent(htmlToShow);
                            Web_ChatContent.SetNewContent(pathresult);
                        });
                    }
                }, _conversation, this);

            }
            if (e.ClickedItem.Text == "切换到气泡模式")
            {
                // OK flips IsNewView, saves it and restarts the application; Cancel leaves the
                // setting untouched.
                if (DZMessageBox.Show("切换到气泡模式需要立即重启鱼塘 , 是否切换并重启?(重启很快,不影响工作)", "提示", MessageBoxButtons.OKCancel, false) == System.Windows.Forms.DialogResult.OK)
                {
                    UserSetting us = ShellBllGlobal.GetUserSetting();
                    us.IsNewView = !us.IsNewView;
                    ShellBllGlobal.SaveUserSetting(us, false);
                    Task.RunOnControlThread(this, () =>
                    {
                        // Restart launches a new instance; Exit then ends this process at once
                        // with code 0.
                        Application.Restart();
                        Environment.Exit(0);
                    });
                }
            }
            if (e.ClickedItem.Text == "切换到普通模式")
            {
                // Same flip as the other mode branch; whichever text the item shows, clicking it
                // toggles the saved mode.
                if (DZMessageBox.Show("切换到普通模式需要立即重启鱼塘 , 是否切换并重启?(重启很快,不影响工作)", "提示", MessageBoxButtons.OKCancel, false) == System.Windows.Forms.DialogResult.OK)
                {
                    UserSetting us = ShellBllGlobal.GetUserSetting();
                    us.IsNewView = !us.IsNewView;
                    ShellBllGlobal.SaveUserSetting(us, false);
                    Task.RunOnControlThread(this, () =>
                    {
                        Application.Restart();
                        Environment.Exit(0);
                    });
                }
            }
        }

        /// <summary>
        /// Selecting visitor info or booking records the right panel's width, then locks the chat
        /// side at Width − 268. For example, width 671 with the splitter at 489 records 182 and
        /// moves the splitter to 403. The track tab gets the same 268 px panel but stays draggable;
        /// other tabs only unlock the splitter.
        /// </summary>
        void Tab_ChatExtand_SelectPageChanged(object sender, EventArgs e)
        {
            if (Tab_ChatExtand.SelectedTab.Text == "访客信息" || Tab_ChatExtand.SelectedTab.Text == "预约邀请")
            {
                this.rightPanelWidth = this.Spl_ChatOther.Width - this.Spl_ChatOther.SplitterDistance;
                this.Spl_ChatOther.SplitterDistance = this.Spl_ChatOther.Width - 268;
                this.Spl_ChatOther.IsSplitterFixed = true;
            }
            else if (Tab_ChatExtand.SelectedTab.Text == "访客轨迹")
            {
                this.Spl_ChatOther.SplitterDistance = this.Spl_ChatOther.Width - 268;
                this.Spl_ChatOther.IsSplitterFixed = false;
            }
            else
            {
                this.Spl_ChatOther.IsSplitterFixed = false;
            }
            // The booking tab reloads its task list each time it is selected.
            if (Tab_ChatExtand.SelectedTab.Text=="预约邀请")
            {
                ShowInventTask(true);
            }
            // Redraws the track only when the track tab is the one now selected.
            this.UpdateTrack();
        }
        /// <summary>
        /// Showing adds the view and the tab only where they are absent, then reloads the tasks, so
        /// repeat calls are harmless. Hiding only removes the tab and leaves the view docked for
        /// the next time.
        /// </summary>
        private void ShowInventTask(bool isShow)
        {
            if (isShow)
            {
                if (!this.TabP_InventTask.Controls.Contains(this.inventTaskView))
                {
                    this.inventTaskView.Dock = DockStyle.Fill;
                    this.TabP_InventTask.Controls.Add(this.inventTaskView);
                }
                if (!Tab_ChatExtand.TabPages.Contains(this.TabP_InventTask))
                {
                    Tab_ChatExtand.TabPages.Add(TabP_InventTask);
                }
                this.inventTaskView.ShowTasks();
            }
            else
            {
                Tab_ChatExtand.TabPages.Remove(TabP_InventTask);
            }
        }
        /// <summary>
        /// Loads the visitor and account records in the background and hands them to the invitation
        /// view. The last argument is true in every state except Waitting.
        /// </summary>
        private void UpdateInventTask()
        {
            if (_conversation != null)
            {
                Task.DoAsyncTask(() =>
                {
                    WeiXinClientInFo clientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, false);
                    WeiXinMPConfigInFo weixinMpConfig=WeiXinInfoManager.CreateInstance().GetWeixinInfo(_conversation.AppID);
                    inventTaskView.SetData(clientInfo,weixinMpConfig, _conversation.ConversationState != ConversationState.Waitting);
                });
            }
            // Task list reloads right away only when the booking tab is selected.
            if (Tab_ChatExtand.SelectedTab.Text=="预约邀请")
            {
                ShowInventTask(true);
            }
        }
        /// <summary>
        /// Same add-if-absent pattern as ShowInventTask, applied to the track browser and its tab.
        /// </summary>
        private void ShowTrack(bool isShow)
        {
            if (isShow)
            {
                if (!this.TabP_Track.Controls.Contains(this.web_Track))
                {
                    this.web_Track.Dock = DockStyle.Fill;
                    this.TabP_Track.Controls.Add(this.web_Track);
                }
                if (!this.Tab_ChatExtand.TabPages.Contains(this.TabP_Track))
                {
                    this.Tab_ChatExtand.TabPages.Add(this.TabP_Track);
                }
                this.UpdateTrack();
            }
            else
            {
                this.Tab_ChatExtand.TabPages.Remove(this.TabP_Track);
            }
        }
        private void UpdateTrack()
        {
            // Builds the track HTML only while the track tab is selected, so a hidden tab does no
            // work. Selecting it later triggers this through Tab_ChatExtand_SelectPageChanged.
            if (_conversation != null && Tab_ChatExtand.SelectedTab.Text == "访客轨迹")
            {
                // The account's display name is fetched here and passed into the track HTML along
                // with the message list, Waitting flag and start time.
                string weixinname = WeiXinInfoManager.CreateInstance().GetWeixinAppName(_conversation.AppID);
                web_Track.HtmlContent = MsgHtmlConverter.WeiXinHtml.ToTrackHtml(_conversation.MessageList, _conversation.AppID, _conversation.ClientID, _conversation.ConversationState == ConversationState.Waitting, _conversation.StartTime, weixinname);
            }
        }

        void Rp_ReplyPanelEvent(object sender, ReplyPanelEventArgs e)
        {
            // Skipped when no conversation is bound or the waiting notice is covering the input.
            if (_conversation != null && !Lab_WaittingInfo.Visible)
            {
                if (!e.isSend)
                {
                    // Without isSend, the reply only fills the editor, with its symbols converted,
                    // and takes focus.
                    MsgEditer.HtmlText = ConvertWeiXinMessage.ReplaceWXSymbol(e.Conent);
                    MsgEditer.SetInputFocus();
                }
                else
                {
                    string reaplacedHtml = ConvertWeiXinMessage.ReplaceWXSymbol(e.Conent);
                    // With isSend, the converted text is echoed locally while the raw content is
                    // sent, with the teamwork and show-name flags both false.
                    this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertText(reaplacedHtml, ShellBllGlobal.User.UserName, DateTime.Now.ToString("HH:mm:ss"),ShellBllGlobal.GetUserSetting().IsNewView);

                    Task.DoAsyncTask(() =>
                    {
                        string result = _conversation.SendMsg(e.Conent, false, false);
                        if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                        {
                            DZMessageBox.Show("消息发送失败:" + result, "", MessageBoxButtons.OK, false);
                        }
                    });
                }
            }
        }

        public void OpenContactCard(ContactCard card)
        {
        }

        /// <summary>
        /// Order matters here. The draft must be saved while _conversation still points at the old
        /// conversation, and before setInputZone clears the editor and loads the new draft. Media
        /// from the previous conversation is stopped, then all four zones are built in init mode.
        /// </summary>
        public void SetConversation(Conversation conversation)
        {
            Conversation old = _conversation;
            this.hideStartImage();
            // Drops any loading animation left on the panel before the new content starts.
            Task.HideLoadingAnimation(this);
            //更新会话之前先保存草稿
            saveDraft(old);

            updateBindConversation(conversation);
            // Stops whatever is playing by key, so the old conversation's voice or video doesn't
            // carry on under the new one.
            StopPlay(PlayingMediaKey);

            setHeaderZone(true);
            setChatContentZone(true);
            setInputZone(true);
            setExtandZone();

            // Called after each switch, once the zones are built.
            Task.ReleaseMemory();
        }

        /// <summary>
        /// Stores the editor's current result on the conversation. On the first call the old
        /// conversation is null and nothing is stored.
        /// </summary>
        private void saveDraft(Conversation c)
        {
            if (c != null)
            {
                c.Draft = MsgEditer.EditResult;
            }
        }

        /// <summary>
        /// In init mode it shows the header controls and enables both splitter panels, which
        /// Initialize had hidden and disabled. The name, account line, tag badge and info icon are
        /// set at once; the sex icon is resolved in the background.
        /// </summary>
        private void setHeaderZone(bool isInit)
        {
            //设置头部区域
            if (isInit)
            {
                foreach (Control c in Pan_ContactInfo.Controls)
                {
                    c.Visible = true;
                }
                Spl_ChatOther.Enabled = true;
                Spl_ChatOther.Panel1.Enabled = true;
                Spl_ChatOther.Panel2.Enabled = true;
            }

            // Trimmed, so stray spaces in the stored name don't push the icons placed after it.
            Lab_ClientName.Text = _conversation.ClientName.Trim();

            // For example, app "Shop" with user "Agent1" shows "Shop / Agent1"; with no display
            // user name, only the app name shows.
            if (!string.IsNullOrEmpty(_conversation.DisplayUserName))
            {
                Lab_AppName.Text = string.Format("{0} / {1}", _conversation.DisplayAppName, _conversation.DisplayUserName);
            }
            else
            {
                Lab_AppName.Text = _conversation.DisplayAppName;
            }

            Pic_Sex.Visible = false;
            // The sex icon goes 2 px after the name and the tag badge 5 px after the icon. Any
            // value other than "男" or "女" hides the icon; the image chosen before that check is
            // the female one for anything not "男".
            Task.DoAsyncTask(() =>
            {
                WeiXinClientInFo weixinClientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, false);
                if (weixinClientInfo != null)
                {
                    Task.RunOnControlThread(this, () =>
                    {
                        Pic_Sex.Left = this.Lab_ClientName.Left + this.Lab_ClientName.Width + 2;
                        Pic_Sex.Image = (weixinClientInfo.Sex == "男" ? Resources.sex_male : Resources.sex_female);

                        if (weixinClientInfo.Sex != "男" && weixinClientInfo.Sex != "女")
                        {
                            this.Pic_Sex.Visible = false;
                        }
                        else
                        {
                            this.Pic_Sex.Visible = true;
                        }
                        Pic_ContactTag.Left = Pic_Sex.Left + Pic_Sex.Width + 5;
                    });

                }
            });

            // Until the background lookup finishes, the badge sits 5 px right of the name label.
            Pic_ContactTag.Image = getClientTagImage();
            Pic_ContactTag.Left = Lab_ClientName.Left + Lab_ClientName.Width + 5;

            // The notify icon marks a conversation that has neither a remark nor a session tag.
            if (string.IsNullOrEmpty(_conversation.Remark) && string.IsNullOrEmpty(_conversation.SessionTagID))
            {
                Btn_Set.Image = Resources.conversation_Info_Notify;
            }
            else
            {
                Btn_Set.Image = Resources.conversation_Info;
            }

            Btn_Set.Visible = _conversation.CanSetConversationInfo;
            // The team button shows only in the Accepted, WaitFor and Waitting states.
            Btn_ViewTeam.Visible = _conversation.ConversationState == ConversationState.Doing || _conversation.ConversationState == ConversationState.Others || _conversation.ConversationState == ConversationState.Waitting;
        }

        /// <summary>
        /// Uses a locally cached head shot when there is one and paints at once. Otherwise it
        /// downloads in the background and falls back to a default image for the session type when
        /// the file is missing or zero-length. Either way the image is scaled to 58×58 and its
        /// corners are made transparent before the repaint.
        /// </summary>
        private void setClientPhoto()
        {
            if (_headImg != null)
            {
                _headImg.Dispose();
            }



            string localphotopath = DownloadManager.TryGetLocalHeadShot(_conversation.AppID, _conversation.ClientID, _conversation.ClientHeadImgUrl, false);

            if (string.IsNullOrEmpty(localphotopath))
            {
                Task.DoAsyncTask(()=>
                {
                    try
                    {
                        string photoPath = DownloadManager.GetClientHeadShot(_conversation.AppID, _conversation.ClientID, _conversation.ClientHeadImgUrl, false);
                        if (!string.IsNullOrEmpty(photoPath) && FileHelper.GetFileLength(photoPath) > 0)
                        {
                            // Image.FromFile keeps the source file locked until it is disposed.
                            // Copying into a new Bitmap and then disposing the original releases
                            // the file.
                            Image temp = Image.FromFile(photoPath);
                            _headImg = new Bitmap(temp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                            temp.Dispose();
                        }
                        else
                        {

                            // Default avatar by session type: one for the mobile type, one for the
                            // small-app type, and a general one for the rest.
                            switch (_conversation.SessionType)
                            {
                                case SessionTypeOption.WeiXinWebApp:
                                    _headImg = new Bitmap(Resources.DefaultPhoto_WebApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                case SessionTypeOption.SmallApp:
                                    _headImg = new Bitmap(Resources.DefaultPhoto_SmallApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                default:
                                    _headImg = new Bitmap(Resources.DefaultPhoto, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                            }
                        }
                        creatRoundImg();
                        // When the handle doesn't exist yet, it waits 500 ms once. If there is
                        // still no handle, the refresh is skipped and the avatar shows on the next
                        // natural paint.
                        if (!this.IsHandleCreated)
                        {
                            Thread.Sleep(500);
                        }
                        if (this.IsHandleCreated)
                        {
                            Task.RunOnControlThread(this, () => { Pan_ContactInfo.Refresh(); });
                        }
                    }
                    catch
                    { }
                });
              
            }
            else
            {
                try
                {
                    Image temp = Image.FromFile(localphotopath);
                    _headImg = new Bitmap(temp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    temp.Dispose();
                    creatRoundImg();
                    Pan_ContactInfo.Refresh();
                }
                catch { }
            }
        }
        /// <summary>
        /// Makes every pixel outside the inscribed circle fully transparent. With r = 29, corner
        /// (0,0) gives 29² + 29² = 1682 &gt; 841 and is cleared, while (29,0) gives exactly 841 and
        /// stays.
        /// </summary>
        private void creatRoundImg()
        {
            if (_headImg != null)
            {
                int r = HEAD_IMAGE_WIDTH / 2;
                for (int y = 0; y < HEAD_IMAGE_WIDTH; y++)
                {
                    for (int x = 0; x < HEAD_IMAGE_WIDTH; x++)
                    {
                        if ((x - r) * (x - r) + (y - r) * (y - r) > r * r)
                        {
                            _headImg.SetPixel(x, y, Color.FromArgb(0, 255, 255, 255));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the visitor type to its badge image; None and unlisted values give no image.
        /// </summary>
        private Image getClientTagImage()
        {
            switch (_conversation.VisitorType)
            {
                case VisitorType.None:
                    return null;
                case VisitorType.Visit:
                    return Resources.来访;
                case VisitorType.Invent:
                    return Resources.邀请;
                case VisitorType.Back:
                    return Resources.退回;
                case VisitorType.First:
                    return Resources.首次;
                case VisitorType.Replace:
                    return Resources.代接;
                case VisitorType.LeaveMessage:
                    return Resources.留言;
                case VisitorType.Miss:
                    return Resources.错失;
                case VisitorType.Valid:
                    return Resources.有效;
                case VisitorType.Invalid:
                    // The unsubscribed case uses a different badge for the mobile session type
                    // than for all the others.
                    if (_conversation.SessionType == SessionTypeOption.WeiXinWebApp)
                    {
                        return Resources.未关注;
                    }
                    else
                    {
                        return Resources.取关;
                    }
                case VisitorType.OnlyVisit:
                    return Resources.仅访问;
                case VisitorType.NoRespond:
                    return Resources.未应答;
                case VisitorType.NoContact:
                    return Resources.未沟通;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Init mode replaces the whole view; otherwise new content is appended. After any load,
        /// the missing chat images are fetched.
        /// </summary>
        private void setChatContentZone(bool isInit)
        {
            if (isInit)
            {
                // With no cached content, it always loads in the background and shows the result
                // only if the conversation is still bound.
                if (string.IsNullOrEmpty(_conversation.Content))
                {
                    Task.DoAsyncTask((obj) =>
                    {
                        if (ShellBllGlobal.IsLimited)
                        {
                            // In limited mode it waits a random whole number of seconds first:
                            // Next(1, 6) yields 1 to 5, so 1000 to 5000 ms.
                            System.Threading.Thread.Sleep(new Random().Next(1, 6) * 1000);
                        }
                        Conversation c = obj as Conversation;
                        string content = c.GetConversationContent();
                        if (c.Equals(_conversation))
                        {
                            Task.RunOnControlThread(this, () =>
                                {
                                    var pathresult = prepareHtmlContent(content);
                                    Web_ChatContent.SetNewContent(pathresult);
                                    tryGetChatImages();
                                });
                        }

                    }, _conversation, this);
                }
                else
                {
                    // With content already cached, limited mode reloads it in the background after
                    // the same pause; without limited mode, the content is read on the calling
                    // thread.
                    if (ShellBllGlobal.IsLimited)
                    {
                        Task.DoAsyncTask((obj) =>
                        {
                            if (ShellBllGlobal.IsLimited)
                            {
                                System.Threading.Thread.Sleep(new Random().Next(1, 6) * 1000);
                            }
                            Conversation c = obj as Conversation;
                            string content = c.GetConversationContent();

                            Task.RunOnControlThread(this, () =>
                                {
                                    // On Windows 7 or later the page is built from a temp file
                                    // through prepareHtmlContent; below that, the raw content is
                                    // set directly.
                                    if (ShellBllGlobal.isWin7OrHigher())
                                    {
                                        var htmlPrepared = prepareHtmlContent(content);
                                        Web_ChatContent.SetNewContent(htmlPrepared);
                                    }
                                    else
                                    {
                                        Web_ChatContent.HtmlContent = content;
                                    }
                                    tryGetChatImages();
                                });

                        }, _conversation, this);

                    }
                    else
                    {
                        string content = _conversation.GetConversationContent();
                        Task.RunOnControlThread(this, () =>
                                {
                                    if (ShellBllGlobal.isWin7OrHigher())
                                    {
                                        var htmlPrepared = prepareHtmlContent(content);
                                        Web_ChatContent.SetNewContent(htmlPrepared);
                                    }
                                    else
                                    {
                                        Web_ChatContent.HtmlContent = content;
                                    }
                                    tryGetChatImages();
                                });
                    }
                }
            }
            else
            {
                // Append mode reads the conversation's content in the background and adds it to
                // the end of the view. The image fetch is started from the background task.
                Task.DoAsyncTask(() =>
                 {
                     string content = _conversation.GetConversationContent();
                     Task.RunOnControlThread(this, () =>
                         {
                             Web_ChatContent.AppendToEnd(content);
                         });
                     tryGetChatImages();
                 });
            }

        }
        /// <summary>
        /// Wraps the chat HTML between the user's header and bottom template files, writes the
        /// result to this panel's own currentContent file in the template folder, and returns that
        /// file's URI. The named lock lets only one writer in at a time. On any
        /// failure the error is recorded and an empty string is returned.
        /// </summary>
        string prepareHtmlContent(string html)
        {
            string path = string.Empty;
            string lockflag = "CreateHtmlTempFile";
            try
            {
                LockManage.LockFlagEnter(lockflag);
                string header = File.ReadAllText(ShellBllGlobal.GetCurrentUserTemplateDataPath() + "ConversationHeader0815.dat");
                string footer = File.ReadAllText(ShellBllGlobal.GetCurrentUserTemplateDataPath() + "Conversationbottom0815.dat");
                string page = header + html + footer;
                string filepath = FileHelper.PathCombine(ShellBllGlobal.GetCurrentUserTemplateDataPath(), _contentFileName);
                File.WriteAllText(filepath, page);
                path = new Uri(filepath).ToString();
            }
            catch (Exception c) 
            {
                c.Record();
            }
            finally
            {
                // The lock is released in finally, so a failed read or write never leaves it held.
                LockManage.LockFlagExit(lockflag);
            }
            return path;
        }

        /// <summary>
        /// Decides whether the agent can send and fills the notice labels, editor flags and button
        /// states to match. In init mode the editor is also reset and loaded with the
        /// conversation's draft.
        /// </summary>
        private void setInputZone(bool isInit)
        {
            Btn_Accept.Visible = _conversation.CanAccept;
            // The accept button reads "接待" for an Invite conversation and "邀请" in every other
            // state.
            Btn_Accept.Text = _conversation.ConversationState == ConversationState.Online ? "接待" : "邀请";

            string reason;
            string buttonInfo;
            bool isSpecial;
            bool canSend;
            bool isForceInvent;
            WeiXinMPConfigInFo weixinMpConfig;
            if (_conversation.ConversationState == ConversationState.Waitting)
            {
                WeiXinClientInFo weixinClientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, false);
                // A Waitting conversation is checked against the stored visitor record: last
                // receive time, send count, last agent and subscription status.
                canSend = _conversation.CanSendMessage(out isForceInvent, out buttonInfo, out reason, out isSpecial, weixinClientInfo.LastReceiveTime, weixinClientInfo.SendMessageTotal, weixinClientInfo.LastUserID, weixinClientInfo.LastUserName, weixinClientInfo.SubscribeStatus);
                if (string.IsNullOrEmpty(weixinClientInfo.TeamUserIDList))
                {
                    Btn_ViewTeam.BackgroundImage = MineTec.CommunicationModule.Properties.Resources.teamwork_start;
                }
                else
                {
                    Btn_ViewTeam.BackgroundImage = MineTec.CommunicationModule.Properties.Resources.teamwork_ing;
                }
                MsgEditer.IsForceInvent = isForceInvent;
            }
            else
            {
                // Other states use the conversation's own last receive time, with -1 as the send
                // count, empty agent values and subscription assumed true.
                canSend = _conversation.CanSendMessage(out isForceInvent, out buttonInfo, out reason, out isSpecial, _conversation.LastRecieveTime, -1, "", "", true);
                if (string.IsNullOrEmpty(_conversation.UserIDList))
                {
                    Btn_ViewTeam.BackgroundImage = MineTec.CommunicationModule.Properties.Resources.teamwork_start;
                }
                else
                {
                    Btn_ViewTeam.BackgroundImage = MineTec.CommunicationModule.Properties.Resources.teamwork_ing;
                }
            }

            MsgEditer.CanSendFile = !isForceInvent;
            // The send and booking buttons share one visibility, so a conversation that can't send
            // hides both.
            Btn_OrderInvent.Visible = Btn_SendMsg.Visible = canSend;

            Lab_Info.Text = reason;
            Lab_WaittingInfo.Text = buttonInfo;
            Lab_Info.ForeColor = isSpecial ? ColorTranslator.FromHtml("#da2f2f") : ColorTranslator.FromHtml("#333333");

            Lab_Info.Visible = !string.IsNullOrEmpty(Lab_Info.Text);
            // The force-invite flag is kept in Lab_Info.Tag alongside the notice text.
            Lab_Info.Tag = isForceInvent;
            // The notice bar is 23 px tall, and the browser sits at y = -1, so its height is the
            // panel's plus 2. With the designer's 421 px panel that gives 400 px with the bar and
            // 423 px without.
            if (Lab_Info.Visible)
            {
                this.Web_ChatContent.Height = Spc_Chat.Panel1.Height - 23 + 2;
            }
            else
            {
                this.Web_ChatContent.Height = Spc_Chat.Panel1.Height + 2;
            }
            Lab_WaittingInfo.Visible = !string.IsNullOrEmpty(Lab_WaittingInfo.Text);

            MsgEditer.IsTeamwork = !string.IsNullOrEmpty(_conversation.UserIDList);

            weixinMpConfig = WeiXinInfoManager.CreateInstance().GetWeixinInfo(_conversation.AppID);

            if (isInit)
            {
                MsgEditer.AppID = _conversation.AppID;
                MsgEditer.SetInputFocus();
                MsgEditer.IsSmallAppMode=_conversation.SessionType==SessionTypeOption.SmallApp||_conversation.SessionType==SessionTypeOption.SmallAppPlugin;
                MsgEditer.IsTemplateOnly = false;

                // Templates are offered only for service and subscription accounts; the small-app
                // check below may override this.
                if (weixinMpConfig.WeiXinMPType != WeiXinMPConfigTypeOption.ServeCertified && weixinMpConfig.WeiXinMPType != WeiXinMPConfigTypeOption.Subscribe)
                {
                    MsgEditer.IsShowTemplate = false;
                }
                else
                {
                    MsgEditer.IsShowTemplate = true;
                }
                MsgEditer.Clear();
                MsgEditer.ClientID = _conversation.ClientID;
                MsgEditer.IsTeamwork = !string.IsNullOrEmpty(_conversation.UserIDList);
                // The conversation's saved draft goes back into the editor only after Clear, so it
                // isn't wiped.
                MsgEditer.SetEditResult(_conversation.Draft);
            }

            // For small-app accounts that can send, a reason mentioning "模板消息" limits the editor
            // to templates and ends here. Otherwise templates show when the visitor has stored
            // form IDs, and always while Accepted or WaitFor.
            if (weixinMpConfig.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp && canSend)
            {
                if (reason.Contains("模板消息"))
                {
                    MsgEditer.IsShowTemplate = true;
                    MsgEditer.IsTemplateOnly = true;
                    return;
                }
                else
                {
                    WeiXinClientInFo clientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, false);
                    MsgEditer.IsTemplateOnly = false;
                    if (string.IsNullOrEmpty(clientInfo.FormIDList))
                    {
                        MsgEditer.IsShowTemplate = false;
                    }
                    else
                    {
                        MsgEditer.IsShowTemplate = true;
                    }
                    if (_conversation.ConversationState == ConversationState.Doing || _conversation.ConversationState == ConversationState.Others)
                    {
                        MsgEditer.IsShowTemplate = true;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the info and booking tabs back and docks the invitation view where they are
        /// missing. It then reloads visitor info, shows the track tab for every state but Waitting,
        /// and updates the booking data.
        /// </summary>
        private void setExtandZone()
        {
            if (!this.Tab_ChatExtand.TabPages.Contains(TabP_ClientInfo))
            {
                this.Tab_ChatExtand.TabPages.Add(TabP_ClientInfo);
            }
            if (!this.TabP_InventTask.Controls.Contains(this.inventTaskView))
            {
                this.inventTaskView.Dock = DockStyle.Fill;
                this.TabP_InventTask.Controls.Add(this.inventTaskView);
            }
            if (!this.Tab_ChatExtand.TabPages.Contains(TabP_InventTask))
            {
                Tab_ChatExtand.TabPages.Add(TabP_InventTask);
            }

            updateClientInfo();
            this.ShowTrack(_conversation.ConversationState != ConversationState.Waitting);
            this.UpdateInventTask();
        }
        /// <summary>
        /// The info view may assign an agent only when the conversation is neither Accepted nor
        /// WaitFor.
        /// </summary>
        private void setExtandZoneState()
        {
            this._clientInfoView.CanSetUser = _conversation.ConversationState != ConversationState.Doing && _conversation.ConversationState != ConversationState.Others;
        }



        /// <summary>
        /// Starts one background download per unloaded image key. A found path is written into the
        /// conversation's stored content even if that conversation is no longer bound, so the image
        /// is ready next time; the page itself is patched only for the bound conversation.
        /// </summary>
        private void tryGetChatImages()
        {
            List<string> keys = _conversation.GetUnLoadImageMessage();

            foreach (string key in keys)
            {
                Task.DoAsyncTask((obj) =>
                    {
                        Conversation c = obj as Conversation;
                        string path = string.Empty;
                        path = DownloadManager.GetImgByKey(c.AppID, c.ClientID, key);
                        if (!string.IsNullOrEmpty(path))
                        {
                            c.UpdateContent(key, path);
                            if (c == _conversation)
                            {
                                Task.RunOnControlThread(this, () =>
                               {
                                   updateChatContent(key, path);
                               });
                            }
                        }
                    }, _conversation, null);
            }
        }

        /// <summary>
        /// Calls page-script functions that swap in the image, set its link (the element key plus
        /// "Link") and adjust PNG display.
        /// </summary>
        private void updateChatContent(string key, string path)
        {
            try
            {
                // A missing file shows the reload image; clicking it retries through
                // tryGetChatImages.
                if (!File.Exists(path))
                {
                    path = AppDomain.CurrentDomain.BaseDirectory + "img\\reloadImg.png";
                }

                int[] imgSize = MediaMsgManager.GetImgSize(path);
                object[] paras = new object[] { key, path ,imgSize[0],imgSize[1]};
                object[] parasLink = new object[] { key + "Link", path };
                Task.RunOnControlThread(this, () => { Web_ChatContent.Document?.InvokeScript("setImgSrc", paras); 
                                                      Web_ChatContent.Document?.InvokeScript("setLink", parasLink); 
                                                      Web_ChatContent.Document?.InvokeScript("fixPNG"); 
                                                      });
                
            }
            catch (Exception e)
            {
                {
                    // Any exception, for example while reading the image size, shows the error
                    // image at a fixed 150×100.
                    int imgwidth = 150;
                    int imgheight = 100;
                    string errorpath = AppDomain.CurrentDomain.BaseDirectory + "img\\ImgError.jpg";
                    object[] paras = new object[] { key, errorpath, imgwidth, imgheight};
                    object[] parasLink = new object[] { key + "Link", path };
                    Task.RunOnControlThread(this, () => { Web_ChatContent.Document?.InvokeScript("setImgSrc", paras);
                                                          Web_ChatContent.Document?.InvokeScript("setLink", parasLink); 
                                                          Web_ChatContent.Document?.InvokeScript("fixPNG"); 
                                                          });
                }

            }
        }

        /// <summary>
        /// Unsubscribes from the old conversation before the swap, so events from a conversation no
        /// longer shown never reach this panel. The new conversation must not be null.
        /// </summary>
        private void updateBindConversation(Conversation conversation)
        {
            if (_conversation != null)
            {
                _conversation.GotNewMessage -= _conversation_GotNewMessage;
                _conversation.StateChanged -= _conversation_StateChanged;
                _conversation.GotNewInfoMessage -= _conversation_GotNewInfoMessage;
                _conversation.GotNewClientPhoto -= _conversation_GotNewClientPhoto;
            }
            _conversation = conversation;

            _conversation.GotNewMessage += _conversation_GotNewMessage;
            _conversation.StateChanged += _conversation_StateChanged;
            _conversation.GotNewInfoMessage += _conversation_GotNewInfoMessage;
            _conversation.GotNewClientPhoto += _conversation_GotNewClientPhoto;
        }

        /// <summary>
        /// A new photo redraws the header on the UI thread and reloads visitor info in the
        /// background.
        /// </summary>
        private void _conversation_GotNewClientPhoto(object sender, EventArgs e)
        {
            Task.RunOnControlThread(this, () => { setHeaderZone(false); });
            updateClientInfo();
        }

        /// <summary>
        /// A visitor info message reloads the info with isSync set to true.
        /// </summary>
        private void _conversation_GotNewInfoMessage(object sender, EventArgs e)
        {
            if (_conversation != null)
            {
                Task.RunOnControlThread(this, () => { updateClientInfo(true); });
            }
        }

        /// <summary>
        /// A state change refreshes the header, the input zone and the side-panel state together,
        /// without reloading the chat content.
        /// </summary>
        private void _conversation_StateChanged(object sender, EventArgs e)
        {
            Task.RunOnControlThread(this, () =>
                {
                    setHeaderZone(false);
                    setInputZone(false);
                    setExtandZoneState();
                });
        }

        /// <summary>
        /// A new message only appends; the view isn't rebuilt.
        /// </summary>
        private void _conversation_GotNewMessage(object sender, EventArgs e)
        {
            setChatContentZone(false);
        }



        /// <summary>
        /// Loads the visitor record in the background, passing isSync to the manager, and applies
        /// it only if the bound conversation hasn't changed.
        /// </summary>
        private void updateClientInfo(bool isSync=false)
        {
            Task.DoAsyncTask((obj) =>
            {
                Conversation c = obj as Conversation;
                WeiXinClientInFo clientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, isSync);
                if (c == _conversation && clientInfo != null)
                {
                    Task.RunOnControlThread(this, () =>
                        {
                            // A record with an empty OpenID gets a bare update and an error box,
                            // and skips the name and icon layout below.
                            if (string.IsNullOrEmpty(clientInfo.OpenID))
                            {
                                this._clientInfoView.Update(clientInfo, "");
                                this.setExtandZoneState();

                                DZMessageBox.Show("无法获取此联系人的信息.", "", MessageBoxButtons.OK, false);
                                return;
                            }
                            Lab_ClientName.Text = clientInfo.ShowNickName;
                            Pic_Sex.Left = Lab_ClientName.Left + Lab_ClientName.Width + 2;

                            Pic_ContactTag.Left = Pic_Sex.Left + Pic_Sex.Width + 5;
                            // The flag passed to the info view comes from
                            // CanOperateOtherConversation, checked against the visitor's last
                            // agent.
                            this._clientInfoView.Update(clientInfo, _conversation.AppID, _conversation.CanOperateOtherConversation(clientInfo.LastUserID));
                            this.setExtandZoneState();
                        });
                }

            }, _conversation);


        }

        /// <summary>
        /// Also runs when the editor raises EditCompleted. It returns early when there is no
        /// conversation or no content. Templates skip CanSend; every other type must pass it, and
        /// an empty refusal reason becomes the default invite message.
        /// </summary>
        void Btn_SendMsg_Click(object sender, EventArgs e)
        {
            if (_conversation == null)
            {
                return;
            }
            if (!MsgEditer.HasContent)
            {
                return;
            }
            string reason = string.Empty;
            if (MsgEditer.EditResult.Type != MessageEditResultType.Template)
            {
                if (!CanSend(out reason))
                {
                    if (string.IsNullOrEmpty(reason))
                    {
                        reason = "您暂时无法邀请此访客";
                    }
                    DZMessageBox.Show(reason, "", MessageBoxButtons.OK, false);
                    return;
                }
            }

            switch (MsgEditer.EditResult.Type)
            {
                case MessageEditResultType.Text:
                    string tosend = MsgEditer.EditResult.Text;
                    // The length, domain and backslash rules are checked before anything is
                    // echoed.
                    if (!checkTextMessage(tosend))
                    {
                        return;
                    }
                    // Echoed with an "HH:mm:ss" time before the editor is cleared, so a second
                    // click finds nothing left to send.
                    this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertText(tosend, ShellBllGlobal.User.UserName, DateTime.Now.ToString("HH:mm:ss"), ShellBllGlobal.GetUserSetting().IsNewView);

                    //清空输入框
                    MsgEditer.Clear();
                    Task.DoAsyncTask(() =>
                    {
                        // Text that contains "</A>" has its double quotes turned into single
                        // quotes and its uppercase link tags turned into lowercase before it is sent.
                        if (tosend.Contains("</A>"))
                        {
                            tosend = tosend.Replace("\"", "'").Replace("<A", "<a").Replace("</A>", "</a>");
                        }
                        // On failure, the error box goes through the UI thread and the
                        // conversation's content is appended, so the view shows what was actually
                        // stored.
                        string result = _conversation.SendMsg(tosend, MsgEditer.isTeamworkMessage, MsgEditer.IsShowUserNameAndPhoto);
                        if (!string.IsNullOrEmpty(result)&&!result.Contains("成功"))
                        {
                            Task.RunOnControlThread(this, () =>
                                {
                                    DZMessageBox.Show(this.ParentForm, "消息发送失败:" + result, "", MessageBoxButtons.OK);
                                });
                            setChatContentZone(false);
                        }
                    });


                    break;
                case MessageEditResultType.Image:
                    string imgpath = MsgEditer.EditResult.Path;
                    // Image: a single path takes priority; otherwise each path in Paths is sent in
                    // turn.
                    MsgEditer.Clear();
                    if (!string.IsNullOrEmpty(imgpath))
                    {
                        sendImage(imgpath);
                    }
                    else if (MsgEditer.EditResult.Paths.Count>0)
                    {
                        foreach (var item in MsgEditer.EditResult.Paths)
                        {
                            sendImage(item);
                        }                       
                    }
                    break;
                case MessageEditResultType.Voice:
                    string voicepath = MsgEditer.EditResult.Path;
                    MsgEditer.Clear();
                    if (!string.IsNullOrEmpty(voicepath))
                    {
                        this.sendVoice(voicepath);
                    }
                    else if (MsgEditer.EditResult.Paths.Count > 0)
                    {
                        foreach (var item in MsgEditer.EditResult.Paths)
                        {
                            this.sendVoice(item);
                        } 
                    }
                    break;
                case MessageEditResultType.Video:
                    MsgEditer.Clear();
                    if (MsgEditer.EditResult.Paths.Count > 0)
                    {
                        foreach (var item in MsgEditer.EditResult.Paths)
                        {
                            this.sendVideo(item);
                        }
                    }
                    break;
                case MessageEditResultType.Template:
                    // The template info is captured and the editor's preview HTML echoed before
                    // Clear; the template is sent without the teamwork or show-name flags.
                    TemplateMessageParam templateinfo = MsgEditer.EditResult.TemplateInfo;
                    Web_ChatContent.HtmlContent += MsgEditer.HtmlText;

                    //清空输入框
                    MsgEditer.Clear();
                    Task.DoAsyncTask(() =>
                    {
                        string result = _conversation.SendTemplateMsg(templateinfo, false, false);
                        if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                        {
                            DZMessageBox.Show("模板消息发送失败:" + result, "", MessageBoxButtons.OK, false);
                            setChatContentZone(false);
                        }
                    });
                    break;
                case MessageEditResultType.Material:
                    // Media: a single MediaInfo takes priority; otherwise each entry in MediaInfos
                    // is sent in order.
                    if (MsgEditer.EditResult.MediaInfo != null)
                    {
                        sendMedia(MsgEditer.EditResult.MediaInfo);
                    }
                    else
                    {
                        for (int i = 0; i < MsgEditer.EditResult.MediaInfos.Count; i++)
                        {
                            sendMedia(MsgEditer.EditResult.MediaInfos[i]);
                        }
                    }
                    break;
                case MessageEditResultType.File:
                    if (!string.IsNullOrEmpty(MsgEditer.EditResult.Path))
                    {
                        this.sendFile(MsgEditer.EditResult.Path);
                    }
                    break;
                default:
                    break;
            }
            // Runs after every branch, including the early validation exits inside the switch.
            Web_ChatContent.ScrollToBottom();
        }

        /// <summary>
        /// For each material type it echoes a placeholder built from the material, clears the
        /// editor, then sends through the matching conversation method in the background. Unknown
        /// types do nothing and leave the editor as it is.
        /// </summary>
        private void sendMedia(WeiXinMaterialInFo mediaInfo)
        {
            switch (mediaInfo.MaterialType)
            {
                case MaterialTypeOption.image:
                    WeiXinMaterialInFo ImgMediaInfo = mediaInfo;
                    this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertLinkImg(ImgMediaInfo.Content, ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
                    MsgEditer.Clear();
                    Task.DoAsyncTask(() =>
                    {
                        string result = _conversation.SendLinkImg(ImgMediaInfo.MediaID, MsgEditer.isTeamworkMessage, MsgEditer.IsShowUserNameAndPhoto);
                        if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                        {
                            DZMessageBox.Show("链接图片发送失败:" + result, "", MessageBoxButtons.OK, false);
                        }
                    });
                    break;
                case MaterialTypeOption.voice:
                    WeiXinMaterialInFo voiceMediaInfo = mediaInfo;
                    this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertVoice(ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
                    MsgEditer.Clear();
                    Task.DoAsyncTask(() =>
                    {
                        string result = _conversation.SendLinkVoice(voiceMediaInfo.MediaID, MsgEditer.isTeamworkMessage, MsgEditer.IsShowUserNameAndPhoto);
                        if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                        {
                            DZMessageBox.Show("链接音频发送失败:" + result, "", MessageBoxButtons.OK, false);
                        }
                    });
                    break;
                case MaterialTypeOption.news:
                    WeiXinMaterialInFo newsMediaInfo = mediaInfo;
                    // The article echo uses the editor's HTML preview, so it must be read before
                    // the Clear below.
                    this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertArticle(MsgEditer.HtmlText, ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
                    MsgEditer.Clear();

                    Task.DoAsyncTask(() =>
                    {
                        string result = _conversation.SendArticle(newsMediaInfo.Content, MsgEditer.isTeamworkMessage, MsgEditer.IsShowUserNameAndPhoto);
                        if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                        {
                            DZMessageBox.Show("图文发送失败:" + result, "", MessageBoxButtons.OK, false);
                        }
                    });
                    break;

                case MaterialTypeOption.MiniprogramPage:
                    this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertMinApp(ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
                    MsgEditer.Clear();
                    Task.DoAsyncTask(() =>
                    {
                        string result = _conversation.SendMinApp(mediaInfo.Content, MsgEditer.isTeamworkMessage, MsgEditer.IsShowUserNameAndPhoto);
                        if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                        {
                            DZMessageBox.Show("小程序卡片发送失败:" + result, "", MessageBoxButtons.OK, false);
                        }
                    });
                    break;
                case MaterialTypeOption.File:
                    WeiXinMaterialInFo fileMediaInfo = mediaInfo;
                    // The file name shown is the material name joined with its format.
                    this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertFile(fileMediaInfo.Name + fileMediaInfo.MaterialFormat, ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
                    MsgEditer.Clear();
                    Task.DoAsyncTask(() =>
                    {
                        string result = _conversation.SendLinkFile(fileMediaInfo, MsgEditer.isTeamworkMessage, MsgEditer.IsShowUserNameAndPhoto);
                        if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                        {
                            DZMessageBox.Show("文件发送失败:" + result, "", MessageBoxButtons.OK, false);
                        }
                    });
                    break;
                case MaterialTypeOption.video:
                    WeiXinMaterialInFo videoMediaInfo = mediaInfo;
                    this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertVideo(ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
                    MsgEditer.Clear();
                    Task.DoAsyncTask(() =>
                    {
                        // The stored video material content is decoded into the template model and
                        // encoded again before it is sent.
                        VideoMessageTemplateModel model = new VideoMessageTemplateModel();
                        model.ToEntity(videoMediaInfo.Content);
                        string result = _conversation.SendLinkVideo(model.ToJson(), MsgEditer.isTeamworkMessage, MsgEditer.IsShowUserNameAndPhoto);
                        if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                        {
                            DZMessageBox.Show("链接视频发送失败:" + result, "", MessageBoxButtons.OK, false);
                        }
                    });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Echoes the local image, then uploads it as image media with the editor's teamwork and
        /// show-name flags.
        /// </summary>
        private void sendImage(string imgpath)
        {
            this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertImg(imgpath, ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
            Task.DoAsyncTask(() =>
            {
                string result = _conversation.SendMedia(imgpath, MsgTypeOption.image, MsgEditer.isTeamworkMessage, MsgEditer.IsShowUserNameAndPhoto);
                if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                {
                    DZMessageBox.Show("图片发送失败:" + result, "", MessageBoxButtons.OK, false);
                }
            });
        }

        /// <summary>
        /// The name shown is the file name when the file exists, and empty otherwise.
        /// </summary>
        private void sendFile(string path)
        {
            string showname = string.Empty;
            if (File.Exists(path))
            {
                showname = new FileInfo(path).Name;
            }

            this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertFile(showname, ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
            MsgEditer.Clear();

            Task.DoAsyncTask(() =>
            {
                string result=string.Empty;
                // Paths ending in ".mp4" go as video media with teamwork off; anything else goes
                // through SendFile.
                if (path.EndsWith(".mp4"))
                {
                    result = _conversation.SendMedia(path, MsgTypeOption.video, false, MsgEditer.IsShowUserNameAndPhoto);
                }
                else
                {
                    result = _conversation.SendFile(path, MsgEditer.IsShowUserNameAndPhoto);
                }
                if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                {
                    DZMessageBox.Show("文件发送失败:" + result, "", MessageBoxButtons.OK, false);
                }
            });
        }

        /// <summary>
        /// Rejects recordings longer than 60 seconds or larger than 5 MB, with a message, before
        /// anything is echoed. A 61-second clip stops at the first check; a 50-second, 6 MB clip
        /// stops at the second.
        /// </summary>
        private void sendVoice(string voicepath)
        {
            if (VoiceUtil.GetVoiceDuration(voicepath) > 60)
            {
                DZMessageBox.Show("上传到语音不能超过60秒", "", MessageBoxButtons.OK, false);
                return;
            }

            if (FileHelper.GetFileLength(voicepath).ToMB() > 5)
            {
                DZMessageBox.Show("上传到语音不能超过5M", "", MessageBoxButtons.OK, false);
                return;
            }

            this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertVoice(ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
            Task.DoAsyncTask(() =>
            {
                string result = _conversation.SendMedia(voicepath, MineTec.WeiXinModel.MsgTypeOption.voice, MsgEditer.isTeamworkMessage, MsgEditer.IsShowUserNameAndPhoto);
                if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                {
                    DZMessageBox.Show("音频发送失败:" + result, "", MessageBoxButtons.OK, false);
                }
            });
        }

        /// <summary>
        /// Echoes a video placeholder, then uploads the file as video media with the editor's
        /// flags.
        /// </summary>
        private void sendVideo(string videoPath)
        {
            this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertVideo(ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
            Task.DoAsyncTask(() =>
            {
                string result = _conversation.SendMedia(videoPath, MsgTypeOption.video, MsgEditer.isTeamworkMessage, MsgEditer.IsShowUserNameAndPhoto);
                if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                {
                    DZMessageBox.Show("音频发送失败:" + result, "", MessageBoxButtons.OK, false);
                }
            });
        }

        /// <summary>
        /// The editor's completion event reuses the send button logic, with a null sender and null
        /// args.
        /// </summary>
        void MsgEditer_EditCompleted(object sender, EventArgs e)
        {
            Btn_SendMsg_Click(null, null);
        }

        /// <summary>
        /// 发送消息时的约束，关系到访客收费
        /// </summary>
        /// <returns></returns>
        private bool CanSend(out string reason)
        {
            // Status false blocks sending with an empty reason. Only a Waitting conversation is
            // checked further; other states pass.
            reason = string.Empty;

            if (_conversation.Status)
            {
                WeiXinClientInFo clientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, false);
                if (_conversation.ConversationState == ConversationState.Waitting)
                {
                    TimeSpan ts = DateTime.Now - clientInfo.LastReceiveTime;
                    double tm = ts.TotalMinutes;
                    // More than 2880 minutes (48 hours) since the visitor's last message requires
                    // a force invite. That needs the permission and a daily count above 0, and the
                    // agent must confirm spending one; e.g. a count of 3 is named in the prompt.
                    if (tm > 2880)
                    {
                        if (!AuthMange.CanForceInvent())
                        {
                            reason = "此访客超过48小时未通信，需要强制邀请，您暂时没有权限发起强制邀请";
                            return false;
                        }
                        int number = WeiXinInfoManager.CreateInstance().GetInventLeft(_conversation.AppID);
                        if (number > 0)
                        {
                            if (DZMessageBox.Show(string.Format("此访客需要强制邀请,今天的强制邀请次数还剩{0}次", number), "强制邀请", MessageBoxButtons.OKCancel, false) != System.Windows.Forms.DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            reason = "此访客超过48小时未通信，需要强制邀请，今日强制邀请次数已用完";
                            return false;
                        }
                    }

                }
                return true;
            }
            return false;
        }



        private bool checkTextMessage(string text)
        {
            // At most 500 characters are allowed.
            if (text.Length > 500)
            {
                DZMessageBox.Show("您发送的内容过长,请拆分发送 (最多可以发送500字)", "提示", MessageBoxButtons.OK,  false);
                return false;
            }
            // Small-app sessions may not include the platform's own article domain.
            if (_conversation.SessionType == SessionTypeOption.SmallApp && text.Contains("https://mp.weixin.qq.com"))
            {
                DZMessageBox.Show("链接中无法包含微信域名,请重试", "提示", MessageBoxButtons.OK, false);
                return false;
            }
            // Text may not end in a single backslash: "a\" is refused, while "a\\" passes because
            // EndsWith(@"\\") matches the pair.
            if (text.EndsWith(@"\") && !text.EndsWith(@"\\"))
            {
                DZMessageBox.Show("消息内容不能以单个的“\\”结尾,请重试", "提示", MessageBoxButtons.OK,  false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts in the background when allowed; otherwise it shows a refusal.
        /// </summary>
        private void acceptConversation()
        {
            if (_conversation.CanAccept)
            {
                Task.DoAsyncTask(() => { _conversation.Accept(); });
            }
            else
            {
                DZMessageBox.Show("暂时无法接待此访客", "", MessageBoxButtons.OK, false);
            }
        }

        /// <summary>
        /// CanTransfer may overwrite the default reason that is shown on refusal. A transfer needs
        /// at least one friend and a non-null online list.
        /// </summary>
        private void transferConversation()
        {
            string reason = "您暂时无法转接此会话";

            if (_conversation.CanTransfer(out reason))
            {
                if (ShellBllGlobal.UserFriendList.Count == 0)
                {
                    DZMessageBox.Show("您没有任何好友，无法完成转接，请联系管理员为您设置好友后再尝试转接。", "提示", MessageBoxButtons.OK, false);
                    return;
                }
                if (UserManager.OnlineUserList == null)
                {
                    DZMessageBox.Show("当前无其他客服在线，无法转接。", "", MessageBoxButtons.OK,  false);
                    return;
                }

                // Candidates start with the current user when they aren't the owner, then add
                // online friends not already listed. The shared online list is read under a lock
                // on itself.
                List<string> currentExistUserIDList = new List<string>();
                if (_conversation.UserID != ShellBllGlobal.User.UserID)
                {
                    currentExistUserIDList.Add(ShellBllGlobal.User.UserID);
                }
                try
                {
                    LockManage.LockFlagEnter(UserManager.OnlineUserList);
                    foreach (CacheUserParam item in UserManager.OnlineUserList)
                    {
                        if (
                            ShellBllGlobal.UserFriendList.Exists(n => n.UserID == item.UserID)&&
                            !currentExistUserIDList.Exists(n => n == item.UserID)&&
                            item.UserOnlineStatus==UserOnlineStatusOption.OnLine)
                        {
                            currentExistUserIDList.Add(item.UserID);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.Record();
                }
                finally
                {
                    LockManage.LockFlagExit(UserManager.OnlineUserList);
                }

                if (currentExistUserIDList.Count == 0)
                {
                    DZMessageBox.Show("当前没有您的好友在线，无法转接。", "", MessageBoxButtons.OK,  false);
                    return;
                }

                // The dialog offers the candidates gathered above; the chosen target and reason
                // are captured before the background Transfer.
                TransferSelectForm transform = new TransferSelectForm(currentExistUserIDList);

                if (transform.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    string targetid = transform.TargetID;
                    string transferReason = transform.Reason;
                    Task.DoAsyncTask(() =>
                    {
                        _conversation.Transfer(targetid, transferReason);
                    });
                    if (NeedClose != null)
                    {
                        NeedClose(this, null);
                    }
                }
            }
            else
            {

                DZMessageBox.Show(reason, "", MessageBoxButtons.OK,  false);
            }
        }

        private void closeConversation()
        {
            string reason = "您暂时无法关闭此会话";
            // The reason form opens only when closing is allowed. On OK, Close runs in the
            // background and NeedClose is raised at once.
            if (_conversation.CanClose(out reason))
            {
                ReasonForm form = new ReasonForm(2);
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    Task.DoAsyncTask(() => { _conversation.Close(form.Reason); });
                    if (NeedClose != null)
                    {
                        NeedClose(this, null);
                    }
                }
            }
        }

        private void sendBackConversation()
        {
            string reason = "您暂时无法退回此会话";
            // Same flow as closing, with the hand-back reason form and SendBack.
            if (_conversation.CanSendBack(out reason))
            {
                ReasonForm form = new ReasonForm(1);
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    Task.DoAsyncTask(() => { _conversation.SendBack(form.Reason); });

                    if (NeedClose != null)
                    {
                        NeedClose(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Booking from the options popup goes through the invitation view's new-task handler.
        /// </summary>
        private void orderInvent()
        {
            inventTaskView.Btn_New_Click(null,null);
        }

        /// <summary>
        /// Largest value, floored at 0: an empty list or all-negative values give 0.
        /// </summary>
        private int GetBiggestValue(IList<int> list)
        {
            int i = 0;
            foreach (var item in list)
            {
                if (item > i)
                {
                    i = item;
                }
            }
            return i;
        }
        /// <summary>
        /// Raises NeedClose when anyone is subscribed.
        /// </summary>
        private void OnNeedClose()
        {
            if (NeedClose != null)
            {
                NeedClose(this, null);
            }
        }

        /// <summary>
        /// 发起协作。
        /// </summary>
        private void teamwork()
        {
            // Multi-select is switched on before the dialog opens.
            UserSelectForm usform = new UserSelectForm(false, false, string.Empty, 5, true);
            usform.IsMutiSelect = true;
            if (usform.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string id = usform.UserIDs;
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("OpenID", _conversation.ClientID);
                param.Add("UserID", ShellBllGlobal.User.UserID);
                param.Add("UserName", ShellBllGlobal.User.UserName);
                // The team sent to the server is the current user followed by the selected ones:
                // own ID "u1" with picks "u7,u9" gives "u1,u7,u9". Names are joined the same way.
                param.Add("TeamUserID", ShellBllGlobal.User.UserID + "," + id);
                param.Add("TeamUserName", ShellBllGlobal.User.UserName + "," + usform.UserNames);
                RequestResultParam result = WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientTeamUser", param, _conversation.AppID);
                // A non-OK result shows the server's text; the post runs on the calling thread.
                if (result.ResultCodeRefer != RequestResultCodeRefer.Ok)
                {
                    DZMessageBox.Show(result.Result, "", MessageBoxButtons.OK, false);
                }
            }
        }
        /// <summary>
        /// Posts to the same team endpoint as teamwork. Breaking the team sends empty team IDs and
        /// names; quitting sends the current user alone.
        /// </summary>
        private void quitTeamwork(bool isBreak)
        {
            string id = string.Empty;
            if (!isBreak)
            {
                _conversation.UserIDList.Replace(MineTec.ShellBLL.ShellBllGlobal.User.UserID + ",", "").Replace(MineTec.ShellBLL.ShellBllGlobal.User.UserID, "");
            }
            WeiXinClientInFo clientInfo = MineTec.CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(this._conversation.ClientID, this._conversation.AppID, false);

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("OpenID", _conversation.ClientID);
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);
            if (isBreak)
            {
                param.Add("TeamUserID", string.Empty);
                param.Add("TeamUserName", string.Empty);
            }
            else
            {
                param.Add("TeamUserID", ShellBllGlobal.User.UserID);
                param.Add("TeamUserName", ShellBllGlobal.User.UserName);
            }
            RequestResultParam result = WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientTeamUser", param, _conversation.AppID);
            if (result.ResultCodeRefer != RequestResultCodeRefer.Ok)
            {
                DZMessageBox.Show(result.Result, "", MessageBoxButtons.OK, false);
            }
        }

        /// <summary>
        /// Keeps titles of the given type plus untyped ones, ordered by OrderIndex through a
        /// SortedList.
        /// </summary>
        private List<SessionTitleInFo> GetSortedSessionTitleList(SessionTitleTypeOption type)
        {
            SortedList<int, SessionTitleInFo> pos = new SortedList<int, SessionTitleInFo>();
            foreach (var item in sessionTitleList.FindAll(x => x.TitleType == type || x.TitleType == SessionTitleTypeOption.Share))
            {
                // A clashing index is moved past the current maximum and written back into the
                // cached item: indexes 1, 3, 3 become 1, 3, 4. Only titles already added are
                // checked, so the result depends on list order.
                if (pos.ContainsKey(item.OrderIndex))//如果存在相同的索引值
                {
                    item.OrderIndex = GetBiggestValue(pos.Keys) + 1;
                }
                pos.Add(item.OrderIndex, item);
            }
            return new List<SessionTitleInFo>(pos.Values);
        }

        /// <summary>
        /// Rebuilds the reason menu from remark titles, with each item's tooltip holding the full
        /// content. The menu is tagged "Remark" and opened at the button's top-left corner.
        /// </summary>
        private void Btn_SessionComment_Click(object sender, EventArgs e)
        {
            Menu_BackSession.Tag = "Remark";
            Menu_BackSession.Items.Clear();
            foreach (var item in GetSortedSessionTitleList(SessionTitleTypeOption.SessionRemark))
            {
                ToolStripMenuItem m = new ToolStripMenuItem(item.Title);
                m.ToolTipText = item.Content;
                m.Click += toolStripMenuItem1_Click;
                Menu_BackSession.Items.Add(m);
            }
            Menu_BackSession.Show((Control)sender, 0, 0);
        }

        /// <summary>
        /// Sets the session tags when the dialog returns OK. It then merges the form's selected
        /// tags into the visitor's tags and writes them only when mergeTag reports a change.
        /// </summary>
        private void Btn_SessionTag_Click(object sender, EventArgs e)
        {
            if (_conversation != null)
            {
                List<GuestTagInFo> tagList = ConversationSettingManager.GetSessionTagList();
                SetSessionTagForm form = new SetSessionTagForm(ConversationSettingManager.GetSessionTagGroupList(), tagList, _conversation.SessionTagID);
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    _conversation.SetTag(form.SelectedTagList);
                }
                List<GuestTagInFo> mergedTags = mergeTag(form.SelectedTagList);
                if (mergedTags != null)
                {
                    WeiXinInfoManager.CreateInstance().SetWeixinTagID(_conversation.ClientID, _conversation.AppID, mergedTags);
                }
            }
        }

        /// <summary>
        /// Merges session tags into the visitor's stored tags; when none are stored, the session
        /// tags are returned as they are. A missing visitor record is logged and gives null.
        /// </summary>
        private List<GuestTagInFo> mergeTag(List<GuestTagInFo> sessionTags)
        {
            WeiXinClientInFo weixinInfo = MineTec.CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, false);
            if (weixinInfo!=null)
            {

                if (!string.IsNullOrEmpty(weixinInfo.ClientTagID))
                {
                    List<GuestTagGroupInFo> groups = ConversationSettingManager.GetSessionTagGroupList();
                    // Stored tags are the entries of the comma-separated ClientTagID.
                    string[] storedIDs = weixinInfo.ClientTagID.Split(',');
                    List<GuestTagInFo> alltags = ConversationSettingManager.GetSessionTagList().FindAll(n => Array.IndexOf(storedIDs, n.ID) >= 0);
                    foreach (var item in sessionTags)
                    {
                        GuestTagGroupInFo itemgroup = groups.Find(n => n.ID == item.GroupID);

                        // In a single-choice group, the new tag replaces every tag of that group;
                        // in other groups it is added unless already present.
                        if (itemgroup.IsOnly)
                        {
                            alltags.RemoveAll(n => n.GroupID == itemgroup.ID);
                            alltags.Add(item);
                        }
                        else
                        {
                            if (!alltags.Exists(n => n.ID == item.ID))
                            {
                                alltags.Add(item);
                            }
                        }
                    }


                    int n = 0;
                    foreach (var item in alltags)
                    {
                        if (Array.IndexOf(storedIDs, item.ID) >= 0)
                        {
                            n++;
                        }
                    }
                    // Null means nothing changed. Stored "t1,t2" merged with {t1,t2} gives n = 2
                    // and a count of 2, so null; adding t3 makes the count 3 and returns the list.
                    if (weixinInfo.ClientTagID.Split(',').Length == n && alltags.Count == n)
                    {
                        return null;
                    }
                    else
                    {
                        return alltags;
                    }
                }
                else
                {
                    return sessionTags;
                }

            }
            else
            {
                MyLog.Record("无法同时设置访客标签", "");
                return null;
            }
        }

        /// <summary>
        /// Builds the menu from close titles, then adds a separator and an "other reason" item. The
        /// menu opens above the button at y = −menu height − 10.
        /// </summary>
        private void Btn_CloseSession_Click(object sender, EventArgs e)
        {
            Menu_BackSession.Tag = "Close";
            Menu_BackSession.Items.Clear();
            foreach (var item in GetSortedSessionTitleList(SessionTitleTypeOption.CloseSession))
            {
                ToolStripMenuItem m = new ToolStripMenuItem(item.Title);
                m.ToolTipText = item.Content;
                m.Click += toolStripMenuItem1_Click;
                Menu_BackSession.Items.Add(m);
            }

            Menu_BackSession.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem others = new ToolStripMenuItem("其他理由...");
            others.Click += MenuItem_OtherReason_Click;
            Menu_BackSession.Items.Add(others);
            Menu_BackSession.Show((Control)sender, 0, 0 - this.Menu_BackSession.Height - 10);//错位10个像素
        }

        /// <summary>
        /// Same as the close menu, but built from hand-back titles and tagged "Back".
        /// </summary>
        private void Btn_BackSession_Click(object sender, EventArgs e)
        {
            Menu_BackSession.Tag = "Back";
            Menu_BackSession.Items.Clear();

            foreach (var item in GetSortedSessionTitleList(SessionTitleTypeOption.BackSession))
            {
                ToolStripMenuItem m = new ToolStripMenuItem(item.Title);
                m.ToolTipText = item.Content;
                m.Click += toolStripMenuItem1_Click;
                Menu_BackSession.Items.Add(m);
            }
            Menu_BackSession.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem others = new ToolStripMenuItem("其他理由...");
            others.Click += MenuItem_OtherReason_Click;
            Menu_BackSession.Items.Add(others);
            Menu_BackSession.Show((Control)sender, 0, 0 - this.Menu_BackSession.Height - 10);//错位10个像素
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void MenuItem_OtherReason_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ignores stops for any key but the current one. A voice key has its icon reset to play,
        /// and the key is cleared only when setTimeFun returns true; a video key is cleared
        /// directly.
        /// </summary>
        private void PlayerForm_PlayStopped(object sender, PlayStoppedEventArgs e)
        {
            if (e.PlayKey != PlayingMediaKey)
            {
                return;
            }
            if (PlayingMediaKey.EndsWith(".voice"))
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "img\\play.png";
                object[] paras = new object[] { PlayingMediaKey.Replace(".voice", ""), path, PlayingMediaKey.Replace(".voice", "") + "Text", false };
                Task.RunOnControlThread(this, 
                    () => 
                    {
                        if ((bool)Web_ChatContent.Document.InvokeScript("setTimeFun", paras))
                        {
                            PlayingMediaKey = string.Empty;
                        }
                    });
            }
            else if (PlayingMediaKey.EndsWith(".video"))
            {
                PlayingMediaKey = string.Empty;
            }
        }

        /// <summary>
        /// Clicks in the chat view arrive as URLs, and the ending picks the action: image, voice,
        /// video, location, QR code, history or web link. The checks are independent ifs, so one
        /// URL can trigger several of them.
        /// </summary>
        void Web_ChatContent_ElementClickEvent(object sender, ElementClickEventArgs e)
        {
            if (_conversation != null)
            {
                if (e.Url.ToLower().EndsWith(".jpg") || 
                    e.Url.ToLower().EndsWith(".png"))
                {
                    try
                    {
                        // The reload placeholder retries all missing images instead of opening a
                        // viewer.
                        if (e.Url.EndsWith("reloadImg.png"))
                        {
                            this.tryGetChatImages();
                        }
                        else
                        {
                            if (e.Url.Contains("file:///"))
                            {
                                e.Url = e.Url.Replace("file:///", string.Empty).Replace("/", @"\");
                            }
                            else if (e.Url.Contains("file://"))
                            {
                                e.Url = e.Url.Replace("file://", @"\\").Replace("/", @"\");
                            }
                            ImageViewer.ShowImage(_conversation.ClientID, _conversation.ClientName, e.Url, _conversation.AppID, _conversation.ClientHeadImgUrl);
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Record();
                    }
                }

                if (e.Url.EndsWith(".voice"))
                {
                    // Voice: clicking the playing item stops it; clicking another item stops the
                    // current one before starting the new one.
                    string keyTemp = e.Url.Replace("about:blank", "");
                    if (!string.IsNullOrEmpty(PlayingMediaKey))
                    {
                        if (PlayingMediaKey == e.Url.Replace("about:blank", ""))
                        {
                            StopPlay(keyTemp);//停止当前的语音播放
                        }
                        else
                        {
                            StopPlay(PlayingMediaKey);//停止上一次的语音播放
                            StartPlay(keyTemp);//开始一段新的语音，由于此操作容易冲突所以先停止上次的播放，再开始播放新的语音
                        }
                    }
                    else
                    {
                        StartPlay(keyTemp);
                    }
                }

                if (e.Url.EndsWith(".video"))
                {
                    string keyTemp = e.Url.Replace("about:blank", "");
                    // Video always stops whatever is playing, then starts the clicked item.
                    if (!string.IsNullOrEmpty(PlayingMediaKey))
                    {
                        StopPlay(PlayingMediaKey);
                        StartPlay(keyTemp);
                    }
                    else
                    {
                        StartPlay(keyTemp);
                    }
                }
                if (e.Url.EndsWith(".location"))
                {
                    string keyTemp = e.Url.Replace("about:blank", "").Replace("about:", "");
                    ShowMap(keyTemp);
                }

                if (e.Url.EndsWith(".qrcode"))
                {
                    // "about:abc.perpetual.qrcode" gives id "abc" with the perpetual flag true;
                    // without ".perpetual", the flag is false.
                    string id = e.Url.Replace("about:blank", "").Replace("about:", "").Replace(".qrcode", "").Replace(".perpetual", "");
                    ShowQRCodeDetail(id, e.Url.Contains(".perpetual"));
                }

                // History: earlier content is prepended and stored as the conversation's content
                // together with the current view, and images are fetched again, but only if the
                // same conversation is still bound.
                if (e.Url.EndsWith(".history"))
                {
                    Task.DoAsyncTask((obj) =>
                        {
                            Conversation c = obj as Conversation;
                            string htmlToShow = c.GetPreviousConversationContent();
                            if (c == _conversation)
                            {
                                Task.RunOnControlThread(this, () =>
                                    {
                                        Web_ChatContent.Document.InvokeScript("displayCont");
                                        _conversation.Content = htmlToShow + Web_ChatContent.HtmlContent;
                                        Web_ChatContent.AppendToTop(htmlToShow + Web_ChatContent.HtmlContent);
                                        tryGetChatImages();
                                    });
                            }
                        }, _conversation, null);

                }
                // Web links open in the default handler through Process.Start.
                if (e.Url.StartsWith("http://") || e.Url.StartsWith("https://"))
                {
                    Process.Start(e.Url);
                }


            }
        }

        private void ShowMap(string key)
        {
            MapViewer.Create(key);
        }

        /// <summary>
        /// Voice: shows the loading image, finds the message by ID (the key without ".voice"),
        /// downloads it in the background, then plays it and shows the stop icon with its timer. If
        /// no message matches, it returns with the loading image showing and the key unset.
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
                object[] paras = new object[] { key.Replace(".voice", ""), path, null, null };
                Task.RunOnControlThread(this, () => { Web_ChatContent.Document.InvokeScript("setImgSrcStatic", paras); });

                WeiXinHistoryMessageInFo msgInfo = _conversation.GetMessageByID(key.Replace(".voice", ""));
                if (msgInfo == null)
                {
                    return;
                }
                VoiceMessageRecord voiceInfo = msgInfo.Content.ToEntity<VoiceMessageRecord>();
                string downloadKey = voiceInfo.VoiceID;
                Task.DoAsyncTask(() =>
                    {
                        string pathplay = AppDomain.CurrentDomain.BaseDirectory + "img\\stop.png";
                        object[] paras1 = new object[] { key.Replace(".voice", ""), pathplay, key.Replace(".voice", "") + "Text", true };
                        string voicePath = DownloadManager.GetVoiceByKey(_conversation.AppID, _conversation.ClientID, downloadKey);
                        Task.RunOnControlThread(this, () => { PlayerForm.Play(voicePath, key, false); Web_ChatContent.Document.InvokeScript("setTimeFun", paras1); });
                    });
                // Set before the download finishes, so a second click can stop the item early.
                PlayingMediaKey = key;
            }

            // Video: opens the waiting window, then takes the download key from the received or
            // the sent content model according to the message's direction.
            if (key.EndsWith(".video"))
            {
                PlayerForm.ShowVideoWaiting(key, string.Format("来自[{0}]的视频", _conversation.ClientName));

                WeiXinHistoryMessageInFo msgInfo = _conversation.GetMessageByID(key.Replace(".video", ""));
                if (msgInfo == null)
                {
                    return;
                }
                string downloadKey = string.Empty;
                if (msgInfo.ActionType == ActionTypeOption.ReceiveMessage)
                {
                    ReceiveVideoMessageRecordModel receiveInfo = msgInfo.Content.ToEntity<ReceiveVideoMessageRecordModel>();
                    downloadKey = receiveInfo.VideoID;
                }
                else
                {
                    VideoMessageTemplateModel templateInfo = msgInfo.Content.ToEntity<VideoMessageTemplateModel>();
                    downloadKey = templateInfo.VideoID;
                }
                Task.DoAsyncTask(() =>
                    {
                        string videoPath = DownloadManager.GetVideoByKey(_conversation.AppID, this._conversation.ClientID, downloadKey);

                        Task.RunOnControlThread(this, () => { PlayerForm.Play(videoPath, key, true); });
                    });
                PlayingMediaKey = key;
            }
        }

        /// <summary>
        /// The key only chooses the voice or video branch; the icon reset and Stop both act on
        /// PlayingMediaKey, which is then cleared.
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
                object[] paras = new object[] { PlayingMediaKey.Replace(".voice", ""), path, PlayingMediaKey.Replace(".voice", "") + "Text", false };
                Task.RunOnControlThread(this, () => Web_ChatContent.Document.InvokeScript("setTimeFun", paras));
                PlayerForm.Stop(PlayingMediaKey);
                PlayingMediaKey = string.Empty;
            }

            if (key.EndsWith(".video"))
            {
                PlayerForm.Stop(PlayingMediaKey);
                PlayingMediaKey = string.Empty;
            }
        }


        /// <summary>
        /// A cached entry opens the detail dialog at once. Otherwise it fetches in the background:
        /// an OK result is decoded, cached under "AppID|id" and shown; any other result opens the
        /// creation form with the perpetual flag.
        /// </summary>
        void ShowQRCodeDetail(string qrCodeID, bool isPerpetual)
        {
            string key = _conversation.AppID + "|" + qrCodeID;
            QrcodeInFo qrinfo = CacheContainerManage.GetCache<QrcodeInFo>(key);
            if (qrinfo != null)
            {
                QRCodeDetailForm detailform = new QRCodeDetailForm(qrCodeID, _conversation.AppID);
                detailform.ShowDialog(this);
                return;
            }

            Task.DoAsyncTask(() =>
            {
                RequestResultParam result = WeiXinServiceProxy.Instance.Post("/API/QrcodeDataAPI/Find", qrCodeID, _conversation.AppID);
                if (result.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    qrinfo = new QrcodeInFo();
                    qrinfo.ToDecode<QrcodeInFo>(result.Result);
                    CacheContainerManage.InitCache<QrcodeInFo>(key, qrinfo);

                    Task.RunOnControlThread(this, () =>
                    {
                        QRCodeDetailForm detailform = new QRCodeDetailForm(qrCodeID, _conversation.AppID);
                        detailform.ShowDialog(this);
                    });
                    return;
                }
                //获取不到创建新的
                Task.RunOnControlThread(this, () =>
                {
                    QRCodeCreatForm creatform = new QRCodeCreatForm(this._conversation.AppID, qrCodeID, isPerpetual);
                    creatform.ShowDialog(this);
                });
            });


        }

        void ShellBllGlobal_UserLogOff(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Looks up a shortcut by the editor's raw text. A match replaces the editor's content with
        /// the converted reply; no match leaves the text as typed.
        /// </summary>
        void MsgEditer_HotCodeFitted(object sender, EventArgs e)
        {
            ShortcutReplyInFo reply = ShortCutReplyManager.GetReplyWithCode(MsgEditer.OriginalText);
            if (reply != null)
            {
                MsgEditer.HtmlText = ConvertWeiXinMessage.ReplaceWXSymbol(reply.Content);
                MsgEditer.SetInputFocus();
            }

        }

        /// <summary>
        /// Copy clears the clipboard before setting the reply text. Input and Send act only while
        /// Btn_SendMsg is visible, that is, when setInputZone allowed sending.
        /// </summary>
        void _replyForm_ReplyOptionEvent(object sender, ReplyOptionEventArgs e)
        {
            switch (e.Option)
            {
                case ReplyOption.None:
                    break;
                case ReplyOption.Copy:
                    Clipboard.Clear();
                    Clipboard.SetText(e.ReplyInfo.Content);
                    break;
                case ReplyOption.Input:
                    if (this.Btn_SendMsg.Visible)
                    {
                        MsgEditer.HtmlText = ConvertWeiXinMessage.ReplaceWXSymbol(e.ReplyInfo.Content);
                        MsgEditer.SetInputFocus();
                    }
                    break;
                case ReplyOption.Send:
                    if (this.Btn_SendMsg.Visible)
                    {
                        // The converted reply is echoed and the raw content is sent, with the
                        // teamwork and show-name flags false.
                        string reaplacedHtml = ConvertWeiXinMessage.ReplaceWXSymbol(e.ReplyInfo.Content);
                        this.Web_ChatContent.HtmlContent += MsgHtmlConverter.ConvertText(reaplacedHtml, ShellBllGlobal.User.UserName, DateTime.Now.ToString("HH:mm:ss"), ShellBllGlobal.GetUserSetting().IsNewView);
                        Task.DoAsyncTask(() =>
                        {
                            string result = _conversation.SendMsg(e.ReplyInfo.Content, false, false);
                            if (!string.IsNullOrEmpty(result) && !result.Contains("成功"))
                            {
                                DZMessageBox.Show("消息发送失败:" + result, "", MessageBoxButtons.OK, false);
                            }
                        });
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
