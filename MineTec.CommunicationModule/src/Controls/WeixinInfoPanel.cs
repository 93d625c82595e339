/*
 * Shows one follower of a public account and writes an agent's edits back through
 * WeiXinInfoManager. A host builds the panel with a manager, then calls Update with a client and
 * an appid. Update decides whether the edit area is enabled, stores the client and appid as shared
 * state, and has SetValueToUI fill every control, loading the head image in the background. The
 * auto-save, tag, group and owner handlers read that stored pair and send the change to the
 * manager. On success they copy the new value into the stored client, so later refreshes and
 * dialogs see it. Most handlers check that a client and appid are set, so nothing is saved before
 * the first Update.
 */
namespace MineTec.CommunicationModule.Controls
{
    using MineTec.CommunicationBLL.Manage;
    using MineTec.CompanyModel;
    using MineTec.CompanyModel.ParamModel;
    using MineTec.CompanyModel.SessionModel;
    using MineTec.ShellBLL;
    using MineTec.WeiXinModel.ClientModel;
    using Minetec.BaseUI.BaseControl;
    using Minetec.BaseUI.BaseForm;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class WeixinInfoPanel : UserControl
    {
        /// <summary>
        /// Service object passed in by the host; every read and write of follower data in this
        /// panel goes through it, except the head-shot download and the MP config lookup in
        /// SetValueToUI.
        /// </summary>
        private WeiXinInfoManager WeiXinInfoManager;
        /// <summary>
        /// The follower currently shown, replaced on each Update; handlers patch its fields after
        /// successful saves so the panel's copy matches what was sent.
        /// </summary>
        private WeiXinClientInFo weixinClientInfo;
        /// <summary>
        /// Account id paired with the follower's OpenID in every manager call; an empty value makes
        /// the save handlers do nothing.
        /// </summary>
        private string appid;
        /// <summary>
        /// Set only by Btn_Update_Click; it stays DateTime.MinValue until the first refresh, so the
        /// first invite always refreshes first.
        /// </summary>
        private DateTime lastUpdateTime;
        private Image img_Subscrib = global::MineTec.CommunicationModule.Properties.Resources.Btn_Subscrib;
        private Image img_UnSubscrib = global::MineTec.CommunicationModule.Properties.Resources.Btn_UnSubscrib;
        private IContainer components;
        protected Panel Pan_Pic;
        private DZLable Lab_Name;
        private DZLable Lab_SubscribeKeyRemark;
        private DZLable Lab_Address;
        private DZPictureBox Pic_Sex;
        private Panel Pan_PhotoButtom;
        private DZLable Lab_VisiteCount;
        private DZLable Lab_LastCallTime;
        private FlowLayoutPanel FPan_SessionTags;
        private Panel Pan_EditInfo;
        private DZLable dzLable8;
        private DZAutoSaveTxb ATxb_WeixinID;
        private DZLable dzLable20;
        private DZAutoSaveCombox ACmb_WeiXinGroup;
        private DZLable dzLable7;
        private DZAutoSaveTxb ATxb_Comment;
        private DZLable dzLable6;
        private DZAutoSaveTxb ATxb_Phone;
        private DZAutoSaveTxb ATxb_Remark;
        private DZLable dzLable16;
        private DZLable dzLable11;
        private Panel Pan_MidLoyer;
        private DZLable dzLable1;
        private DZLable dzLable2;
        private PictureBox Pic_Notice;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private DZLable dzLable3;
        private LinkLabel Btn_EditTag;
        private DZLable Lab_AppName;
        private DZLable dzLable4;
        private DZLable Lab_FirstSubTime;
        private Panel Btn_Update;
        private DZLable Lab_Q;
        private DZLable Lab_LastUser;
        protected DZImgButton Btn_SetLastUser;
        private LinkLabel Btn_ViewTag;
        /// <summary>
        /// One ToolTip shared by the address label and every tag label that UpdateTag creates.
        /// </summary>
        private ToolTip tooltip = new ToolTip();

        /// <summary>
        /// Wires the auto-save events of the editable fields to their save handlers. The group
        /// combo's AutoSaved goes to Cmb_Group_SelectionChangeCommitted, so a group change is saved
        /// the same way as the text boxes rather than through a ComboBox event.
        /// </summary>
        public WeixinInfoPanel(WeiXinInfoManager WeiXinInfoManager)
        {
            this.InitializeComponent();
            base.Load += new EventHandler(this.WeixinInfoPanel_Load);
            this.WeiXinInfoManager = WeiXinInfoManager;
            this.ATxb_Comment.AutoSaved += new EventHandler(this.CommentAutoSaved);
            this.ATxb_Remark.AutoSaved += new EventHandler(this.RemarkAutoSaved);
            this.ATxb_Phone.AutoSaved += new EventHandler(this.PhoneAutoSaved);
            this.ATxb_WeixinID.AutoSaved += new EventHandler(this.WeixinIDAutoSaved);
            this.ACmb_WeiXinGroup.AutoSaved += new EventHandler(this.Cmb_Group_SelectionChangeCommitted);
            this.Btn_SetLastUser.Click += new EventHandler(this.Btn_SetLastUser_Click);
            this.Btn_EditTag.Click += new EventHandler(this.Btntag_Click);
            this.Btn_EditTag.LinkColor = ColorTranslator.FromHtml("#00a9ff");
            this.Lab_Q.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            this.Btn_ViewTag.LinkColor = ColorTranslator.FromHtml("#00a9ff");
            this.Lab_Name.TextChanged += new EventHandler(this.Lab_Name_TextChanged);
            this.Btn_Update.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.Btn_Update;
            this.Btn_Update.MouseHover += new EventHandler(this.Btn_Update_MouseHover);
            this.Btn_Update.MouseLeave += new EventHandler(this.Btn_Update_MouseLeave);
            this.Btn_Update.Click += new EventHandler(this.Btn_Update_Click);
            this.Btn_ViewTag.Click += new EventHandler(this.Btn_ViewTag_Click);
        }

        /// <summary>
        /// Opens the read-only tag view for the stored comma-joined tag IDs; with no tags the click
        /// does nothing, which matches the empty link text UpdateTag leaves in that case.
        /// </summary>
        private void Btn_ViewTag_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.weixinClientInfo.ClientTagID))
            {
                new ViewSessionTagForm(this.weixinClientInfo.ClientTagID).ShowDialog(this);
            }
        }

        /// <summary>
        /// Mouse leave and mouse hover swap the refresh button's background between its normal and
        /// over images.
        /// </summary>
        private void Btn_Update_MouseLeave(object sender, EventArgs e)
        {
            this.Btn_Update.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.Btn_Update;
        }

        private void Btn_Update_MouseHover(object sender, EventArgs e)
        {
            this.Btn_Update.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.Btn_Update_Over;
        }

        /// <summary>
        /// Public so a host can wire its own invite button here. If the last refresh is over a
        /// minute old it reloads first, so the 48-hour test uses a fresh LastReceiveTime. For
        /// example, a last message 50 hours ago gives TotalHours 50 &gt;= 48, and the message box
        /// is shown instead of the form. Only an OK result with IsOrderInvent set hands the form's
        /// Task to ConversationCenter.
        /// </summary>
        public void Btn_Invent_Click(object sender, EventArgs e)
        {
            if ((DateTime.Now - this.lastUpdateTime).TotalMinutes > 1.0)
            {
                this.Btn_Update_Click(null, null);
            }
            DateTime time = DateTime.MinValue;
            time = this.weixinClientInfo.LastReceiveTime;
            if ((DateTime.Now - time).TotalHours >= 48.0)
            {
                DZMessageBox.Show("此访客已经超过48小时未通信,无法进行预约邀请");
            }
            else
            {
                InventClientForm form = new InventClientForm(time, string.Format("访客邀请: {0}", this.weixinClientInfo.NickName), this.appid, this.weixinClientInfo.OpenID, this.weixinClientInfo.Remark, this.weixinClientInfo.LastUserID, this.weixinClientInfo.LastUserName, true);
                if ((form.ShowDialog(this) == DialogResult.OK) && ((this.weixinClientInfo != null) && (!string.IsNullOrEmpty(this.appid) && form.IsOrderInvent)))
                {
                    ConversationCenter.Instance.CreatInventTask(form.Task);
                }
            }
        }

        private void Lab_Name_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the follower from the manager and redraws it. Passing the current
        /// Pan_EditInfo.Enabled as canOperate keeps the edit area's state, including a Lock,
        /// instead of recomputing permissions.
        /// </summary>
        private void Btn_Update_Click(object sender, EventArgs e)
        {
            WeiXinClientInFo client = this.WeiXinInfoManager.GetClientWeiXinInfo(this.weixinClientInfo.OpenID, this.appid, false);
            this.lastUpdateTime = DateTime.Now;
            this.Update(client, this.appid, new bool?(this.Pan_EditInfo.Enabled));
        }

        private void WeixinInfoPanel_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// canOperate, when given, wins outright. Otherwise editing is allowed when the follower
        /// has no owner and AuthMange.CanChatPublic allows it, or the current user is the owner, or
        /// the owner is the current user's friend and friend chats are allowed. Any other case
        /// disables it. The client and appid are stored before SetValueToUI because that method
        /// reads only the fields.
        /// </summary>
        public void Update(WeiXinClientInFo WeiXinClientInFo, string appid, bool? canOperate = new bool?())
        {
            if (canOperate.HasValue)
            {
                this.Pan_EditInfo.Enabled = canOperate.Value;
            }
            else if (string.IsNullOrEmpty(WeiXinClientInFo.LastUserID))
            {
                this.Pan_EditInfo.Enabled = AuthMange.CanChatPublic();
            }
            else if (WeiXinClientInFo.LastUserID == ShellBllGlobal.User.UserID)
            {
                this.Pan_EditInfo.Enabled = true;
            }
            else if (AuthMange.CanChatFriends() && UserManager.Instance.IsMyFriend(WeiXinClientInFo.LastUserID))
            {
                this.Pan_EditInfo.Enabled = true;
            }
            else
            {
                this.Pan_EditInfo.Enabled = false;
            }
            this.weixinClientInfo = WeiXinClientInFo;
            this.appid = appid;
            this.SetValueToUI();
        }

        /// <summary>
        /// Fills every control from the stored client and does nothing when no client is set. The
        /// avatar block runs only when GetWeixinInfo finds the account config. All other labels are
        /// filled regardless.
        /// </summary>
        private void SetValueToUI()
        {
            if (this.weixinClientInfo != null)
            {
                WeiXinClientInFo weixinClientInfo = this.weixinClientInfo;
                WeiXinMPConfigInFo mpInfo = WeiXinInfoManager.CreateInstance().GetWeixinInfo(this.appid);
                if (mpInfo != null)
                {
                    // When no local head shot exists, a default picture is shown at once, chosen
                    // by account type, while the real image downloads.
                    if (string.IsNullOrEmpty(DownloadManager.TryGetLocalHeadShot(this.appid, weixinClientInfo.OpenID, weixinClientInfo.HeadImgUrl, true)))
                    {
                        WeiXinMPConfigTypeOption weiXinMPType = mpInfo.WeiXinMPType;
                        if (weiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
                        {
                            this.Pan_Pic.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.DefaultPhoto_SmallApp;
                        }
                        else
                        {
                            this.Pan_Pic.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.DefaultPhoto;
                        }
                    }
                    // Download runs in the background with the client passed as state. The OpenID
                    // comparison drops the result when the panel has since been switched to
                    // another follower, so a slow download cannot overwrite the new one's photo. A
                    // failed download falls back to DefaultPhoto even for mini programs.
                    Task.DoAsyncTask(delegate (object obj) {
                        WeiXinClientInFo info = obj as WeiXinClientInFo;
                        string path = DownloadManager.GetClientHeadShot(this.appid, info.OpenID, info.HeadImgUrl, true);
                        if (info.OpenID == this.weixinClientInfo.OpenID)
                        {
                            if (!string.IsNullOrEmpty(path))
                            {
                                // Control updates are passed to RunOnControlThread rather than
                                // made directly inside the background delegate.
                                Task.RunOnControlThread(this, delegate {
                                    Image old = this.Pan_Pic.BackgroundImage;
                                    using (Image loaded = Image.FromFile(path))
                                    {
                                        this.Pan_Pic.BackgroundImage = new Bitmap(loaded);
                                    }
                                    if (old != null)
                                    {
                                        old.Dispose();
                                    }
                                });
                            }
                            else
                            {
                                Task.RunOnControlThread(this, delegate {
                                    this.Pan_Pic.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.DefaultPhoto;
                                });
                            }
                        }
                    }, this.weixinClientInfo, null, "   加载中，请稍候...");
                }
                this.Lab_Name.Text = weixinClientInfo.NickName;
                this.Lab_AppName.Text = this.WeiXinInfoManager.GetWeixinAppName(this.appid);
                // Any Sex value other than the exact male string, including empty, shows the woman
                // icon.
                if (weixinClientInfo.Sex == "男")
                {
                    this.Pic_Sex.Image = global::MineTec.CommunicationModule.Properties.Resources.man;
                }
                else
                {
                    this.Pic_Sex.Image = global::MineTec.CommunicationModule.Properties.Resources.woman;
                }
                List<WeiXinGroupInFo> weixinGroups = this.WeiXinInfoManager.GetWeixinGroup(this.weixinClientInfo.OpenID, this.appid);
                // With no GroupID the combo gets the list with an empty selection. Otherwise
                // GroupID is parsed as an int and matched on ID. With no match the first group's
                // name is shown, but the stored GroupID is still passed as the value. With an
                // empty list SetValue is not called.
                if (string.IsNullOrEmpty(weixinClientInfo.GroupID))
                {
                    this.ACmb_WeiXinGroup.SetValue(weixinGroups, string.Empty, string.Empty, "Name", "ID");
                }
                else
                {
                    WeiXinGroupInFo item = weixinGroups.Find(n => n.ID == int.Parse(weixinClientInfo.GroupID));
                    if ((item == null) && (weixinGroups.Count > 0))
                    {
                        item = weixinGroups[0];
                    }
                    if (item != null)
                    {
                        this.ACmb_WeiXinGroup.SetValue(weixinGroups, weixinClientInfo.GroupID, item.Name, "Name", "ID");
                    }
                }
                this.UpdateTag(weixinClientInfo.ClientTagID);
                List<UserInFo> userList = new List<UserInFo>();
                userList.Add(new UserInFo { 
                    UserName = "未分配",
                    UserID = string.Empty
                });
                userList.AddRange(ShellBllGlobal.UserFriendList);
                this.Lab_LastUser.Text = weixinClientInfo.LastUserName;
                // Phone editing is disabled only when a phone is already saved and the current
                // user is neither the owner nor an admin. A non-owner can still fill in a missing
                // phone but cannot change an existing one.
                if (!string.IsNullOrEmpty(weixinClientInfo.Phone) && ((this.weixinClientInfo.LastUserID != ShellBllGlobal.User.UserID) && !ShellBllGlobal.IsAdmin()))
                {
                    this.ATxb_Phone.Enabled = false;
                }
                else
                {
                    this.ATxb_Phone.Enabled = true;
                }
                this.ATxb_Phone.Text = weixinClientInfo.Phone;
                this.ATxb_Remark.Text = weixinClientInfo.Remark;
                this.ATxb_Comment.Text = weixinClientInfo.Comment;
                this.Lab_VisiteCount.Text = weixinClientInfo.SessionTotal.ToString();
                this.Lab_LastCallTime.Text = weixinClientInfo.LastReceiveTime.ToString();
                this.Lab_FirstSubTime.Text = weixinClientInfo.SubscribeTime.ToString();
                this.ATxb_WeixinID.Text = weixinClientInfo.WeiXinCode;
                // Pic_Notice, hidden by default, is shown only for followers whose SubscribeStatus
                // is false.
                if (!weixinClientInfo.SubscribeStatus)
                {
                    this.Pic_Notice.Visible = true;
                }
                else
                {
                    this.Pic_Notice.Visible = false;
                }
                if (string.IsNullOrEmpty(weixinClientInfo.SubscribeKeyRemark))
                {
                    this.Lab_SubscribeKeyRemark.Text = "搜索关键字或蓝字关注";
                }
                else
                {
                    this.Lab_SubscribeKeyRemark.Text = weixinClientInfo.SubscribeKeyRemark;
                }
                // The tooltip is set only when an address exists, so the full text stays readable
                // when AutoEllipsis cuts it.
                if (string.IsNullOrEmpty(weixinClientInfo.Address))
                {
                    this.Lab_Address.Text = "访客地理位置未知";
                }
                else
                {
                    this.Lab_Address.Text = weixinClientInfo.Address;
                    this.tooltip.SetToolTip(this.Lab_Address, weixinClientInfo.Address);
                }
                // Only admins see the reassign button. Lab_LastUser starts at x 97, so the admin
                // width of 132 ends at 229, clear of the button at 233, while the non-admin width
                // of 160 fills the row.
                this.Btn_SetLastUser.Visible = ShellBllGlobal.IsAdmin();
                this.Lab_LastUser.Width = ShellBllGlobal.IsAdmin() ? 0x84 : 160;
                this.Btn_Update.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the tag strip from a comma-joined ID string. Labels, counts and padding are
        /// reset first, so an empty string leaves the strip blank with empty texts. A tag is shown
        /// when its ID is one of the comma-separated IDs, walked over the global tag list in
        /// OrderIndex order.
        /// </summary>
        private void UpdateTag(string SessionTagID)
        {
            this.Lab_Q.Text = string.Empty;
            this.Btn_ViewTag.Text = string.Empty;
            this.ClearSessionTags();
            this.FPan_SessionTags.Padding = new Padding(6, 0, 2, 0);
            string sessionTagList = SessionTagID;
            if (!string.IsNullOrEmpty(sessionTagList))
            {
                List<GuestTagInFo> list = ConversationSettingManager.GetSessionTagList();
                // Ascending by OrderIndex; indexes 3, 1, 2 come out as 1, 2, 3. Equal indexes
                // compare as 0, and List.Sort does not keep their original order.
                list.Sort((x, y) => (x.OrderIndex != y.OrderIndex) ? ((x.OrderIndex > y.OrderIndex) ? 1 : -1) : 0);
                int weight = 0;
                int count = 0;
                foreach (GuestTagInFo info in list)
                {
                    if (Array.IndexOf(sessionTagList.Split(','), info.ID) >= 0)
                    {
                        DZSuperLable newBtn = new DZSuperLable();
                        newBtn.AutoSize = true;
                        newBtn.BackColor = ColorTranslator.FromHtml("#f7f7f7");
                        newBtn.ForeColor = ColorTranslator.FromHtml("#666");
                        newBtn.TagColor = ColorTranslator.FromHtml(info.TagColor);
                        newBtn.TagWidth = 0x10;
                        newBtn.IsShowTag = true;
                        newBtn.Margin = new Padding(2, 2, 2, 2);
                        newBtn.Padding = new Padding(5, 4, 2, 5);
                        newBtn.Font = new Font("微软雅黑", 9f);
                        newBtn.Text = info.Title;
                        newBtn.IsShowBorder = true;
                        newBtn.AutoSize = true;
                        this.tooltip.SetToolTip(newBtn, info.Title + ":" + info.Remark);
                        this.FPan_SessionTags.Controls.Add(newBtn);
                        // Weight sums the Quotient of shown tags. For example, tags with Quotient
                        // 3 and 5 give a weight of 8 and a count of 2 in the texts below. Lab_Q
                        // sits at the same spot as Btn_ViewTag and is hidden from
                        // InitializeComponent on.
                        weight += info.Quotient;
                        count++;
                    }
                }
                this.Lab_Q.Text = string.Format("权重({0})", weight);
                this.Btn_ViewTag.Text = string.Format("查看({0})", count);
            }
        }

        /// <summary>
        /// Same drawing as the string overload but takes an already chosen list and draws every
        /// entry in the given order. Btntag_Click sorts before calling. A null or empty list clears
        /// the strip.
        /// </summary>
        private void UpdateTag(List<GuestTagInFo> SessionTags)
        {
            this.Lab_Q.Text = string.Empty;
            this.Btn_ViewTag.Text = string.Empty;
            this.ClearSessionTags();
            this.FPan_SessionTags.Padding = new Padding(6, 0, 2, 0);
            if ((SessionTags != null) && (SessionTags.Count != 0))
            {
                int weight = 0;
                int count = 0;
                foreach (GuestTagInFo info in SessionTags)
                {
                    DZSuperLable newBtn = new DZSuperLable();
                    newBtn.AutoSize = true;
                    newBtn.BackColor = ColorTranslator.FromHtml("#f7f7f7");
                    newBtn.ForeColor = ColorTranslator.FromHtml("#666");
                    newBtn.TagColor = ColorTranslator.FromHtml(info.TagColor);
                    newBtn.TagWidth = 0x10;
                    newBtn.IsShowTag = true;
                    newBtn.Margin = new Padding(2, 2, 2, 2);
                    newBtn.Padding = new Padding(5, 4, 2, 5);
                    newBtn.Font = new Font("微软雅黑", 9f);
                    newBtn.Text = info.Title;
                    newBtn.IsShowBorder = true;
                    newBtn.AutoSize = true;
                    this.tooltip.SetToolTip(newBtn, info.Title + ":" + info.Remark);
                    this.FPan_SessionTags.Controls.Add(newBtn);
                    weight += info.Quotient;
                    count++;
                }
                this.Lab_Q.Text = string.Format("权重({0})", weight);
                this.Btn_ViewTag.Text = string.Format("查看({0})", count);
            }
        }

        /// <summary>
        /// Opens the tag picker on the current IDs and saves the choice synchronously on the UI
        /// thread. Only after the manager reports success is the list sorted, drawn and joined into
        /// ClientTagID. For example, IDs 4 and 9 with OrderIndex 2 and 1 become "9,4". Keeping
        /// ClientTagID current lets Btn_ViewTag and the next picker see the new selection without a
        /// refresh.
        /// </summary>
        private void Btntag_Click(object sender, EventArgs e)
        {
            if (this.weixinClientInfo != null)
            {
                ConversationSettingManager.GetSessionTagGroupList();
                ConversationSettingManager.GetSessionTagList();
                TagSelectForm setform = new TagSelectForm(this.weixinClientInfo.ClientTagID);
                if (setform.ShowDialog(this) == DialogResult.OK)
                {
                    List<GuestTagInFo> list;
                    if (this.WeiXinInfoManager.SetWeixinTagID(this.weixinClientInfo.OpenID, this.appid, setform.SelectedTagList))
                    {
                        list = setform.SelectedTagList;
                        list.Sort((x, y) => (x.OrderIndex != y.OrderIndex) ? ((x.OrderIndex > y.OrderIndex) ? 1 : -1) : 0);
                        string tagIDList = string.Empty;
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (i == 0)
                            {
                                tagIDList = tagIDList + list[i].ID;
                            }
                            else
                            {
                                tagIDList = tagIDList + "," + list[i].ID;
                            }
                        }
                        this.UpdateTag(list);
                        this.weixinClientInfo.ClientTagID = tagIDList;
                    }
                    else
                    {
                        DZMessageBox.Show("修改访客标签失败");
                    }
                }
            }
        }

        /// <summary>
        /// The local GroupID is changed before the background save, and the manager's result is not
        /// checked, so the panel shows the new group even if the save fails.
        /// </summary>
        private void Cmb_Group_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((this.weixinClientInfo != null) && !string.IsNullOrEmpty(this.appid))
            {
                string GroupID = this.ACmb_WeiXinGroup.SelectValue;
                this.weixinClientInfo.GroupID = GroupID;
                string OpenID = this.weixinClientInfo.OpenID;
                string AppID = this.appid;
                Task.DoAsyncTask(delegate {
                    this.WeiXinInfoManager.SetWeixinGroup(OpenID, AppID, GroupID);
                }, null, "   加载中，请稍候...");
            }
        }

        /// <summary>
        /// After the picker returns OK, a non-empty ID has its display name looked up in
        /// AllUserList; an empty ID keeps the form's name. The manager returns an empty string on
        /// success and an error text otherwise. Only on success are LastUserID, LastUserName and
        /// the label updated.
        /// </summary>
        private void Btn_SetLastUser_Click(object sender, EventArgs e)
        {
            if ((this.weixinClientInfo != null) && !string.IsNullOrEmpty(this.appid))
            {
                UserSelectForm form = new UserSelectForm(true, false, "", -1, true);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    string ID = form.UserIDs;
                    string name = form.UserNames;
                    if (!string.IsNullOrEmpty(ID))
                    {
                        name = ShellBllGlobal.AllUserList.Find(n => n.UserID == ID).UserName;
                    }
                    string AppID = this.appid;
                    Task.DoAsyncTask(delegate (object obj) {
                        WeiXinClientInFo info = obj as WeiXinClientInFo;
                        string result = this.WeiXinInfoManager.SetWeixinLastUser(info.OpenID, AppID, ID, name);
                        if (!string.IsNullOrEmpty(result))
                        {
                            Task.RunOnControlThread(this, delegate {
                                DZMessageBox.Show(result, "修改所属客服失败");
                            });
                        }
                        else
                        {
                            Task.RunOnControlThread(this, delegate {
                                info.LastUserID = ID;
                                info.LastUserName = name;
                                if (info == this.weixinClientInfo)
                                {
                                    this.Lab_LastUser.Text = name;
                                }
                            });
                        }
                    }, this.weixinClientInfo, null, "   加载中，请稍候...");
                }
            }
        }

        /// <summary>
        /// The text is read into a local on the UI thread before the background save, and the
        /// stored Comment changes only when SetComment returns true. The remark and WeixinID
        /// handlers follow the same pattern.
        /// </summary>
        private void CommentAutoSaved(object sender, EventArgs e)
        {
            if ((this.weixinClientInfo != null) && !string.IsNullOrEmpty(this.appid))
            {
                string comment = this.ATxb_Comment.Text;
                string AppID = this.appid;
                Task.DoAsyncTask(delegate (object obj) {
                    if (this.WeiXinInfoManager.SetComment((obj as WeiXinClientInFo).OpenID, comment, AppID))
                    {
                        (obj as WeiXinClientInFo).Comment = comment;
                    }
                }, this.weixinClientInfo, null, "   加载中，请稍候...");
            }
        }

        private void RemarkAutoSaved(object sender, EventArgs e)
        {
            if ((this.weixinClientInfo != null) && !string.IsNullOrEmpty(this.appid))
            {
                string remark = this.ATxb_Remark.Text;
                string AppID = this.appid;
                Task.DoAsyncTask(delegate (object obj) {
                    if (this.WeiXinInfoManager.SetRemark((obj as WeiXinClientInFo).OpenID, remark, AppID))
                    {
                        (obj as WeiXinClientInFo).Remark = remark;
                    }
                }, this.weixinClientInfo, null, "   加载中，请稍候...");
            }
        }

        /// <summary>
        /// A non-empty phone is sent only if CheckPhone accepts it; an empty one only if it differs
        /// from the stored phone. Anything else shows the message and restores the stored value.
        /// The manager returns an empty string on success. A failure text is split on '&amp;', and
        /// its two parts are shown in the message box.
        /// </summary>
        private void PhoneAutoSaved(object sender, EventArgs e)
        {
            if ((this.weixinClientInfo != null) && !string.IsNullOrEmpty(this.appid))
            {
                string phone = this.ATxb_Phone.Text;
                if ((!string.IsNullOrEmpty(phone) && this.CheckPhone(phone)) || (string.IsNullOrEmpty(phone) && (phone != this.weixinClientInfo.Phone)))
                {
                    string AppID = this.appid;
                    Task.DoAsyncTask(delegate (object obj) {
                        string result = this.WeiXinInfoManager.SetPhone((obj as WeiXinClientInFo).OpenID, phone, AppID);
                        if (string.IsNullOrEmpty(result))
                        {
                            (obj as WeiXinClientInFo).Phone = phone;
                        }
                        else
                        {
                            Task.RunOnControlThread(this, delegate {
                                DZMessageBox.Show(result.Split(new char[] { '&' })[1], result.Split(new char[] { '&' })[0]);
                            });
                        }
                    }, this.weixinClientInfo, null, "   加载中，请稍候...");
                }
                else
                {
                    DZMessageBox.Show("请输入正确的电话号码");
                    this.ATxb_Phone.Text = this.weixinClientInfo.Phone;
                }
            }
        }

        /// <summary>
        /// Accepts at least five characters with no letters, so digits, spaces and symbols pass.
        /// "12345" and "010-8888" pass; "1234" is too short, and "12a45" fails on the letter.
        /// </summary>
        private bool CheckPhone(string phone)
        {
            if (phone.Length < 5)
            {
                return false;
            }
            char[] phoneChars = phone.ToCharArray();
            for (int i = 0; i < phoneChars.Length; i++)
            {
                if (char.IsLetter(phoneChars[i]))
                {
                    return false;
                }
            }
            return true;
        }

        private void WeixinIDAutoSaved(object sender, EventArgs e)
        {
            if ((this.weixinClientInfo != null) && !string.IsNullOrEmpty(this.appid))
            {
                string WeixinID = this.ATxb_WeixinID.Text;
                string AppID = this.appid;
                Task.DoAsyncTask(delegate (object obj) {
                    if (this.WeiXinInfoManager.SetWeixinID((obj as WeiXinClientInFo).OpenID, WeixinID, AppID))
                    {
                        (obj as WeiXinClientInFo).WeiXinCode = WeixinID;
                    }
                }, this.weixinClientInfo, null, "   加载中，请稍候...");
            }
        }

        private void ClearSessionTags()
        {
            for (int i = this.FPan_SessionTags.Controls.Count - 1; i >= 0; i--)
            {
                Control tag = this.FPan_SessionTags.Controls[i];
                Font font = tag.Font;
                this.tooltip.SetToolTip(tag, null);
                tag.Dispose();
                if (font != this.FPan_SessionTags.Font)
                {
                    font.Dispose();
                }
            }
            this.FPan_SessionTags.Controls.Clear();
        }

        private void Chb_IsAttention_CheckedChanged(object sender, EventArgs e)
        {
        }

        public void SetInventState(bool state)
        {
        }

        /// <summary>
        /// Lock disables editing and refreshing; UnLock re-enables both. A refresh keeps Lock's
        /// state because Btn_Update_Click passes Pan_EditInfo.Enabled back in, while a host's
        /// Update without canOperate recomputes it.
        /// </summary>
        public void Lock()
        {
            this.Pan_EditInfo.Enabled = false;
            this.Btn_Update.Enabled = false;
        }

        public void UnLock()
        {
            this.Pan_EditInfo.Enabled = true;
            this.Btn_Update.Enabled = true;
        }

        /// <summary>
        /// Disposes the designer's component container before the base control's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The width is held at 268 by the minimum and maximum sizes,
        /// while the height may range from 560 to 860. The photo area on top holds the name,
        /// account, address and a bottom strip of visit data. The edit area below holds the fields,
        /// including a 20-character phone and a 10-character name. The tag strip is anchored on all
        /// sides so it absorbs extra height. The refresh button and notice picture start hidden,
        /// and SetValueToUI shows them when a follower is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WeixinInfoPanel));
            this.Pan_Pic = new Panel();
            this.Pan_MidLoyer = new Panel();
            this.Btn_Update = new Panel();
            this.Lab_AppName = new DZLable();
            this.Pic_Notice = new PictureBox();
            this.Lab_Address = new DZLable();
            this.Lab_SubscribeKeyRemark = new DZLable();
            this.Lab_Name = new DZLable();
            this.Pic_Sex = new DZPictureBox();
            this.Pan_PhotoButtom = new Panel();
            this.dzLable4 = new DZLable();
            this.Lab_FirstSubTime = new DZLable();
            this.dzLable2 = new DZLable();
            this.dzLable1 = new DZLable();
            this.Lab_VisiteCount = new DZLable();
            this.Lab_LastCallTime = new DZLable();
            this.FPan_SessionTags = new FlowLayoutPanel();
            this.Pan_EditInfo = new Panel();
            this.Btn_ViewTag = new LinkLabel();
            this.Btn_SetLastUser = new DZImgButton();
            this.Lab_LastUser = new DZLable();
            this.Lab_Q = new DZLable();
            this.Btn_EditTag = new LinkLabel();
            this.pictureBox7 = new PictureBox();
            this.dzLable3 = new DZLable();
            this.pictureBox6 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.dzLable8 = new DZLable();
            this.ATxb_WeixinID = new DZAutoSaveTxb();
            this.dzLable20 = new DZLable();
            this.ACmb_WeiXinGroup = new DZAutoSaveCombox();
            this.dzLable7 = new DZLable();
            this.ATxb_Comment = new DZAutoSaveTxb();
            this.dzLable6 = new DZLable();
            this.ATxb_Phone = new DZAutoSaveTxb();
            this.ATxb_Remark = new DZAutoSaveTxb();
            this.dzLable16 = new DZLable();
            this.dzLable11 = new DZLable();
            this.Pan_Pic.SuspendLayout();
            this.Pan_MidLoyer.SuspendLayout();
            ((ISupportInitialize) this.Pic_Notice).BeginInit();
            ((ISupportInitialize) this.Pic_Sex).BeginInit();
            this.Pan_PhotoButtom.SuspendLayout();
            this.Pan_EditInfo.SuspendLayout();
            ((ISupportInitialize) this.Btn_SetLastUser).BeginInit();
            ((ISupportInitialize) this.pictureBox7).BeginInit();
            ((ISupportInitialize) this.pictureBox6).BeginInit();
            ((ISupportInitialize) this.pictureBox5).BeginInit();
            ((ISupportInitialize) this.pictureBox4).BeginInit();
            ((ISupportInitialize) this.pictureBox3).BeginInit();
            ((ISupportInitialize) this.pictureBox2).BeginInit();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.Pan_Pic.BackColor = Color.Transparent;
            this.Pan_Pic.BackgroundImageLayout = ImageLayout.Stretch;
            this.Pan_Pic.Controls.Add(this.Pan_MidLoyer);
            this.Pan_Pic.Location = new Point(0, 0);
            this.Pan_Pic.Name = "Pan_Pic";
            this.Pan_Pic.Size = new Size(0x10c, 0x10c);
            this.Pan_Pic.TabIndex = 0xb3;
            this.Pan_MidLoyer.BackgroundImage = (Image) resources.GetObject("Pan_MidLoyer.BackgroundImage");
            this.Pan_MidLoyer.Controls.Add(this.Btn_Update);
            this.Pan_MidLoyer.Controls.Add(this.Lab_AppName);
            this.Pan_MidLoyer.Controls.Add(this.Pic_Notice);
            this.Pan_MidLoyer.Controls.Add(this.Lab_Address);
            this.Pan_MidLoyer.Controls.Add(this.Lab_SubscribeKeyRemark);
            this.Pan_MidLoyer.Controls.Add(this.Lab_Name);
            this.Pan_MidLoyer.Controls.Add(this.Pic_Sex);
            this.Pan_MidLoyer.Controls.Add(this.Pan_PhotoButtom);
            this.Pan_MidLoyer.Location = new Point(0, 0);
            this.Pan_MidLoyer.Name = "Pan_MidLoyer";
            this.Pan_MidLoyer.Size = new Size(0x10c, 0x10c);
            this.Pan_MidLoyer.TabIndex = 0xeb;
            this.Btn_Update.Location = new Point(6, 190);
            this.Btn_Update.Name = "Btn_Update";
            this.Btn_Update.Size = new Size(70, 0x15);
            this.Btn_Update.TabIndex = 0xe8;
            this.Btn_Update.Visible = false;
            this.Lab_AppName.AutoEllipsis = true;
            this.Lab_AppName.BackColor = Color.Transparent;
            this.Lab_AppName.BorderColor = Color.Empty;
            this.Lab_AppName.Font = new Font("微软雅黑", 9f);
            this.Lab_AppName.ForeColor = Color.White;
            this.Lab_AppName.IsRight = false;
            this.Lab_AppName.Location = new Point(9, 0x85);
            this.Lab_AppName.Name = "Lab_AppName";
            this.Lab_AppName.Size = new Size(160, 0x11);
            this.Lab_AppName.TabIndex = 0xec;
            this.Pic_Notice.BackgroundImage = (Image) resources.GetObject("Pic_Notice.BackgroundImage");
            this.Pic_Notice.Location = new Point(0xd3, 6);
            this.Pic_Notice.Name = "Pic_Notice";
            this.Pic_Notice.Size = new Size(0x33, 0x33);
            this.Pic_Notice.TabIndex = 0xeb;
            this.Pic_Notice.TabStop = false;
            this.Pic_Notice.Visible = false;
            this.Lab_Address.AutoEllipsis = true;
            this.Lab_Address.BackColor = Color.Transparent;
            this.Lab_Address.BorderColor = Color.Empty;
            this.Lab_Address.Font = new Font("微软雅黑", 9f);
            this.Lab_Address.ForeColor = Color.White;
            this.Lab_Address.IsRight = false;
            this.Lab_Address.Location = new Point(8, 170);
            this.Lab_Address.Name = "Lab_Address";
            this.Lab_Address.Size = new Size(160, 0x11);
            this.Lab_Address.TabIndex = 230;
            this.Lab_SubscribeKeyRemark.AutoEllipsis = true;
            this.Lab_SubscribeKeyRemark.BackColor = Color.Transparent;
            this.Lab_SubscribeKeyRemark.BorderColor = Color.Empty;
            this.Lab_SubscribeKeyRemark.Font = new Font("微软雅黑", 9f);
            this.Lab_SubscribeKeyRemark.ForeColor = Color.White;
            this.Lab_SubscribeKeyRemark.IsRight = false;
            this.Lab_SubscribeKeyRemark.Location = new Point(9, 150);
            this.Lab_SubscribeKeyRemark.Name = "Lab_SubscribeKeyRemark";
            this.Lab_SubscribeKeyRemark.Size = new Size(160, 0x11);
            this.Lab_SubscribeKeyRemark.TabIndex = 0xe5;
            this.Lab_Name.AutoSize = true;
            this.Lab_Name.BorderColor = Color.Empty;
            this.Lab_Name.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Lab_Name.ForeColor = Color.White;
            this.Lab_Name.IsRight = false;
            this.Lab_Name.Location = new Point(24, 0x68);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new Size(0x2a, 0x15);
            this.Lab_Name.TabIndex = 9;
            this.Lab_Name.Text = "访客";
            this.Pic_Sex.DisplayWidth = 0;
            this.Pic_Sex.IsRadio = false;
            this.Pic_Sex.IsYuan = false;
            this.Pic_Sex.Location = new Point(9, 0x6d);
            this.Pic_Sex.Name = "Pic_Sex";
            this.Pic_Sex.Size = new Size(0x10, 0x10);
            this.Pic_Sex.TabIndex = 0xe9;
            this.Pic_Sex.TabStop = false;
            this.Pan_PhotoButtom.BackgroundImage = (Image) resources.GetObject("Pan_PhotoButtom.BackgroundImage");
            this.Pan_PhotoButtom.Controls.Add(this.dzLable4);
            this.Pan_PhotoButtom.Controls.Add(this.Lab_FirstSubTime);
            this.Pan_PhotoButtom.Controls.Add(this.dzLable2);
            this.Pan_PhotoButtom.Controls.Add(this.dzLable1);
            this.Pan_PhotoButtom.Controls.Add(this.Lab_VisiteCount);
            this.Pan_PhotoButtom.Controls.Add(this.Lab_LastCallTime);
            this.Pan_PhotoButtom.Location = new Point(0, 0xe0);
            this.Pan_PhotoButtom.Name = "Pan_PhotoButtom";
            this.Pan_PhotoButtom.Size = new Size(0x10c, 0x2c);
            this.Pan_PhotoButtom.TabIndex = 0xea;
            this.dzLable4.AutoSize = true;
            this.dzLable4.BorderColor = Color.Empty;
            this.dzLable4.Font = new Font("微软雅黑", 9f);
            this.dzLable4.ForeColor = Color.White;
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new Point(0xb6, 0x18);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new Size(80, 0x11);
            this.dzLable4.TabIndex = 0xe8;
            this.dzLable4.Text = "首次关注时间";
            this.Lab_FirstSubTime.BackColor = Color.Transparent;
            this.Lab_FirstSubTime.BorderColor = Color.Empty;
            this.Lab_FirstSubTime.Font = new Font("微软雅黑", 9f);
            this.Lab_FirstSubTime.ForeColor = Color.White;
            this.Lab_FirstSubTime.IsRight = false;
            this.Lab_FirstSubTime.Location = new Point(0xb3, 3);
            this.Lab_FirstSubTime.Name = "Lab_FirstSubTime";
            this.Lab_FirstSubTime.Size = new Size(0x58, 0x11);
            this.Lab_FirstSubTime.TabIndex = 0xe7;
            this.Lab_FirstSubTime.TextAlign = ContentAlignment.MiddleCenter;
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = Color.Empty;
            this.dzLable2.Font = new Font("微软雅黑", 9f);
            this.dzLable2.ForeColor = Color.White;
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new Point(7, 0x18);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new Size(80, 0x11);
            this.dzLable2.TabIndex = 230;
            this.dzLable2.Text = "最近来访时间";
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = Color.Empty;
            this.dzLable1.Font = new Font("微软雅黑", 9f);
            this.dzLable1.ForeColor = Color.White;
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new Point(0x6c, 0x18);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new Size(0x38, 0x11);
            this.dzLable1.TabIndex = 0xe5;
            this.dzLable1.Text = "来访次数";
            this.Lab_VisiteCount.BackColor = Color.Transparent;
            this.Lab_VisiteCount.BorderColor = Color.Empty;
            this.Lab_VisiteCount.Font = new Font("微软雅黑", 9f);
            this.Lab_VisiteCount.ForeColor = Color.White;
            this.Lab_VisiteCount.IsRight = false;
            this.Lab_VisiteCount.Location = new Point(0x59, 3);
            this.Lab_VisiteCount.Name = "Lab_VisiteCount";
            this.Lab_VisiteCount.Size = new Size(0x58, 0x11);
            this.Lab_VisiteCount.TabIndex = 0xe2;
            this.Lab_VisiteCount.TextAlign = ContentAlignment.MiddleCenter;
            this.Lab_LastCallTime.BackColor = Color.Transparent;
            this.Lab_LastCallTime.BorderColor = Color.Empty;
            this.Lab_LastCallTime.Font = new Font("微软雅黑", 9f);
            this.Lab_LastCallTime.ForeColor = Color.White;
            this.Lab_LastCallTime.IsRight = false;
            this.Lab_LastCallTime.Location = new Point(0, 3);
            this.Lab_LastCallTime.Name = "Lab_LastCallTime";
            this.Lab_LastCallTime.Size = new Size(0x58, 0x11);
            this.Lab_LastCallTime.TabIndex = 0xe4;
            this.Lab_LastCallTime.TextAlign = ContentAlignment.MiddleCenter;
            this.FPan_SessionTags.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FPan_SessionTags.Location = new Point(0, 0x207);
            this.FPan_SessionTags.Name = "FPan_SessionTags";
            this.FPan_SessionTags.Size = new Size(0x10c, 0x38);
            this.FPan_SessionTags.TabIndex = 180;
            this.Pan_EditInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Pan_EditInfo.Controls.Add(this.Btn_ViewTag);
            this.Pan_EditInfo.Controls.Add(this.Btn_SetLastUser);
            this.Pan_EditInfo.Controls.Add(this.Lab_LastUser);
            this.Pan_EditInfo.Controls.Add(this.Lab_Q);
            this.Pan_EditInfo.Controls.Add(this.Btn_EditTag);
            this.Pan_EditInfo.Controls.Add(this.pictureBox7);
            this.Pan_EditInfo.Controls.Add(this.dzLable3);
            this.Pan_EditInfo.Controls.Add(this.pictureBox6);
            this.Pan_EditInfo.Controls.Add(this.pictureBox5);
            this.Pan_EditInfo.Controls.Add(this.pictureBox4);
            this.Pan_EditInfo.Controls.Add(this.pictureBox3);
            this.Pan_EditInfo.Controls.Add(this.pictureBox2);
            this.Pan_EditInfo.Controls.Add(this.pictureBox1);
            this.Pan_EditInfo.Controls.Add(this.dzLable8);
            this.Pan_EditInfo.Controls.Add(this.ATxb_WeixinID);
            this.Pan_EditInfo.Controls.Add(this.dzLable20);
            this.Pan_EditInfo.Controls.Add(this.ACmb_WeiXinGroup);
            this.Pan_EditInfo.Controls.Add(this.dzLable7);
            this.Pan_EditInfo.Controls.Add(this.ATxb_Comment);
            this.Pan_EditInfo.Controls.Add(this.dzLable6);
            this.Pan_EditInfo.Controls.Add(this.ATxb_Phone);
            this.Pan_EditInfo.Controls.Add(this.ATxb_Remark);
            this.Pan_EditInfo.Controls.Add(this.dzLable16);
            this.Pan_EditInfo.Controls.Add(this.dzLable11);
            this.Pan_EditInfo.Location = new Point(0, 0x10c);
            this.Pan_EditInfo.Name = "Pan_EditInfo";
            this.Pan_EditInfo.Size = new Size(0x10c, 250);
            this.Pan_EditInfo.TabIndex = 0xb7;
            this.Btn_ViewTag.AutoSize = true;
            this.Btn_ViewTag.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Btn_ViewTag.Location = new Point(210, 230);
            this.Btn_ViewTag.Name = "Btn_ViewTag";
            this.Btn_ViewTag.Size = new Size(0x20, 0x11);
            this.Btn_ViewTag.TabIndex = 0xe3;
            this.Btn_ViewTag.TabStop = true;
            this.Btn_ViewTag.Text = "查看";
            this.Btn_SetLastUser.BackgroundImage = (Image) resources.GetObject("Btn_SetLastUser.BackgroundImage");
            this.Btn_SetLastUser.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_SetLastUser.Img_Disabled = null;
            this.Btn_SetLastUser.Img_Normal = (Image) resources.GetObject("Btn_SetLastUser.Img_Normal");
            this.Btn_SetLastUser.Img_Over = (Image) resources.GetObject("Btn_SetLastUser.Img_Over");
            this.Btn_SetLastUser.Img_Selected = null;
            this.Btn_SetLastUser.IsMouseHover = false;
            this.Btn_SetLastUser.IsSelected = false;
            this.Btn_SetLastUser.Location = new Point(0xe9, 0x86);
            this.Btn_SetLastUser.Name = "Btn_SetLastUser";
            this.Btn_SetLastUser.Size = new Size(0x18, 0x18);
            this.Btn_SetLastUser.TabIndex = 0xe2;
            this.Btn_SetLastUser.TabStop = false;
            this.Lab_LastUser.BorderColor = Color.FromArgb(0xe2, 0xe2, 0xe2);
            this.Lab_LastUser.Font = new Font("微软雅黑", 9f);
            this.Lab_LastUser.ForeColor = SystemColors.ControlDarkDark;
            this.Lab_LastUser.IsRight = false;
            this.Lab_LastUser.Location = new Point(0x61, 0x86);
            this.Lab_LastUser.Name = "Lab_LastUser";
            this.Lab_LastUser.Size = new Size(0x84, 0x18);
            this.Lab_LastUser.TabIndex = 0xe1;
            this.Lab_LastUser.TextAlign = ContentAlignment.MiddleLeft;
            this.Lab_Q.AutoSize = true;
            this.Lab_Q.BorderColor = Color.Empty;
            this.Lab_Q.Font = new Font("微软雅黑", 9f);
            this.Lab_Q.ForeColor = Color.Black;
            this.Lab_Q.IsRight = false;
            this.Lab_Q.Location = new Point(210, 230);
            this.Lab_Q.Name = "Lab_Q";
            this.Lab_Q.Size = new Size(0, 0x11);
            this.Lab_Q.TabIndex = 0xe0;
            this.Lab_Q.Visible = false;
            this.Btn_EditTag.AutoSize = true;
            this.Btn_EditTag.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Btn_EditTag.Location = new Point(0x61, 230);
            this.Btn_EditTag.Name = "Btn_EditTag";
            this.Btn_EditTag.Size = new Size(0x68, 0x11);
            this.Btn_EditTag.TabIndex = 0xdf;
            this.Btn_EditTag.TabStop = true;
            this.Btn_EditTag.Text = "点击设置访客标签";
            this.pictureBox7.BackColor = Color.Transparent;
            this.pictureBox7.Image = (Image) resources.GetObject("pictureBox7.Image");
            this.pictureBox7.Location = new Point(11, 0xe7);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(14, 14);
            this.pictureBox7.TabIndex = 0xde;
            this.pictureBox7.TabStop = false;
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = Color.Empty;
            this.dzLable3.Font = new Font("微软雅黑", 9f);
            this.dzLable3.ForeColor = Color.Black;
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new Point(0x22, 230);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new Size(0x3b, 0x11);
            this.dzLable3.TabIndex = 0xdd;
            this.dzLable3.Text = "访客标签:";
            this.pictureBox6.BackColor = Color.Transparent;
            this.pictureBox6.Image = (Image) resources.GetObject("pictureBox6.Image");
            this.pictureBox6.Location = new Point(11, 0xa9);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(14, 14);
            this.pictureBox6.TabIndex = 0xdc;
            this.pictureBox6.TabStop = false;
            this.pictureBox5.BackColor = Color.Transparent;
            this.pictureBox5.Image = (Image) resources.GetObject("pictureBox5.Image");
            this.pictureBox5.Location = new Point(11, 0x8a);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(14, 14);
            this.pictureBox5.TabIndex = 0xdb;
            this.pictureBox5.TabStop = false;
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.Image = (Image) resources.GetObject("pictureBox4.Image");
            this.pictureBox4.Location = new Point(11, 0x6c);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(14, 14);
            this.pictureBox4.TabIndex = 0xda;
            this.pictureBox4.TabStop = false;
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.Image = (Image) resources.GetObject("pictureBox3.Image");
            this.pictureBox3.Location = new Point(10, 0x4d);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(14, 14);
            this.pictureBox3.TabIndex = 0xd9;
            this.pictureBox3.TabStop = false;
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Image = (Image) resources.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(10, 0x2e);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(14, 14);
            this.pictureBox2.TabIndex = 0xd8;
            this.pictureBox2.TabStop = false;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = (Image) resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(10, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(14, 14);
            this.pictureBox1.TabIndex = 0xd7;
            this.pictureBox1.TabStop = false;
            this.dzLable8.AutoSize = true;
            this.dzLable8.BorderColor = Color.Empty;
            this.dzLable8.Font = new Font("微软雅黑", 9f);
            this.dzLable8.ForeColor = Color.Black;
            this.dzLable8.IsRight = false;
            this.dzLable8.Location = new Point(0x22, 0x89);
            this.dzLable8.Name = "dzLable8";
            this.dzLable8.Size = new Size(0x3b, 0x11);
            this.dzLable8.TabIndex = 0xd3;
            this.dzLable8.Text = "所属客服:";
            this.ATxb_WeixinID.BackColor = Color.Transparent;
            this.ATxb_WeixinID.ForeColor = SystemColors.ControlDarkDark;
            this.ATxb_WeixinID.IsShowBorder = true;
            this.ATxb_WeixinID.Location = new Point(0x61, 0x48);
            this.ATxb_WeixinID.Margin = new Padding(3, 6, 3, 6);
            this.ATxb_WeixinID.MaxLength = 0x7fff;
            this.ATxb_WeixinID.Multiline = true;
            this.ATxb_WeixinID.Name = "ATxb_WeixinID";
            this.ATxb_WeixinID.Size = new Size(160, 0x17);
            this.ATxb_WeixinID.TabIndex = 0xd2;
            this.dzLable20.AutoSize = true;
            this.dzLable20.BorderColor = Color.Empty;
            this.dzLable20.Font = new Font("微软雅黑", 9f);
            this.dzLable20.ForeColor = Color.Black;
            this.dzLable20.IsRight = false;
            this.dzLable20.Location = new Point(0x22, 0x4b);
            this.dzLable20.Name = "dzLable20";
            this.dzLable20.Size = new Size(0x3b, 0x11);
            this.dzLable20.TabIndex = 0xd1;
            this.dzLable20.Text = "微信帐号:";
            this.ACmb_WeiXinGroup.ForeColor = SystemColors.ControlDarkDark;
            this.ACmb_WeiXinGroup.IsShowBorder = true;
            this.ACmb_WeiXinGroup.Location = new Point(0x61, 0x67);
            this.ACmb_WeiXinGroup.Name = "ACmb_WeiXinGroup";
            this.ACmb_WeiXinGroup.SelectValue = null;
            this.ACmb_WeiXinGroup.Size = new Size(160, 0x17);
            this.ACmb_WeiXinGroup.TabIndex = 0xd0;
            this.dzLable7.AutoSize = true;
            this.dzLable7.BorderColor = Color.Empty;
            this.dzLable7.Font = new Font("微软雅黑", 9f);
            this.dzLable7.ForeColor = Color.Black;
            this.dzLable7.IsRight = false;
            this.dzLable7.Location = new Point(0x22, 0x6b);
            this.dzLable7.Name = "dzLable7";
            this.dzLable7.Size = new Size(0x3b, 0x11);
            this.dzLable7.TabIndex = 0xcf;
            this.dzLable7.Text = "微信分组:";
            this.ATxb_Comment.BackColor = Color.Transparent;
            this.ATxb_Comment.ForeColor = SystemColors.ControlDarkDark;
            this.ATxb_Comment.IsShowBorder = true;
            this.ATxb_Comment.Location = new Point(0x61, 0xa5);
            this.ATxb_Comment.Margin = new Padding(3, 6, 3, 6);
            this.ATxb_Comment.MaxLength = 0x7fff;
            this.ATxb_Comment.Multiline = true;
            this.ATxb_Comment.Name = "ATxb_Comment";
            this.ATxb_Comment.Size = new Size(160, 0x3a);
            this.ATxb_Comment.TabIndex = 0xce;
            this.dzLable6.AutoSize = true;
            this.dzLable6.BorderColor = Color.Empty;
            this.dzLable6.Font = new Font("微软雅黑", 9f);
            this.dzLable6.ForeColor = Color.Black;
            this.dzLable6.IsRight = false;
            this.dzLable6.Location = new Point(0x22, 0xa8);
            this.dzLable6.Name = "dzLable6";
            this.dzLable6.Size = new Size(0x3b, 0x11);
            this.dzLable6.TabIndex = 0xcd;
            this.dzLable6.Text = "备\x3000\x3000注:";
            this.ATxb_Phone.BackColor = Color.Transparent;
            this.ATxb_Phone.ForeColor = SystemColors.ControlDarkDark;
            this.ATxb_Phone.IsShowBorder = true;
            this.ATxb_Phone.Location = new Point(0x61, 0x29);
            this.ATxb_Phone.Margin = new Padding(3, 6, 3, 6);
            this.ATxb_Phone.MaxLength = 20;
            this.ATxb_Phone.Multiline = true;
            this.ATxb_Phone.Name = "ATxb_Phone";
            this.ATxb_Phone.Size = new Size(160, 0x18);
            this.ATxb_Phone.TabIndex = 0xcc;
            this.ATxb_Remark.BackColor = Color.Transparent;
            this.ATxb_Remark.ForeColor = SystemColors.ControlDarkDark;
            this.ATxb_Remark.IsShowBorder = true;
            this.ATxb_Remark.Location = new Point(0x61, 10);
            this.ATxb_Remark.Margin = new Padding(3, 4, 3, 4);
            this.ATxb_Remark.MaxLength = 10;
            this.ATxb_Remark.Multiline = true;
            this.ATxb_Remark.Name = "ATxb_Remark";
            this.ATxb_Remark.Size = new Size(160, 0x18);
            this.ATxb_Remark.TabIndex = 0xcb;
            this.dzLable16.AutoSize = true;
            this.dzLable16.BorderColor = Color.Empty;
            this.dzLable16.Font = new Font("微软雅黑", 9f);
            this.dzLable16.ForeColor = Color.Black;
            this.dzLable16.IsRight = false;
            this.dzLable16.Location = new Point(0x22, 12);
            this.dzLable16.Name = "dzLable16";
            this.dzLable16.Size = new Size(0x3b, 0x11);
            this.dzLable16.TabIndex = 0xca;
            this.dzLable16.Text = "姓\x3000\x3000名:";
            this.dzLable11.AutoSize = true;
            this.dzLable11.BorderColor = Color.Empty;
            this.dzLable11.Font = new Font("微软雅黑", 9f);
            this.dzLable11.ForeColor = Color.Black;
            this.dzLable11.IsRight = false;
            this.dzLable11.Location = new Point(0x22, 0x2d);
            this.dzLable11.Name = "dzLable11";
            this.dzLable11.Size = new Size(0x3b, 0x11);
            this.dzLable11.TabIndex = 0xc9;
            this.dzLable11.Text = "电\x3000\x3000话:";
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            base.Controls.Add(this.Pan_EditInfo);
            base.Controls.Add(this.FPan_SessionTags);
            base.Controls.Add(this.Pan_Pic);
            base.DoubleBuffered = true;
            base.MaximumSize = new Size(0x10c, 0x35c);
            base.MinimumSize = new Size(0x10c, 560);
            base.Name = "WeixinInfoPanel";
            base.Size = new Size(0x10c, 0x23f);
            this.Pan_Pic.ResumeLayout(false);
            this.Pan_MidLoyer.ResumeLayout(false);
            this.Pan_MidLoyer.PerformLayout();
            ((ISupportInitialize) this.Pic_Notice).EndInit();
            ((ISupportInitialize) this.Pic_Sex).EndInit();
            this.Pan_PhotoButtom.ResumeLayout(false);
            this.Pan_PhotoButtom.PerformLayout();
            this.Pan_EditInfo.ResumeLayout(false);
            this.Pan_EditInfo.PerformLayout();
            ((ISupportInitialize) this.Btn_SetLastUser).EndInit();
            ((ISupportInitialize) this.pictureBox7).EndInit();
            ((ISupportInitialize) this.pictureBox6).EndInit();
            ((ISupportInitialize) this.pictureBox5).EndInit();
            ((ISupportInitialize) this.pictureBox4).EndInit();
            ((ISupportInitialize) this.pictureBox3).EndInit();
            ((ISupportInitialize) this.pictureBox2).EndInit();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
