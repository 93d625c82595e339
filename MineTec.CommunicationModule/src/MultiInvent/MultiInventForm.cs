/*
 * Builds a dialog for sending one invitation message to many WeChat visitors at once, given a map
 * of client keys to app IDs. On load, a background task fetches each visitor, rates whether they
 * can be invited, and sorts the list. It then fills the invitable list and builds a separate view
 * for the rest on the UI thread. Two tab buttons switch between those views. OK hands the
 * invitable visitors and the edited message to MultiInventSendForm. The shared _clientInfos list
 * is filled off the UI thread and read only after that task has finished adding to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationBLL.Manage;
using MineTec.WeiXinModel.ClientModel;
using MineTec.ShellBLL;
using MineTec.CompanyModel.ParamModel;
using MineTec.CommunicationBLL.Model;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule.MultiInvent
{
    public partial class MultiInventForm : DZFormNew
    {
        /// <summary>
        /// Filled by Init on a background task; each entry carries its rating in SubscribeBroadcast
        /// (true means invitable), its status text in Province, its app name in UnionID and its app
        /// ID in City.
        /// </summary>
        List<WeiXinClientInFo> _clientInfos = new List<WeiXinClientInFo>();
        /// <summary>
        /// Each key is passed with its value to GetClientWeiXinInfo, and the value is also used as
        /// the app ID for every lookup.
        /// </summary>
        Dictionary<string, string> _clietIDDic;
        /// <summary>
        /// Vertical auto-sizing stack of DataLine rows for invitable visitors, hosted as the
        /// scroller content.
        /// </summary>
        FlowLayoutPanel fpan = new FlowLayoutPanel();
        CanNotInventView _canNotInventView;
        public MultiInventForm(Dictionary<string, string> clietIDDic)
        {
            _clietIDDic = clietIDDic;
            InitializeComponent();
            // Runs after InitializeComponent so these settings replace the designer values for
            // MsgContent, such as CanSendFile and IsSingleMaterial being false.
            MsgContent.SetBackColor("#e2e2e2", false);
            MsgContent.IsSmallAppMode = true;
            fpan.BackColor = ColorTranslator.FromHtml("#e1e1e1");
            fpan.AutoSize = true;
            fpan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fpan.FlowDirection = FlowDirection.TopDown;
            SC_List.Content = fpan;
            Btn_CanInvent.Click += new System.EventHandler(Btn_CanInvent_Click);
            Btn_CanNotInvent.Click += new System.EventHandler(Btn_CanNotInvent_Click);
            Btn_OK.Click += new EventHandler(Btn_OK_Click);
            Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
            Btn_ClientName.Click += Btn_ClientName_Click;
            this.Load += new System.EventHandler(MultiInventForm_Load);
            this.MsgContent.HideConversationSetting();
            MsgContent.CanSendFile = true;
            MsgContent.IsSingleMaterial = true;
        }

        private void Btn_ClientName_Click(object sender, EventArgs e)
        {
            // Inserts a placeholder token at the cursor rather than a real name, so each
            // recipient's name can be filled in later.
            MsgContent.InsertText("[访客名称]");
        }

        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        void Btn_OK_Click(object sender, EventArgs e)
        {
            // Checks run in order: the first failure shows a message and the dialog stays open.
            if (!MsgContent.HasContent)
            {
                DZMessageBox.Show("请输入邀请的内容", "", MessageBoxButtons.OK);
                return;
            }
            else if ( !_clientInfos.Exists(n => n.SubscribeBroadcast))
            {
                DZMessageBox.Show("没有可邀请的访客", "", MessageBoxButtons.OK);
                return;
            }
            Hide();
            Close();
            // Passes only visitors rated invitable, so forced-invite and other rejected visitors
            // are never sent.
            MultiInventSendForm frm = new MultiInventSendForm(_clientInfos.FindAll(n => n.SubscribeBroadcast), MsgContent.EditResult);
            frm.ShowDialog(this);
        }

        void Btn_CanNotInvent_Click(object sender, EventArgs e)
        {
            // Before loading finishes, _clientInfos may still be empty, so this message appears
            // and the view is not switched.
            if (!_clientInfos.Exists(n => !n.SubscribeBroadcast))
            {
                DZMessageBox.Show("没有不可邀请的访客", "", MessageBoxButtons.OK);
                return;
            }
            Btn_CanNotInvent.BackColor = this.Btn_CanInvent.FlatAppearance.BorderColor;
            Btn_CanNotInvent.ForeColor = Color.White;
            Btn_CanInvent.ForeColor = ColorTranslator.FromHtml("#666");
            Btn_CanInvent.BackColor = Color.Transparent;
            // Switches only when the invitable view is showing, so a repeated click changes only
            // the button colours.
            if (Pan_List.Visible)
            {
                Pan_List.Visible = false;
                Pan_Right.Visible = false;
                _canNotInventView.Visible = true;
            }
        }

        void Btn_CanInvent_Click(object sender, EventArgs e)
        {
            Btn_CanInvent.BackColor = this.Btn_CanInvent.FlatAppearance.BorderColor;
            Btn_CanInvent.ForeColor = Color.White;
            Btn_CanNotInvent.ForeColor = ColorTranslator.FromHtml("#666");
            Btn_CanNotInvent.BackColor = Color.Transparent;
            if (!Pan_List.Visible)
            {
                Pan_List.Visible = true;
                Pan_Right.Visible = true;
                if (_canNotInventView != null)
                    _canNotInventView.Visible = false;
            }
        }

        void MultiInventForm_Load(object sender, EventArgs e)
        {
            Init(_clietIDDic);
            // Called with null arguments to give the first tab its selected styling; Pan_List
            // starts visible, so no panels are toggled.
            Btn_CanInvent_Click(null, null);
        }

        public void Init(Dictionary<string, string> clientIDDic)
        {
            // Pan_Main and the text passed last are handed to DoAsyncTask along with the work to
            // run.
            ShellBLL.Task.DoAsyncTask(() =>
            {
                foreach (var item in clientIDDic)
                {
                    WeiXinClientInFo weiXinClientInFo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(item.Key, item.Value).MakeNewEntity();
                    // Visitors whose info cannot be converted are skipped and appear in neither
                    // list or count.
                    if (weiXinClientInFo == null)
                        continue;                   

                    weiXinClientInFo.UnionID = WeiXinInfoManager.CreateInstance().GetWeixinAppName(item.Value);
                    string city;
                    // The status text lands in Province and the app ID in City, and DataLine shows
                    // Province in its status column.
                    bool state = getInventState(weiXinClientInFo,item.Value,out city);
                    weiXinClientInFo.SubscribeBroadcast = state;
                    weiXinClientInFo.Province = city;
                    weiXinClientInFo.City = item.Value;
                    _clientInfos.Add(weiXinClientInFo);
                }
                // false sorts before true, so visitors marked for forced invitation move to the
                // end; List.Sort is not stable, so other visitors may be reordered.
                _clientInfos.Sort((x, y) =>
                    {
                        bool xForced = x.Province == "需要强制邀请";
                        bool yForced = y.Province == "需要强制邀请";
                        return xForced.CompareTo(yForced);
                    });
                // Controls are created here because they must be built on the UI thread, once the
                // whole list is ready.
                ShellBLL.Task.RunOnControlThread(this, delegate
                {
                    setCount(); 
                    List<WeiXinClientInFo> clientInfos1 = new List<WeiXinClientInFo>();
                    List<WeiXinClientInFo> clientInfos2 = new List<WeiXinClientInFo>();
                    foreach (var item in _clientInfos)
                    {
                        if (item.SubscribeBroadcast)
                        {
                            // Column offsets 0, 118 and 210 line up with the header labels at x =
                            // 1, 118 and 210; the width subtracts 5 from the scroller width.
                            DataLine line = new DataLine(new int[] { 0, 118, 210 }, new string[] { item.NickName, item.UnionID, item.Province }, SC_List.Width - 5);
                            line.Height = 23;
                            line.Margin = new Padding(0, 0, 0, 1);
                            fpan.Controls.Add(line);
                            clientInfos2.Add(item);
                        }
                        else
                        {
                            clientInfos1.Add(item);
                        }
                    }
                    setCanSendMaterial(clientInfos2);
                    initCanNotInventView(clientInfos1);
                });
            }, Pan_Main, "   加载中，请稍候...");
        }

        /// <summary>
        /// Sets the editor AppID only when every invitable visitor shares one app ID. Example: two
        /// visitors with City "a" set AppID to "a"; adding one with "b" leaves it at its designer
        /// value.
        /// </summary>
        private void setCanSendMaterial(List<WeiXinClientInFo> clientInfos)
        {
            if (clientInfos.Count > 0)
            {
                if (!clientInfos.Exists(n => n.City != clientInfos[0].City))
                {
                    MsgContent.AppID = clientInfos[0].City;
                }
            }
        }

        /// <summary>
        /// Placed at (10, 40) inside Pan_Main, over the area of Pan_List at (10, 35); it stays
        /// hidden until the second tab is chosen.
        /// </summary>
        void initCanNotInventView(List<WeiXinClientInFo> list)
        {
            _canNotInventView = new CanNotInventView(list); 
            _canNotInventView.Top = 40;
            _canNotInventView.Left = 10;
            _canNotInventView.Visible = false;
            this.Pan_Main.Controls.Add(_canNotInventView);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure sets stateStr and returns false. A
        /// visitor with an empty LastUserID also reaches the next check whenever it differs from
        /// the current user's ID. Example: a subscribed small-app visitor last heard from 50 hours
        /// ago fails the small-app 48-hour check, so they never get the forced-invite status. A
        /// subscribed regular visitor at 50 hours gets that status instead, which Init sorts last.
        /// </summary>
        bool getInventState(WeiXinClientInFo clientInfo,string appID,out string stateStr)
        {
            stateStr = "可直接邀请";

            WeiXinMPConfigInFo wxMpInInfo = WeiXinInfoManager.CreateInstance().GetWeixinInfo(appID);
            if (wxMpInInfo == null)
            {
                stateStr = "未知公众号无法邀请";
                return false;
            }
            if (string.IsNullOrEmpty(clientInfo.LastUserID))
            {
                if (!AuthMange.CanChatPublic())
                {
                    stateStr = "无权邀请公共访客";
                    return false;
                }
            }
            if (clientInfo.LastUserID != ShellBllGlobal.User.UserID)
            {
                if (!AuthMange.CanChatFriends())
                {
                    stateStr = "无权邀请其他客服访客";
                    return false;
                }
                else if (!UserManager.Instance.IsMyFriend(clientInfo.LastUserID))
                {
                    stateStr = "无法邀请好友列表之外的所属客服访客";
                    return false;
                }
            }
            
            if (CommunicationBLL.Manage.ConversationCenter.Instance.Conversations.Exists(n => n.ClientID == clientInfo.OpenID))
            {
                stateStr = "此访客已在会话中,无法邀请";
                return false;
            }
            if (wxMpInInfo.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
            {
                // Uses the local clock against LastReceiveTime; 48 hours or more counts as
                // expired.
                if ((DateTime.Now - clientInfo.LastReceiveTime).TotalHours >= 48)
                {
                    stateStr = "无法邀请超过48小时小程序访客";
                    return false;
                }
                else if (clientInfo.SendMessageTotal >= 5)
                {
                    stateStr = "无法邀请小程序访客,超出消息限制";
                    return false;
                }
            }
            if (clientInfo.SubscribeStatus)
            {
                if ((DateTime.Now - clientInfo.LastReceiveTime).TotalHours >= 48.0)
                {
                    stateStr = "需要强制邀请";
                    return false;
                }
            }
            else
            {
                stateStr = "访客取消关注";
                return false;
            }
            return true;
        }

        void setCount()
        {
            // Recomputed from the finished list: visitors not rated invitable make up the second
            // count.
            int canInventCount = _clientInfos.FindAll(n=>n.SubscribeBroadcast).Count;
            int canNotInventCount = _clientInfos.Count - canInventCount;
            Lab_State.Text = string.Format("共邀请 {0} 人", canInventCount);
            // Appends the counts to the designer text, such as "(3)" after the first tab's
            // caption.
            Btn_CanInvent.Text += string.Format("({0})", canInventCount);
            Btn_CanNotInvent.Text += string.Format("({0})", canNotInventCount);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件初始化

        #region IContainer
        IContainer components;//Required designer variable.
        BorderPanel Pan_Main;
        BorderPanel Pan1;
        DZButton Btn_CanInvent;
        BorderPanel Pan2;
        DZButton Btn_CanNotInvent;
        BorderPanel Pan_List;
        BorderPanel borderPanel1;
        DZLable dzLable1;
        DZLable dzLable2;
        DZLable dzLable3;
        DZScroller SC_List;
        DZLable Lab_State;
        DZLable dzLable4;
        DZButton Btn_Cancel;
        DZButton Btn_OK;
        MessageEditor MsgContent;
        Panel Pan_Right;
        DZLable dzLable6;
        DZImgButton Btn_ClientName;
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Lays out the left list panel at x = 10 and the message panel at x = 332 inside Pan_Main.
        /// The list header columns at x = 1, 118 and 210 set the offsets Init uses for each row.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiInventForm));
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pan_Right = new System.Windows.Forms.Panel();
            this.Btn_ClientName = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.dzLable6 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.MsgContent = new MineTec.CommunicationModule.Controls.MessageEditor();
            this.Pan_List = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_State = new Minetec.BaseUI.BaseControl.DZLable();
            this.SC_List = new Minetec.BaseUI.BaseControl.DZScroller();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_CanInvent = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_CanNotInvent = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Main.SuspendLayout();
            this.Pan_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_ClientName)).BeginInit();
            this.Pan_List.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.Pan1.SuspendLayout();
            this.Pan2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(605, 2);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(502, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(540, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(32, 17);
            this.Lab_Title.Text = "邀请";
            // 
            // Pan_Main
            // 
            this.Pan_Main.BackColor = System.Drawing.Color.White;
            this.Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Main.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this.Pan_Right);
            this.Pan_Main.Controls.Add(this.Pan_List);
            this.Pan_Main.Controls.Add(this.Pan1);
            this.Pan_Main.Controls.Add(this.Pan2);
            this.Pan_Main.Location = new System.Drawing.Point(0, 25);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Main.Size = new System.Drawing.Size(630, 405);
            this.Pan_Main.TabIndex = 5;
            // 
            // Pan_Right
            // 
            this.Pan_Right.Controls.Add(this.Btn_ClientName);
            this.Pan_Right.Controls.Add(this.dzLable6);
            this.Pan_Right.Controls.Add(this.Btn_Cancel);
            this.Pan_Right.Controls.Add(this.Btn_OK);
            this.Pan_Right.Controls.Add(this.dzLable4);
            this.Pan_Right.Controls.Add(this.MsgContent);
            this.Pan_Right.Location = new System.Drawing.Point(332, 1);
            this.Pan_Right.Name = "Pan_Right";
            this.Pan_Right.Size = new System.Drawing.Size(295, 401);
            this.Pan_Right.TabIndex = 46;
            // 
            // Btn_ClientName
            // 
            this.Btn_ClientName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_ClientName.BackgroundImage")));
            this.Btn_ClientName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_ClientName.Img_Disabled = null;
            this.Btn_ClientName.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_ClientName.Img_Normal")));
            this.Btn_ClientName.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_ClientName.Img_Over")));
            this.Btn_ClientName.Img_Selected = null;
            this.Btn_ClientName.IsMouseHover = false;
            this.Btn_ClientName.IsSelected = false;
            this.Btn_ClientName.Location = new System.Drawing.Point(61, 14);
            this.Btn_ClientName.Name = "Btn_ClientName";
            this.Btn_ClientName.Size = new System.Drawing.Size(60, 12);
            this.Btn_ClientName.TabIndex = 47;
            this.Btn_ClientName.TabStop = false;
            // 
            // dzLable6
            // 
            this.dzLable6.AutoSize = true;
            this.dzLable6.BorderColor = System.Drawing.Color.Empty;
            this.dzLable6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dzLable6.IsRight = false;
            this.dzLable6.Location = new System.Drawing.Point(3, 10);
            this.dzLable6.Name = "dzLable6";
            this.dzLable6.Size = new System.Drawing.Size(56, 17);
            this.dzLable6.TabIndex = 46;
            this.dzLable6.Text = "邀请内容";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(222, 373);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(70, 25);
            this.Btn_Cancel.TabIndex = 44;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(146, 373);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 43;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // dzLable4
            // 
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(3, 329);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(219, 36);
            this.dzLable4.TabIndex = 25;
            this.dzLable4.Text = "*您邀请的访客可能属于不同公众号,\r\n请先确认无误后再选择发送\r\n";
            // 
            // MsgContent
            // 
            this.MsgContent.AppID = null;
            this.MsgContent.ButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.MsgContent.CanSendFile = false;
            this.MsgContent.CellBtnMargin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MsgContent.ClientID = null;
            this.MsgContent.EnableCapture = true;
            this.MsgContent.HtmlText = "";
            this.MsgContent.IsShowTemplate = true;
            this.MsgContent.IsSingleMaterial = false;
            this.MsgContent.IsSmallAppMode = true;
            this.MsgContent.IsTeamwork = false;
            this.MsgContent.IsTemplateOnly = false;
            this.MsgContent.Location = new System.Drawing.Point(2, 5);
            this.MsgContent.Margin = new System.Windows.Forms.Padding(0);
            this.MsgContent.Name = "MsgContent";
            this.MsgContent.Size = new System.Drawing.Size(288, 324);
            this.MsgContent.TabIndex = 45;
            // 
            // Pan_List
            // 
            this.Pan_List.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_List.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_List.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_List.Controls.Add(this.Lab_State);
            this.Pan_List.Controls.Add(this.SC_List);
            this.Pan_List.Controls.Add(this.borderPanel1);
            this.Pan_List.Location = new System.Drawing.Point(10, 35);
            this.Pan_List.Name = "Pan_List";
            this.Pan_List.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_List.Size = new System.Drawing.Size(310, 330);
            this.Pan_List.TabIndex = 23;
            // 
            // Lab_State
            // 
            this.Lab_State.AutoEllipsis = true;
            this.Lab_State.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Lab_State.BorderColor = System.Drawing.Color.Empty;
            this.Lab_State.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_State.IsRight = false;
            this.Lab_State.Location = new System.Drawing.Point(1, 294);
            this.Lab_State.Name = "Lab_State";
            this.Lab_State.Size = new System.Drawing.Size(308, 34);
            this.Lab_State.TabIndex = 3;
            this.Lab_State.Text = "访客名称";
            this.Lab_State.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SC_List
            // 
            this.SC_List.BackColor = System.Drawing.Color.Transparent;
            this.SC_List.BackgroundColor = System.Drawing.Color.Empty;
            this.SC_List.BorderColor = System.Drawing.Color.Black;
            this.SC_List.Content = null;
            this.SC_List.Location = new System.Drawing.Point(1, 24);
            this.SC_List.Margin = new System.Windows.Forms.Padding(0);
            this.SC_List.Name = "SC_List";
            this.SC_List.Size = new System.Drawing.Size(308, 270);
            this.SC_List.TabIndex = 1;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.dzLable3);
            this.borderPanel1.Controls.Add(this.dzLable2);
            this.borderPanel1.Controls.Add(this.dzLable1);
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(310, 25);
            this.borderPanel1.TabIndex = 0;
            // 
            // dzLable3
            // 
            this.dzLable3.AutoEllipsis = true;
            this.dzLable3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(210, 1);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(99, 23);
            this.dzLable3.TabIndex = 2;
            this.dzLable3.Text = "访客状态";
            this.dzLable3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoEllipsis = true;
            this.dzLable2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.dzLable2.BorderColor = System.Drawing.Color.White;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(118, 1);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(91, 23);
            this.dzLable2.TabIndex = 1;
            this.dzLable2.Text = "公众号";
            this.dzLable2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoEllipsis = true;
            this.dzLable1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.dzLable1.BorderColor = System.Drawing.Color.White;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(1, 1);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(116, 23);
            this.dzLable1.TabIndex = 0;
            this.dzLable1.Text = "访客名称";
            this.dzLable1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Pan1
            // 
            this.Pan1.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Pan1.BorderThicknessString = "1, 1, 1, 1";
            this.Pan1.Controls.Add(this.Btn_CanInvent);
            this.Pan1.Location = new System.Drawing.Point(11, 5);
            this.Pan1.Name = "Pan1";
            this.Pan1.Padding = new System.Windows.Forms.Padding(1);
            this.Pan1.Size = new System.Drawing.Size(110, 25);
            this.Pan1.TabIndex = 21;
            // 
            // Btn_CanInvent
            // 
            this.Btn_CanInvent.BackColor = System.Drawing.Color.Transparent;
            this.Btn_CanInvent.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Btn_CanInvent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_CanInvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_CanInvent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_CanInvent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Btn_CanInvent.IsSelected = false;
            this.Btn_CanInvent.Location = new System.Drawing.Point(0, 0);
            this.Btn_CanInvent.MouseHoverBackground = null;
            this.Btn_CanInvent.MousePressedBackground = null;
            this.Btn_CanInvent.Name = "Btn_CanInvent";
            this.Btn_CanInvent.Size = new System.Drawing.Size(110, 25);
            this.Btn_CanInvent.TabIndex = 10;
            this.Btn_CanInvent.TabStop = false;
            this.Btn_CanInvent.Text = "可邀请访客";
            this.Btn_CanInvent.UseVisualStyleBackColor = false;
            // 
            // Pan2
            // 
            this.Pan2.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Pan2.BorderThicknessString = "1, 1, 1, 1";
            this.Pan2.Controls.Add(this.Btn_CanNotInvent);
            this.Pan2.Location = new System.Drawing.Point(120, 5);
            this.Pan2.Name = "Pan2";
            this.Pan2.Padding = new System.Windows.Forms.Padding(1);
            this.Pan2.Size = new System.Drawing.Size(110, 25);
            this.Pan2.TabIndex = 22;
            // 
            // Btn_CanNotInvent
            // 
            this.Btn_CanNotInvent.BackColor = System.Drawing.Color.Transparent;
            this.Btn_CanNotInvent.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Btn_CanNotInvent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_CanNotInvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_CanNotInvent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_CanNotInvent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Btn_CanNotInvent.IsSelected = false;
            this.Btn_CanNotInvent.Location = new System.Drawing.Point(0, 0);
            this.Btn_CanNotInvent.MouseHoverBackground = null;
            this.Btn_CanNotInvent.MousePressedBackground = null;
            this.Btn_CanNotInvent.Name = "Btn_CanNotInvent";
            this.Btn_CanNotInvent.Size = new System.Drawing.Size(110, 25);
            this.Btn_CanNotInvent.TabIndex = 9;
            this.Btn_CanNotInvent.TabStop = false;
            this.Btn_CanNotInvent.Text = "不可邀请访客";
            this.Btn_CanNotInvent.UseVisualStyleBackColor = false;
            // 
            // MultiInventForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(630, 430);
            this.Controls.Add(this.Pan_Main);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "邀请";
            this.Name = "MultiInventForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "邀请";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Pan_Main, 0);
            this.Pan_Main.ResumeLayout(false);
            this.Pan_Right.ResumeLayout(false);
            this.Pan_Right.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_ClientName)).EndInit();
            this.Pan_List.ResumeLayout(false);
            this.borderPanel1.ResumeLayout(false);
            this.Pan1.ResumeLayout(false);
            this.Pan2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
