/*
 * Shows a visitor's pending invitation tasks as a top-down list of cards inside a scroller, with
 * one shared detail view that is moved to sit directly under whichever card is open. Either
 * SetData overload first stores the visitor, the account config and the last-contact time. The ID
 * overload also loads the tasks and redraws, while the object overload only stores them, so
 * ShowTasks must follow it before setUI can read _tasks. setUI rebuilds every card and decides
 * whether the new-invitation button is enabled, using CanInvent, CanInventCheckUser and the
 * subscription flag. After a new invitation is saved, ShowTasks reloads the list and redraws.
 */
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public partial class InventTaskViewForClient : UserControl
    {
        /// <summary>
        /// Card whose detail view is currently shown below it; null when every card is collapsed.
        /// </summary>
        private InventTaskCardMini OpenCard;
        private MineTec.WeiXinModel.ClientModel.WeiXinClientInFo _clientInfo;
        private WeiXinMPConfigInFo _appInfo;
        private List<AutoInviteGuestTaskInFo> _tasks;
        /// <summary>
        /// Last contact time, used both for the 48-hour window in CanInvent and as the reference
        /// time handed to each card and to the detail view.
        /// </summary>
        private DateTime _lastTime;
        public InventTaskViewForClient()
        {
            InitializeComponent();
            // The panel grows with its cards while its width stays at the scroller's, so the
            // scroller receives one tall content control to scroll.
            Fpan_List.FlowDirection = FlowDirection.TopDown;
            Fpan_List.Width = DZScroll.Width;
            Fpan_List.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Fpan_List.AutoSize = true;
            DZScroll.Content = Fpan_List;
            Btn_New.Click+=Btn_New_Click;
        }

        public void Btn_New_Click(object sender, EventArgs e)
        {
            if (_clientInfo == null || _appInfo == null)
            {
                return;
            }
            InventClientForm frm = new InventClientForm(_lastTime,
                                        string.Format("访客邀请: {0}", _clientInfo.Remark),
                                        _appInfo.AppID, 
                                        _clientInfo.OpenID, 
                                        _clientInfo.Remark, 
                                        _clientInfo.LastUserID, 
                                        _clientInfo.LastUserName,
                                        true,
                                        -1,true);
            // The task is created only if the dialog returns OK, the account has an app ID and the
            // dialog reports IsOrderInvent; the list is then reloaded so the new task shows as a
            // card.
            if (frm.ShowDialog(this) == DialogResult.OK
                &&_clientInfo!=null
                &&!string.IsNullOrEmpty(_appInfo.AppID)
                && frm.IsOrderInvent)
            {
                ConversationCenter.Instance.CreatInventTask(frm.Task);
                ShowTasks();
            }
        }

        public void SetData(string clientID, string appID,bool isFromSession = false)
        {
            _clientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(clientID, appID,false);
            _appInfo = WeiXinInfoManager.CreateInstance().GetWeixinInfo(appID);
            _tasks = ConversationCenter.Instance.GetClientInventTasks(clientID);

            // Coming from a live session counts the contact as now, which keeps CanInvent inside
            // its 48-hour window.
            if (isFromSession)
            {
                _lastTime = DateTime.Now;
            }
            else
            {
                _lastTime = _clientInfo.LastReceiveTime;
            }


            // Unlike the other overload, this one has already fetched the tasks and redraws
            // straight away.
            Task.RunOnControlThread(this, () => setUI());        
        }
        public void SetData(MineTec.WeiXinModel.ClientModel.WeiXinClientInFo clientInfo, WeiXinMPConfigInFo appInfo, bool isFromSession = false)
        {
            _clientInfo = clientInfo;
            _appInfo = appInfo;

            if (isFromSession)
            {
                _lastTime = DateTime.Now;
                return;
            }

            _lastTime = _clientInfo.LastReceiveTime;
        }

        public void ShowTasks()
        {
            // The fetch by the visitor's OpenID is handed to Task.DoAsyncTask along with this
            // control and a loading text, and the redraw is then sent through RunOnControlThread
            // because it rebuilds child controls.
            Task.DoAsyncTask(() =>
             {
                 _tasks=ConversationCenter.Instance.GetClientInventTasks(_clientInfo.OpenID);
                 Task.RunOnControlThread(this, () => setUI());
             },this,"   加载中，请稍候...");
        }

        private void setUI()
        {
            this.SuspendLayout();

            // The shared detail view is taken out first so that it is neither disposed nor cast as
            // a card in the loop below; every remaining child is then an InventTaskCardMini.
            Fpan_List.Controls.Remove(_inventTaskContentView);

            // Disposing a control removes it from its parent's collection, so the cards are copied
            // to an array first rather than disposed while that collection is being walked.
            Control[] oldCards = new Control[Fpan_List.Controls.Count];
            Fpan_List.Controls.CopyTo(oldCards, 0);
            foreach (var item in oldCards)
            {
                (item as InventTaskCardMini).Dispose();
            }
            Fpan_List.Controls.Clear();

            Lab_NoResult.Visible = (_tasks.Count == 0);

            // The button is enabled only when all three hold: the last contact is recent enough or
            // permitted, the current agent may talk to this visitor, and the visitor is
            // subscribed.
            if (CanInvent()&&CanInventCheckUser()&&_clientInfo.SubscribeStatus)
            {
                Btn_New.Enabled = true;
                Btn_New.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a8ff");
            }
            else
            {
                Btn_New.Enabled = false;
                Btn_New.BackColor = System.Drawing.Color.Gray;
            }
            foreach (var item in _tasks)
            {
                // Cards start collapsed; a width of 248 plus the 10-pixel left margin fits within
                // the 268-pixel scroller.
                InventTaskCardMini taskCard = new InventTaskCardMini(item, _lastTime);
                taskCard.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
                taskCard.IsOpen = false;
                taskCard.Width = 248;
                taskCard.Btn_Open.Click += Btn_Open_Click;
                Fpan_List.Controls.Add(taskCard);
            }

            this.ResumeLayout();
        }
        void Btn_Open_Click(object sender, EventArgs e)
        {
            // The open button sits two levels below its card, so the card is found as the sender's
            // grandparent.
            InventTaskCardMini taskCard = (sender as Control).Parent.Parent as InventTaskCardMini;
            // Removing the detail view first keeps the card index below correct, and it leaves the
            // view hidden when the card was just closed.
            Fpan_List.Controls.Remove(_inventTaskContentView);
            if (taskCard.IsOpen == true)
             {
                 // Only one card stays open: the previously open card is closed before this one
                 // takes the detail view.
                 if (OpenCard != null)
                 {
                     OpenCard.IsOpen = false;
                 }

                 _inventTaskContentView.Update(taskCard.TaskInfo, taskCard.LastTime);
                 // With cards A, B and C at 0, 1 and 2, opening B gives index 1, and the view is
                 // moved to 2, giving A, B, view, C.
                 int index = Fpan_List.Controls.IndexOf(taskCard);
                 if (!Fpan_List.Controls.Contains(_inventTaskContentView))
                 {
                     _inventTaskContentView.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
                     Fpan_List.Controls.Add(_inventTaskContentView);
                 }
                 Fpan_List.Controls.SetChildIndex(_inventTaskContentView, index + 1);
                 OpenCard = taskCard;
             }
             else
             {
                 OpenCard = null;
             }
        }
        /// <summary>
        /// 是否可以发起邀请
        /// </summary>
        /// <returns></returns>
        public bool CanInvent()
        {
            // The first two branches allow an invitation only within 48 hours of the last contact:
            // 47.5 hours ago passes and 50 hours ago fails. Account types matching no branch
            // always return false.
            if (_appInfo.WeiXinMPType == WeiXinMPConfigTypeOption.ServeCertified)
            {
                return (DateTime.Now - _lastTime).TotalHours < 48;
            }
            else if (_appInfo.WeiXinMPType == WeiXinMPConfigTypeOption.Serve || _appInfo.WeiXinMPType == WeiXinMPConfigTypeOption.SubscribeCertified)
            {
                return (DateTime.Now - _lastTime).TotalHours < 48;
            }
            else if (_appInfo.WeiXinMPType == WeiXinMPConfigTypeOption.QQ || _appInfo.WeiXinMPType == WeiXinMPConfigTypeOption.QQ)
            {
                // For the QQ types, contact older than 48 hours still allows an invitation if the
                // agent holds the invite function permission.
                if ((DateTime.Now - _lastTime).TotalHours < 48)
                {
                    return true;
                }
                return AuthMange.CheckAuthFuncCode(FuncCodeRefer.KF0002);              
            }

            return false;
        }

        public bool CanInventCheckUser()
        {
            // A visitor that no agent has served yet may be invited only by agents with public
            // chat permission.
            if (string.IsNullOrEmpty(_clientInfo.LastUserID))
            {
                return AuthMange.CanChatPublic();
            }
            else if (ShellBllGlobal.User.UserID == _clientInfo.LastUserID || _clientInfo.LastUserID.Contains(ShellBllGlobal.User.UserID) )
            {
                // Reached when the current agent's ID equals the visitor's last agent ID or
                // appears within it.
                return true;
            }else if (AuthMange.CanChatFriends() && UserManager.Instance.IsMyFriend(_clientInfo.LastUserID))
            {
                // Otherwise a friend of the last agent may invite, but only when friend chat is
                // allowed.
                return true;
            }

            return false;
        }
        public void SetDataold(List<AutoInviteGuestTaskInFo> tasks, DateTime lastTime,bool canNewTask,bool isSubscribed = true)
        {
            // Builds cards from a supplied list and flag without reading the stored visitor; these
            // cards get a bottom margin and no open-button handler, so they never show the detail
            // view.
            Fpan_List.Controls.Remove(_inventTaskContentView);
            while (Fpan_List.Controls.Count > 0)
            {
                Fpan_List.Controls[0].Dispose();
            }
            Fpan_List.Controls.Clear();

            Lab_NoResult.Visible = (tasks.Count == 0);
            if (!isSubscribed || !canNewTask)
            {
                Btn_New.Enabled = false;
                Btn_New.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
                Btn_New.Enabled = true;
                Btn_New.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a8ff");
            }
            foreach (var item in tasks)
            {
                InventTaskCardMini taskCard = new InventTaskCardMini(item, lastTime);
                taskCard.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
                taskCard.IsOpen = false;
                taskCard.Width = 248;
                Fpan_List.Controls.Add(taskCard);
            }
        }
    }
}
