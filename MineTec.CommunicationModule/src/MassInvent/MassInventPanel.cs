/*
 * Builds the filter form for a bulk invitation task, shows a readable summary of the chosen
 * filters, and passes the filters and the edited message to MassInventConfirmForm. Every filter
 * control's change handler ends in UpdateFilterText, so the summary label is always rebuilt from
 * the current control state rather than kept separately. GetValueFromUI and SetValueToUI convert
 * between the controls and a GuestFileterParam. Saved favourites store that param as encoded text
 * through SearchFilterManager, and picking a favourite decodes it back into the controls. The
 * constructor must run init before the favourite, source and tag combo boxes hold any data, and
 * TaskCreated is raised only after the confirmation dialog returns OK.
 */
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.ReplyForms;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.QrcodeModel;
using WeldeRio.Utility.ConvertEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.MassInvent
{
    //批量邀请Panel
    public class MassInventPanel : UserControl
    {
        /// <summary>
        /// Raised with null EventArgs after the confirmation dialog closes with OK, so subscribers
        /// receive no task details.
        /// </summary>
        public event EventHandler TaskCreated;
        /// <summary>
        /// Shared by init and the add, edit and delete favourite handlers to load, save and delete
        /// stored filters.
        /// </summary>
        SearchFilterManager _filterManager = new SearchFilterManager();
        /// <summary>
        /// One reply picker is reused for the panel's lifetime. It is hidden rather than closed, so
        /// its Deactivate and ReplyOptionEvent subscriptions stay attached.
        /// </summary>
        ReplyForms.ReplyForm _replyForm = new ReplyForms.ReplyForm();
        public MassInventPanel()
        {
            // Must come first, because every statement below configures a control or subscribes to
            // its events.
            InitializeComponent();
            MsgEditer.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
            MsgEditer.SetBackColor("#ffffff", false);
            MsgEditer.ShowReply();
            MsgEditer.HideConversationSetting();
            MsgEditer.IsShowTemplate = false;
            MsgEditer.OpenReply += MsgEditer_OpenReply;
            MsgEditer.IsSingleMaterial = true;
            Btn_Creat.Click += Btn_Creat_Click;
            // The scroller is made 31 pixels shorter than the left panel; for example, a 600-pixel
            // Pan_Left gives a 569-pixel scroller. Fpan_Main is then set 15 pixels narrower than
            // the scroller.
            this.DZScroll.Height = this.Pan_Left.Height - 30 - 1;
            this.DZScroll.Content = this.Fpan_Main;
            Fpan_Main.Width = DZScroll.Width - 15;
            // Anchored top and bottom only, so the scroller stretches vertically with the panel
            // but keeps its width.
            DZScroll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;

            Btn_MoreFilter.Click += Btn_MoreFilter_Click;
            MPG_Tag.Edit_Clicked += MPG_Tag_Edit_Clicked;
            MPG_App.Edit_Clicked += MPG_App_Edit_Clicked;
            MPG_User.Edit_Clicked += MPG_User_Edit_Clicked;
            MPG_Fans.Edit_Clicked += MPG_Fans_Edit_Clicked;
            // From here on, every picker, combo box, text box and checkbox change leads to
            // UpdateFilterText, which keeps the summary label in step with the controls.
            MPG_Tag.ItemChanged += MPG_Tag_ItemChanged;
            MPG_App.ItemChanged += MPG_App_ItemChanged;
            MPG_Fans.ItemChanged += MPG_Fans_ItemChanged;
            MPG_User.ItemChanged += MPG_User_ItemChanged;

            Btn_AddFavorite.Click += Btn_AddFavorite_Click;
            Btn_DelFavorite.Click += Btn_DelFavorite_Click;
            Cmb_Favorite.SelectedItemChanged += Cmb_Favorite_SelectedItemChanged;

            Cmb_ClientSource.SelectedItemChanged += Cmb_ClientSource_SelectedItemChanged;
            Cmb_Gender.SelectedItemChanged += Cmb_Gender_SelectedItemChanged;
            Cmb_State.SelectedItemChanged += Cmb_State_SelectedItemChanged;
            Cmb_Tag.SelectedItemChanged += Cmb_Tag_SelectedItemChanged;

            Txb_ClientName.TextChanged += Txb_ClientName_TextChanged;
            Txb_Location.TextChanged += Txb_Location_TextChanged;
            Txb_VisitCount.TextChanged += Txb_VisitCount_TextChanged;

            Chb_None.CheckedChanged += Chb_None_CheckedChanged;
            Chb_Phone.CheckedChanged += Chb_Phone_CheckedChanged;
            Chb_QQ.CheckedChanged += Chb_QQ_CheckedChanged;
            Chb_WeiXin.CheckedChanged += Chb_WeiXin_CheckedChanged;

            // Hiding on Deactivate makes the reply form act like a popup that closes when focus
            // moves elsewhere.
            _replyForm.Deactivate += _replyForm_Deactivate;
            _replyForm.ShowBorder();
            _replyForm.ReplyOptionEvent += _replyForm_ReplyOptionEvent;
            // The extra filters start collapsed; Btn_MoreFilter_Click toggles them, using the link
            // text as the state.
            Fpan_More.Visible = false;
            // A failure in init or in the account lookup is reported to the user, and the panel
            // stays open with whatever was set before the exception. A failure in init also skips
            // setting AppID.
            try
            {
                init();
                // Ties the editor to the first qualifying account from getDefaultAppID, or to an
                // empty ID when there is none.
                MsgEditer.AppID = getDefaultAppID();
                MsgEditer.CanSendFile = false;
            }
            catch (Exception ex)
            {
                MsgEditer.CanSendFile = false;
                DZMessageBox.Show("加载失败: " + ex.Message, "提示", MessageBoxButtons.OK);
            }
        }

        #region 粉丝选择
        /// <summary>
        /// All four picker ItemChanged handlers only refresh the summary; the picked items are read
        /// later by GetValueFromUI.
        /// </summary>
        private void MPG_User_ItemChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void MPG_Fans_ItemChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void MPG_App_ItemChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void MPG_Tag_ItemChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        /// <summary>
        /// Clearing the tag picker first means that switching modes never carries selected tags
        /// into the new mode.
        /// </summary>
        private void Cmb_Tag_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            this.MPG_Tag.ClearItems();
            // The three modes that need no specific tags hide the picker. The other three show it
            // so tags can be chosen; MPG_Tag_Edit_Clicked caps the choice at nine.
            if (Cmb_Tag.Text == "已设置标签" || Cmb_Tag.Text == "未设置标签" || Cmb_Tag.Text == "全部")
            {
                MPG_Tag.Visible = false;
            }
            else
            {
                MPG_Tag.Visible = true;
            }

            // Texts that match no case leave the previous explanation in Lab_TagInfo.
            switch (Cmb_Tag.Text)
            {
                case "全部":
                    Lab_TagInfo.Text = "将群发给所有粉丝";
                    break;
                case "已设置标签":
                    Lab_TagInfo.Text = "将群发给有标签的粉丝";
                    break;
                case "未设置标签":
                    Lab_TagInfo.Text = "将群发给无标签的粉丝";
                    break;
                case "满足其中一种标签":
                    Lab_TagInfo.Text = "将群发给只要满足所选标签中其中一种标签的粉丝";
                    break;
                case "满足全部标签":
                    Lab_TagInfo.Text = "将群发给都满足所选标签的粉丝";
                    break;
                case "不满足以下标签":
                    Lab_TagInfo.Text = "将群发给没有满足所选标签的所有粉丝";
                    break;
            }
            UpdateFilterText();
        }

        /// <summary>
        /// Finds the account the message editor starts with. It keeps accounts whose type is none
        /// of the three excluded types and whose status is either authorization finished or
        /// waiting, then takes the first match. An empty match list makes the index throw, and the
        /// catch turns that into an empty string.
        /// </summary>
        private string getDefaultAppID()
        {
            try
            {
                return WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().FindAll(n => n.WeiXinMPType != WeiXinMPConfigTypeOption.Unknown && n.WeiXinMPType != WeiXinMPConfigTypeOption.Subscribe && n.WeiXinMPType != WeiXinMPConfigTypeOption.SubscribeCertified && (n.WeiXinMPStatus == WeiXinMPStatusConfigOption.Open || n.WeiXinMPStatus == WeiXinMPStatusConfigOption.NotActive))[0].AppID;
            }
            catch (Exception ex)
            { }
            return string.Empty;
        }
        #endregion

        #region 回复选项
        /// <summary>
        /// Input and Send both load the chosen reply into the editor after converting its symbols
        /// with ReplaceWXSymbol. Copy puts the raw, unconverted content on the clipboard. Any other
        /// option leaves the reply form open.
        /// </summary>
        private void _replyForm_ReplyOptionEvent(object sender, ReplyOptionEventArgs e)
        {
            if (e.Option == ReplyOption.Input || e.Option == ReplyOption.Send)
            {
                MsgEditer.HtmlText = ConvertWeiXinMessage.ReplaceWXSymbol(e.ReplyInfo.Content);
                MsgEditer.SetInputFocus();
                _replyForm.Hide();
            }
            if (e.Option == ReplyOption.Copy)
            {
                Clipboard.Clear();
                Clipboard.SetText(e.ReplyInfo.Content);
                _replyForm.Hide();
            }
        }

        /// <summary>
        /// Hides the reply form without disposing it, so the same instance can be shown again.
        /// </summary>
        private void _replyForm_Deactivate(object sender, EventArgs e)
        {
            _replyForm.Hide();
        }

        /// <summary>
        /// Places the reply form 80 pixels down and 640 pixels right of the panel's top-left screen
        /// corner; for example, a panel at (100, 50) puts the form at (740, 130). TopMost keeps it
        /// above the host window.
        /// </summary>
        private void MsgEditer_OpenReply(object sender, EventArgs e)
        {
            Point p = this.PointToScreen(new Point(0, 0));
            _replyForm.TopMost = true;
            _replyForm.Show();
            _replyForm.Top = p.Y + 80;
            _replyForm.Left = p.X + 640;
        }
        #endregion

        #region 联系方式Checkbox

        /// <summary>
        /// Choosing a real contact type clears the "none" option, because having no contact and
        /// having one exclude each other.
        /// </summary>
        private void Chb_WeiXin_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_WeiXin.IsCheck)
                Chb_None.IsCheck = false;
            UpdateFilterText();
        }

        private void Chb_QQ_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_QQ.IsCheck)
                Chb_None.IsCheck = false;
            UpdateFilterText();
        }

        private void Chb_Phone_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_Phone.IsCheck)
                Chb_None.IsCheck = false;
            UpdateFilterText();
        }

        /// <summary>
        /// Checking "none" clears all three contact types. Unchecking it leaves them as they are.
        /// </summary>
        private void Chb_None_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_None.IsCheck)
            {
                Chb_QQ.IsCheck = Chb_WeiXin.IsCheck = Chb_Phone.IsCheck = false;
            }
            UpdateFilterText();
        }

        #endregion

        #region 一排Txb的輸入Handle
        /// <summary>
        /// The text handlers only refresh the summary; length and number checks happen in
        /// Btn_Creat_Click and Btn_AddFavorite_Click.
        /// </summary>
        private void Txb_VisitCount_TextChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void Txb_Location_TextChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void Txb_ClientName_TextChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }
        #endregion

        #region 一排Cmb的輸入Handle
        private void Cmb_State_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            UpdateFilterText();
        }

        private void Cmb_Gender_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            UpdateFilterText();
        }


        /// <summary>
        /// Hides the channel-name row first, so it is shown only in source-name mode.
        /// </summary>
        private void Cmb_ClientSource_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            Lab_ChannelName.Visible = false;
            Border_ChannelName.Visible = false;
            // Channel QR and fan-poster modes reuse MPG_Fans with different bindings:
            // SceneID/Title for QR codes and ID/Name for posters. Both disable MPG_App because
            // MPG_Fans_Edit_Clicked fills in the account from the chosen code.
            if (Cmb_ClientSource.Text == "渠道二维码")
            {
                MPG_Fans.ClearItems();
                MPG_Fans.Visible = true;
                MPG_App.Enabled = false;
                MPG_Fans.SetBind("SceneID", "Title", false);
            }
            else if (Cmb_ClientSource.Text == "粉丝海报")
            {
                MPG_Fans.ClearItems();
                MPG_App.Enabled = false;
                MPG_Fans.Visible = true;
                MPG_Fans.SetBind("ID", "Name", false);
            }
            else
            {
                // Source-name mode blanks the name box and shows its row. Every non-QR source
                // hides MPG_Fans and re-enables account picking. GetValueFromUI reads MPG_Fans
                // only for the two QR-based sources.
                if (Cmb_ClientSource.Text == "按来源名称查询")
                {
                    Txb_ChannelName.Text = string.Empty;
                    Lab_ChannelName.Visible = true;
                    Border_ChannelName.Visible = true;
                }
                MPG_Fans.Visible = false;
                MPG_App.Enabled = true;
            }
            UpdateFilterText();
        }
        #endregion

        #region 常用设定处理
        /// <summary>
        /// Deletes the selected favourite after the user confirms. The "自定义" placeholder is never
        /// deleted. On success the item is removed from the bound list, the filters are cleared,
        /// the list is rebound and the placeholder at index 0 is selected again.
        /// </summary>
        private void Btn_DelFavorite_Click(object sender, EventArgs e)
        {
            FilterConfigInFo filter = Cmb_Favorite.SelectedItem as FilterConfigInFo;
            if (filter != null)
            {
                if (filter.Title != "自定义")
                {
                    if (DZMessageBox.Show("确定要删除收藏吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // TickTime -1 is set only on the local object; the delete call receives
                        // just the ID.
                        filter.TickTime = -1;
                        if (_filterManager.DeleteSearchFilter(filter.ID))
                        {
                            var datasource = Cmb_Favorite.DataSource as List<FilterConfigInFo>;
                            datasource.Remove(filter);
                            ClearFilter();
                            // Setting DataSource to null and then back rebinds the same list
                            // instance, so the combo shows its changed contents. DisplayMember has
                            // to be set again after each rebind.
                            Cmb_Favorite.DataSource = null;
                            Cmb_Favorite.DataSource = datasource;
                            Cmb_Favorite.DisplayMember = "Title";
                            Cmb_Favorite.SelectedIndex = 0;
                        }
                        else
                        {
                            DZMessageBox.Show("删除失败", "提示", MessageBoxButtons.OK);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The button text chooses the action: "编辑" renames the selected favourite and "收藏" saves
        /// the current filters as a new one. Any other text does nothing.
        /// </summary>
        private void Btn_AddFavorite_Click(object sender, EventArgs e)
        {
            if (Btn_AddFavorite.Text == "编辑")
            {
                // Only the title and TickTime are updated; filter.Content keeps the filter as it
                // was loaded.
                FilterConfigInFo filter = Cmb_Favorite.SelectedItem as FilterConfigInFo;
                var titleForm = new FavoriteTitleForm(filter.Title);

                if (titleForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    string oldTitle = filter.Title;
                    filter.Title = titleForm.GetTitle();
                    // TickTime differs by operation: renames send 1, new favourites 0 and
                    // deletions -1.
                    filter.TickTime = 1;
                    if (_filterManager.SetSearchFilter(filter) == null)
                    {
                        filter.Title = oldTitle;
                        DZMessageBox.Show("保存失败", "提示", MessageBoxButtons.OK);
                        return;
                    }
                    // The index is captured before rebinding, because rebinding resets the
                    // selection, and it is restored afterwards.
                    int selectedIndex = Cmb_Favorite.SelectedIndex;
                    var datasource = Cmb_Favorite.DataSource as List<FilterConfigInFo>;
                    Cmb_Favorite.DataSource = null;
                    Cmb_Favorite.DataSource = datasource;
                    Cmb_Favorite.DisplayMember = "Title";
                    Cmb_Favorite.SelectedIndex = selectedIndex;

                }
            }
            else if (Btn_AddFavorite.Text == "收藏")
            {
                // A location longer than 20 characters cannot be saved as a favourite.
                if (this.Txb_Location.TextS.Length > 20)
                {
                    DZMessageBox.Show("地理位置长度不允许超过20个字符", "提示", MessageBoxButtons.OK);
                    return;
                }

                // UpdateFilterText returns the summary minus its first four characters. With every
                // control at its default, only the prefix "发送给: " is built, so a single space
                // comes back and trims to empty, which means no filter is set.
                if (string.IsNullOrEmpty(UpdateFilterText().Trim()))
                {
                    DZMessageBox.Show("请至少选择一项查询条件", "提示", MessageBoxButtons.OK);
                    return;
                }

                FavoriteTitleForm titleForm = new FavoriteTitleForm();
                if (titleForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // New favourites get the 计数器类型 type and are owned by the current user; init
                    // filters on exactly these two values when loading favourites.
                    FilterConfigInFo filter = new FilterConfigInFo();
                    filter.FilterConfigType = FilterConfigTypeOption.CustomMass;
                    filter.BelongUserID = ShellBllGlobal.User.UserID;
                    filter.CreateUserID = ShellBllGlobal.User.UserID;
                    filter.TickTime = 0;
                    filter.Title = titleForm.GetTitle();
                    GuestFileterParam param = GetValueFromUI();
                    filter.Content = EncodeFilter(param);
                    // SetSearchFilter returns the stored filter, or null on failure. The returned
                    // object, not the local one, is the one appended to the list.
                    var newFilter = _filterManager.SetSearchFilter(filter);
                    if (newFilter != null)
                    {
                        Btn_AddFavorite.Text = "修改";
                        Btn_DelFavorite.Enabled = true;
                        var datasource = Cmb_Favorite.DataSource as List<FilterConfigInFo>;
                        datasource.Add(newFilter);
                        Cmb_Favorite.DataSource = null;
                        Cmb_Favorite.DataSource = datasource;
                        Cmb_Favorite.DisplayMember = "Title";
                        Cmb_Favorite.SelectedIndex = datasource.Count - 1;
                    }
                    else
                    {
                        DZMessageBox.Show("保存失败", "提示", MessageBoxButtons.OK);
                    }
                }
            }

        }

        /// <summary>
        /// Opens the picker in poster mode when the source is "粉丝海报" and in QR mode otherwise. The
        /// chosen code's account is also added to MPG_App, so the account filter follows the code.
        /// </summary>
        private void MPG_Fans_Edit_Clicked(object sender, EventArgs e)
        {
            QRCodeSelectForm qrForm = new QRCodeSelectForm(Cmb_ClientSource.Text == "粉丝海报");
            if (qrForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                MPG_Fans.AddItems(new List<object>() { qrForm.SelectQRInfo });
                var app = WeiXinInfoManager.CreateInstance().GetWeixinInfo(qrForm.AppID);
                MPG_App.AddItems(new List<object>() { app });
                UpdateFilterText();
            }
        }

        private void MPG_User_Edit_Clicked(object sender, EventArgs e)
        {
            // The current selection is passed in through GetStrResult, so the picker opens with it
            // already chosen.
            UserSelectForm userSelectForm = new UserSelectForm(true, true, MPG_User.GetStrResult(), 9, true);
            userSelectForm.IsMutiSelect = true;
            if (userSelectForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                List<object> users = new List<object>();
                // The foreach casts each selected item to UserInFo, so an item of any other type
                // would throw InvalidCastException.
                foreach (UserInFo user in userSelectForm.SelectedUserInfos)
                {
                    users.Add(user);
                }
                MPG_User.AddItems(users);
                UpdateFilterText();
            }
        }

        private void MPG_App_Edit_Clicked(object sender, EventArgs e)
        {
            // Receives the current account IDs so the selector opens with the existing choice.
            AppSelectForm appSelectForm = new AppSelectForm(MPG_App.GetStrResult());
            if (appSelectForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                List<object> apps = new List<object>();
                foreach (WeiXinMPConfigInFo app in appSelectForm.SelectedAppList)
                {
                    apps.Add(app);
                }
                MPG_App.AddItems(apps);
                UpdateFilterText();
            }
        }

        private void MPG_Tag_Edit_Clicked(object sender, EventArgs e)
        {
            TagSelectForm tagSelectForm = new TagSelectForm(MPG_Tag.GetStrResult());
            if (tagSelectForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                List<object> guestTags = new List<object>();
                // Choosing more than nine tags discards the whole selection instead of trimming
                // it, and the picker keeps its previous items.
                if (tagSelectForm.SelectedTagList.Count > 9)
                {
                    DZMessageBox.Show("您最多只能选择9个标签", "", MessageBoxButtons.OK);
                    return;
                }
                foreach (GuestTagInFo g in tagSelectForm.SelectedTagList)
                {
                    guestTags.Add(g);
                }
                MPG_Tag.AddItems(guestTags);
                UpdateFilterText();
            }
        }

        #endregion

        /// <summary>
        /// Loads this user's counter-type favourites behind a "自定义" placeholder at index 0. The
        /// placeholder has only a Title, which the favourite handlers compare against to tell it
        /// apart from stored filters.
        /// </summary>
        private void init()
        {
            this.Cmb_Favorite.DisplayMember = "Title";
            var list = _filterManager.GetSearchFilters();
            var filters = new List<FilterConfigInFo>();
            foreach (FilterConfigInFo f in list)
            {
                if (f.FilterConfigType == FilterConfigTypeOption.CustomMass && f.BelongUserID == ShellBllGlobal.User.UserID)
                {
                    filters.Add(f);
                }
            }
            filters.Insert(0, new FilterConfigInFo() { Title = "自定义" });
            // A new list copy is bound. The favourite handlers later cast DataSource back to
            // List<FilterConfigInFo> and change it in place.
            this.Cmb_Favorite.DataSource = new List<FilterConfigInFo>(filters);
            Cmb_Favorite.Text = "自定义";

            // These display strings double as keys: ParseGuestSourceTypeOption,
            // Cmb_ClientSource_SelectedItemChanged and UpdateFilterText compare against the same
            // literals. The default "访客来源" matches no parser case, so it maps to 全部.
            Cmb_ClientSource.DataSource = new string[] { "访客来源", "默认二维码", "搜索公众号或蓝色字关注", "渠道二维码", "粉丝海报", "按来源名称查询" };
            Cmb_ClientSource.SelectedIndex = 0;
            MPG_Fans.Visible = false;

            Cmb_Tag.DataSource = new string[] { "全部", "已设置标签", "未设置标签", "满足其中一种标签", "满足全部标签", "不满足以下标签" };
            Cmb_Tag.SelectedIndex = 0;

            // Tags are keyed by ID, shown by Title and coloured by TagColor. Accounts are keyed by
            // AppID, which GetValueFromUI and SetValueToUI rely on.
            MPG_Tag.SetBind("ID", "Title", true, "TagColor");
            MPG_App.SetBind("AppID", "Name", false, "");

            // Cmb_State is filled through Items, not DataSource. Its strings must match both
            // ParseGuestSubscribe overloads, where "访客类型" stands for 全部.
            Cmb_State.Items.Add("访客类型");
            Cmb_State.Items.Add("有效沟通");
            Cmb_State.Items.Add("首次访问");
            Cmb_State.Items.Add("来访访客");
            Cmb_State.Items.Add("留言访客");
            Cmb_State.Items.Add("错失访客");
            Cmb_State.Items.Add("邀请访客");

            Cmb_State.Text = "访客类型";
            Cmb_Gender.DataSource = new string[] { "性别", "男", "女", "未知" };
            Cmb_Gender.SelectedIndex = 0;

            // Users are keyed by UserID; GetStrResult and SetValueToUI work with these IDs.
            MPG_User.SetBind("UserID", "UserName", false);
        }

        /// <summary>
        /// The placeholder clears all filters and puts the add button in save mode. A stored
        /// favourite decodes its Content into the controls and puts the button in edit mode. A
        /// selection that is not a FilterConfigInFo falls back to the placeholder text.
        /// </summary>
        private void Cmb_Favorite_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            if (Cmb_Favorite.Text == "自定义")
            {
                Btn_DelFavorite.Enabled = false;
                Btn_AddFavorite.Text = "收藏";
                ClearFilter();
            }
            else
            {
                FilterConfigInFo filter = Cmb_Favorite.SelectedItem as FilterConfigInFo;
                if (filter != null)
                {
                    Btn_DelFavorite.Enabled = true;
                    Btn_AddFavorite.Text = "编辑";
                    GuestFileterParam param = DecodeFilter(filter.Content);
                    SetValueToUI(param);
                }
                else
                {
                    Cmb_Favorite.Text = "自定义";
                }
            }
        }

        #region 筛选条件记录保存
        /// <summary>
        /// Restores every filter control to its default text or empty state; Cmb_Tag,
        /// Txb_ChannelName and Cmb_Favorite are left unchanged.
        /// </summary>
        private void ClearFilter()
        {
            Cmb_State.Text = "访客类型";
            Cmb_Gender.Text = "性别";
            Cmb_ClientSource.Text = "访客来源";
            Txb_Location.TextS = string.Empty;
            Txb_VisitCount.Text = string.Empty;
            Txb_ClientName.Text = string.Empty;
            MPG_App.ClearItems();
            MPG_Fans.ClearItems();
            MPG_Tag.ClearItems();
            MPG_User.ClearItems();

            Chb_None.IsCheck = false;
            Chb_Phone.IsCheck = false;
            Chb_QQ.IsCheck = false;
            Chb_WeiXin.IsCheck = false;
            Cmb_State.Focus();
            UpdateFilterText();
        }

        /// <summary>
        /// Inverse of EncodeFilter. Both leave the text format to GuestFileterParam's ToDecode and
        /// ToEncode.
        /// </summary>
        private GuestFileterParam DecodeFilter(string text)
        {
            GuestFileterParam param = new GuestFileterParam();
            param.ToDecode<GuestFileterParam>(text);
            return param;
        }

        /// <summary>
        /// Maps Cmb_State text to the enum. The unselected "访客类型" means 全部, and any text not listed
        /// gives 未知.
        /// </summary>
        private GuestSubscribeTypeOption ParseGuestSubscribe(string description)
        {
            switch (description)
            {
                case "有效沟通":
                    return GuestSubscribeTypeOption.All;
                case "首次访问":
                    return GuestSubscribeTypeOption.GuestSubscribe;
                case "来访访客":
                    return GuestSubscribeTypeOption.GuestSubscribe;
                case "留言访客":
                    return GuestSubscribeTypeOption.GuestMessage;
                case "访客类型":
                    return GuestSubscribeTypeOption.All;
                case "错失访客":
                    return GuestSubscribeTypeOption.MissGuest;
                case "邀请访客":
                    return GuestSubscribeTypeOption.InviteGuest;
                default:
                    return GuestSubscribeTypeOption.NoSubscribe;
            }
        }

        /// <summary>
        /// Reverse mapping for SetValueToUI. 未知, or any value not listed, gives an empty string.
        /// </summary>
        private string ParseGuestSubscribe(GuestSubscribeTypeOption guestSubscribe)
        {
            switch (guestSubscribe)
            {
                case GuestSubscribeTypeOption.All:
                    return "有效沟通";
                case GuestSubscribeTypeOption.GuestSubscribe:
                    return "来访访客";
                case GuestSubscribeTypeOption.GuestMessage:
                    return "留言访客";
                case GuestSubscribeTypeOption.MissGuest:
                    return "错失访客";
                case GuestSubscribeTypeOption.InviteGuest:
                    return "邀请访客";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Turns a source enum into Cmb_ClientSource text. 全部 gives "全部", which is not in the combo
        /// list; SetValueToUI then replaces it based on QrcodeID.
        /// </summary>
        private string ParseGuestSourceTypeOption(GuestSourceTypeOption type)
        {
            string result = string.Empty;
            switch (type)
            {
                case GuestSourceTypeOption.All:
                    result = "全部";
                    break;
                case GuestSourceTypeOption.DefaultSubscribe:
                    result = "搜索公众号或蓝色字关注";
                    break;
                case GuestSourceTypeOption.DefaultQrcode:
                    result = "默认二维码";
                    break;
                case GuestSourceTypeOption.Qrcode:
                    result = "渠道二维码";
                    break;
                case GuestSourceTypeOption.GuestQrcode:
                    result = "粉丝海报";
                    break;
                case GuestSourceTypeOption.SoruceName:
                    result = "按来源名称查询";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Any text that matches no case, including the default "访客来源", stays 全部.
        /// </summary>
        private GuestSourceTypeOption ParseGuestSourceTypeOption(string type)
        {
            GuestSourceTypeOption result = GuestSourceTypeOption.All;
            switch (type)
            {
                case "全部":
                    result = GuestSourceTypeOption.All;
                    break;
                case "搜索公众号或蓝色字关注":
                    result = GuestSourceTypeOption.DefaultSubscribe;
                    break;
                case "默认二维码":
                    result = GuestSourceTypeOption.DefaultQrcode;
                    break;
                case "渠道二维码":
                    result = GuestSourceTypeOption.Qrcode;
                    break;
                case "粉丝海报":
                    result = GuestSourceTypeOption.GuestQrcode;
                    break;
                case "按来源名称查询":
                    result = GuestSourceTypeOption.SoruceName;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds a GuestFileterParam from the current controls. The favourite save and task
        /// creation both use it, and SetValueToUI reads back the same tokens it writes.
        /// </summary>
        private GuestFileterParam GetValueFromUI()
        {
            GuestFileterParam param = new GuestFileterParam();
            param.GuestSubscribe = (int)ParseGuestSubscribe(Cmb_State.Text);
            if (Cmb_Gender.Text == "男")
            {
                param.Sex = "男";
            }
            else if (Cmb_Gender.Text == "女")
            {
                param.Sex = "女";
            }
            else if (Cmb_Gender.Text == "未知")
            {
                param.Sex = "未知";
            }
            else
            {
                param.Sex = string.Empty;
            }

            // A blank or non-numeric visit count leaves MinSessionTotal at the param's own value.
            // A negative number passes here and is rejected only in Btn_Creat_Click.
            int count = 0;
            if (!string.IsNullOrEmpty(Txb_VisitCount.Text) && Int32.TryParse(Txb_VisitCount.Text, out count))
            {
                param.MinSessionTotal = int.Parse(Txb_VisitCount.Text);
            }

            // The location box can report its hint as its text; that case is treated as no
            // address.
            if (Txb_Location.TextS == Txb_Location.Hint)
            {
                param.Address = string.Empty;
            }
            else
            {
                param.Address = Txb_Location.TextS.Trim();
            }

            // Selected agents are joined into a comma list. For example, users A and B give
            // "A,B,", which becomes "A,B" once the trailing comma is removed. The "未指定客服" entry
            // sets ShareGuest instead of adding an ID.
            foreach (var item in MPG_User.GetResult())
            {
                if (item is UserInFo)
                {
                    if ((item as UserInFo).UserName == "未指定客服")
                    {
                        param.ShareGuest = true;
                    }
                    else
                    {
                        string userID = (item as UserInFo).UserID;
                        param.UserID += userID;
                        param.UserID += ",";
                    }
                }
            }


            if (param.UserID.EndsWith(","))
            {
                param.UserID = param.UserID.Remove(param.UserID.Length - 1);
            }
            // When no agent is chosen and ShareGuest is off, the scope comes from permissions.
            // View-all gives "All". Friend viewers get their friends' ID string plus their own ID,
            // or an empty string for the 独立型 type. Everyone else gets only their own ID.
            // ShareGuest then follows the public-view permission.
            if (string.IsNullOrEmpty(param.UserID) && !param.ShareGuest)
            {
                if (AuthMange.CanViewAll(false))
                {
                    param.UserID = "All";
                }
                else
                {
                    if (AuthMange.CanViewFriends())
                    {
                        if (ShellBllGlobal.User.UserFirendlyType == UserFriendlyTypeOption.Duty)
                            param.UserID = (string.Empty);
                        else
                            param.UserID = (UserManager.Instance.GetFriendsIDStr() + ShellBllGlobal.User.UserID);
                    }
                    else
                    {
                        param.UserID = ShellBllGlobal.User.UserID;
                    }
                    param.ShareGuest = AuthMange.CanViewPublic();

                }
            }

            if (Cmb_Tag.Text == "全部")
            {
                param.TagID = string.Empty;
            }
            if (Cmb_Tag.Text == "已设置标签")
            {
                param.TagID = "All";
            }
            else if (Cmb_Tag.Text == "未设置标签")
            {
                param.TagID = "NoTag";
            }
            else
            {
                // The three specific modes store TagSelectType 0 for any tag, 1 for all tags and 2
                // for none of the tags, together with the picker's ID list. SetValueToUI maps the
                // same numbers back.
                if (Cmb_Tag.Text == "满足其中一种标签")
                {
                    param.TagSelectType = 0;
                }
                else if (Cmb_Tag.Text == "满足全部标签")
                {
                    param.TagSelectType = 1;
                }
                else if (Cmb_Tag.Text == "不满足以下标签")
                {
                    param.TagSelectType = 2;
                }
                param.TagID = MPG_Tag.GetStrResult();
            }

            // Account IDs are joined into a comma list the same way as user IDs, with the trailing
            // comma removed afterwards.
            foreach (var item in MPG_App.GetResult())
            {
                if (item is WeiXinMPConfigInFo)
                {
                    string appid = (item as WeiXinMPConfigInFo).AppID;
                    param.AppID += appid;
                    param.AppID += ",";
                }
            }
            if (param.AppID.EndsWith(","))
            {
                param.AppID = param.AppID.Remove(param.AppID.Length - 1);
            }

            // Contact choices are joined as tokens; for example, WeiXin and QQ give "WeiXin,qq".
            // SetValueToUI finds them again with Contains, so order and separators do not matter
            // when reading back.
            if (Chb_WeiXin.IsCheck)
            {
                param.GuestContact += "WeiXin,";
            }
            if (Chb_Phone.IsCheck)
            {
                param.GuestContact += "phone,";
            }
            if (Chb_QQ.IsCheck)
            {
                param.GuestContact += "qq";
            }
            if (Chb_None.IsCheck)
            {
                param.GuestContact += "Not";
            }

            // Source-name mode stores the typed name in QrcodeTitle. The QR and poster modes store
            // the picked item's key and title, and leave both unset unless MPG_Fans holds exactly
            // one item.
            GuestSourceTypeOption type = ParseGuestSourceTypeOption(Cmb_ClientSource.Text);
            param.SourceType = type;
            if (param.SourceType == GuestSourceTypeOption.SoruceName)
            {
                param.QrcodeTitle = Txb_ChannelName.Text.Trim();
            }
            if (type == GuestSourceTypeOption.Qrcode)
            {
                List<object> lst = MPG_Fans.GetResult();
                if (lst.Count == 1)
                {
                    QrcodeInFo qr = lst[0] as QrcodeInFo;
                    param.QrcodeID = qr.SceneID;
                    param.QrcodeTitle = qr.Title;
                }
            }
            if (type == GuestSourceTypeOption.GuestQrcode)
            {
                List<object> lst = MPG_Fans.GetResult();
                if (lst.Count == 1)
                {
                    QrcodeTemplateInFo qr = lst[0] as QrcodeTemplateInFo;
                    param.QrcodeID = qr.ID;
                    param.QrcodeTitle = qr.Name;
                }
            }
            param.GuestName = Txb_ClientName.Text.Trim();
            return param;
        }

        /// <summary>
        /// Loads a decoded favourite into the controls. Users, tags and accounts are looked up
        /// again by ID in the current lists, so IDs that are no longer found are skipped.
        /// </summary>
        private void SetValueToUI(GuestFileterParam param)
        {
            Cmb_State.Text = ParseGuestSubscribe((GuestSubscribeTypeOption)param.GuestSubscribe);
            Cmb_State.Text = ParseGuestSubscribe((GuestSubscribeTypeOption)param.GuestSubscribe);
            if (param.Sex == "男")
            {
                Cmb_Gender.Text = "男";
            }
            else if (param.Sex == "女")
            {
                Cmb_Gender.Text = "女";
            }
            else if (param.Sex == "未知")
            {
                Cmb_Gender.Text = "未知";
            }
            else
            {
                Cmb_Gender.Text = "性别";
            }

            // MinSessionTotal is always written out as text, so the box shows the param's number
            // rather than staying blank.
            Txb_VisitCount.Text = param.MinSessionTotal.ToString();
            Txb_Location.TextS = param.Address;

            List<object> userList = new List<object>();
            // Splitting an empty UserID gives one empty ID, which matches no user, so nothing is
            // added.
            string[] userIDs = param.UserID.Split(new char[] { ',' });
            for (int i = 0; i < userIDs.Length; i++)
            {
                string id = userIDs[i];
                UserInFo user = ShellBllGlobal.AllUserList.Find(x => x.UserID == id);
                if (user != null)
                {
                    userList.Add(user);
                }
            }
            if (param.ShareGuest)
            {
                userList.Add(new UserInFo { UserName = "未指定客服" });
            }
            MPG_User.AddItems(userList);
            // Checks the same tag keys GetValueFromUI writes: "NoTag", "All", empty, or an ID list
            // whose TagSelectType chooses the mode.
            if (param.TagID == "NoTag")
            {
                Cmb_Tag.Text = "未设置标签";
            }
            else if (param.TagID == "All")
            {
                Cmb_Tag.Text = "已设置标签";
            }
            else if (string.IsNullOrEmpty(param.TagID))
            {
                Cmb_Tag.Text = "全部";
            }
            else
            {
                List<object> tagList = new List<object>();
                string[] tagIDs = param.TagID.Split(new char[] { ',' });
                for (int i = 0; i < tagIDs.Length; i++)
                {
                    string id = tagIDs[i];
                    // The session tag list is fetched again for each ID.
                    GuestTagInFo tag = ConversationSettingManager.GetSessionTagList().Find(x => x.ID == id);
                    if (tag != null)
                    {
                        tagList.Add(tag);
                    }
                }
                MPG_Tag.AddItems(tagList);
                if (param.TagSelectType == 0)
                {
                    Cmb_Tag.Text = "满足其中一种标签";
                }
                if (param.TagSelectType == 1)
                {
                    Cmb_Tag.Text = "满足全部标签";
                }
                if (param.TagSelectType == 2)
                {
                    Cmb_Tag.Text = "不满足以下标签";
                }
            }

            List<object> appList = new List<object>();
            string[] appIDs = param.AppID.Split(new char[] { ',' });
            for (int i = 0; i < appIDs.Length; i++)
            {
                string id = appIDs[i];
                // Only accounts with finished authorization that are not of type 代公众号 are
                // restored, a narrower set than getDefaultAppID accepts.
                WeiXinMPConfigInFo app = WeiXinInfoManager.CreateInstance().WeiXinAppInfoList.Find(x => x.AppID == id && x.WeiXinMPStatus == WeiXinMPStatusConfigOption.Open && x.WeiXinMPType != WeiXinMPConfigTypeOption.Unknown);
                if (app != null)
                {
                    appList.Add(app);
                }
            }
            MPG_App.AddItems(appList);

            if (param.GuestContact.Contains("WeiXin"))
            {
                Chb_WeiXin.IsCheck = true;
            }
            if (param.GuestContact.Contains("phone"))
            {
                Chb_Phone.IsCheck = true;
            }
            if (param.GuestContact.Contains("qq"))
            {
                Chb_QQ.IsCheck = true;
            }
            if (param.GuestContact.Contains("Not"))
            {
                Chb_None.IsCheck = true;
            }

            // The source text is set first; for 全部 it is decided again below from QrcodeID.
            Cmb_ClientSource.Text = ParseGuestSourceTypeOption(param.SourceType);
            if (param.SourceType == GuestSourceTypeOption.Qrcode)
            {
                MPG_Fans.AddItems(new List<object>() { new QrcodeInFo() { SceneID = param.QrcodeID, Title = param.QrcodeTitle } });
            }
            if (param.SourceType == GuestSourceTypeOption.GuestQrcode)
            {
                MPG_Fans.AddItems(new List<object>() { new QrcodeTemplateInFo() { ID = param.QrcodeID, Name = param.QrcodeTitle } });
            }
            if (param.SourceType == GuestSourceTypeOption.SoruceName)
            {
                Txb_ChannelName.Text = param.QrcodeTitle;
                Lab_ChannelName.Visible = true;
                Border_ChannelName.Visible = true;
            }
            // Source 全部 is decoded further from QrcodeID. "ALL", "scansubscribe" and "subscribe"
            // select the matching default entries. Any other non-empty ID that has a title is
            // shown as a channel QR code, and everything else falls back to "访客来源".
            if (param.SourceType == GuestSourceTypeOption.All)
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
                else if (!string.IsNullOrEmpty(param.QrcodeID) && !string.IsNullOrEmpty(param.QrcodeTitle))
                {
                    Cmb_ClientSource.Text = "渠道二维码";
                    MPG_Fans.AddItems(new List<object>() { new QrcodeInFo() { SceneID = param.QrcodeID, Title = param.QrcodeTitle } });
                }
                else
                {
                    Cmb_ClientSource.Text = "访客来源";
                }
            }
            Txb_ClientName.Text = param.GuestName;
            // Refreshes the summary once the controls hold the loaded values.
            UpdateFilterText();
        }

        /// <summary>
        /// Builds the summary from the controls in a fixed order, each part ending in " | ", then
        /// removes the last separator. It writes the result to Lab_SelectedFilter and returns it
        /// without its first four characters. For example, gender 男 alone puts "发送给: 性别: 男" on the
        /// label and returns " 性别: 男".
        /// </summary>
        private string UpdateFilterText()
        {
            StringBuilder sb = new StringBuilder("发送给: ");
            if (!string.IsNullOrEmpty(Txb_ClientName.Text))
            {
                sb.Append("访客名称: ").Append(Txb_ClientName.Text).Append(" | ");
            }
            if (this.Cmb_State.Text != "访客类型")
            {
                sb.Append("访客类型: ").Append(this.Cmb_State.Text).Append(" | ");
            }
            if (this.Cmb_Gender.Text != "性别")
            {
                sb.Append("性别: ").Append(Cmb_Gender.Text).Append(" | ");
            }
            if (!string.IsNullOrEmpty(Txb_VisitCount.Text))
            {
                sb.Append("来访次数: ").Append(Txb_VisitCount.Text).Append(" | ");
            }
            // Only the two default sources and the QR or poster entries are summarised; "按来源名称查询"
            // adds nothing here.
            if (Cmb_ClientSource.Text == "默认二维码")
            {
                sb.Append("访客来源：默认二维码 | ");
            }
            else if (Cmb_ClientSource.Text == "搜索公众号或蓝色字关注")
            {
                sb.Append("访客来源：搜索公众号或蓝色字关注 | ");
            }
            else if (Cmb_ClientSource.Text == "渠道二维码" && MPG_Fans.GetResult().Count > 0 && MPG_Fans.GetResult()[0] is QrcodeInFo)
            {
                QrcodeInFo qr = (MPG_Fans.GetResult()[0] as QrcodeInFo);
                sb.Append("访客来源：").Append(qr.Title).Append(" | ");
            }
            else if (Cmb_ClientSource.Text == "粉丝海报" && MPG_Fans.GetResult().Count > 0 && MPG_Fans.GetResult()[0] is QrcodeTemplateInFo)
            {
                QrcodeTemplateInFo qr = (MPG_Fans.GetResult()[0] as QrcodeTemplateInFo);
                sb.Append("访客来源：").Append(qr.Name).Append(" | ");
            }
            // Skips a blank location and the hint text, matching how GetValueFromUI treats the
            // hint.
            if (Txb_Location.TextS.Trim() != string.Empty && Txb_Location.TextS != Txb_Location.Hint)
            {
                sb.Append("地理位置: ").Append(Txb_Location.TextS).Append(" | ");
            }
            if (MPG_App.GetResult().Count > 0)
            {
                sb.Append("公众号: ").Append(MPG_App.GetDisplayResult()).Append(" | ");
            }
            // Contact parts are separated by spaces; for example, phone and QQ give "联系方式：电话 QQ  |
            // ".
            if (Chb_None.IsCheck || Chb_Phone.IsCheck || Chb_QQ.IsCheck || Chb_WeiXin.IsCheck)
            {
                sb.Append("联系方式：");
                if (Chb_Phone.IsCheck)
                {
                    sb.Append("电话 ");
                }
                if (Chb_QQ.IsCheck)
                {
                    sb.Append("QQ ");
                }
                if (Chb_WeiXin.IsCheck)
                {
                    sb.Append("微信 ");
                }
                if (Chb_None.IsCheck)
                {
                    sb.Append("无联系方式 ");
                }
                sb.Append(" | ");
            }
            // The specific tag modes are summarised only once at least one tag is picked.
            if (Cmb_Tag.Text != "全部")
            {
                if (Cmb_Tag.Text == "已设置标签" || Cmb_Tag.Text == "未设置标签")
                {
                    sb.Append("标签: ").Append(Cmb_Tag.Text).Append(" | ");
                }
                else if (MPG_Tag.GetResult().Count > 0)
                {
                    sb.Append("标签: ").Append(Cmb_Tag.Text).Append(": ").Append(MPG_Tag.GetDisplayResult()).Append(" | ");
                }
            }
            if (MPG_User.GetResult().Count > 0)
            {
                sb.Append("客服: ").Append(MPG_User.GetDisplayResult()).Append(" | ");
            }
            // Removing the last " | " relies on every part ending with that separator.
            string text = sb.ToString();
            if (text.EndsWith(" | "))
            {
                text = text.Substring(0, text.Length - 3);
            }
            Lab_SelectedFilter.Text = text;
            return text.Remove(0, 4);
        }

        private string EncodeFilter(GuestFileterParam param)
        {
            return param.ToEncode();
        }
        #endregion

        /// <summary>
        /// Layout is suspended around the visibility change so the flow panel reflows once.
        /// </summary>
        private void Btn_MoreFilter_Click(object sender, EventArgs e)
        {
            this.Fpan_Main.SuspendLayout();
            if (Btn_MoreFilter.Text == "展开更多筛选")
            {
                this.Fpan_More.Visible = true;
                Btn_MoreFilter.Text = "收起更多筛选";
            }
            else
            {
                this.Fpan_More.Visible = false;
                Btn_MoreFilter.Text = "展开更多筛选";
            }
            this.Fpan_Main.ResumeLayout();
        }

        /// <summary>
        /// Validates in order and stops at the first failure: the message must have content, a text
        /// message can be at most 500 characters, the name at most 20, the location at most 50 and
        /// the visit count cannot be negative. A non-numeric visit count passes and is dropped by
        /// GetValueFromUI.
        /// </summary>
        private void Btn_Creat_Click(object sender, EventArgs e)
        {
            if (!MsgEditer.HasContent)
            {
                DZMessageBox.Show(this, "请输入批量邀请消息内容", "提示", MessageBoxButtons.OK);
                return;
            }
            if (MsgEditer.EditResult.Type == MessageEditResultType.Text && MsgEditer.EditResult.Text.Length > 500)
            {
                DZMessageBox.Show(this, "您发送的内容过长,请拆分发送 (最多可以发送500字)", "提示", MessageBoxButtons.OK);
                return;
            }
            if (Txb_ClientName.Text.Length > 20)
            {
                DZMessageBox.Show(this, "您输入的访客名称过长 (最多可以输入20字)", "提示", MessageBoxButtons.OK);
                return;
            }
            if (Txb_Location.Text.Length > 50)
            {
                DZMessageBox.Show(this, "您输入的地理位置过长 (最多可以输入50字)", "提示", MessageBoxButtons.OK);
                return;
            }
            int count = 0;
            if (int.TryParse(Txb_VisitCount.Text, out count) && count < 0)
            {
                DZMessageBox.Show(this, "请输入正确的来访次数数值", "提示", MessageBoxButtons.OK);
                return;
            }

            MassInventConfirmForm confirmForm = new MassInventConfirmForm();
            // The confirmation form receives the label text with its prefix, the editor result and
            // a freshly built param.
            confirmForm.SetData(Lab_SelectedFilter.Text, MsgEditer.EditResult, GetValueFromUI());
            if (confirmForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                if (TaskCreated != null)
                {
                    TaskCreated(this, null);
                }
            }
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Owns any components the designer registers; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DZLable dzLable1;
        private BorderPanel Pan_Left;
        /// <summary>
        /// Holds the full summary including its prefix, and that text is what the confirmation form
        /// displays.
        /// </summary>
        private DZLable Lab_SelectedFilter;
        private DZButton Btn_Creat;
        private DZLable dzLable3;
        private BorderPanel borderPanel2;
        private DZLable dzLable4;
        private MessageEditor MsgEditer;
        private BorderPanel borderPanel5;
        private ComboBoxEx Cmb_ClientSource;
        private DZLable dzLable6;
        private FlowLayoutPanel Fpan_Main;
        private AutoSizePanel autoSizePanel1;
        private AutoSizePanel autoSizePanel2;
        /// <summary>
        /// Holds the picked QR code or poster; its key and display bindings change with the source
        /// mode.
        /// </summary>
        private MutiPickGroup MPG_Fans;
        private AutoSizePanel autoSizePanel3;
        private DZLable dzLable7;
        private BorderPanel borderPanel6;
        private ComboBoxEx Cmb_Tag;
        private AutoSizePanel autoSizePanel4;
        private DZLable Lab_TagInfo;
        private AutoSizePanel autoSizePanel5;
        private MutiPickGroup MPG_Tag;
        private AutoSizePanel autoSizePanel6;
        private MutiPickGroup MPG_App;
        private DZLable dzLable9;
        private AutoSizePanel autoSizePanel7;
        private DZLable dzLable10;
        private DZCheckbox Chb_Phone;
        private DZCheckbox Chb_WeiXin;
        private DZCheckbox Chb_QQ;
        private DZCheckbox Chb_None;
        private AutoSizePanel autoSizePanel8;
        private DZLable dzLable11;
        private BorderPanel borderPanel7;
        private ComboBoxEx Cmb_State;
        private AutoSizePanel autoSizePanel9;
        private LinkLabel Btn_MoreFilter;
        private FlowLayoutPanel Fpan_More;
        private AutoSizePanel autoSizePanel10;
        private DZLable dzLable12;
        private BorderPanel borderPanel13;
        private DZTextBox Txb_ClientName;
        private AutoSizePanel autoSizePanel11;
        private DZLable dzLable13;
        private BorderPanel borderPanel8;
        private DZTextBox Txb_VisitCount;
        private AutoSizePanel autoSizePanel12;
        private DZLable dzLable14;
        private BorderPanel borderPanel9;
        private ComboBoxEx Cmb_Gender;
        private AutoSizePanel autoSizePanel13;
        private DZLable dzLable15;
        private MutiPickGroup MPG_User;
        private AutoSizePanel autoSizePanel14;
        private DZLable dzLable16;
        private BorderPanel borderPanel10;
        private DZTextBox Txb_Location;
        /// <summary>
        /// Scrolls Fpan_Main, which the constructor assigns as its content.
        /// </summary>
        private DZScroller DZScroll;
        private BorderPanel borderPanel3;
        private DZButton Btn_AddFavorite;
        private BorderPanel borderPanel4;
        private ComboBoxEx Cmb_Favorite;
        private DZLable dzLable5;
        private DZButton Btn_DelFavorite;
        private DZLable dzLable17;
        private AutoSizePanel autoSizePanel15;
        private DZLable Lab_ChannelName;
        private BorderPanel Border_ChannelName;
        private DZTextBox Txb_ChannelName;

        /// <summary>
        /// Disposes the component container only when disposing explicitly, then lets the base
        /// class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _replyForm.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the panel's controls; the constructor calls it before touching any of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.Pan_Left = new BorderPanel();
            this.dzLable1 = new DZLable();
            this.DZScroll = new DZScroller();
            this.Fpan_Main = new FlowLayoutPanel();
            this.Fpan_More = new FlowLayoutPanel();
            this.borderPanel2 = new DZ_BorderPanelFactory().Create();
            this.dzLable3 = new DZLable();
            this.MsgEditer = new MessageEditor();
            this.dzLable4 = new DZLable();
            this.Lab_SelectedFilter = new DZLable();
            this.Btn_Creat = new DZButton();
            this.autoSizePanel15 = new AutoSizePanel();
            this.dzLable17 = new DZLable();
            this.borderPanel3 = new BorderPanel();
            this.borderPanel4 = new BorderPanel();
            this.Cmb_Favorite = new ComboBoxEx();
            this.Btn_AddFavorite = new DZButton();
            this.Btn_DelFavorite = new DZButton();
            this.dzLable5 = new DZLable();
            this.autoSizePanel6 = new AutoSizePanel();
            this.dzLable9 = new DZLable();
            this.MPG_App = new MutiPickGroup();
            this.autoSizePanel1 = new AutoSizePanel();
            this.dzLable6 = new DZLable();
            this.borderPanel5 = new BorderPanel();
            this.Cmb_ClientSource = new ComboBoxEx();
            this.autoSizePanel2 = new AutoSizePanel();
            this.MPG_Fans = new MutiPickGroup();
            this.Lab_ChannelName = new DZLable();
            this.Border_ChannelName = new BorderPanel();
            this.Txb_ChannelName = new DZTextBox();
            this.autoSizePanel3 = new AutoSizePanel();
            this.dzLable7 = new DZLable();
            this.borderPanel6 = new BorderPanel();
            this.Cmb_Tag = new ComboBoxEx();
            this.autoSizePanel4 = new AutoSizePanel();
            this.Lab_TagInfo = new DZLable();
            this.autoSizePanel5 = new AutoSizePanel();
            this.MPG_Tag = new MutiPickGroup();
            this.autoSizePanel8 = new AutoSizePanel();
            this.dzLable11 = new DZLable();
            this.borderPanel7 = new BorderPanel();
            this.Cmb_State = new ComboBoxEx();
            this.autoSizePanel7 = new AutoSizePanel();
            this.dzLable10 = new DZLable();
            this.Chb_Phone = new DZCheckbox();
            this.Chb_WeiXin = new DZCheckbox();
            this.Chb_QQ = new DZCheckbox();
            this.Chb_None = new DZCheckbox();
            this.autoSizePanel9 = new AutoSizePanel();
            this.Btn_MoreFilter = new LinkLabel();
            this.autoSizePanel10 = new AutoSizePanel();
            this.dzLable12 = new DZLable();
            this.borderPanel13 = new BorderPanel();
            this.Txb_ClientName = new DZTextBox();
            this.autoSizePanel11 = new AutoSizePanel();
            this.dzLable13 = new DZLable();
            this.borderPanel8 = new BorderPanel();
            this.Txb_VisitCount = new DZTextBox();
            this.autoSizePanel12 = new AutoSizePanel();
            this.dzLable14 = new DZLable();
            this.borderPanel9 = new BorderPanel();
            this.Cmb_Gender = new ComboBoxEx();
            this.autoSizePanel13 = new AutoSizePanel();
            this.dzLable15 = new DZLable();
            this.MPG_User = new MutiPickGroup();
            this.autoSizePanel14 = new AutoSizePanel();
            this.dzLable16 = new DZLable();
            this.borderPanel10 = new BorderPanel();
            this.Txb_Location = new DZTextBox();
            this.SuspendLayout();
            // 
            // 筛选条件：每行一个标题和一个输入控件
            // 
            this.row(this.autoSizePanel15, this.dzLable17, "收藏条件", this.borderPanel4, this.Cmb_Favorite);
            this.Btn_AddFavorite.Text = "收藏";
            this.Btn_AddFavorite.Location = new System.Drawing.Point(310, 5);
            this.Btn_AddFavorite.Size = new System.Drawing.Size(40, 25);
            this.Btn_DelFavorite.Text = "删除";
            this.Btn_DelFavorite.Location = new System.Drawing.Point(355, 5);
            this.Btn_DelFavorite.Size = new System.Drawing.Size(40, 25);
            this.autoSizePanel15.Controls.Add(this.Btn_AddFavorite);
            this.autoSizePanel15.Controls.Add(this.Btn_DelFavorite);
            this.row(this.autoSizePanel6, this.dzLable9, "公众号", null, this.MPG_App);
            this.row(this.autoSizePanel1, this.dzLable6, "访客来源", this.borderPanel5, this.Cmb_ClientSource);
            this.row(this.autoSizePanel2, this.Lab_ChannelName, "渠道名称", this.Border_ChannelName, this.Txb_ChannelName);
            this.MPG_Fans.Location = new System.Drawing.Point(80, 1);
            this.MPG_Fans.Size = new System.Drawing.Size(300, 30);
            this.autoSizePanel2.Controls.Add(this.MPG_Fans);
            this.row(this.autoSizePanel3, this.dzLable7, "访客标签", this.borderPanel6, this.Cmb_Tag);
            this.row(this.autoSizePanel4, this.Lab_TagInfo, "", null, null);
            this.row(this.autoSizePanel5, this.dzLable5, "", null, this.MPG_Tag);
            this.row(this.autoSizePanel8, this.dzLable11, "访客类型", this.borderPanel7, this.Cmb_State);
            this.row(this.autoSizePanel7, this.dzLable10, "联系方式", null, null);
            this.Chb_Phone.Text = "手机";
            this.Chb_WeiXin.Text = "微信";
            this.Chb_QQ.Text = "QQ";
            this.Chb_None.Text = "无";
            int left = 80;
            foreach (DZCheckbox chb in new DZCheckbox[] { this.Chb_Phone, this.Chb_WeiXin, this.Chb_QQ, this.Chb_None })
            {
                chb.Location = new System.Drawing.Point(left, 5);
                chb.Size = new System.Drawing.Size(70, 25);
                this.autoSizePanel7.Controls.Add(chb);
                left += 75;
            }
            this.Btn_MoreFilter.Text = "展开更多筛选";
            this.Btn_MoreFilter.Location = new System.Drawing.Point(80, 2);
            this.Btn_MoreFilter.AutoSize = true;
            this.autoSizePanel9.Controls.Add(this.Btn_MoreFilter);
            this.row(this.autoSizePanel10, this.dzLable12, "访客名称", this.borderPanel13, this.Txb_ClientName);
            this.row(this.autoSizePanel11, this.dzLable13, "来访次数", this.borderPanel8, this.Txb_VisitCount);
            this.row(this.autoSizePanel12, this.dzLable14, "访客性别", this.borderPanel9, this.Cmb_Gender);
            this.row(this.autoSizePanel13, this.dzLable15, "所属客服", null, this.MPG_User);
            this.row(this.autoSizePanel14, this.dzLable16, "访客位置", this.borderPanel10, this.Txb_Location);
            // 
            // Fpan_More
            // 
            this.Fpan_More.FlowDirection = FlowDirection.TopDown;
            this.Fpan_More.WrapContents = false;
            this.Fpan_More.AutoSize = true;
            this.Fpan_More.Margin = new Padding(0);
            this.Fpan_More.Controls.AddRange(new Control[] { this.autoSizePanel10, this.autoSizePanel11, this.autoSizePanel12, this.autoSizePanel13, this.autoSizePanel14 });
            // 
            // Fpan_Main
            // 
            this.Fpan_Main.FlowDirection = FlowDirection.TopDown;
            this.Fpan_Main.WrapContents = false;
            this.Fpan_Main.AutoSize = true;
            this.Fpan_Main.BackColor = System.Drawing.Color.White;
            this.Fpan_Main.Controls.AddRange(new Control[] { this.autoSizePanel15, this.autoSizePanel6, this.autoSizePanel1, this.autoSizePanel2, this.autoSizePanel3, this.autoSizePanel4, this.autoSizePanel5, this.autoSizePanel8, this.autoSizePanel7, this.autoSizePanel9, this.Fpan_More });
            // 
            // Pan_Left
            // 
            this.dzLable1.Text = "筛选条件";
            this.dzLable1.Location = new System.Drawing.Point(10, 6);
            this.dzLable1.AutoSize = true;
            this.DZScroll.Location = new System.Drawing.Point(1, 30);
            this.DZScroll.Size = new System.Drawing.Size(418, 569);
            this.Pan_Left.BackColor = System.Drawing.Color.White;
            this.Pan_Left.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.Pan_Left.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Left.Dock = DockStyle.Left;
            this.Pan_Left.Size = new System.Drawing.Size(420, 600);
            this.Pan_Left.Controls.Add(this.dzLable1);
            this.Pan_Left.Controls.Add(this.DZScroll);
            // 
            // borderPanel2：邀请内容
            // 
            this.dzLable3.Text = "邀请内容";
            this.dzLable3.Location = new System.Drawing.Point(10, 6);
            this.dzLable3.AutoSize = true;
            this.MsgEditer.Location = new System.Drawing.Point(10, 30);
            this.MsgEditer.Size = new System.Drawing.Size(400, 250);
            this.dzLable4.Text = "已选条件";
            this.dzLable4.Location = new System.Drawing.Point(10, 290);
            this.dzLable4.AutoSize = true;
            this.Lab_SelectedFilter.Location = new System.Drawing.Point(10, 315);
            this.Lab_SelectedFilter.Size = new System.Drawing.Size(400, 120);
            this.Btn_Creat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Creat.FlatStyle = FlatStyle.Flat;
            this.Btn_Creat.FlatAppearance.BorderSize = 0;
            this.Btn_Creat.ForeColor = System.Drawing.Color.White;
            this.Btn_Creat.Text = "创建邀请";
            this.Btn_Creat.Location = new System.Drawing.Point(10, 445);
            this.Btn_Creat.Size = new System.Drawing.Size(100, 30);
            this.borderPanel2.Dock = DockStyle.Fill;
            this.borderPanel2.Controls.AddRange(new Control[] { this.dzLable3, this.MsgEditer, this.dzLable4, this.Lab_SelectedFilter, this.Btn_Creat });
            // 
            // MassInventPanel
            // 
            this.Size = new System.Drawing.Size(860, 600);
            this.Controls.Add(this.borderPanel2);
            this.Controls.Add(this.Pan_Left);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 一行筛选条件：左边的标题，右边带边框的输入控件
        /// </summary>
        private void row(AutoSizePanel panel, DZLable label, string title, BorderPanel border, Control input)
        {
            panel.Margin = new Padding(0);
            panel.Size = new System.Drawing.Size(400, 35);
            // an AutoSizePanel is only two pixels higher than its tallest part, which therefore starts at most two pixels down
            bool textOnly = title == "" && input == null;
            label.Text = title;
            label.Location = new System.Drawing.Point(10, textOnly ? 2 : 10);
            label.Size = new System.Drawing.Size(textOnly ? 380 : 65, 20);
            panel.Controls.Add(label);
            if (input == null)
            {
                return;
            }
            input.Location = new System.Drawing.Point(1, 1);
            input.Size = new System.Drawing.Size(218, 28);
            if (border == null)
            {
                input.Location = new System.Drawing.Point(80, 1);
                input.Size = new System.Drawing.Size(300, 30);
                panel.Controls.Add(input);
                return;
            }
            border.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            border.BorderThicknessString = "1, 1, 1, 1";
            border.Location = new System.Drawing.Point(80, 1);
            border.Size = new System.Drawing.Size(220, 30);
            border.Controls.Add(input);
            panel.Controls.Add(border);
        }
        #endregion
    }
}
