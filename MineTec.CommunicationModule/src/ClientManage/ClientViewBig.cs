/*
 * Shows one follower's profile and visit statistics in a single panel, and saves agent edits back
 * to the platform through WeiXinInfoManager. Update is the entry point. It stores the client
 * record and app ID in fields, decides which fields are editable, fills the group and agent combo
 * boxes, then pushes every value to the controls. Each edit handler captures the control's value
 * on the UI thread and saves it through Task.DoAsyncTask. Only when the save succeeds does the
 * handler write the value into the shared _clientInfo. Up to three external-link buttons are set
 * up once, from the basic settings, when the control is constructed.
 */
using Minetec.BaseUI.BaseControl.Cmb;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.ShellBLL.Manager;
using MineTec.WeiXinModel.ClientModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using WeldeRio.Utility.ConvertEntity;
using MineTec.CompanyModel.ParamModel;
using System.Drawing;

using MineTec.CommunicationModule.Properties;
using System.IO;


namespace MineTec.CommunicationModule.ClientManage
{
    public partial class ClientViewBig : UserControl
    {
        /// <summary>
        /// The record currently shown. Every handler reads it and the successful saves mutate it in
        /// place, so it is null until Update has run.
        /// </summary>
        private WeiXinClientInFo _clientInfo;
        /// <summary>
        /// Tooltips for the tag labels built by CreatTag.
        /// </summary>
        private ToolTip _tagTooltip = new ToolTip();
        /// <summary>
        /// Tooltips for the three external-link buttons, holding each link's configured name.
        /// </summary>
        private ToolTip _linkTooltip=new ToolTip();

        /// <summary>
        /// A single detail popup created with the control and reused; hovering over CH only shows,
        /// moves and hides it.
        /// </summary>
        private ClientInfoExtandForm _clientInfoExtandForm = new ClientInfoExtandForm(true,true);
        /// <summary>
        /// Holds the canOperate argument of the last Update call, which is null when the edit state
        /// was worked out from the agent's rights.
        /// </summary>
        private bool? _canOperate;
        /// <summary>
        /// The edit state last applied by setEditState.
        /// </summary>
        private bool _hasSetUserRight;
        /// <summary>
        /// Holds 20 when any external link is configured and 0 otherwise, as returned by
        /// setOutlinkButton.
        /// </summary>
        private int outlinkBtnOffset;
        /// <summary>
        /// App ID of the account the follower belongs to. It is passed with OpenID to every save
        /// call and substituted for (appID) in link templates.
        /// </summary>
        private string _appID;
        public ClientViewBig()
        {
            InitializeComponent();

            // AutoSaved handlers are wired once here, not in Update, so each edit triggers exactly
            // one save however often the panel is refreshed.
            ATxb_Age.AutoSaved += new EventHandler(ATxb_Age_AutoSaved);
            ATxb_Name.AutoSaved += new EventHandler(ATxb_Name_AutoSaved);
            ATxb_Phone.AutoSaved += new EventHandler(ATxb_Phone_AutoSaved);
            ATxb_Remark.AutoSaved += new EventHandler(ATxb_Remark_AutoSaved);
            ATxb_WeiXin.AutoSaved += new EventHandler(ATxb_WeiXin_AutoSaved);
            Btn_Chat.Click += new EventHandler(Btn_Chat_Click);
            Btn_EditTag.Click += new EventHandler(Btn_EditTag_Click);

            CH.MouseHover += new EventHandler(CH_MouseHover);
            CH.MouseLeave += new EventHandler(CH_MouseLeave);

            Btn_Link1.Click += Btn_Link_Click;
            Btn_Link2.Click += Btn_Link_Click;
            Btn_Link3.Click += Btn_Link_Click;

            // Link buttons are configured from settings read at construction time, so later
            // changes to the settings appear only in a newly created panel.
            outlinkBtnOffset = setOutlinkButton();
        }

        /// <summary>
        /// Decodes a Base64 image string into an Image. Any failure, such as bad Base64 or data
        /// that is not an image, returns null, which leaves the button without a background image.
        /// </summary>
        private Image changeStringToImage(string pic)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(pic);
                MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
                ms.Write(bytes, 0, bytes.Length);
                return Image.FromStream(ms);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Maps configured out-links by their Index field onto the fixed buttons: index 0 goes to
        /// Btn_Link1, 1 to Btn_Link2 and 2 to Btn_Link3. Any other index is ignored. A button whose
        /// index is absent keeps the hidden state set by the designer.
        /// </summary>
        private int setOutlinkButton()
        {
           int outlinkBtnOffset=0;
            int btnOffset = 0;
            List<OutLinkInfo> infos = BasicSettingManager.GetBasicSetting().OutLinkInfos;
            if (infos != null && infos.Count > 0)
            {
                // The return value is 20 as soon as the list is non-empty, even if none of the
                // entries has index 0, 1 or 2.
                outlinkBtnOffset= 20;
                OutLinkInfo btn1 = infos.Find(n => n.Index == 0);
                if (btn1 != null)
                {
                    // The OutLinkInfo is stored in Tag so that the shared click handler can tell
                    // which link was pressed.
                    Btn_Link1.Tag = btn1;
                    _linkTooltip.SetToolTip(Btn_Link1, btn1.Name);
                    Btn_Link1.BackgroundImage = changeStringToImage(btn1.ImgData);
                    Btn_Link1.Visible = true;
                    // btnOffset stays 0 here, so the buttons keep their designer positions.
                    Btn_Link1.Left += btnOffset;
                }

                OutLinkInfo btn2 = infos.Find(n => n.Index == 1);
                if (btn2 != null)
                {
                    Btn_Link2.Tag = btn2;
                    _linkTooltip.SetToolTip(Btn_Link2, btn2.Name);
                    Btn_Link2.BackgroundImage = changeStringToImage(btn2.ImgData);
                    Btn_Link2.Visible = true;
                    Btn_Link2.Left += btnOffset;
                }

                OutLinkInfo btn3 = infos.Find(n => n.Index == 2);
                if (btn3 != null)
                {
                    Btn_Link3.Tag = btn3;
                    _linkTooltip.SetToolTip(Btn_Link3, btn3.Name);
                    Btn_Link3.BackgroundImage = changeStringToImage(btn3.ImgData);
                    Btn_Link3.Visible = true;
                    Btn_Link3.Left += btnOffset;
                }
            }
            else
            {
                // An empty or missing list hides all three buttons explicitly.
                Btn_Link1.Visible = false;
                Btn_Link2.Visible = false;
                Btn_Link3.Visible = false;
            }
            return outlinkBtnOffset;

        }

        /// <summary>
        /// Shared by all three link buttons. It reads the OutLinkInfo from the sender's Tag, checks
        /// the template and client data, fills in the placeholders and opens the result with the
        /// shell.
        /// </summary>
        private void Btn_Link_Click(object sender, EventArgs e)
        {
            DZButton button = sender as DZButton;
            if (button.Tag == null)
            {
                return;
            }

            OutLinkInfo link = button.Tag as OutLinkInfo;
            if(string.IsNullOrEmpty(link.LinkFormat))
                {
                DZMessageBox.Show("请先设置对外跳转的链接和参数");
                return;
            }


            // A placeholder is required to have data only when the template uses it. Phone and
            // chat ID are checked; (appID) and (openID) are not.
            if (link.LinkFormat.Contains("(phone)")&& string.IsNullOrEmpty(_clientInfo.Phone))
                {
                DZMessageBox.Show("此访客没有[电话号码]信息，无法进行外链跳转");
                return;
            }
            if (link.LinkFormat.Contains("(weixinID)")&& string.IsNullOrEmpty(_clientInfo.WeiXinCode))
            {
                DZMessageBox.Show("此访客没有[微信号]信息，无法进行外链跳转");
                return;
            }

            // Every occurrence of each placeholder is replaced. For example, with the template
            // "u?p=(phone)&a=(appID)", phone "12345" and app ID "A1", the result is
            // "u?p=12345&a=A1".
            string linkUrl = link.LinkFormat.Replace("(phone)", _clientInfo.Phone)
                .Replace("(appID)", _appID)
                .Replace("(openID)", _clientInfo.OpenID)
                .Replace("(weixinID)", _clientInfo.WeiXinCode);

            // Process.Start hands the string to the shell, which opens a URL in the default
            // handler. Any exception is reported to the agent together with the built string.
            try
            {
                System.Diagnostics.Process.Start(linkUrl);
            }
            catch
            {
                DZMessageBox.Show(string.Format("您配置的链接有误，请到系统设置中确认：{0}", linkUrl));
            }
        }

        //关闭详情界面
        void CH_MouseLeave(object sender, EventArgs e)
        {
            _clientInfoExtandForm.Hide();
        }

        //打开详情界面
        void CH_MouseHover(object sender, EventArgs e)
        {
            // Places the popup 250 px left of this control's screen top-left and 1 px above it, so
            // it sits beside the panel.
            Point location = this.PointToScreen(default(Point));
            _clientInfoExtandForm.Show();
            _clientInfoExtandForm.Location = new Point(location.X - 250, location.Y - 1);
            
        }

        void Btn_Chat_Click(object sender, EventArgs e)
        {
            // The chat window is requested by module command with a single argument, OpenID and
            // app ID joined by '#'.
            ModuleManager.Instance.SendCommand("CommunicationModule","OpenHistoryChatWindow",_clientInfo.OpenID + "#" + _appID, false);
        }

        /// <summary>
        /// Loads a client into the panel. It must be called before any handler can work, because
        /// the handlers read _clientInfo and _appID.
        /// </summary>
        public void Update(WeiXinClientInFo WeiXinClientInFo, string appid,bool? canOperate=null)
        {
            _clientInfo = WeiXinClientInFo;
            _appID = appid;
            // Edit rights are decided in this order. An explicit canOperate always wins. An
            // unassigned client follows CanChatPublic. The agent's own client is editable, and so
            // is a friend's client when CanChatFriends allows it. Anything else is read-only.
            if (canOperate!=null)
            {
                setEditState(canOperate.Value);
            }
            else if (string.IsNullOrEmpty(WeiXinClientInFo.LastUserID))
            {
                setEditState(AuthMange.CanChatPublic());
            }
            else if (WeiXinClientInFo.LastUserID == ShellBllGlobal.User.UserID)
            {
                setEditState(true);
            }
            else if (AuthMange.CanChatFriends() && UserManager.Instance.IsMyFriend(WeiXinClientInFo.LastUserID))
            {
                setEditState(true);
            }
            else
            {
                setEditState(false);
            }

            _canOperate = canOperate;
            // setValueToUI runs after setEditState, so its own rules for the phone box and the
            // agent combo box override the edit state set above.
            initWXGroup();
            setValueToUI();
            CH.Updata(_clientInfo, _appID);
            initUsers();

            _clientInfoExtandForm.Update(_clientInfo, _appID);

          
        }

        /// <summary>
        /// Binds the group list for this client and app to Cmb_Group, showing each group's Name.
        /// </summary>
        private void initWXGroup()
        {
            List<WeiXinGroupInFo> groups = WeiXinInfoManager.CreateInstance().GetWeixinGroup(_clientInfo.ClientID, _appID);
            Cmb_Group.DataSource = groups;
            Cmb_Group.DisplayMember = "Name";

            Cmb_Group.SelectedItemChanged += new EventHandler<ComboBoxItemClickedEventArgs>(Cmb_Group_SelectedItemChanged);
        }

        void Cmb_Group_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            else
            {
                // Group IDs are compared as strings with GroupID. Picking the group already
                // assigned does nothing.
                if (_clientInfo.GroupID != (e.Item as WeiXinGroupInFo).ID.ToString())
                {
                    // The local GroupID is changed before the save starts and is not restored if
                    // the save fails.
                    _clientInfo.GroupID = (e.Item as WeiXinGroupInFo).ID.ToString();

                    Task.DoAsyncTask(() =>
                    {
                        WeiXinInfoManager.CreateInstance().SetWeixinGroup(_clientInfo.OpenID, _appID, _clientInfo.GroupID);
                    }, null, "   加载中，请稍候...");

                }
            }
        }

        private void initUsers()
        {
            // The friend list is copied by an encode/decode round trip, so adding the current user
            // below changes only the copy and not ShellBllGlobal.UserFriendList.
            List<UserInFo> users = CloneObject(ShellBllGlobal.UserFriendList);
            users.Add(ShellBllGlobal.User);
            Cmb_Users.DataSource = users;

            Cmb_Users.DisplayMember = "UserName";

            // Update calls this for every client opened: the handler is subscribed once.
            Cmb_Users.SelectedItemChanged -= Cmb_Users_SelectedItemChanged;
            Cmb_Users.SelectedItemChanged += new EventHandler<ComboBoxItemClickedEventArgs>(Cmb_Users_SelectedItemChanged);
        }

        private List<UserInFo> CloneObject(List<UserInFo> users)
        {
            return users.ToEncode().ToDecode<List<UserInFo>>();

        }

        /// <summary>
        /// Reassigns the responsible agent. An item with an empty UserID is passed through as is,
        /// and picking the current agent does nothing.
        /// </summary>
        void Cmb_Users_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            string ID = (e.Item as UserInFo).UserID;
            string name = (e.Item as UserInFo).UserName;
            if (_clientInfo.LastUserID == ID)
            {
                return;
            }

            // For a real ID, the display name is taken from AllUserList rather than from the combo
            // item.
            if (!string.IsNullOrEmpty(ID))
            {
                name = ShellBllGlobal.AllUserList.Find(n => n.UserID == ID).UserName;
            }


            Task.DoAsyncTask((obj) =>
            {
                // SetWeixinLastUser returns an empty string on success. Otherwise the returned
                // text is shown to the agent as an error message.
                string result = WeiXinInfoManager.CreateInstance().SetWeixinLastUser(_clientInfo.OpenID, _appID, ID, name);
                if (!string.IsNullOrEmpty(result))
                {
                    Task.RunOnControlThread(this, () =>
                    {
                        DZMessageBox.Show(result, "修改所属客服失败");
                    });
                    return;
                }

                // The local owner fields change only after a successful save.
                _clientInfo.LastUserID = ID;
                _clientInfo.LastUserName = name;
                Task.RunOnControlThread(this, () =>
                {
                });

            }, _clientInfo, null, "   加载中，请稍候...");
        }

        /// <summary>
        /// Copies every field of _clientInfo into the controls and applies the display rules.
        /// Nothing happens when no client is loaded.
        /// </summary>
        private void setValueToUI()
        {
            if (_clientInfo != null)
            {
                string appname = WeiXinInfoManager.CreateInstance().GetAppNameById(_appID);
                string subscribekey = string.Empty;
                // With no subscribe-key remark, Lab_App shows a fixed default text after the app
                // name.
                if (string.IsNullOrEmpty(_clientInfo.SubscribeKeyRemark))
                {
                    subscribekey = "搜索关键字或蓝字关注";
                }
                else
                {
                    subscribekey = _clientInfo.SubscribeKeyRemark;
                }
                Lab_App.Text = string.Format("{0} / {1}", appname, subscribekey);
                Lab_Location.Text = _clientInfo.Address;

                ATxb_Name.Text = _clientInfo.Remark;
                ATxb_Phone.Text = _clientInfo.Phone;
                ATxb_WeiXin.Text = _clientInfo.WeiXinCode;
                ATxb_Age.Text = _clientInfo.Age.ToString();
                ATxb_Remark.Text = _clientInfo.Comment;

                Lab_LastTime.Text = _clientInfo.LastCallTime.ToString("yyyy/MM/dd HH:mm:ss");
                Lab_FirstTime.Text = _clientInfo.SubscribeTime.ToString("yyyy/MM/dd HH:mm:ss");
                Lab_LastMsgTime.Text = _clientInfo.LastReceiveTime.ToString("yyyy/MM/dd HH:mm:ss");
                // Each statistic is shown as a pair "first / second", matching the paired captions
                // set in the designer.
                Lab_VisitCount.Text = string.Format("{0} / {1}", _clientInfo.CallTotal, _clientInfo.ComeTotal);
                Lab_InventCount.Text = string.Format("{0} / {1}", _clientInfo.InviteTotal, _clientInfo.SuccessInviteTotal);
                Lab_MessageCount.Text = string.Format("{0} / {1}", _clientInfo.ReceiveMessageTotal, _clientInfo.SendMessageTotal);

                // The chat button works only for subscribed followers. An unsubscribed follower
                // gets a disabled red-orange button with different text.
                Btn_Chat.Enabled = _clientInfo.SubscribeStatus;
                Btn_Chat.BackColor = _clientInfo.SubscribeStatus == true ? ColorTranslator.FromHtml("#00a8ff") : ColorTranslator.FromHtml("#F16043");
                Btn_Chat.Text = _clientInfo.SubscribeStatus == true ? "发起会话" : "已取关";


                // Lab_Name auto-sizes, so its change in width moves the icons after it. For
                // example, if the width goes from 65 to 95, Pic_Sex and Pic_ContactTag move 30 px
                // right. The shift is measured against the previous text, so the icons follow
                // whichever name was shown last.
                int preWidth = Lab_Name.Width;
                Lab_Name.Text = _clientInfo.NickName;
                int offset = Lab_Name.Width - preWidth;
                Pic_Sex.Left += offset;
                Pic_ContactTag.Left += offset;
                // Any value other than "男" picks the female image. The box is then hidden unless
                // the value is exactly "男" or "女".
                Pic_Sex.Image = _clientInfo.Sex == "男" ? Resources.sex_male : Resources.sex_female;

                if (_clientInfo.Sex != "男" && _clientInfo.Sex != "女")
                {
                    Pic_Sex.Visible = false;
                }
                else
                {
                    Pic_Sex.Visible = true;
                }
                Pic_ContactTag.Image = getClientTagImage(_clientInfo,_appID);

                WeiXinMPConfigInFo appInfo = WeiXinInfoManager.CreateInstance().GetWeixinInfo(_appID);
                // The group box is shown only when canShowWeixinGroup allows it. Otherwise the
                // label, the combo box and its border panel are all hidden.
                if (canShowWeixinGroup(appInfo, _clientInfo))
                {
                    Cmb_Group.Parent.Visible = true;
                    Cmb_Group.Visible = true;
                    Lab_WeiXinGroup.Visible = true;
                    List<WeiXinGroupInFo> groups = WeiXinInfoManager.CreateInstance().GetWeixinGroup(_clientInfo.OpenID, _appID);
                    // Text shown: the matching group's name, "未知分组" when the ID matches no group,
                    // or "未分组" when no group is assigned.
                    if (!string.IsNullOrEmpty(_clientInfo.GroupID))
                    {

                        WeiXinGroupInFo group = groups.Find(n => n.ID.ToString() == _clientInfo.GroupID);
                        if (group != null)
                        {
                            Cmb_Group.Text = group.Name;
                        }
                        else
                        {
                            Cmb_Group.Text = "未知分组";
                        }
                    }
                    else
                    {
                        Cmb_Group.Text = "未分组";
                    }
                }
                else
                {
                    Cmb_Group.Visible = false;
                    Cmb_Group.Parent.Visible = false;
                    Lab_WeiXinGroup.Visible = false;
                }

                // With no owner, the combo box shows "设置". Otherwise it shows the live user name,
                // or the stored LastUserName when that user cannot be found.
                if (string.IsNullOrEmpty(_clientInfo.LastUserID))
                {
                    Cmb_Users.Text = "设置";
                }
                else
                {
                    UserInFo user = ShellBllGlobal.GetUserInfoByUserID(_clientInfo.LastUserID);
                    if (user != null)
                    {
                        Cmb_Users.Text = user.UserName;
                    }
                    else
                    {
                        Cmb_Users.Text = _clientInfo.LastUserName;
                    }
                }

                // An existing phone number is locked unless the agent owns the client or is an
                // admin. When the rule does not lock it, the box is enabled, even if setEditState
                // turned it off.
                if (!string.IsNullOrEmpty(_clientInfo.Phone) && _clientInfo.LastUserID != ShellBllGlobal.User.UserID && !ShellBllGlobal.IsAdmin())
                {
                    ATxb_Phone.Enabled = false;
                }
                else
                {
                    ATxb_Phone.Enabled = true;
                }
                // Only admins may reassign the agent. This overrides whatever setEditState set for
                // Cmb_Users.
                Cmb_Users.Enabled = ShellBllGlobal.IsAdmin();
                setFromClient();
                updateTag(_clientInfo.ClientTagID);
            }
        }

        /// <summary>
        /// Picks the status badge from the visitor type worked out by Conversation for this client
        /// and app. The current-session type and unknown enum values show no badge.
        /// </summary>
        private Image getClientTagImage(WeiXinClientInFo clientInfo, string appID)
        {
            Conversation conver = new Conversation(clientInfo, appID);
            switch (conver.VisitorType)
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
                    return  Resources.有效;
                case VisitorType.Invalid:
                    // Unsubscribed followers get one of two images depending on Block.
                    if (clientInfo.Block == false)
                    {
                        return Resources.未关注;
                    }
                    return Resources.取关;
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
        /// Turns all editable controls on or off together and records the state in
        /// _hasSetUserRight.
        /// </summary>
        private void setEditState(bool isEditEnable)
        {
            this._hasSetUserRight = isEditEnable;

            ATxb_WeiXin.Enabled = isEditEnable;
            ATxb_Remark.Enabled = isEditEnable;
          
            ATxb_Phone.Enabled = isEditEnable;

            ATxb_Age.Enabled = isEditEnable;
            ATxb_Name.Enabled = isEditEnable;

            Cmb_Users.Enabled = isEditEnable;
            Cmb_Group.Enabled = isEditEnable;

            Btn_EditTag.Enabled = isEditEnable;
        }

        /// <summary>
        /// When the client has a RelationOpenID, a load of that related client's info is started in
        /// the background.
        /// </summary>
        private void setFromClient()
        {
            if (!string.IsNullOrEmpty(_clientInfo.RelationOpenID))
            {

                Task.DoAsyncTask((obj) =>
                {
                    WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_clientInfo.RelationOpenID, _appID, false);
                }, _clientInfo, null, "   加载中，请稍候...");
            }
        }


        /// <summary>
        /// Groups are hidden when the app config is missing, when the app is of type 微店, or when
        /// the follower is not subscribed.
        /// </summary>
        private bool canShowWeixinGroup(WeiXinMPConfigInFo appInfo, WeiXinClientInFo clientInfo)
        {
            if (appInfo == null || appInfo.WeiXinMPType == WeiXinMPConfigTypeOption.Business)
            {
                return false;
            }
            if (clientInfo.SubscribeStatus == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the tag picker and saves the chosen tags. The panel updates only after the save
        /// succeeds.
        /// </summary>
        void Btn_EditTag_Click(object sender, EventArgs e)
        {
            if (_clientInfo == null)
            {
                return;
            }

            List<GuestTagGroupInFo> TagGroups = ConversationSettingManager.GetSessionTagGroupList();
            List<GuestTagInFo> Tags = ConversationSettingManager.GetSessionTagList();


            // The dialog starts from the client's current comma-joined tag IDs.
            TagSelectForm selectTagForm = new TagSelectForm(_clientInfo.ClientTagID);
            if (selectTagForm.ShowDialog(this) == DialogResult.OK)
            {
                Task.DoAsyncTask(() =>
                {
                    if (WeiXinInfoManager.CreateInstance().SetWeixinTagID(_clientInfo.OpenID, _appID, selectTagForm.SelectedTagList))
                    {
                        List<GuestTagInFo> newTags = selectTagForm.SelectedTagList;
                        // Tags are sorted by OrderIndex and their IDs joined with commas. For
                        // example, tag "3" with order 2 and tag "1" with order 1 give "1,3".
                        newTags.Sort((x, y) => { return x.OrderIndex == y.OrderIndex ? 0 : x.OrderIndex > y.OrderIndex ? 1 : -1; });
                        string tagids = string.Empty;
                        for (int i = 0; i < newTags.Count; i++)
                        {
                            if (i == 0)
                            {
                                tagids += (newTags[i].ID);
                            }
                            else
                            {
                                tagids += ("," + newTags[i].ID);
                            }
                        }
                        // The labels and ClientTagID are updated on the UI thread, keeping
                        // ClientTagID in the same form that updateTag(string) reads.
                        Task.RunOnControlThread(this, () =>
                        {
                            this.updateTag(newTags);
                            _clientInfo.ClientTagID = tagids;
                           
                        });
                    }
                    else
                    {
                        Task.RunOnControlThread(this, () => { DZMessageBox.Show("修改访客标签失败", "", MessageBoxButtons.OK); });
                    }
                }, null, "   加载中，请稍候...");
            }
        }

        /// <summary>
        /// Rebuilds the tag labels from a comma-joined ID string. It uses the full tag list sorted
        /// by OrderIndex, so labels appear in configured order whatever the order of the IDs.
        /// </summary>
        private void updateTag(string tagIDs)
        {
            // The old labels are disposed before the panel is cleared, because Clear alone only
            // removes them.
            foreach (Control c in FPan_Tags.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            FPan_Tags.Controls.Clear();
            FPan_Tags.Padding = new Padding(6, 4, 2, 0);
            if (string.IsNullOrEmpty(tagIDs))
            {
                return;
            }

            List<GuestTagInFo> Tags = ConversationSettingManager.GetSessionTagList();
            Tags.Sort((x, y) => { return x.OrderIndex == y.OrderIndex ? 0 : x.OrderIndex > y.OrderIndex ? 1 : -1; });
            int tagIDCount = 0;
            List<GuestTagGroupInFo> TagGroups = ConversationSettingManager.GetSessionTagGroupList();

            foreach (var item in Tags)
            {
                // A tag is shown when its ID is one of the comma-separated entries in tagIDs.
                if (tagIDs.Split(',').Contains(item.ID))
                {
                    Control c = CreatTag(item, TagGroups);
                    FPan_Tags.Controls.Add(c);
                    tagIDCount++;
                }
            }
        }

        /// <summary>
        /// Rebuilds the tag labels from tag objects, in the order given. The caller has already
        /// sorted them.
        /// </summary>
        private void updateTag(List<GuestTagInFo> SessionTags)
        {
            foreach (Control c in FPan_Tags.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            FPan_Tags.Controls.Clear();
            FPan_Tags.Padding = new Padding(6, 4, 2, 0);
            if (SessionTags == null || SessionTags.Count == 0)
            {
                return;
            }

            List<GuestTagGroupInFo> TagGroups = ConversationSettingManager.GetSessionTagGroupList();
            int quotientSum = 0;
            int tagCount = 0;
            foreach (var item in SessionTags)
            {
                Control c = CreatTag(item, TagGroups);
                FPan_Tags.Controls.Add(c);
                quotientSum += item.Quotient;
                tagCount++;
            }
        }

        /// <summary>
        /// Builds one label for a tag, with a colour bar taken from the tag's TagColor. The group
        /// whose ID equals the tag's GroupID supplies the first part of the text.
        /// </summary>
        private Control CreatTag(GuestTagInFo item, List<GuestTagGroupInFo> groups)
        {
            GuestTagGroupInFo group = groups.Find(n => n.ID == item.GroupID);
            DZSuperLable label = new DZSuperLable();
            label.AutoSize = true;
            label.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            label.ForeColor = ColorTranslator.FromHtml("#666");
            label.TagColor = ColorTranslator.FromHtml(item.TagColor);
            label.TagWidth = 16;
            label.IsShowTag = true;
            label.Margin = new Padding(2, 2, 2, 2);
            label.Padding = new Padding(5, 4, 2, 5);
            label.Font = new Font("微软雅黑", 9F);
            // Label text is "GroupTitle:TagTitle" (the tag title alone when its group is not in the
            // list), and the tooltip is "TagTitle:Remark".
            label.Text = group == null ? item.Title : string.Format("{0}:{1}", group.Title, item.Title);
            label.IsShowBorder = true;
            label.AutoSize = true;
            _tagTooltip.SetToolTip(label, item.Title + ":" + item.Remark);
            return label;
        }

        /// <summary>
        /// Saves the chat ID when the box auto-saves. Nothing is sent without a loaded client and
        /// an app ID.
        /// </summary>
        void ATxb_WeiXin_AutoSaved(object sender, EventArgs e)
        {
            if (_clientInfo != null && !string.IsNullOrEmpty(_appID))
            {
                // The text is read on the UI thread before the async call, so the value saved is
                // what the box held at that moment.
                string WeixinID = ATxb_WeiXin.Text;
                Task.DoAsyncTask((obj) =>
                {
                    if (WeiXinInfoManager.CreateInstance().SetWeixinID(_clientInfo.OpenID, WeixinID, _appID))
                    {
                        (obj as WeiXinClientInFo).WeiXinCode = WeixinID;
                    }
                }, _clientInfo, null, "   加载中，请稍候...");
            }
        }

        void ATxb_Remark_AutoSaved(object sender, EventArgs e)
        {
            if (_clientInfo != null && !string.IsNullOrEmpty(_appID))
            {
                string comment = ATxb_Remark.Text;
                Task.DoAsyncTask((obj) =>
                {
                    if (WeiXinInfoManager.CreateInstance().SetComment(_clientInfo.OpenID, comment, _appID))
                    {
                        (obj as WeiXinClientInFo).Comment = comment;
                    }
                }, _clientInfo, null, "   加载中，请稍候...");
            }
        }

        void ATxb_Phone_AutoSaved(object sender, EventArgs e)
        {
            if (_clientInfo != null && !string.IsNullOrEmpty(_appID))
            {
                string phone = ATxb_Phone.Text;
                // Because && binds tighter than ||, this saves when the text is non-empty and
                // passes checkPhone, or when it is empty and differs from the stored phone. So
                // clearing "12345" saves an empty phone, while an empty box on a client without a
                // phone goes to the error branch.
                if (!string.IsNullOrEmpty(phone) && checkPhone(phone) || string.IsNullOrEmpty(phone) && phone != _clientInfo.Phone)
                {
                    Task.DoAsyncTask((obj) =>
                    {
                        string result = WeiXinInfoManager.CreateInstance().SetPhone(_clientInfo.OpenID, phone, _appID);
                        if (string.IsNullOrEmpty(result))
                        {
                            (obj as WeiXinClientInFo).Phone = phone;
                        }
                        else
                        {
                            // SetPhone returns an empty string on success. An error string is
                            // split at '&': the part before it becomes the message box title and
                            // the part after it the message.
                            Task.RunOnControlThread(this, () => { DZMessageBox.Show(result.Split('&')[1], result.Split('&')[0]); });
                        }
                    }, _clientInfo, null, "   加载中，请稍候...");
                }
                else
                {
                    // On invalid input the box goes back to the stored phone, so the rejected text
                    // is not left on screen.
                    DZMessageBox.Show("请输入正确的电话号码");
                    ATxb_Phone.Text = _clientInfo.Phone;
                }
            }
        }

        void ATxb_Name_AutoSaved(object sender, EventArgs e)
        {
            if (_clientInfo != null && !string.IsNullOrEmpty(_appID))
            {
                string Remark = ATxb_Name.Text;
                Task.DoAsyncTask((obj) =>
                {
                    if (WeiXinInfoManager.CreateInstance().SetRemark(_clientInfo.OpenID, Remark, _appID))
                    {
                        (obj as WeiXinClientInFo).Remark = Remark;
                    }
                }, _clientInfo, null, "   加载中，请稍候...");
            }
        }

        /// <summary>
        /// Saves the age. The text is trimmed and must parse as an int between 0 and 120 inclusive,
        /// otherwise the box goes back to the stored age.
        /// </summary>
        void ATxb_Age_AutoSaved(object sender, EventArgs e)
        {
            int Age = 0;
            if (!int.TryParse(ATxb_Age.Text.Trim(), out Age))
            {
                DZMessageBox.Show("请输入正确的年龄");
                ATxb_Age.Text = _clientInfo.Age.ToString();
            }
            else if (Age < 0 || Age > 120 )
            {
                DZMessageBox.Show("请输入正确的年龄");
                ATxb_Age.Text = _clientInfo.Age.ToString();
            }
            else
            {
                if (_clientInfo != null && !string.IsNullOrEmpty(_appID))
                {
                    Task.DoAsyncTask((obj) =>
                    {
                        if (WeiXinInfoManager.CreateInstance().SetAge(_clientInfo.OpenID, Age, _appID))
                        {
                            (obj as WeiXinClientInFo).Age = Age;
                        }
                    }, _clientInfo, null, "   加载中，请稍候...");
                }
            }
        }

        /// <summary>
        /// Accepts a phone of at least 5 characters that contains no letters. Digits, spaces, '+'
        /// and '-' pass, so "12-34" is accepted while "1234" and "12a45" are rejected.
        /// </summary>
        bool checkPhone(string phone)
        {
            if (phone.Length < 5)
            {
                return false;
            }
            foreach (char c in phone.ToCharArray())
            {
                if (Char.IsLetter(c))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
