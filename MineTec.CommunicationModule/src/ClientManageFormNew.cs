/*
 * Shows a paged list of visitors with a filter side panel, saved filter presets ("favorites"),
 * batch actions and Excel export. The filter controls are read by GetValueFromUI into a
 * GuestFileterParam. SearchHisContact fetches one page of 20 in the background through
 * ConversationCenter, then on the UI thread fills the 20 reusable ClientCard rows through
 * setClients and updates the pager. A favorite is a FilterConfigInFo whose Content encodes a
 * GuestFileterParam: choosing one decodes it, writes it back into the controls with SetValueToUI
 * and searches. The last query is kept in _filterParam, and export reuses it, reading 50 rows a
 * page on a worker thread. init must run in Load before any search, because it creates the cards
 * that setClients indexes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseControl.CheckableCmb;
using Minetec.BaseUI.BaseControl.SelectBox;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.ClientManage;
using MineTec.CommunicationModule.Controls.QRCode;
using MineTec.CommunicationModule.MultiInvent;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.QrcodeModel;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.OfficeUtil;

namespace MineTec.CommunicationModule
{
    public partial class ClientManageFormNew : DockerForm
    {
        #region "Member"
        /// <summary>
        /// 过滤器参数
        /// </summary>
        GuestFileterParam _filterParam = new GuestFileterParam { GuestSubscribe = 5 };
        /// <summary>
        /// 所有访客
        /// </summary>
        int totalHisContact;
        /// <summary>
        /// 当前页码
        /// </summary>
        private int PageNum_HisContact = 1;
        /// <summary>
        /// 总页数
        /// </summary>
        private int PageTotal_HisContact;
        /// <summary>
        /// Used to delete favorites and read in the initFilters background step. LoadSearchFilters
        /// creates its own SearchFilterManager instead of this one.
        /// </summary>
        SearchFilterManager _filterManager = new SearchFilterManager();
        /// <summary>
        /// Maps DataTable column names (GuestInFo properties plus the columns added by
        /// SetDatatable) to the Chinese export headers. PrepareExportData drops any column whose
        /// name is not a key here. Filled once by initExportDic in the constructor.
        /// </summary>
        Dictionary<string, string> exportDic = new Dictionary<string, string>();
        /// <summary>
        /// Null until the background part of initFilters finishes. After that, index 0 is the
        /// synthetic "NoTag" entry, so lookups in SetValueToUI also find it.
        /// </summary>
        List<GuestTagInFo> _tagList;
        /// <summary>
        /// Public-account list from WeiXinInfoManager. When it is non-empty and its first item is
        /// not already named "公众号", a "公众号" placeholder is put at index 0.
        /// </summary>
        List<WeiXinMPConfigInFo> _appList;

        /// <summary>
        /// One detail form shared by every card. When expanded it becomes a child control (TopLevel
        /// false) over the right side of the list. Card_Click feeds it the focused guest through
        /// Update.
        /// </summary>
        private ClientInfoForm _clientInfoForm = new ClientInfoForm();
        /// <summary>
        /// This page's results, replaced on every search. The tag and user change handlers patch
        /// guests in this list in place.
        /// </summary>
        private List<GuestInFo> _currentGuests = new List<GuestInFo>();
        /// <summary>
        /// The card that currently has focus, whose model drives _clientInfoForm. SearchHisContact
        /// clears it before each search, and setClients sets it again through Card_Click.
        /// </summary>
        private ClientCard _foursdCard;
        /// <summary>
        /// False until the first search result has been shown. At that point the detail panel is
        /// expanded once automatically.
        /// </summary>
        private bool isFirstLoaded;
        #endregion

        #region "ctor"
        /// <summary>
        /// Only wires events and sets defaults here. Cards, combo items and favorites are built
        /// later in ClientManageFormNew_Load through init.
        /// </summary>
        public ClientManageFormNew()
        {
            InitializeComponent();
            Scroller.SizeChanged += Scroller_SizeChanged;
            Load += ClientManageFormNew_Load;
            Btn_Search.Click += Btn_Search_Click;
            Btn_Fav.Click += Btn_Fav_Click;

            // The pickers start at a 2000 to 2100 span. Cmb_Time_SelectedItemChanged overwrites
            // both values whenever a preset time range is chosen.
            DT_Start.Value = new DateTime(2000, 1, 1);
            DT_End.Value = new DateTime(2100, 1, 1);
            Btn_SetTag.Click += Btn_SetTag_Click;
            Btn_SetUser.Click += Btn_SetUser_Click;
            Btn_Invent.Click += Btn_Invent_Click;
            clientManageHeader1.Chb_All.CheckedChanged += Chb_All_CheckedChanged;
            Btn_Export.Click += Btn_Export_Click;
            Btn_Expand.Click += Btn_Expand_Click;
            // The collapsed state of the detail panel is recognised by this exact position (flush
            // with the right edge of Pan_Clients). Btn_Expand_Click and Card_DoubleClick both test
            // for it, so anything else that moves the button changes which branch they take.
            Btn_Expand.Left = Pan_Clients.Width - Btn_Expand.Width;
            // These are events on a shared WeiXinInfoManager instance. The handlers move their
            // work onto this form's thread through RunOnControlThread before touching
            // _currentGuests.
            WeiXinInfoManager.CreateInstance().ClientTagChangedEvent += ClientManageFormNew_ClientTagChangedEvent;
            WeiXinInfoManager.CreateInstance().ClientUserChangedEvent += ClientManageFormNew_ClientUserChangedEvent;
            // The detail form's hide button reuses the same toggle. Because the panel is already
            // open when that button can be clicked, the toggle collapses it.
            _clientInfoForm.Btn_Hide.Click += Btn_Expand_Click;
            initExportDic();
            PTurn.Btn_Turn.Click += Btn_Turn_Click;
            PTurn.PageTurnned += PTurn_PageTurnned;
            // Uses the same title as the synthetic "NoTag" entry that initFilters puts at the head
            // of the tag list.
            Cmb_Tags.MuteItemStr = "无标签";
        }

        /// <summary>
        /// Keeps the current page in step when a guest's assigned user changes. A guest is matched
        /// on both AppID and ID, the same pair the batch actions collect. Only the guest object in
        /// _currentGuests is changed, and the form is then repainted; the cards are not set again.
        /// </summary>
        private void ClientManageFormNew_ClientUserChangedEvent(object sender, ClientUserChangedEventArgs e)
        {
            MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
            {
                if (_currentGuests.Exists(n => n.AppID == e.AppID && n.ID == e.ClientID))
                {
                    GuestInFo guest = _currentGuests.Find(n => n.AppID == e.AppID && n.ID == e.ClientID);
                    guest.UserID = e.UserID;
                    guest.UserName = e.UserName;
                    MineTec.ShellBLL.Task.RunOnControlThread(this, () => Refresh());
                }
            });
        }

        /// <summary>
        /// Same pattern as the user-change handler. It replaces the matched guest's TagID with the
        /// new comma-separated ID string and repaints.
        /// </summary>
        private void ClientManageFormNew_ClientTagChangedEvent(object sender, ClientTagChangedEventArgs e)
        {
            MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
            {
                if (_currentGuests.Exists(n => n.AppID == e.AppID && n.ID == e.ClientID))
                {
                    _currentGuests.Find(n => n.AppID == e.AppID && n.ID == e.ClientID).TagID = e.NewTagIDS;
                    MineTec.ShellBLL.Task.RunOnControlThread(this, () => Refresh());
                }
            });
        }

        /// <summary>
        /// The button text is the mode flag. Cmb_Favorite_SelectedItemChanged sets it to "删除收藏"
        /// when the chosen favorite has a CreateUserID, meaning a user-saved one. In that mode the
        /// favorite is deleted, the list is reloaded, and the combo and button go back to "自定义" and
        /// "收藏". Otherwise NewFavForm receives the filter read from the controls, and a
        /// DialogResult.Yes reply means the favorite was saved, so the list is reloaded.
        /// </summary>
        private void Btn_Fav_Click(object sender, EventArgs e)
        {
            if (Btn_Fav.Text == "删除收藏")
            {
                // Delete mode is only entered after a FilterConfigInFo with a CreateUserID was
                // selected, so SelectedItem is expected to be that item.
                FilterConfigInFo favorite = Cmb_Favorite.SelectedItem as FilterConfigInFo;
                if (_filterManager.DeleteSearchFilter(favorite.ID))
                {
                    DZMessageBox.Show("删除收藏成功", "", MessageBoxButtons.OK, false);
                    LoadSearchFilters();
                    Cmb_Favorite.Text = "自定义";
                    Btn_Fav.Text = "收藏";
                }
                else
                {
                    DZMessageBox.Show("删除收藏失败", "", MessageBoxButtons.OK, false);
                }
            }
            else
            {
                NewFavForm form = new NewFavForm(GetValueFromUI());
                if (form.ShowDialog(this) == DialogResult.Yes)
                {
                    DZMessageBox.Show("添加收藏成功", "", MessageBoxButtons.OK, false);
                    LoadSearchFilters();
                }
            }
        }

        /// <summary>
        /// Toggles the docked detail panel. When expanding, the button moves left by the form's
        /// width and the form is placed in Pan_Clients' parent, with Top 44 matching Pan_Clients' Y
        /// location. For example, Pan_Clients is 706 wide and the button 16, so the collapsed Left
        /// is 690; with a form width W, the expanded Left is 690 − W. When collapsing, the button
        /// returns to 690 and the form is hidden but kept for reuse.
        /// </summary>
        private void Btn_Expand_Click(object sender, EventArgs e)
        {
            if (Btn_Expand.Left == Pan_Clients.Width - Btn_Expand.Width)
            {
                Btn_Expand.Left = Pan_Clients.Width - _clientInfoForm.Width - Btn_Expand.Width;
                Btn_Expand.Image = Properties.Resources.收起访客信息;
                // A Form must stop being top-level before it can be given a Parent; WinForms
                // rejects adding a top-level control to another control.
                _clientInfoForm.TopLevel = false;
                _clientInfoForm.Parent = Pan_Clients.Parent;
                _clientInfoForm.Height = Pan_Clients.Height;
                _clientInfoForm.Left = Pan_Clients.Width - _clientInfoForm.Width;
                _clientInfoForm.Top = 44;
                _clientInfoForm.Visible = true;
                _clientInfoForm.BringToFront();
                // The anchors let the embedded form follow the right edge and the height when the
                // window is resized.
                _clientInfoForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            }
            else
            {
                Btn_Expand.Image = Properties.Resources.展开访客信息;
                Btn_Expand.Left = Pan_Clients.Width - Btn_Expand.Width;
                _clientInfoForm.Visible = false;
            }
            // Brought to the front after the form so the toggle stays clickable when it overlaps
            // the embedded form.
            Btn_Expand.BringToFront();
        }

        /// <summary>
        /// Assigns a receiving user to every selected visitor. Hidden cards are skipped because
        /// they still hold models from an earlier, longer page. The dictionary maps guest ID to
        /// AppID, and Add throws if two visible cards share an ID. An empty selection, or an empty
        /// user choice, stops with a prompt before any call is made.
        /// </summary>
        private void Btn_SetUser_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> selectDic = new Dictionary<string, string>();
            foreach (var v in Pan_Content.Controls)
            {
                ClientCard card = v as ClientCard;
                if (card.IsSelected && card.Visible)
                {
                    selectDic.Add(card.Model.ID, card.Model.AppID);
                }
            }
            if (selectDic.Count == 0)
            {
                DZMessageBox.Show("请至少选择一个访客", "提示", MessageBoxButtons.OK, false);
                return;
            }
            UserSelectForm form = new UserSelectForm(true, false, "", -1, true);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                string userids = form.UserIDs;
                string username = form.UserNames;
                if (string.IsNullOrEmpty(userids))
                {
                    DZMessageBox.Show("请至少选择一个用户", "提示", MessageBoxButtons.OK, false);
                    return;
                }
                // Runs the per-guest SetWeixinLastUser calls off the UI thread, one call per
                // selected guest. userids and username are passed on exactly as the dialog
                // returned them.
                MineTec.ShellBLL.Task.DoAsyncTask(() =>
                {
                    foreach (var v in selectDic)
                    {
                        WeiXinInfoManager.CreateInstance().SetWeixinLastUser(v.Key, v.Value, userids, username);
                    }
                }, Pan_Clients, "批量设置接待客服中，请稍候");
            }
        }

        /// <summary>
        /// Adds the chosen tags to each selected visitor while keeping single-choice groups
        /// consistent. For each guest, the current ClientTagID string is extended with any chosen
        /// ID it lacks. It is then rebuilt from the full tag list and stripped of the tags that
        /// findRejectTags returns. Example: a guest has "a,b" and c is chosen from an IsOnly group
        /// that also holds b. The string becomes "a,b,c", the rebuilt list is a, b, c, b is
        /// rejected, and a, c are saved.
        /// </summary>
        private void Btn_SetTag_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> selectDic = new Dictionary<string, string>();
            foreach (object v in Pan_Content.Controls)
            {
                ClientCard card = v as ClientCard;
                if (card.IsSelected && card.Visible)
                {
                    selectDic.Add(card.Model.ID, card.Model.AppID);
                }
            }
            if (selectDic.Count == 0)
            {
                DZMessageBox.Show("请至少选择一个访客", "提示", MessageBoxButtons.OK, false);
                return;
            }
            List<GuestTagGroupInFo> groupTagList = ConversationSettingManager.GetSessionTagGroupList();
            List<GuestTagInFo> tagList = ConversationSettingManager.GetSessionTagList();

            SetSessionTagForm form = new SetSessionTagForm(groupTagList, tagList, string.Empty);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                List<GuestTagInFo> tags = form.SelectedTagList;
                if (tags.Count == 0)
                {
                    DZMessageBox.Show("请至少选择一个标签", "提示", MessageBoxButtons.OK, false);
                    return;
                }
                MineTec.ShellBLL.Task.DoAsyncTask(() =>
                {
                    List<GuestTagInFo> allTags = ConversationSettingManager.GetSessionTagList();
                    List<GuestTagInFo> rejectTags = findRejectTags(tags);
                    foreach (var v in selectDic)
                    {
                        WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(v.Value);
                        // The guest's current tags are read fresh from WeiXinInfoManager for each
                        // guest instead of from the card model, which may be stale.
                        string tagIds = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(v.Key, v.Value,false).ClientTagID;
                        foreach (var tag in tags)
                        {
                            // Split on every pass, so an ID appended in an earlier pass counts as
                            // present. An empty starting string gives a leading comma, as in ",c";
                            // the empty piece matches no tag in the rebuild below.
                            if (Array.IndexOf(tagIds.Split(','), tag.ID) < 0)
                            {
                                tagIds = tagIds + "," + tag.ID;
                            }
                        }

                        // Rebuilding from allTags drops IDs that no longer exist and orders the
                        // result by the global tag list rather than by the string.
                        List<GuestTagInFo> list = new List<GuestTagInFo>();
                        foreach (var alltag in allTags)
                        {
                            if (Array.IndexOf(tagIds.Split(','), alltag.ID) >= 0)
                            {
                                list.Add(alltag);
                            }
                        }

                        foreach (var taginfo in rejectTags)
                        {
                            list.RemoveAll(n => n.ID == taginfo.ID);
                        }
                        // SetWeixinTagID receives GuestTagInFo objects, not the ID string built
                        // above.
                        WeiXinInfoManager.CreateInstance().SetWeixinTagID(v.Key, v.Value, list);
                    }
                }, Pan_Clients, "批量设置访客标签中，请稍候");
            }
        }

        /// <summary>
        /// Collects the same guest ID to AppID map as the other batch buttons and hands it to
        /// MultiInventForm, shown modally.
        /// </summary>
        private void Btn_Invent_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> selectDic = new Dictionary<string, string>();
            foreach (var v in Pan_Content.Controls)
            {
                ClientCard card = v as ClientCard;
                if (card.IsSelected && card.Visible)
                {
                    selectDic.Add(card.Model.ID, card.Model.AppID);
                }
            }
            if (selectDic.Count == 0)
            {
                DZMessageBox.Show("请至少选择一个访客", "提示", MessageBoxButtons.OK, false);
                return;
            }
            MultiInventForm form = new MultiInventForm(selectDic);
            form.ShowDialog(this);
        }

        private void Btn_Search_Click(object sender, EventArgs e)
        {
            // Goes back to page 1 because the new filter can change the page count. The search-box
            // keyword is kept (argument false).
            PageNum_HisContact = 1;
            SearchHisContact(false);
            
        }

        private void ClientManageFormNew_Load(object sender, EventArgs e)
        {
            // init must come first: it creates the 20 cards and the combo items that the search
            // reads and fills.
            init();
            Cmb_Favorite.Text = "我的访客";
            _filterParam = new GuestFileterParam { GuestSubscribe = 5,  FilterTime = FilterTimeOption.Today };
            // No filter is passed, so SearchHisContact reads the controls through GetValueFromUI
            // and also clears the search keyword.
            SearchHisContact(true);
        }
        #endregion

        #region "SearchFilter"
        /// <summary>
        /// Turns the displayed text of each filter control into GuestFileterParam fields. Each text
        /// must match an item added in initFilters exactly. The first "placeholder" item of each
        /// combo maps to a no-restriction value such as 0 or empty. A text that matches nothing
        /// leaves that field at the GuestFileterParam default. SetValueToUI performs the reverse
        /// mapping, so a new option has to be added in all three places.
        /// </summary>
        GuestFileterParam GetValueFromUI()
        {
            GuestFileterParam filter = new GuestFileterParam();
            // Uses the string overload: the placeholder "访客类型" maps to All, and any unknown text
            // maps to NotSubscribe.
            filter.GuestSubscribe = (int)ParseGuestSubscribe(Cmb_ClientType.Text);
            // GuestStatus 0 to 5 follows the order of the Cmb_ClientState items, with 0 for the
            // placeholder.
            if (Cmb_ClientState.Text == "访客状态")
            {
                filter.GuestStatus = 0;
            }
            else if (Cmb_ClientState.Text == "关注中")
            {
                filter.GuestStatus = 1;
            }
            else if (Cmb_ClientState.Text == "取消关注")
            {
                filter.GuestStatus = 2;
            }
            else if (Cmb_ClientState.Text == "可直接邀请")
            {
                filter.GuestStatus = 3;
            }
            else if (Cmb_ClientState.Text == "需强制邀请")
            {
                filter.GuestStatus = 4;
            }
            else if (Cmb_ClientState.Text == "需现在邀请")
            {
                filter.GuestStatus = 5;
            }
            // Only one sex value is kept. If several are selected, the check order gives 男
            // priority over 女, and 女 over 未知.
            if (SB_Sex.GetSelectedDataItems().Contains("男"))
            {
                filter.Sex = "男";
            }
            else if (SB_Sex.GetSelectedDataItems().Contains("女"))
            {
                filter.Sex = "女";
            }
            else if (SB_Sex.GetSelectedDataItems().Contains("未知"))
            {
                filter.Sex = "未知";
            }
            else
            {
                filter.Sex = string.Empty;
            }
            // An age band is stored as a MinAge/MaxAge pair, and 0/0 means no age filter.
            // SetValueToUI recognises exactly these pairs, so "50岁以上" must stay 50/120 for a saved
            // favorite to display again.
            switch (Cmb_Age.Text)
            {
                case "18岁以下":
                    filter.MinAge = 0;
                    filter.MaxAge = 18;
                    break;
                case "18岁 - 22岁":
                    filter.MinAge = 18;
                    filter.MaxAge = 22;
                    break;
                case "22岁 - 26岁":
                    filter.MinAge = 22;
                    filter.MaxAge = 26;
                    break;
                case "26岁 - 30岁":
                    filter.MinAge = 26;
                    filter.MaxAge = 30;
                    break;
                case "30岁 - 40岁":
                    filter.MinAge = 30;
                    filter.MaxAge = 40;
                    break;
                case "40岁 - 50岁":
                    filter.MinAge = 40;
                    filter.MaxAge = 50;
                    break;
                case "50岁以上":
                    filter.MinAge = 50;
                    filter.MaxAge = 120;
                    break;
                default:
                    filter.MinAge = 0;
                    filter.MaxAge = 0;
                    break;
            }
            // Texts not listed leave TimeField at its default; all three items added in
            // initFilters are covered.
            switch (Cmb_TimeType.Text)
            {
                case "首次关注时间":
                    filter.TimeField = FilterTimeFieldOption.FirstTime;
                    break;
                case "最近来访时间":
                    filter.TimeField = FilterTimeFieldOption.LastTime;
                    break;
                case "最后说话时间":
                    filter.TimeField = FilterTimeFieldOption.LastReceiveTime;
                    break;
            }
            switch (Cmb_Time.Text)
            {
                case "所有时间":
                    filter.FilterTime = FilterTimeOption.All;
                    break;
                case "自定义":
                    filter.FilterTime = FilterTimeOption.Custom;
                    break;
                case "今天":
                    filter.FilterTime = FilterTimeOption.Today;
                    break;
                case "昨天":
                    filter.FilterTime = FilterTimeOption.Yesterday;
                    break;
                case "本周":
                    filter.FilterTime = FilterTimeOption.Week;
                    break;
                case "上周":
                    filter.FilterTime = FilterTimeOption.LastWeek;
                    break;
                case "本月":
                    filter.FilterTime = FilterTimeOption.Month;
                    break;
                case "上月":
                    filter.FilterTime = FilterTimeOption.LastMonth;
                    break;
                case "今年":
                    filter.FilterTime = FilterTimeOption.Year;
                    break;
            }
            // Both picker values are always sent, whatever the time preset.
            // Cmb_Time_SelectedItemChanged keeps the pickers in line with the chosen preset.
            filter.StartTime = DT_Start.Value;
            filter.EndTime = DT_End.Value;

            // 首次 gives a minimum of 1 session and 多次 a minimum of 2; no selection gives 0.
            if (SB_ComeCount.GetSelectedDataItems().Contains("首次"))
            {
                filter.MinSessionTotal = 1;
            }
            else if (SB_ComeCount.GetSelectedDataItems().Contains("多次"))
            {
                filter.MinSessionTotal = 2;
            }
            else
            {
                filter.MinSessionTotal = 0;
            }

            // A text equal to the hint is treated as no address, so a displayed hint is never sent
            // as a search term.
            if (Txb_Location.TextS == Txb_Location.Hint)
            {
                filter.Address = string.Empty;
            }
            else
            {
                filter.Address = Txb_Location.TextS.Trim();
            }

            // Two entries without a UserID are recognised by name. "未指定客服" sets ShareGuest, and
            // "我参与的协作" sets TeamUserID to the logged-in user. Every other checked user is appended
            // as "id,". Example: checking users A and B gives "A,B,", which the trim below turns
            // into "A,B".
            foreach (object obj in Cmb_Users.CheckedItems)
            {
                if (obj is UserInFo)
                {
                    if ((obj as UserInFo).UserName == "未指定客服")
                    {
                        filter.ShareGuest = true;
                    }
                    else if ((obj as UserInFo).UserName == "我参与的协作")
                    {
                        filter.TeamUserID = ShellBllGlobal.User.UserID;
                    }
                    else
                    {
                        string s = (obj as UserInFo).UserID;
                        filter.UserID += s;
                        filter.UserID += ",";
                    }
                }
            }
            if (filter.UserID.EndsWith(",")) filter.UserID = filter.UserID.Remove(filter.UserID.Length - 1);

            // Checked tags are joined the same way, including the synthetic "NoTag" ID, which
            // SetValueToUI turns back into the "无标签" entry.
            foreach (object obj in Cmb_Tags.CheckedItems)
            {
                if (obj is GuestTagInFo)
                {
                    string s = (obj as GuestTagInFo).ID;
                    filter.TagID += s;
                    filter.TagID += ",";
                }
            }
            if (filter.TagID.EndsWith(",")) filter.TagID = filter.TagID.Remove(filter.TagID.Length - 1);

            // The "公众号" placeholder means all accounts (empty AppID). Otherwise the AppID comes
            // from the selected config object; if the selection is not one, AppID keeps its
            // default.
            if (Cmb_AppList.Text == "公众号")
            {
                filter.AppID = string.Empty;
            }
            else
            {
                WeiXinMPConfigInFo appInfo = Cmb_AppList.SelectedItem as WeiXinMPConfigInFo;
                if (appInfo != null)
                {
                    filter.AppID = appInfo.AppID;
                }
            }
            if (SB_Contact.GetSelectedDataItems().Contains("电话"))
            {
                filter.Contact = 1;
            }
            else if (SB_Contact.GetSelectedDataItems().Contains("微信"))
            {
                filter.Contact = 2;
            }
            else if (SB_Contact.GetSelectedDataItems().Contains("QQ"))
            {
                filter.Contact = 3;
            }
            else
            {
                filter.Contact = 0;
            }

            // The channel sources (1 公众号, 2 互动平台, 6 小程序) use GuestType with QrcodeID "All".
            // QR-related sources use GuestType 0 and put the discriminator in QrcodeID. A specific
            // QR code sends its SceneID and Title. A title search sends an empty QrcodeID with a
            // title, falling back to "All" when the title box is blank. SetValueToUI relies on
            // exactly these ID/title combinations to restore the source.
            switch (Cmb_ClientSource.Text)
            {
                case "微信公众号":
                    filter.GuestType = 1;
                    filter.QrcodeID = "All";
                    break;
                case "互动平台":
                    filter.GuestType = 2;
                    filter.QrcodeID = "All";
                    break;
                case "微信小程序":
                    filter.GuestType = 6;
                    filter.QrcodeID = "All";
                    break;
                case "默认二维码":
                    filter.GuestType = 0;
                    filter.QrcodeID = "scansubscribe";
                    break;
                case "搜索公众号或蓝色字关注":
                    filter.GuestType = 0;
                    filter.QrcodeID = "subscribe";
                    break;
                case "指定二维码":
                    filter.GuestType = 0;
                    // If no QR code was picked, QrcodeID and QrcodeTitle keep their defaults.
                    if (Sel_QrCode.SelectedItem != null && Sel_QrCode.SelectedItem is QrcodeInFo)
                    {
                        QrcodeInFo qrcode = Sel_QrCode.SelectedItem as QrcodeInFo;
                        filter.QrcodeID = qrcode.SceneID;
                        filter.QrcodeTitle = qrcode.Title;
                    }
                    break;
                case "按来源名称查询":
                    if (string.IsNullOrEmpty(Txb_QRCodeTitle.Text.Trim()))
                    {
                        filter.GuestType = 0;
                        filter.QrcodeID = "All";
                    }
                    else
                    {
                        filter.GuestType = 0;
                        filter.QrcodeID = string.Empty;
                        filter.QrcodeTitle = Txb_QRCodeTitle.Text.Trim();
                    }
                    break;
                default:
                    filter.GuestType = 0;
                    filter.QrcodeID = "All";
                    break;
            }
            return filter;
        }
        /// <summary>
        /// Shows a GuestFileterParam in the controls, mainly for favorites. Values that match no
        /// option fall back to the placeholder text. Tag and account lookups use _tagList and
        /// _appList, so this expects initFilters' background load to have finished.
        /// </summary>
        void SetValueToUI(GuestFileterParam param)
        {
            // The enum overload has no case for 5 or other values outside its list, which yield an
            // empty string. All shows as "有效沟通访客", not as the placeholder.
            Cmb_ClientType.Text = ParseGuestSubscribe((GuestSubscribeTypeOption)param.GuestSubscribe);

            if (param.GuestStatus == 0)
            {
                Cmb_ClientState.Text = "访客状态";
            }
            if (param.GuestStatus == 1)
            {
                Cmb_ClientState.Text = "关注中";
            }
            if (param.GuestStatus == 2)
            {
                Cmb_ClientState.Text = "取消关注";
            }
            if (param.GuestStatus == 3)
            {
                Cmb_ClientState.Text = "可直接邀请";
            }
            if (param.GuestStatus == 4)
            {
                Cmb_ClientState.Text = "需强制邀请";
            }
            if (param.GuestStatus == 5)
            {
                Cmb_ClientState.Text = "需现在邀请";
            }

            // A blank or unrecognised Sex clears the selection, mirroring the "no selection"
            // result of GetValueFromUI.
            if (param.Sex == "男")
            {
                SB_Sex.SelectText("男");
            }
            else if (param.Sex == "女")
            {
                SB_Sex.SelectText("女");
            }
            else if (param.Sex == "未知")
            {
                SB_Sex.SelectText("未知");
            }
            else
            {
                SB_Sex.ClearSelect();
            }

            if (param.MinAge == 0 && param.MaxAge == 18)
            {
                Cmb_Age.Text = "18岁以下";
            }
            else if (param.MinAge == 18 && param.MaxAge == 22)
            {
                Cmb_Age.Text = "18岁 - 22岁";
            }
            else if (param.MinAge == 22 && param.MaxAge == 26)
            {
                Cmb_Age.Text = "22岁 - 26岁";
            }
            else if (param.MinAge == 26 && param.MaxAge == 30)
            {
                Cmb_Age.Text = "26岁 - 30岁";
            }
            else if (param.MinAge == 30 && param.MaxAge == 40)
            {
                Cmb_Age.Text = "30岁 - 40岁";
            }
            else if (param.MinAge == 40 && param.MaxAge == 50)
            {
                Cmb_Age.Text = "40岁 - 50岁";
            }
            else if (param.MinAge == 50 && param.MaxAge == 120)
            {
                Cmb_Age.Text = "50岁以上";
            }
            else
            {
                Cmb_Age.Text = "年龄";
            }

            // A TimeField outside these three leaves the combo as it was.
            switch (param.TimeField)
            {
                case FilterTimeFieldOption.LastTime:
                    Cmb_TimeType.Text = "最近来访时间";
                    break;
                case FilterTimeFieldOption.FirstTime:
                    Cmb_TimeType.Text = "首次关注时间";
                    break;
                case FilterTimeFieldOption.LastReceiveTime:
                    Cmb_TimeType.Text = "最后说话时间";
                    break;
            }
            switch (param.FilterTime)
            {
                case FilterTimeOption.All:
                    Cmb_Time.Text = "所有时间";
                    break;
                // Only the custom range restores the saved start and end times into the pickers;
                // the presets leave the pickers untouched here.
                case FilterTimeOption.Custom:
                    Cmb_Time.Text = "自定义";
                    setStartTime(param.StartTime);
                    setEndTime(param.EndTime);
                    break;
                case FilterTimeOption.Today:
                    Cmb_Time.Text = "今天";
                    break;
                case FilterTimeOption.Yesterday:
                    Cmb_Time.Text = "昨天";
                    break;
                case FilterTimeOption.Week:
                    Cmb_Time.Text = "本周";
                    break;
                case FilterTimeOption.LastWeek:
                    Cmb_Time.Text = "上周";
                    break;
                case FilterTimeOption.Month:
                    Cmb_Time.Text = "本月";
                    break;
                case FilterTimeOption.LastMonth:
                    Cmb_Time.Text = "上月";
                    break;
                case FilterTimeOption.Year:
                    Cmb_Time.Text = "今年";
                    break;
                default:
                    Cmb_Time.Text = "所有时间";
                    break;
            }

            Txb_Location.TextS = param.Address;

            // Stored user IDs that are no longer in ShellBllGlobal.AllUserList are dropped. The
            // two special entries are rebuilt as new UserInFo objects that carry only the name
            // GetValueFromUI tests for.
            List<object> users = new List<object>();
            string[] uids = param.UserID.Split(',');
            for (int c = 0; c < uids.Length; c++)
            {
                string uid = uids[c];
                UserInFo user = ShellBllGlobal.AllUserList.Find(x => x.UserID == uid);
                if (user != null)
                {
                    users.Add(user);
                }
            }
            if (param.ShareGuest)
            {
                users.Add(new UserInFo { UserName = "未指定客服" });
            }
            if (!string.IsNullOrEmpty(param.TeamUserID))
            {
                users.Add(new UserInFo { UserName = "我参与的协作" });
            }
            Cmb_Users.CheckedItems = users.ToArray();

            List<object> tags = new List<object>();
            // "NoTag" is rebuilt directly; any other ID must exist in _tagList or it is dropped.
            string[] tids = param.TagID.Split(',');
            for (int c = 0; c < tids.Length; c++)
            {
                string tid = tids[c];
                if (tid == "NoTag")
                {
                    GuestTagInFo tag = new GuestTagInFo { Title = "无标签", GroupTitle = "", ID = "NoTag" };
                    tags.Add(tag);
                }
                else
                {
                    GuestTagInFo tag = _tagList.Find(x => x.ID == tid);
                    if (tag != null)
                    {
                        tags.Add(tag);
                    }
                }
            }
            Cmb_Tags.CheckedItems = tags.ToArray();

            // An AppID that matches no loaded account leaves the combo text unchanged.
            if (string.IsNullOrEmpty(param.AppID))
            {
                Cmb_AppList.Text = "公众号";
            }
            else
            {
                foreach (WeiXinMPConfigInFo v in _appList)
                {
                    if (v.AppID == param.AppID)
                    {
                        Cmb_AppList.Text = v.Name;
                    }
                }
            }
            switch (param.Contact)
            {
                case 0:
                    SB_Contact.ClearSelect();
                    break;
                case 1:
                    SB_Contact.SelectText("电话");
                    break;
                case 2:
                    SB_Contact.SelectText("微信");
                    break;
                case 3:
                    SB_Contact.SelectText("QQ");
                    break;
                default:
                    SB_Contact.ClearSelect();
                    break;
            }
            // For GuestType 0, the three fixed QrcodeID values are tested first. After that, the
            // ID/title pair decides between a specific QR code, a title search and no source
            // filter.
            if (param.GuestType == 0)
            {
                if (param.QrcodeID == "ALL")
                {
                    Cmb_ClientSource.Text = "访客来源";
                }
                else if (param.QrcodeID == "scansubscribe")
                {
                    Cmb_ClientSource.Text = "默认二维码";
                }
                else if (param.QrcodeID == "subscribe")
                {
                    Cmb_ClientSource.Text = "搜索公众号或蓝色字关注";
                }
                else
                {
                    // The selector gets a QrcodeInFo built from the saved ID and title; it is not
                    // fetched from the server.
                    if (!string.IsNullOrEmpty(param.QrcodeID) && !string.IsNullOrEmpty(param.QrcodeTitle))
                    {
                        Cmb_ClientSource.Text = "指定二维码";
                        Sel_QrCode.SelectedItem = new QrcodeInFo { SceneID = param.QrcodeID, Title = param.QrcodeTitle };
                    }
                    else if (string.IsNullOrEmpty(param.QrcodeID) && !string.IsNullOrEmpty(param.QrcodeTitle))
                    {
                        // Same state as choosing "按来源名称查询" by hand: the title box is shown and the
                        // QR selector is disabled.
                        Cmb_ClientSource.Text = "按来源名称查询";
                        Txb_QRCodeTitle.Visible = true;
                        Txb_QRCodeTitle.Text = param.QrcodeTitle;
                        Sel_QrCode.Enabled = false;
                    }
                    else
                    {
                        Cmb_ClientSource.Text = "访客来源";
                        Sel_QrCode.SelectedItem = null;
                    }
                }
            }
            else if (param.GuestType == 1)
            {
                Cmb_ClientSource.Text = "微信公众号";
            }
            else if (param.GuestType == 2)
            {
                Cmb_ClientSource.Text = "互动平台";
            }
            else if (param.GuestType == 6)
            {
                Cmb_ClientSource.Text = "微信小程序";
            }
        }
        /// <summary>
        /// Order matters. The keyword is cleared if asked, and the filter is built from the
        /// controls when none is given. The search-box keyword is attached as SelectValue, and the
        /// result is stored in _filterParam for export. Card focus is cleared, then page
        /// PageNum_HisContact (size 20) is fetched in the background. On the UI thread the result
        /// replaces _currentGuests, the cards and the pager. The page size has to stay equal to the
        /// 20 cards created in init.
        /// </summary>
        void SearchHisContact(bool isClearSearckKey = false, GuestFileterParam filter = null)
        {
            if (isClearSearckKey)
            {
                Searcher.Keyword = string.Empty;
            }
            if (filter == null)
            {
                _filterParam = GetValueFromUI();
                filter = _filterParam.MakeNewEntity();
            }
            // The keyword is applied to every search, including ones started from a favorite or
            // from the search box.
            filter.SelectValue = Searcher.Keyword;
            _filterParam = filter.MakeNewEntity();
            List<GuestInFo> list = null;
            // Lets pending window messages be handled before the background work starts.
            Application.DoEvents();
            // The previous card loses focus now; setClients focuses the first visible card of the
            // new page.
            if (_foursdCard != null)
            {
                _foursdCard.IsFocused = false;
            }
            _foursdCard = null;
            MineTec.ShellBLL.Task.DoAsyncTask(() =>
            {
                // The out parameters write the form fields totalHisContact and
                // PageTotal_HisContact from the worker; the UI callback below reads them back.
                list = ConversationCenter.Instance.GetGuestInfo(filter.MakeNewEntity(),
                    PageNum_HisContact, out totalHisContact, out PageTotal_HisContact, 20);
                MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                {
                    _currentGuests.Clear();
                    _currentGuests.AddRange(list);
                    setClients(list);
                    UpdatePageState(PageNum_HisContact, PageTotal_HisContact, totalHisContact);

                    // Runs only after the first completed search. setClients has already focused
                    // the first card and updated the detail form, but the panel was collapsed.
                    // Expanding it here and calling Update again shows that guest.
                    if (!isFirstLoaded)
                    {
                        isFirstLoaded = true;
                        Btn_Expand_Click(null, null);
                        if (_foursdCard != null)
                        {
                            _clientInfoForm.Update(_foursdCard.Model.ID, _foursdCard.Model.AppID);
                        }
                    }
                });
            }, Pan_Clients, "   加载中，请稍候...");
        }

        /// <summary>
        /// Starts from a default GuestFileterParam instead of reading the side panel, so a
        /// search-box search uses the keyword alone. It also restarts at page 1.
        /// </summary>
        private void Searcher_Search(object sender, SearchBox.SearchEventArgs e)
        {
            PageNum_HisContact = 1;
            GuestFileterParam filter = new GuestFileterParam();
            SearchHisContact(false, filter);
        }

        #endregion
        /// <summary>
        /// Attaches the filter and list panels to their scrollers and creates exactly 20 reusable
        /// cards with alternating backgrounds: even rows white, odd rows #fbfbfc. The favorites and
        /// the filter options are then loaded. setClients and SearchHisContact both assume these 20
        /// cards exist at indexes 0 to 19 of Pan_Content.
        /// </summary>
        private void init()
        {
            Scroll_Filter.Content = Pan_Filter;
            Btn_MoreFilter.Click += Btn_MoreFilter_Click;
            Scroller.Content = Pan_Content;
            for (int c = 0; c < 20; c++)
            {
                ClientCard card = new ClientCard();
                if (c % 2 == 0)
                {
                    card.BackColor = card.DefaultBackColor = Color.White;
                }
                else
                {
                    card.BackColor = card.DefaultBackColor = ColorTranslator.FromHtml("#fbfbfc");
                }
                card.Margin = new Padding(0);
                card.Click += Card_Click;
                card.DoubleClick += Card_DoubleClick;
                Pan_Content.Controls.Add(card);
                card.HeaderClickEvent += Card_HeaderClickEvent;
            }
            Searcher.Search += Searcher_Search;
            LoadSearchFilters();
            initFilters();
        }

        /// <summary>
        /// Repeats the expand steps of Btn_Expand_Click, but only opens the panel. It does nothing
        /// when the panel is already open, so a layout change there must be copied here.
        /// </summary>
        private void Card_DoubleClick(object sender, EventArgs e)
        {
            if (Btn_Expand.Left == Pan_Clients.Width - Btn_Expand.Width)
            {
                Btn_Expand.Left = Pan_Clients.Width - _clientInfoForm.Width - Btn_Expand.Width;
                Btn_Expand.Image = Properties.Resources.收起访客信息;
                _clientInfoForm.TopLevel = false;
                _clientInfoForm.Parent = Pan_Clients.Parent;
                _clientInfoForm.Height = Pan_Clients.Height;
                _clientInfoForm.Left = Pan_Clients.Width - _clientInfoForm.Width;
                _clientInfoForm.Top = 44;
                _clientInfoForm.Visible = true;
                _clientInfoForm.BringToFront();
                _clientInfoForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            }
        }

        /// <summary>
        /// Asks CommunicationModule to open the history chat window, passing the guest as
        /// "ID#AppID".
        /// </summary>
        private void Card_HeaderClickEvent(object sender, EventArgs e)
        {
            ClientCard card = sender as ClientCard;
            ModuleManager.Instance.SendCommand("CommunicationModule","OpenHistoryChatWindow",
                card.Model.ID + "#" + card.Model.AppID, false);
        }

        /// <summary>
        /// A click on the focused card is ignored. Otherwise focus moves and the detail form is
        /// updated even while it is hidden. setClients calls this with a null event argument to
        /// focus the first card.
        /// </summary>
        private void Card_Click(object sender, EventArgs e)
        {
            if (_foursdCard == sender)
            {
                return;
            }
            if (_foursdCard != null)
            {
                _foursdCard.IsFocused = false;
            }
            _foursdCard = sender as ClientCard;
            _foursdCard.IsFocused = true;
            _clientInfoForm.Update(_foursdCard.Model.ID, _foursdCard.Model.AppID);
        }


        /// <summary>
        /// Fills every filter control. The first item of each combo is the placeholder that
        /// GetValueFromUI maps to no restriction. The user list depends on permissions: friends
        /// plus self, with "未指定客服" only when public visitors may be viewed, and "我参与的协作" always
        /// first. Without either permission the combo is disabled and shows the user's own name.
        /// Tags, tag groups and accounts then load in the background, and the change handlers are
        /// attached only after the data sources are assigned on the UI thread.
        /// </summary>
        private void initFilters()
        {
            //访客类型
            Cmb_ClientType.Items.Add("访客类型");
            Cmb_ClientType.Items.Add("未沟通访客");
            Cmb_ClientType.Items.Add("留言访客");
            Cmb_ClientType.Items.Add("仅访问访客");
            Cmb_ClientType.Items.Add("未应答访客");
            Cmb_ClientType.Items.Add("取关访客");
            Cmb_ClientType.Items.Add("有效沟通访客");
            Cmb_ClientType.Text = "访客类型";

            //访客状态
            Cmb_ClientState.Items.Add("访客状态");
            Cmb_ClientState.Items.Add("关注中");
            Cmb_ClientState.Items.Add("取消关注");
            Cmb_ClientState.Items.Add("可直接邀请");
            Cmb_ClientState.Items.Add("需强制邀请");
            Cmb_ClientState.Items.Add("需现在邀请");
            Cmb_ClientState.Text = "访客状态";

            //年龄
            Cmb_Age.Items.Add("年龄");
            Cmb_Age.Items.Add("18岁以下");
            Cmb_Age.Items.Add("18岁 - 22岁");
            Cmb_Age.Items.Add("22岁 - 26岁");
            Cmb_Age.Items.Add("26岁 - 30岁");
            Cmb_Age.Items.Add("30岁 - 40岁");
            Cmb_Age.Items.Add("40岁 - 50岁");
            Cmb_Age.Items.Add("50岁以上");
            Cmb_Age.Text = "年龄";

            //时间类型
            Cmb_TimeType.Items.Add("最近来访时间");
            Cmb_TimeType.Items.Add("最后说话时间");
            Cmb_TimeType.Items.Add("首次关注时间");
            Cmb_TimeType.Text = "最近来访时间";

            //时间
            Cmb_Time.Items.Add("所有时间");
            Cmb_Time.Items.Add("自定义");
            Cmb_Time.Items.Add("今天");
            Cmb_Time.Items.Add("昨天");
            Cmb_Time.Items.Add("本周");
            Cmb_Time.Items.Add("上周");
            Cmb_Time.Items.Add("本月");
            Cmb_Time.Items.Add("上月");
            Cmb_Time.Items.Add("今年");
            Cmb_Time.Text = "所有时间";

            // These option texts must match the Contains checks in GetValueFromUI.
            SB_Contact.DataSource = new List<object>() { "电话", "微信" };
            SB_ComeCount.DataSource = new List<object>() { "首次", "多次" };
            SB_Sex.DataSource = new List<object>() { "男", "女", "未知" };

            // Index 0 "访客来源" is the placeholder and falls to the default branch of GetValueFromUI
            // (GuestType 0, QrcodeID "All").
            Cmb_ClientSource.DataSource = new string[] { "访客来源", "微信公众号", "互动平台", "微信小程序", "默认二维码", "搜索公众号或蓝色字关注", "指定二维码", "按来源名称查询" };
            Cmb_ClientSource.SelectedIndex = 0;
            if (AuthMange.CanViewFriends())
            {
                // The friend list goes through an encode/decode round trip, so the inserts below
                // act on a new list and not on ShellBllGlobal.UserFriendList.
                List<UserInFo> users = CloneObject(ShellBllGlobal.UserFriendList);
                users.Insert(0, ShellBllGlobal.User);
                if (AuthMange.CanViewPublic())
                {
                    users.Insert(0, new UserInFo { UserName = "未指定客服" });
                }
                // Each Insert(0) pushes earlier entries down, giving the order 我参与的协作, 未指定客服,
                // self, friends.
                users.Insert(0, new UserInFo { UserName = "我参与的协作" });
                Cmb_Users.DataSource = users;
                Cmb_Users.DisplayMember = "UserName";
                Cmb_Users.HintText = "所属客服";
            }
            else if (AuthMange.CanViewPublic())
            {
                List<UserInFo> users = new List<UserInFo>();
                users.Insert(0, ShellBllGlobal.User);
                users.Insert(0, new UserInFo { UserName = "未指定客服" });
                users.Insert(0, new UserInFo { UserName = "我参与的协作" });
                Cmb_Users.DataSource = users;
                Cmb_Users.DisplayMember = "UserName";
                Cmb_Users.HintText = "所属客服";
            }
            else
            {
                List<UserInFo> users = new List<UserInFo> { ShellBllGlobal.User };
                users.Insert(0, new UserInFo { UserName = "我参与的协作" });
                Cmb_Users.DataSource = users;
                Cmb_Users.DisplayMember = "UserName";
                Cmb_Users.HintText = ShellBllGlobal.User.UserName;
                Cmb_Users.Enabled = false;
            }
            MineTec.ShellBLL.Task.DoAsyncTask(() =>
            {
                _tagList = ConversationSettingManager.GetSessionTagList();
                List<GuestTagGroupInFo> tagGroupList = ConversationSettingManager.GetSessionTagGroupList();
                _appList = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList();
                _filterManager.GetSearchFilters();
                MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                {
                    Cmb_Tags.DisplayMember = "Title";
                    Cmb_Tags.GroupMember = "GroupTitle";
                    // Copies each tag's group title onto the tag so the checkable combo can group
                    // by GroupTitle; a tag whose group is not found keeps its current GroupTitle.
                    foreach (GuestTagInFo sessionTag in _tagList)
                    {
                        GuestTagGroupInFo tagGroup = tagGroupList.Find(x => x.ID == sessionTag.GroupID);
                        if (tagGroup != null)
                        {
                            sessionTag.GroupTitle = tagGroup.Title;
                        }
                    }
                    GuestTagInFo tag = new GuestTagInFo { Title = "无标签", GroupTitle = "", ID = "NoTag" };
                    // _tagList itself is changed, so SetValueToUI also finds "NoTag" by ID.
                    _tagList.Insert(0, tag);
                    Cmb_Tags.DataSource = _tagList;
                    Cmb_Tags.HintText = "访客标签";

                    Cmb_AppList.DisplayMember = "Name";
                    // The name check stops the placeholder from being added twice. Its Default
                    // status lets it pass the status filter below, which removes accounts in
                    // ConfigError, CannelAuth or NotActive state.
                    if (_appList != null && _appList.Count != 0 && _appList[0].Name != "公众号")
                    {
                        _appList.Insert(0, new WeiXinMPConfigInFo { Name = "公众号", WeiXinMPStatus = WeiXinMPStatusConfigOption.Default });
                    }
                    Cmb_AppList.DataSource = _appList.FindAll(n => n.WeiXinMPStatus != WeiXinMPStatusConfigOption.ConfigError && n.WeiXinMPStatus != WeiXinMPStatusConfigOption.CannelAuth && n.WeiXinMPStatus != WeiXinMPStatusConfigOption.NotActive);
                    Cmb_AppList.Text = "公众号";

                    Cmb_Favorite.SelectedItemChanged += Cmb_Favorite_SelectedItemChanged;
                    Cmb_Tags.CheckedItemsChanged += Cmb_Tags_CheckedItemsChanged;
                    Cmb_Time.SelectedItemChanged += Cmb_Time_SelectedItemChanged;
                    Cmb_TimeType.Click += Cmb_TimeType_Click;
                    Sel_QrCode.DataSourceRequested += Sel_QrCode_DataSourceRequested;
                    Sel_QrCode.SelectedItemChanged += Sel_QrCode_SelectedItemChanged;
                    Cmb_ClientSource.SelectedItemChanged += Cmb_ClientSource_SelectedItemChanged;
                });
            }, this, "   加载中，请稍候...");
        }

        /// <summary>
        /// Every source change first resets the title box and QR selector. The selected QR code is
        /// kept only for "指定二维码", and the title search shows the text box and disables the
        /// selector.
        /// </summary>
        private void Cmb_ClientSource_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            Txb_QRCodeTitle.Visible = false;
            Sel_QrCode.Enabled = true;
            if (Cmb_ClientSource.Text != "指定二维码")
            {
                Sel_QrCode.SelectedItem = null;
            }
            if (Cmb_ClientSource.Text == "按来源名称查询")
            {
                Txb_QRCodeTitle.Visible = true;
                Sel_QrCode.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the favorites list in this order: "自定义", a "默认收藏" header with the built-in
        /// presets, then "我的收藏" with the user's own Guest filters, then "共享收藏" with other users'
        /// shared ones. Headers have no indent and the selection handler sends them back to index
        /// 0; real entries get four spaces of indent. Titles are prefixed in place, which does not
        /// pile up because the list is fetched fresh on every call.
        /// </summary>
        private void LoadSearchFilters()
        {
            Cmb_Favorite.Items.Clear();
            List<FilterConfigInFo> userList = new SearchFilterManager().GetSearchFilters();
            List<FilterConfigInFo> dataSource = new List<FilterConfigInFo>();
            dataSource.Add(new FilterConfigInFo { Title = "自定义" });
            dataSource.Add(new FilterConfigInFo { Title = "默认收藏" });
            GenerateDefaultFilters(dataSource);
            if (userList != null && userList.Count != 0)
            {
                userList = userList.FindAll(x => x.FilterConfigType == FilterConfigTypeOption.Guest);
                if (userList.Find(x => x.BelongUserID == ShellBllGlobal.User.UserID) != null)
                {
                    dataSource.Add(new FilterConfigInFo { Title = "我的收藏" });
                    foreach (FilterConfigInFo v in userList.FindAll(x => x.BelongUserID == ShellBllGlobal.User.UserID))
                    {
                        v.Title = "    " + v.Title;
                        dataSource.Add(v);
                    }
                }
                if (userList.Find(x => x.BelongUserID != ShellBllGlobal.User.UserID && x.IsShare) != null)
                {
                    dataSource.Add(new FilterConfigInFo { Title = "共享收藏" });
                    foreach (FilterConfigInFo v in userList.FindAll(x => x.BelongUserID != ShellBllGlobal.User.UserID && x.IsShare))
                    {
                        v.Title = "    " + v.Title;
                        dataSource.Add(v);
                    }
                }
            }
            Cmb_Favorite.DisplayMember = "Title";
            Cmb_Favorite.DataSource = dataSource;
        }
        /// <summary>
        /// Built-in presets are encoded GuestFileterParam values with no CreateUserID, so choosing
        /// one keeps Btn_Fav in add mode. "公共访客" is offered only when public visitors may be
        /// viewed.
        /// </summary>
        private void GenerateDefaultFilters(List<FilterConfigInFo> list)
        {
            FilterConfigInFo item1 = new FilterConfigInFo();
            item1.Title = "    我的访客";
            item1.Content = (new GuestFileterParam { UserID = ShellBllGlobal.User.UserID, ShareGuest = false }).ToEncode();
            item1.Remark = "搜索：我的访客";
            list.Add(item1);
            FilterConfigInFo item2 = new FilterConfigInFo();
            item2.Title = "    我的新分配访客";
            item2.Content = (new GuestFileterParam { UserID = ShellBllGlobal.User.UserID, ShareGuest = false, GuestStatus = 6 }).ToEncode();
            item2.Remark = "搜索：我的新分配访客";
            list.Add(item2);
            if (AuthMange.CanViewPublic())
            {
                FilterConfigInFo item7 = new FilterConfigInFo();
                item7.Title = "    公共访客";
                item7.Content = (new GuestFileterParam { ShareGuest = true }).ToEncode();
                item7.Remark = "搜索：公共访客";
                list.Add(item7);
            }
            FilterConfigInFo item3 = new FilterConfigInFo();
            item3.Title = "    关注中的访客";
            item3.Content = (new GuestFileterParam { GuestStatus = 1 }).ToEncode();
            item3.Remark = "搜索：关注中的访客";
            list.Add(item3);
            FilterConfigInFo item4 = new FilterConfigInFo();
            item4.Title = "    取关访客";
            item4.Content = (new GuestFileterParam { GuestStatus = 2 }).ToEncode();
            item4.Remark = "搜索：取消关注的访客";
            list.Add(item4);
            FilterConfigInFo item5 = new FilterConfigInFo();
            item5.Title = "    留电话访客";
            item5.Content = (new GuestFileterParam { Contact = 1 }).ToEncode();
            item5.Remark = "搜索：留电话的访客";
            list.Add(item5);
        }

        /// <summary>
        /// Reuses the 20 cards: every card is deselected and the header checkbox cleared. The first
        /// list.Count cards get a guest and the rest are hidden; results beyond 20 are not shown.
        /// If card 0 is visible it is focused, which also updates the detail form.
        /// </summary>
        private void setClients(List<GuestInFo> list)
        {
            clientManageHeader1.SetChecked(false);
            for (int c = 0; c < 20; c++)
            {
                ClientCard card = Pan_Content.Controls[c] as ClientCard;
                card.IsSelected = false;
                if (c < list.Count)
                {
                    card.Set(list[c]);
                }
                else
                {
                    card.Visible = false;
                }
            }

            if (Pan_Content.Controls[0].Visible)
            {
                Card_Click(Pan_Content.Controls[0], null);
            }
        }

        private void Cmb_TimeType_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the pickers to the chosen preset range. date is today at 00:00, and most ranges
        /// end at the next midnight. Week ranges start on Monday, with Sunday counted as day 7.
        /// Example: on a Wednesday (DayOfWeek 3), "本周" starts at date−2 and "上周" runs from date−9
        /// to date−2. "所有时间" fills a one-year window, and "自定义" leaves the pickers as they are.
        /// </summary>
        private void Cmb_Time_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            DateTime date = DateTime.Parse(DateTime.Now.ToShortDateString() + " 00:00:00");
            if (Cmb_Time.SelectedItem.ToString() == "所有时间")
            {
                setStartTime(date.AddYears(-1));
                setEndTime(date.AddDays(1));
            }
            else if (Cmb_Time.SelectedItem.ToString() == "自定义")
            {
                return;
            }
            else if (Cmb_Time.SelectedItem.ToString() == "今天")
            {
                setStartTime(date);
                setEndTime(date.AddDays(1));
            }
            else if (Cmb_Time.SelectedItem.ToString() == "昨天")
            {
                setStartTime(date.AddDays(-1));
                setEndTime(date);
            }
            else if (Cmb_Time.SelectedItem.ToString() == "本周")
            {
                int dayOfWeek = (int)date.DayOfWeek;
                if (dayOfWeek == 0)
                {
                    dayOfWeek = 7;
                }
                setStartTime(date.AddDays(1 - dayOfWeek));
                setEndTime(date.AddDays(1));
            }
            else if (Cmb_Time.SelectedItem.ToString() == "上周")
            {
                int dayOfWeek = (int)date.DayOfWeek;
                if (dayOfWeek == 0)
                {
                    dayOfWeek = 7;
                }
                setStartTime(date.AddDays(1 - dayOfWeek - 7));
                setEndTime(date.AddDays(1 - dayOfWeek));
            }
            else if (Cmb_Time.SelectedItem.ToString() == "上月")
            {
                // Day − 1 is subtracted to reach the 1st of this month. "上月" then steps back one
                // month from there and ends at the 1st of this month.
                setStartTime(date.AddDays(1 - date.Day).AddMonths(-1));
                setEndTime(date.AddDays(1 - date.Day));
            }
            else if (Cmb_Time.SelectedItem.ToString() == "本月")
            {
                setStartTime(date.AddDays(1 - date.Day));
                setEndTime(date.AddDays(1));
            }
            else if (Cmb_Time.SelectedItem.ToString() == "今年")
            {
                setStartTime(DateTime.Parse(new DateTime(date.Year, 1, 1).ToShortDateString() + " 00:00:00"));
                setEndTime(date.AddDays(1));
            }
        }
        private void setStartTime(DateTime datetime)
        {
            this.DT_Start.Value = datetime;
        }
        private void setEndTime(DateTime datetime)
        {
            this.DT_End.Value = datetime;
        }
        /// <summary>
        /// Feeds the QR selector's paged list. Without a real account selected, the request is
        /// cancelled and the account combo is opened; BeginInvoke defers that until this handler
        /// has returned. Mini-program accounts are refused with a message. Otherwise one page of
        /// codes for the account is fetched with the requested page, size and keyword. When the
        /// result is null, the event arguments are left unchanged.
        /// </summary>
        private void Sel_QrCode_DataSourceRequested(object sender, DataSourceRequestedEventArgs e)
        {
            if (Cmb_AppList.SelectedItem == null || !(Cmb_AppList.SelectedItem is WeiXinMPConfigInFo) || (Cmb_AppList.Text == "公众号"))
            {
                this.BeginInvoke(new MethodInvoker(() => Cmb_AppList.ExpandOverlay()));
                e.Cancel = true;
                return;
            }
            else
            {
                WeiXinMPConfigInFo appInfo = Cmb_AppList.SelectedItem as WeiXinMPConfigInFo;
                if (appInfo.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
                {
                    this.Invoke(new MethodInvoker(() => DZMessageBox.Show("选择小程序时无法选择二维码", "提示", MessageBoxButtons.OK, false)));
                    e.Cancel = true;
                    return;
                }
                PagingResult result = WeiXinInfoManager.CreateInstance().GetCode(appInfo.AppID, MineTec.WeiXinModel.MaterialTypeOption.Unknown,
                    e.Page, e.PageSize, e.Keyword, string.Empty);
                if (result != null)
                {
                    e.TotalCount = result.TotalCount;
                    e.TotalPage = result.PageTotal;
                    List<QrcodeInFo> qrcodeList = new List<QrcodeInFo>();
                    qrcodeList.ToEntity(result.Content);
                    e.DataSource = qrcodeList;
                }
            }
        }

        private void Cmb_Tags_CheckedItemsChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the chosen favorite. Btn_Fav switches to delete mode when the entry has a
        /// CreateUserID. "自定义" resets to the default today-only filter and searches. Header rows
        /// send the selection back to index 0. Any other entry's Content is decoded, written to the
        /// controls, shown as a tooltip through Remark and searched from page 1 with the keyword
        /// cleared.
        /// </summary>
        private void Cmb_Favorite_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            FilterConfigInFo info = Cmb_Favorite.SelectedItem as FilterConfigInFo;
            if (info != null)
            {
                if (!string.IsNullOrEmpty(info.CreateUserID))
                {
                    Btn_Fav.Text = "删除收藏";
                }
                else
                {
                    Btn_Fav.Text = "收藏";
                }
                switch (info.Title)
                {
                    case "请选择过滤条件":
                        _filterParam = new GuestFileterParam { GuestSubscribe = 5 };
                        break;
                    case "自定义":
                        _filterParam = new GuestFileterParam { GuestSubscribe = 5,  FilterTime = FilterTimeOption.Today };
                        SetValueToUI(_filterParam);
                        SearchHisContact(true);
                        Cmb_Favorite.ToolTip = string.Empty;
                        break;
                    case "我的收藏":
                    case "共享收藏":
                    case "默认收藏":
                        Cmb_Favorite.SelectedIndex = 0;
                        break;
                    case "新建过滤条件":
                        Cmb_Favorite.SelectedIndex = 0;
                        _filterParam = new GuestFileterParam { GuestSubscribe = 5 };
                        break;
                    default:
                        GuestFileterParam param = new GuestFileterParam();
                        param.ToDecode(info.Content);
                        if (param != null)
                        {
                            // These two titles keep their leading four-space indent and switch the
                            // search to ascending LastTime order.
                            if (info.Title == "    两天以内的访客")
                            {
                                param.OrderByName = "LastTime ASC";
                            }
                            if (info.Title == "    留言访客")
                            {
                                param.OrderByName = "LastTime ASC";
                            }                            

                            SetValueToUI(param);
                            Cmb_Favorite.ToolTip = info.Remark;
                            PageNum_HisContact = 1;
                            SearchHisContact(true, param.MakeNewEntity());
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Picking a QR code switches the source to "指定二维码", so GetValueFromUI sends that code.
        /// </summary>
        private void Sel_QrCode_SelectedItemChanged(object sender, EventArgs e)
        {
            if (Sel_QrCode.SelectedItem != null)
            {
                Cmb_ClientSource.Text = "指定二维码";
            }
        }

        /// <summary>
        /// Keeps every card 5 px narrower than the scroller when it is resized.
        /// </summary>
        private void Scroller_SizeChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            foreach (var v in Pan_Content.Controls){(v as Control).Width = Scroller.Width - 5;}
            ResumeLayout();
        }

        /// <summary>
        /// The link text is the state flag. At 396 px the panel ends just below the link at y 363.
        /// At 836 px it also shows Pan_FiltrMore, which starts at y 390.
        /// </summary>
        private void Btn_MoreFilter_Click(object sender, EventArgs e)
        {
            if (Btn_MoreFilter.Text == "展开更多筛选")
            {
                Pan_Filter.Height = 836;
                Btn_MoreFilter.Text = "收起更多筛选";
            }
            else
            {
                Pan_Filter.Height = 396;
                Btn_MoreFilter.Text = "展开更多筛选";
            }
        }

        /// <summary>
        /// Applies the header checkbox to all 20 cards, hidden ones included; the batch actions
        /// skip hidden cards through their Visible check.
        /// </summary>
        private void Chb_All_CheckedChanged(object sender, EventArgs e)
        {
            foreach (var v in Pan_Content.Controls)
            {
                (v as ClientCard).IsSelected = clientManageHeader1.Chb_All.IsCheck;
            }
        }

        /// <summary>
        /// Decodes a saved filter. Without CanViewAll, the user filter is forced to the logged-in
        /// user.
        /// </summary>
        private GuestFileterParam DecodeFilter(string value)
        {
            GuestFileterParam param = new GuestFileterParam();
            param.ToDecode(value);
            if (!AuthMange.CanViewAll(false))
            {
                //客服只能看自己的访客列表
                param.UserID = ShellBllGlobal.User.UserID;
            }
            return param;
        }

        private List<UserInFo> CloneObject(List<UserInFo> users)
        {
            return users.ToEncode().ToDecode<List<UserInFo>>();
        }

        /// <summary>
        /// Maps a visitor type to its combo text. MissGuest maps to "错失访客", which is not a
        /// Cmb_ClientType item, and unlisted values map to an empty string.
        /// </summary>
        private string ParseGuestSubscribe(GuestSubscribeTypeOption guestSubscribe)
        {
            switch (guestSubscribe)
            {
                case GuestSubscribeTypeOption.NotSubscribe:
                    return "取关访客";

                case GuestSubscribeTypeOption.All:
                    return "有效沟通访客";

                case GuestSubscribeTypeOption.NoSubscribe:
                    return "未沟通访客";

                case GuestSubscribeTypeOption.GuestSubscribe:
                    return "仅访问访客";

                case GuestSubscribeTypeOption.GuestMessage:
                    return "留言访客";

                case GuestSubscribeTypeOption.MissGuest:
                    return "错失访客";

                case GuestSubscribeTypeOption.UserSubscribe:
                    return "未应答访客";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The inverse mapping. The placeholder "访客类型" and "有效沟通访客" both map to All, and any
        /// unlisted text maps to NotSubscribe.
        /// </summary>
        private GuestSubscribeTypeOption ParseGuestSubscribe(string description)
        {
            switch (description)
            {
                case "取关访客":
                    return GuestSubscribeTypeOption.NotSubscribe;

                case "有效沟通访客":
                    return GuestSubscribeTypeOption.All;

                case "未沟通访客":
                    return GuestSubscribeTypeOption.NoSubscribe;

                case "仅访问访客":
                    return GuestSubscribeTypeOption.GuestSubscribe;

                case "留言访客":
                    return GuestSubscribeTypeOption.GuestMessage;

                case "访客类型":
                    return GuestSubscribeTypeOption.All;

                case "错失访客":
                    return GuestSubscribeTypeOption.MissGuest;

                case "未应答访客":
                    return GuestSubscribeTypeOption.UserSubscribe;

                default:
                    return GuestSubscribeTypeOption.NotSubscribe;
            }
        }

        /// <summary>
        /// For each chosen tag whose group is single-choice (IsOnly), collects all other tags of
        /// that group so the caller can remove them. Example: choosing "A" in an IsOnly group {A,
        /// B, C} rejects B and C.
        /// </summary>
        private List<GuestTagInFo> findRejectTags(List<GuestTagInFo> tags)
        {
            List<GuestTagGroupInFo> groups = ConversationSettingManager.GetSessionTagGroupList();
            List<GuestTagInFo> tagLst = ConversationSettingManager.GetSessionTagList();
            List<GuestTagInFo> rejectTags = new List<GuestTagInFo>();
            foreach (var tag in tags)
            {
                GuestTagGroupInFo tagGroup = groups.Find(n => n.ID == tag.GroupID);
                if (tagGroup.IsOnly)
                {
                    rejectTags.AddRange(tagLst.FindAll(n => n.GroupID == tagGroup.ID && n.ID != tag.ID));
                }
            }
            return rejectTags;
        }

        /// <summary>
        /// Turns a page of guests into rows for export. It adds AppName, StatusStr, SubscribeStr
        /// and GuestTypeStr, and overwrites UserName with the current name when the user is known.
        /// An account not found in the list is written as "未知公众号". Row i matches list[i] because
        /// both come from the same list in order.
        /// </summary>
        DataTable SetDatatable(List<GuestInFo> list)
        {
            DataTable table = list.ToDataTable();
            table.Columns.Add(new DataColumn("AppName"));
            table.Columns.Add("StatusStr");
            table.Columns.Add("SubscribeStr");
            table.Columns.Add("GuestTypeStr");
            for (int i = 0; i < list.Count; i++)
            {
                GuestInFo guestinfo = list[i];
                string appname = "未知公众号";
                // The account list is requested again for every row.
                WeiXinMPConfigInFo appinfo = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().Find(n => n.AppID == guestinfo.AppID);
                if (appinfo != null)
                {
                    appname = appinfo.Name;
                }
                table.Rows[i]["AppName"] = appname;
                table.Rows[i]["GuestTypeStr"] = list[i].SourceRemark;
                if (list[i].Status)
                {
                    table.Rows[i]["StatusStr"] = "关注中";
                }
                else
                {
                    table.Rows[i]["StatusStr"] = "已取消";
                }
                if (!string.IsNullOrEmpty(list[i].UserID))
                {
                    UserInFo users = ShellBllGlobal.GetUserInfoByUserID(list[i].UserID);
                    if (users != null)
                    {
                        table.Rows[i]["UserName"] = users.UserName;
                    }
                }
                // continue and break have the same effect here, since the switch is the last
                // statement in the loop body.
                switch (list[i].Subscribe)
                {
                    case GuestSubscribeTypeOption.NotSubscribe:
                        table.Rows[i]["SubscribeStr"] = "取关访客";
                        continue;
                    case GuestSubscribeTypeOption.All:
                        table.Rows[i]["SubscribeStr"] = "有效沟通";
                        continue;
                    case GuestSubscribeTypeOption.NoSubscribe:
                        table.Rows[i]["SubscribeStr"] = "首次来访";
                        continue;
                    case GuestSubscribeTypeOption.GuestSubscribe:
                        table.Rows[i]["SubscribeStr"] = "来访访客";
                        continue;
                    case GuestSubscribeTypeOption.GuestMessage:
                        table.Rows[i]["SubscribeStr"] = "留言访客";
                        continue;
                    case GuestSubscribeTypeOption.UserSubscribe:
                        table.Rows[i]["SubscribeStr"] = "邀请访客";
                        continue;
                    case GuestSubscribeTypeOption.MissGuest:
                        table.Rows[i]["SubscribeStr"] = "错失访客";
                        break;
                }
            }
            return table;
        }

        /// <summary>
        /// Replaces each ID in the comma string with its tag title by text substitution. Unknown
        /// IDs stay as they are. Example: "t1,t2" with only t1 known as "VIP" gives "VIP,t2". Empty
        /// input is returned unchanged.
        /// </summary>
        private string GetTagNames(string tagIDs)
        {
            string names = tagIDs;
            if (!string.IsNullOrEmpty(tagIDs))
            {
                string[] ids = tagIDs.Split(',');
                for (int i = 0; i < ids.Length; i++)
                {
                    string tagID = ids[i];
                    GuestTagInFo tag = ConversationSettingManager.GetSessionTagList().Find(n => n.ID == tagID);
                    if (tag != null)
                    {
                        names = names.Replace(tagID, tag.Title);
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// Set on the UI thread by the cancel button, read by the export worker between pages, and
        /// reset in the completion callback.
        /// </summary>
        private bool _cancelExportPending = false;

        /// <summary>
        /// The button text is the state flag. While "取消" is shown, a click raises the cancel flag
        /// and disables the button until the worker's callback re-enables it. An export runs the
        /// delegate asynchronously with a copy of _filterParam. Page 1 at 50 rows gives pageTotal,
        /// then pages 2 to pageTotal are appended, with cancel checked before each. Example: 120
        /// rows gives 3 pages. The Excel file is written only if export was not cancelled, and the
        /// ID and AppID columns are passed to ImportExcel in a separate list.
        /// </summary>
        private void Btn_Export_Click(object sender, EventArgs e)
        {
            if (Btn_Export.Text == "取消")
            {
                _cancelExportPending = true;
                Btn_Export.Text = "导出";
                Btn_Export.Enabled = false;
                return;
            }
            if (Pan_Content.Controls.Count == 0)
            {
                DZMessageBox.Show("没有数据可供导出,请重新查询", "提示", MessageBoxButtons.OK, false);
                return;
            }
            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string exportPath = saveFileDialog1.FileName;
            Btn_Export.Text = "取消";

            System.Action<object> action = (p) =>
            {
                int pageIndex = 1;
                int totalRows = 0;
                int pageTotal = PageTotal_HisContact;
                SetTextAsync(Lab_ExportState, "正在导出...");
                GuestFileterParam param = _filterParam.MakeNewEntity();
                List<GuestInFo> list = ConversationCenter.Instance.GetGuestInfo(param,
                    pageIndex, out totalRows, out pageTotal, 50);
                DataTable dt = SetDatatable(list);
                for (int i = 2; i <= pageTotal; i++)
                {
                    if (_cancelExportPending)
                    {
                        dt.Dispose();
                        return;
                    }
                    SetTextAsync(Lab_ExportState, string.Format("正在导出...", i));
                    list = ConversationCenter.Instance.GetGuestInfo(param,
                            i, out totalRows, out pageTotal, 50);

                    DataTable pageTable = SetDatatable(list);
                    foreach (DataRow row in pageTable.Rows)
                    {
                        try
                        {
                            // Rows are copied by value through ItemArray; a row that fails to add
                            // is skipped without stopping the export.
                            dt.Rows.Add(row.ItemArray);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                if (!_cancelExportPending)
                {
                    PrepareExportData(dt);
                    ExcelUtil helper = new ExcelUtil(exportPath);
                    helper.ImportExcel(dt, new List<string>() { "ID", "AppID" });
                    helper.Save();
                }
            };
            action.BeginInvoke(null, new System.AsyncCallback(r =>
            {
                Exception error = null;
                try
                {
                    // EndInvoke rethrows any exception from the worker, so a failure is captured
                    // here and reported on the UI thread.
                    action.EndInvoke(r);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // Back on the UI thread, the outcome is cancelled, failed or done, with a cancel
                // taking precedence. The button is always restored at the end.
                Btn_Export.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    if (_cancelExportPending)
                    {
                        _cancelExportPending = false;
                        Lab_ExportState.Text = "导出已取消";
                        UpdatePageState();
                    }
                    else if (error != null)
                    {
                        Lab_ExportState.Text = "导出失败：" + error.Message;
                        UpdatePageState();
                    }
                    else
                    {
                        Lab_ExportState.Text = "导出完成。";
                        UpdatePageState();
                        if (DZMessageBox.Show("导出完成，是否要打开文件？", "提示", MessageBoxButtons.YesNo, false) == DialogResult.Yes)
                        {
                            try
                            {
                                System.Diagnostics.Process.Start(exportPath);
                            }
                            catch (Exception ex)
                            {
                                WeldeRio.Utility.MyException.Record(ex);
                                DZMessageBox.Show(ex.Message, "提示");
                            }
                        }
                    }
                    Btn_Export.Text = "导出";
                    Btn_Export.Enabled = true;
                }));
            }), null);
        }

        /// <summary>
        /// Keys are the DataTable column names; values are the headers that PrepareExportData
        /// renames to and that setDtOrder looks up. A header changed here must also change in
        /// setDtOrder.
        /// </summary>
        private void initExportDic()
        {
            exportDic.Add("Name", "访客名称");
            exportDic.Add("Remark", "备注");
            exportDic.Add("Phone", "电话");
            exportDic.Add("TagID", "标签");
            exportDic.Add("UserName", "所属客服");
            exportDic.Add("FirstTime", "首次来访时间");
            exportDic.Add("LastTime", "最后来访时间");
            exportDic.Add("Address", "地址");
            exportDic.Add("ComeTotal", "来访次数");
            exportDic.Add("WeiXinCode", "微信号");
            exportDic.Add("AppName", "公众号");
            exportDic.Add("StatusStr", "访客状态");
            exportDic.Add("GuestTypeStr", "访客类型");
            exportDic.Add("SourceRemark", "访客来源");
            exportDic.Add("SendMessageTotal", "客服消息数");
            exportDic.Add("ReceiveMessageTotal", "访客消息数");
            exportDic.Add("Sex", "性别");
        }

        /// <summary>
        /// Masks phone numbers while the columns still have their original names. It then renames
        /// mapped columns and removes the rest; removal goes through a separate list because a
        /// collection cannot change while it is enumerated. Finally it turns tag IDs into titles
        /// under "标签" and sets the column order.
        /// </summary>
        private void PrepareExportData(DataTable dt)
        {
            List<string> removelist = new List<string>();
            //处理联系电话。
            HidePhoneNumber(dt, "Remark", "Phone", "ClientName", "WeiXinCode");
            foreach (DataColumn column in dt.Columns)
            {
                removelist.Add(column.ColumnName);
                if (exportDic.ContainsKey(column.ColumnName))
                {
                    removelist.Remove(column.ColumnName);
                    column.ColumnName = exportDic[column.ColumnName];
                }
            }
            foreach (var v in removelist)
            {
                try
                {
                    dt.Columns.Remove(v);
                }
                catch (System.Exception) { }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["标签"] = GetTagNames(dt.Rows[i]["标签"].ToString());
            }
            setDtOrder(dt);
        }

        /// <summary>
        /// Puts the 16 mapped headers into a fixed order. Each named column must exist, because the
        /// indexer returns null for a missing name.
        /// </summary>
        private void setDtOrder(DataTable dt)
        {
            dt.Columns["访客名称"].SetOrdinal(0);
            dt.Columns["性别"].SetOrdinal(1);
            dt.Columns["公众号"].SetOrdinal(2);
            dt.Columns["所属客服"].SetOrdinal(3);
            dt.Columns["访客消息数"].SetOrdinal(4);
            dt.Columns["客服消息数"].SetOrdinal(5);
            dt.Columns["电话"].SetOrdinal(6);
            dt.Columns["微信号"].SetOrdinal(7);
            dt.Columns["标签"].SetOrdinal(8);
            dt.Columns["访客状态"].SetOrdinal(9);
            dt.Columns["访客类型"].SetOrdinal(10);
            dt.Columns["访客来源"].SetOrdinal(11);
            dt.Columns["来访次数"].SetOrdinal(12);
            dt.Columns["首次来访时间"].SetOrdinal(13);
            dt.Columns["最后来访时间"].SetOrdinal(14);
            dt.Columns["地址"].SetOrdinal(15);
        }

        /// <summary>
        /// With no column names, null is passed on, which makes the other overload scan every
        /// column.
        /// </summary>
        private void HidePhoneNumber(DataTable dt, params string[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                HidePhoneNumber(null, dt);
            }
            else
            {
                HidePhoneNumber(new List<string>(columns), dt);
            }
        }

        /// <summary>
        /// Masks every 11-digit run starting with 1 by keeping its first 7 digits. Example:
        /// 13800001111 becomes 1380000****. Super administrators see the full number. Empty cells
        /// are skipped, and each scanned non-empty cell is written back as text.
        /// </summary>
        private void HidePhoneNumber(List<string> columns, DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn column in dt.Columns)
                {
                    if (columns == null || columns.Contains(column.ColumnName))
                    {
                        string value = Convert.ToString(row[column]);
                        if (!string.IsNullOrEmpty(value))
                        {
                            foreach (System.Text.RegularExpressions.Match item in
                                System.Text.RegularExpressions.Regex.Matches(value, @"1[0-9]{10}"))
                            {
                                if (!ShellBllGlobal.IsSuperAdmin())
                                {
                                    value = value.Replace(item.Value, item.Value.Substring(0, 7) + "****");
                                }
                            }
                            row[column] = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called from the export worker. Invoke waits until the UI thread has set the text and
        /// rebuilt the combined pager label.
        /// </summary>
        private void SetTextAsync(Label l, string text)
        {
            l.Invoke(new MethodInvoker(() =>
            {
                l.Text = text;
                UpdatePageState();
            }));
        }

        #region 分页选取成员

        /// <summary>
        /// Uses the page chosen in the pager. The search re-reads the filter controls rather than
        /// reusing _filterParam.
        /// </summary>
        private void PTurn_PageTurnned(object sender, EventArgs e)
        {
            PageNum_HisContact = PTurn.NewPageNum;
            SearchHisContact();
        }

        /// <summary>
        /// Ignores a typed page that is the current page, beyond the last page or below 1.
        /// </summary>
        private void Btn_Turn_Click(object sender, EventArgs e)
        {
            int pageNum = PTurn.GetPageNum();
            if (pageNum == PageNum_HisContact)
            {
                return;
            }
            if (pageNum > PageTotal_HisContact)
            {
                return;
            }
            if (pageNum < 1)
            {
                return;
            }
            PageNum_HisContact = pageNum;
            SearchHisContact();
        }

        /// <summary>
        /// Shows the total, updates the pager and places the total label 2 px to the right of the
        /// pager. Example: Left 6 and Width 251 give 259.
        /// </summary>
        private void UpdatePageState(int currentPage, int totalPage, int totalRows)
        {
            Lab_Page.Text = string.Format("共{0}个访客", totalRows);
            PTurn.SetPageData(currentPage, totalPage);
            Lab_Page.Left = (PTurn.Left + PTurn.Width) + 2;
            UpdatePageState();
        }

        /// <summary>
        /// Builds the combined status text from the page total and the export state; Lab_PagerState
        /// starts hidden in the designer.
        /// </summary>
        private void UpdatePageState()
        {
            Lab_PagerState.Text = Lab_Page.Text + "  " + Lab_ExportState.Text;
        }

        #endregion
    }
}
