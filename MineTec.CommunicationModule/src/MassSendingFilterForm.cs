/*
 * Collects audience conditions for a mass-sending task in a WinForms dialog, turns them into a
 * GuestFileterParam, and passes that parameter with a readable summary to a MassSendingContentForm
 * at the next step. Every filter control's change handler ends in UpdateFilterText, which rebuilds
 * the summary label. GetValueFromUI and SetValueToUI convert between the controls and the
 * parameter object, in opposite directions. Saved filters are FilterConfigInFo records whose
 * Content holds the encoded parameter; SearchFilterManager loads and stores them, and Cmb_Favorite
 * lists them after a fixed "自定义" entry. The favorite buttons switch between browse and edit modes
 * by comparing their own captions, so the caption text is the mode state.
 */
using System;

using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Minetec.BaseUI.BaseForm;

using MineTec.CompanyModel;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.CommunicationBLL.Manage;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.QrcodeModel;

namespace MineTec.CommunicationModule
{
	/// <summary>
	/// Filter step of the mass-sending flow; it hides itself while the content form is shown and
	/// keeps that form alive between steps.
	/// </summary>
	public class MassSendingFilterForm : DZForm
	{
	    /// <summary>
	    /// Content form for the next step, created on the first "next" and reused afterwards, so
	    /// going back and forward keeps its state; null until then.
	    /// </summary>
	    private MassSendingContentForm _nextForm;
	    /// <summary>
	    /// Reads, saves and deletes the saved filter configurations shown in Cmb_Favorite.
	    /// </summary>
	    private SearchFilterManager _filterManager = new SearchFilterManager();

	    public MassSendingFilterForm()
		{
			InitializeComponent();

            // Data is loaded before any handler is attached, so filling the combo boxes and
            // setting their initial text does not run UpdateFilterText or the favorite logic
            // against half-filled controls.
            this.InitializeData();

            this.Cmb_State.SelectedItemChanged += this.Cmb_State_SelectedItemChanged;
            this.Cmb_Age.SelectedItemChanged += this.Cmb_Age_SelectedItemChanged;
            this.Cmb_Count.SelectedItemChanged += this.Cmb_Count_SelectedItemChanged;
            this.Cmb_Contact.SelectedItemChanged += this.Cmb_Contact_SelectedItemChanged;
            this.Cmb_Users.CheckedItemsChanged += this.Cmb_Users_CheckedItemsChanged;

            this.Dtp_StartTime.ValueChanged += this.Dtp_StartTime_ValueChanged;
            this.Dtp_EndTime.ValueChanged += this.Dtp_EndTime_ValueChanged;

            this.Txb_Location.TextChanged += this.Txb_Location_TextChanged;

            this.Sel_QrCode.DataSourceRequested += this.Sel_QrCode_DataSourceRequested;
            this.Sel_QrCode.SelectedItemChanged += this.Sel_QrCode_SelectedItemChanged;
            this.Cmb_ClientSource.SelectedItemChanged += this.Cmb_ClientSource_SelectedItemChanged;

            this.Cmb_Favorite.SelectedItemChanged += this.Cmb_Favorite_SelectedItemChanged;
            this.Cmb_Time.SelectedItemChanged += this.Cmb_Time_SelectedItemChanged;
            this.Cmb_Gender.SelectedItemChanged += this.Cmb_Gender_SelectedItemChanged;
            this.Cmb_Tags.CheckedItemsChanged += this.Cmb_Tags_CheckedItemsChanged;
            this.Cmb_Apps.CheckedItemsChanged += this.Cmb_Apps_CheckedItemsChanged;
            this.Btn_AddFavorite.Click += this.Btn_Favorite_Click;
            this.Btn_EditFavorite.Click += this.Btn_EditFavorite_Click;
            this.Btn_DelFavorite.Click += this.Btn_DelFavorite_Click;
            this.Btn_NextStep.Click += this.Btn_NextStep_Click;
            this.Btn_Cancel.Click += this.Btn_Cancel_Click;
  
            // The date pickers stay disabled until "自定义" is picked in Cmb_Time;
            // Cmb_Time_SelectedItemChanged and SetValueToUI switch them on.
            this.Dtp_StartTime.Enabled = false;
            this.Dtp_EndTime.Enabled = false;
            // Both pickers accept midnight two days ago up to midnight tomorrow; if "now" is 14:30
            // on day 10, the range is day 8 00:00 to day 11 00:00.
            this.Dtp_StartTime.MaxDate = DateTime.Now.AddDays(1.0).Date;
            this.Dtp_StartTime.MinDate = DateTime.Now.AddDays(-2.0).Date;
            this.Dtp_EndTime.MaxDate = DateTime.Now.AddDays(1.0).Date;
            this.Dtp_EndTime.MinDate = DateTime.Now.AddDays(-2.0).Date;

            // Uses the same title as the pseudo tag that InitializeData puts first in the tag
            // list.
            this.Cmb_Tags.MuteItemStr = "无标签";
		}

        /// <summary>
        /// Leaving the "指定二维码" source drops any chosen QR code, so a code is only kept while that
        /// source is active; Sel_QrCode_SelectedItemChanged enforces the other direction.
        /// </summary>
        private void Cmb_ClientSource_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            if (this.Cmb_ClientSource.Text != "指定二维码")
            {
                this.Sel_QrCode.SelectedItem = null;
            }

            this.UpdateFilterText();
        }

        /// <summary>
        /// Picking a QR code forces the source combo to "指定二维码", keeping source and code consistent
        /// for GetValueFromUI, which reads the code only under that source.
        /// </summary>
        private void Sel_QrCode_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this.Sel_QrCode.SelectedItem != null)
            {
                this.Cmb_ClientSource.Text = "指定二维码";
            }

            this.UpdateFilterText();
        }

        /// <summary>
        /// Supplies one page of QR codes when the selector asks for data. Codes are listed per
        /// account, so exactly one entry in Cmb_Apps must be checked: with none, the request is
        /// cancelled and the account list is opened; with several, a message is shown and the
        /// request is cancelled.
        /// </summary>
        private void Sel_QrCode_DataSourceRequested(object sender, MineTec.CommunicationModule.Controls.QRCode.DataSourceRequestedEventArgs e)
        {
            if (this.Cmb_Apps.CheckedItems == null || ((object[])this.Cmb_Apps.CheckedItems).Length == 0)
            {
                // BeginInvoke posts the expansion to run after this handler returns, rather than
                // opening the overlay in the middle of the selector's request.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.Cmb_Apps.ExpandOverlay();
                }));
                e.Cancel = true;

                return;
            }

            if (((object[])this.Cmb_Apps.CheckedItems).Length > 1)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    DZMessageBox.Show("选择多个公众号时无法选择二维码", "提示", MessageBoxButtons.OK);
                }));
                e.Cancel = true;
                
                return;
            }

            // The single checked account supplies the AppID for the paged query; page, page size
            // and keyword come from the selector's request.
            var configInfo = ((object[])this.Cmb_Apps.CheckedItems)[0] as WeiXinMPConfigInFo;
            var result = WeiXinInfoManager.CreateInstance().GetCode(configInfo.AppID, MineTec.WeiXinModel.MaterialTypeOption.Qrcode, e.Page, e.PageSize, e.Keyword, string.Empty);
            
            // When the query returns null, the totals and DataSource on the event args are left as
            // they were.
            if (result != null)
            {
                e.TotalCount = result.TotalCount;
                e.TotalPage = result.PageTotal;
                List<QrcodeInFo> list = new List<QrcodeInFo>();
                // The result Content is XML; it is converted into QrcodeInFo entries that fill the
                // list.
                WeldeRio.Utility.ConvertEntity.XmlExtend.ToEntity(list, result.Content);
                e.DataSource = list;
            }
        }

        private void Txb_Location_TextChanged(object sender, EventArgs e)
        {
            this.UpdateFilterText();
        }

        /// <summary>
        /// Keeps the end no later than a minute past now and never before the start; the handler
        /// runs again when it assigns Value, and the new value already passes these checks.
        /// </summary>
        private void Dtp_EndTime_ValueChanged(object sender, EventArgs e)
        {
            if (this.Dtp_EndTime.Value > DateTime.Now)
            {
                this.Dtp_EndTime.Value = DateTime.Now.AddSeconds(60);
            }

            if (this.Dtp_EndTime.Value < this.Dtp_StartTime.Value)
            {
                this.Dtp_EndTime.Value = this.Dtp_StartTime.Value;
            }

            this.UpdateFilterText();
        }

        /// <summary>
        /// Keeps the start no earlier than two days ago (plus a minute of margin) and never after
        /// the end, then refreshes the summary.
        /// </summary>
        private void Dtp_StartTime_ValueChanged(object sender, EventArgs e)
        {
            if (this.Dtp_StartTime.Value < DateTime.Now.AddDays(-2.0))
            {
                this.Dtp_StartTime.Value = DateTime.Now.AddDays(-2.0).AddSeconds(60);
            }

            if (this.Dtp_StartTime.Value > this.Dtp_EndTime.Value)
            {
                this.Dtp_StartTime.Value = this.Dtp_EndTime.Value;
            }

            this.UpdateFilterText();
        }

        private void Cmb_Users_CheckedItemsChanged(object sender, EventArgs e)
        {
            this.UpdateFilterText();
        }

        private void Cmb_Contact_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            this.UpdateFilterText();
        }

        private void Cmb_Count_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            this.UpdateFilterText();
        }

        private void Cmb_Age_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            this.UpdateFilterText();
        }

        private void Cmb_State_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            this.UpdateFilterText();
        }

        /// <summary>
        /// Raises the form above its siblings whenever it is activated.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            this.BringToFront();
        }

        /// <summary>
        /// Entry point for callers that already hold a parameter: the controls are filled first so
        /// that the "next" step reads the same values back through GetValueFromUI.
        /// </summary>
        public void SetFilterAndMoveNext(GuestFileterParam filter)
        {
            this.SetValueToUI(filter);
            this.Btn_NextStep_Click(null, null);
        }

        /// <summary>
        /// Deletes the selected saved filter after confirmation. The "自定义" entry has no stored
        /// record and is never deleted. On success the entry is taken out of the bound list, the
        /// controls are reset, and the selection returns to index 0, the "自定义" entry.
        /// </summary>
        private void Btn_DelFavorite_Click(object sender, EventArgs e)
        {
            FilterConfigInFo selectedFavoriteInfo = this.Cmb_Favorite.SelectedItem as FilterConfigInFo;
            if (selectedFavoriteInfo != null && selectedFavoriteInfo.Title != "自定义")
            {
                if (DZMessageBox.Show("确定要删除收藏吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // TickTime is set to -1 on the local object before the delete call; the call
                    // itself receives only the ID.
                    selectedFavoriteInfo.TickTime = -1;
                    if (this._filterManager.DeleteSearchFilter(selectedFavoriteInfo.ID))
                    {
                        var list = this.Cmb_Favorite.DataSource as List<FilterConfigInFo>;
                        list.Remove(selectedFavoriteInfo);
                        this.ClearFilter();

                        // The list is unbound and rebound so the control rebuilds its items from
                        // the changed contents of the same list instance; DisplayMember is set
                        // again after rebinding.
                        this.Cmb_Favorite.DataSource = null;
                        this.Cmb_Favorite.DataSource = list;
                        this.Cmb_Favorite.DisplayMember = "Title";
                        this.Cmb_Favorite.SelectedIndex = 0;
                    }
                    else
                    {
                        DZMessageBox.Show("删除失败", "提示", MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles rename mode for the selected favorite. With the caption "修改", the title box
        /// replaces the combo, the filter panel is unlocked, and the add button becomes "保存". With
        /// "取消", the combo returns, and the panel and button states are restored according to
        /// whether "自定义" or a saved filter is selected.
        /// </summary>
        private void Btn_EditFavorite_Click(object sender, EventArgs e)
        {
            if (this.Btn_EditFavorite.Text == "修改")
            {
                this.Btn_AddFavorite.Text = "保存";

                this.Pan_Controls.Enabled = true;
                this.Cmb_Favorite.Visible = false;
                this.Txb_Title.Visible = true;
                this.Txb_Title.Text = this.Cmb_Favorite.Text;
                this.Btn_EditFavorite.Text = "取消";
                this.Btn_AddFavorite.Enabled = true;

                this.Txb_Title.Focus();
                this.Txb_Title.SelectAll();
            }
            else if (this.Btn_EditFavorite.Text == "取消")
            {
                this.Btn_AddFavorite.Text = "收藏";

                this.Cmb_Favorite.Visible = true;
                this.Txb_Title.Visible = false;

                this.Btn_EditFavorite.Text = "修改";

                if (this.Cmb_Favorite.Text == "自定义")
                {
                    this.Btn_AddFavorite.Enabled = true;
                    this.Btn_EditFavorite.Enabled = false;
                    this.Pan_Controls.Enabled = true;
                }
                else
                {
                    this.Btn_EditFavorite.Enabled = true;
                    this.Btn_AddFavorite.Enabled = false;
                    this.Pan_Controls.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Closes the content form, together with whatever it opened after itself, before closing
        /// this form, so that no step of the flow remains once the user cancels here.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            if (this._nextForm != null)
            {
                this._nextForm.CloseNextForm();
                this._nextForm.Close();
            }

            this.Close();
        }

        /// <summary>
        /// Hides this form and shows the content form with the current parameter and summary. The
        /// first time, the form is created with this form as its argument and shown modally, which
        /// blocks here until it closes. Later calls refresh its filter first, then show it either
        /// modelessly or modally depending on its Modal flag, and bring it to the front.
        /// </summary>
        private void Btn_NextStep_Click(object sender, EventArgs e)
        {
            this.Hide();
            if (this._nextForm == null)
            {
                this._nextForm = new MassSendingContentForm(this);
                this._nextForm.SetFilter(this.GetValueFromUI(), this.UpdateFilterText());
                this._nextForm.ShowDialog();
            }
            else
            {
                this._nextForm.SetFilter(this.GetValueFromUI(), this.UpdateFilterText());
                if (this._nextForm.Modal)
                {
                    this._nextForm.Show();
                }
                else
                {
                    this._nextForm.ShowDialog();
                }

                this._nextForm.BringToFront();
            }
        }

        /// <summary>
        /// Two-step add/save handler, driven by its own caption. "收藏" opens an empty title box.
        /// "保存" validates, then either creates a new record (when "自定义" is selected) or overwrites
        /// the selected one.
        /// </summary>
        private void Btn_Favorite_Click(object sender, EventArgs e)
        {
            if (this.Btn_AddFavorite.Text == "收藏")
            {
                this.Txb_Title.Text = string.Empty;
                this.Txb_Title.Visible = true;
                this.Cmb_Favorite.Visible = false;

                this.Btn_AddFavorite.Text = "保存";
                this.Btn_EditFavorite.Text = "取消";
                this.Btn_EditFavorite.Enabled = true;

                this.Txb_Title.Focus();
            }
            else if (this.Btn_AddFavorite.Text == "保存")
            {
                // "请输入标题" is rejected as well as an empty title, so the prompt text can never be
                // saved as a title.
                if (this.Txb_Title.Text == string.Empty
                    || this.Txb_Title.Text == "请输入标题")
                {
                    DZMessageBox.Show("请输入标题", "提示", MessageBoxButtons.OK);
                    return;
                }

                if (this.Txb_Title.Text.Length > 20)
                {
                    DZMessageBox.Show("标题长度不允许超过20个字符", "提示", MessageBoxButtons.OK);
                    return;
                }

                // The location limit of 20 characters matches the title limit; TextS is the box's
                // content, as opposed to its hint.
                if (this.Txb_Location.TextS.Length > 20)
                {
                    DZMessageBox.Show("地理位置长度不允许超过20个字符", "提示", MessageBoxButtons.OK);
                    return;
                }

                // UpdateFilterText also refreshes Lab_SelectedFilter, whose text is saved as
                // Remark below; a summary that is blank after trimming means no condition was
                // chosen.
                if (string.IsNullOrEmpty(this.UpdateFilterText().Trim()))
                {
                    DZMessageBox.Show("请至少选择一项查询条件", "提示", MessageBoxButtons.OK);
                    return;
                }

                // The "自定义" entry means "not a stored record", so saving from it creates a new
                // CustomMass record owned and created by the current user.
                if (this.Cmb_Favorite.Text == "自定义")
                {
                    FilterConfigInFo saveConfigInFo = new FilterConfigInFo();
                    saveConfigInFo.FilterConfigType = FilterConfigTypeOption.CustomMass;
                    saveConfigInFo.BelongUserID = ShellBllGlobal.User.UserID;
                    saveConfigInFo.CreateUserID = ShellBllGlobal.User.UserID;
                    saveConfigInFo.TickTime = 0;
                    saveConfigInFo.Title = this.Txb_Title.Text;
                    saveConfigInFo.Remark = this.Lab_SelectedFilter.Text;
                    var param = this.GetValueFromUI();
                    saveConfigInFo.Content = this.EncodeFilter(param);

                    // The returned object, not the local one, is appended to the list, so the list
                    // holds whatever the manager returns, including any ID it set.
                    var resultSaveConfigInFo = this._filterManager.SetSearchFilter(saveConfigInFo);
                    if (resultSaveConfigInFo != null)
                    {
                        this.Btn_AddFavorite.Text = "收藏";
                        this.Btn_EditFavorite.Text = "修改";

                        this.Pan_Controls.Enabled = false;
                        this.Cmb_Favorite.Visible = true;
                        this.Txb_Title.Visible = false;

                        var list = this.Cmb_Favorite.DataSource as List<FilterConfigInFo>;
                        list.Add(resultSaveConfigInFo);

                        this.Cmb_Favorite.DataSource = null;
                        this.Cmb_Favorite.DataSource = list;
                        this.Cmb_Favorite.DisplayMember = "Title";
                        // After a new record is appended, the selection moves to the last index,
                        // where that record now sits.
                        this.Cmb_Favorite.SelectedIndex = list.Count - 1;
                    }
                    else
                    {
                        DZMessageBox.Show("保存失败", "提示", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    // Edits the selected record in place, so the object in the bound list already
                    // carries the new title and content when the list is rebound.
                    FilterConfigInFo saveConfigInFo = this.Cmb_Favorite.SelectedItem as FilterConfigInFo;
                    if (saveConfigInFo == null)
                    {
                        return;
                    }

                    var param = this.GetValueFromUI();
                    var text = this.EncodeFilter(param);
                    saveConfigInFo.Title = this.Txb_Title.Text;
                    saveConfigInFo.Content = text;
                    saveConfigInFo.TickTime = 1;
                    saveConfigInFo.Remark = this.Lab_SelectedFilter.Text;

                    if (this._filterManager.SetSearchFilter(saveConfigInFo) != null)
                    {
                        this.Btn_EditFavorite.Text = "修改";
                        this.Btn_AddFavorite.Text = "收藏";
                        this.Pan_Controls.Enabled = false;
                        this.Cmb_Favorite.Visible = true;
                        this.Txb_Title.Visible = false;

                        // The index is captured before rebinding and restored afterwards, keeping
                        // the edited record selected.
                        int selectedIndex = this.Cmb_Favorite.SelectedIndex;
                        var list = this.Cmb_Favorite.DataSource as List<FilterConfigInFo>;

                        this.Cmb_Favorite.DataSource = null;
                        this.Cmb_Favorite.DataSource = list;
                        this.Cmb_Favorite.DisplayMember = "Title";
                        this.Cmb_Favorite.SelectedIndex = selectedIndex;
                    }
                    else
                    {
                        DZMessageBox.Show("保存失败", "提示", MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// QR codes are fetched for a single account, so any change to the checked accounts drops
        /// the chosen code and moves the source back from "指定二维码" to the neutral "访客来源".
        /// </summary>
        private void Cmb_Apps_CheckedItemsChanged(object sender, EventArgs e)
        {
            this.Sel_QrCode.SelectedItem = null;
            if (this.Cmb_ClientSource.Text == "指定二维码")
            {
                this.Cmb_ClientSource.Text = "访客来源";                
            }

            this.UpdateFilterText();
        }

        private void Cmb_Tags_CheckedItemsChanged(object sender, EventArgs e)
        {
            this.UpdateFilterText();
        }

        private void Cmb_Gender_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            this.UpdateFilterText();
        }

        /// <summary>
        /// Fills both pickers for each preset period, using local midnight as today. "全部" and "自定义"
        /// leave the dates untouched and only switch the pickers off or on; each preset switches
        /// them off and writes a half-open range. In the list bound in InitializeData, "全部" and
        /// "自定义" are the only entries; the other labels are matched here and in SetValueToUI.
        /// </summary>
        private void Cmb_Time_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            DateTime today = DateTime.Parse(DateTime.Now.ToShortDateString() + " 00:00:00");
            if (this.Cmb_Time.SelectedItem.ToString() == "全部")
            {
                this.Dtp_StartTime.Enabled = false;
                this.Dtp_EndTime.Enabled = false;
            }
            else if (this.Cmb_Time.SelectedItem.ToString() == "自定义")
            {
                this.Dtp_StartTime.Enabled = true;
                this.Dtp_EndTime.Enabled = true;
            }
            else
            {
                this.Dtp_StartTime.Enabled = false;
                this.Dtp_EndTime.Enabled = false;

                if (this.Cmb_Time.SelectedItem.ToString() == "今天")
                {
                    this.Dtp_StartTime.Value = today;
                    this.Dtp_EndTime.Value = today.AddDays(1.0);
                }
                else if (this.Cmb_Time.SelectedItem.ToString() == "昨天")
                {
                    this.Dtp_StartTime.Value = today.AddDays(-1.0);
                    this.Dtp_EndTime.Value = today;
                }
                else if (this.Cmb_Time.SelectedItem.ToString() == "本周")
                {
                    // DayOfWeek counts Sunday as 0; it is remapped to 7 so that weeks run Monday
                    // to Sunday. On a Wednesday (3) the start is today minus 2 days, which is
                    // Monday; on a Sunday (7) it is today minus 6, which is also Monday.
                    int week = (int) today.DayOfWeek;
                    if (week == 0)
                    {
                        week = 7;
                    }

                    this.Dtp_StartTime.Value = today.AddDays(1 - week);
                    this.Dtp_EndTime.Value = today.AddDays(1.0);
                }
                else if (this.Cmb_Time.SelectedItem.ToString() == "上周")
                {
                    int week = (int)today.DayOfWeek;
                    if (week == 0)
                    {
                        week = 7;
                    }

                    // The previous week ends at this week's Monday and starts seven days before
                    // it; on a Wednesday that is today minus 9 days to today minus 2 days.
                    this.Dtp_StartTime.Value = today.AddDays(1 - week - 7);
                    this.Dtp_EndTime.Value = today.AddDays(1 - week);
                }
                else if (this.Cmb_Time.SelectedItem.ToString() == "上月")
                {
                    // On day 15 of a month, AddDays(-14) gives day 1 of this month, and
                    // AddMonths(-1) turns that into day 1 of the previous month; the end is day 1
                    // of this month.
                    this.Dtp_StartTime.Value = today.AddDays(1 - today.Day).AddMonths(-1);
                    this.Dtp_EndTime.Value = today.AddDays(1 - today.Day);
                }
                else if (this.Cmb_Time.SelectedItem.ToString() == "本月")
                {
                    this.Dtp_StartTime.Value = today.AddDays(1 - today.Day);
                    this.Dtp_EndTime.Value = today.AddDays(1.0);
                }
                else if (this.Cmb_Time.SelectedItem.ToString() == "今年")
                {
                    // Start is midnight on 1 January of the current year, rebuilt from text the
                    // same way as today.
                    this.Dtp_StartTime.Value = DateTime.Parse(new DateTime(today.Year, 1, 1).ToShortDateString() + " 00:00:00");
                    this.Dtp_EndTime.Value = today.AddDays(1.0);
                }
            }

            this.UpdateFilterText();
        }

		/// <summary>
		/// Loads every list the form offers: saved filters of the current user, time and gender
		/// choices, accounts, tags, visitor state, age, visit count, contact and source choices,
		/// and the staff list that the user's permissions allow.
		/// </summary>
		private void InitializeData()
		{
		    this.Cmb_Favorite.DisplayMember = "Title";
            var dataList = this._filterManager.GetSearchFilters();
		    var filterList = new List<FilterConfigInFo>();
		    foreach (var item in dataList)
		    {
		        // Only mass-sending filters that belong to the logged-in user are offered, even
		        // though the manager returns every saved filter.
		        if (item.FilterConfigType == FilterConfigTypeOption.CustomMass && item.BelongUserID == ShellBllGlobal.User.UserID)
		        {
		            filterList.Add(item);
		        }
		    }

            // The "自定义" placeholder has no ID or content, and it always sits at index 0; the
            // delete handler and the selection handler depend on that position and on its title.
            filterList.Insert(0, new FilterConfigInFo { Title = "自定义" });
		    this.Cmb_Favorite.DataSource = new List<FilterConfigInFo>(filterList);
            this.Cmb_Favorite.Text = "自定义";

		    this.Cmb_Time.DataSource = new string[] { "全部", "自定义" };
            this.Cmb_Time.SelectedIndex = 0;

            this.Cmb_Gender.DataSource = new string[] { "性别", "男", "女" };
            this.Cmb_Gender.SelectedIndex = 0;

            this.Cmb_Apps.DisplayMember = "Name";
            // Only accounts whose status is Open and whose type is not EnterpriseWeiXin are
            // offered; SetValueToUI applies the same test when it restores checked accounts.
            var appList = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().FindAll(x => x.WeiXinMPStatus == WeiXinMPStatusConfigOption.Open && x.WeiXinMPType != WeiXinMPConfigTypeOption.EnterpriseWeiXin);
            this.Cmb_Apps.DataSource = appList;
            this.Cmb_Apps.HintText = "公众号";

            this.Cmb_Tags.DisplayMember = "Title";
            this.Cmb_Tags.GroupMember = "GroupTitle";
            var resultList = ConversationSettingManager.GetSessionTagList();
            List<GuestTagGroupInFo> list = ConversationSettingManager.GetSessionTagGroupList();
            // Each tag gets the title of its group, so the control can group entries by
            // GroupTitle; tags whose group is not found keep their existing GroupTitle.
            foreach (var sessionTag in resultList)
            {
                var groupInfo = list.Find(x => x.ID == sessionTag.GroupID);
                if (groupInfo != null)
                {
                    sessionTag.GroupTitle = groupInfo.Title;
                }
            }

            // Pseudo tag with ID "NoTag" placed first; GetValueFromUI sends that ID like any other
            // tag, and SetValueToUI rebuilds the entry when it sees it.
            var noSessionTag = new GuestTagInFo
            {
                Title = "无标签",
                GroupTitle = "",
                ID = "NoTag"
            };
            resultList.Insert(0, noSessionTag);

            this.Cmb_Tags.DataSource = resultList;
            this.Cmb_Tags.HintText = "标签";

            // The first entry of each list doubles as "no condition": UpdateFilterText skips a
            // combo whose text equals it, and ClearFilter resets each combo to it.
            this.Cmb_State.Items.Add("访客类型");
            this.Cmb_State.Items.Add("有效沟通");
            this.Cmb_State.Items.Add("首次访问");
            this.Cmb_State.Items.Add("来访访客");
            this.Cmb_State.Items.Add("留言访客");
            this.Cmb_State.Items.Add("错失访客");
            this.Cmb_State.Items.Add("邀请访客");
            this.Cmb_State.Text = "访客类型";

            this.Cmb_Age.Items.Add("访客年龄");
            this.Cmb_Age.Items.Add("18岁以下");
            this.Cmb_Age.Items.Add("18岁 - 22岁");
            this.Cmb_Age.Items.Add("22岁 - 26岁");
            this.Cmb_Age.Items.Add("26岁 - 30岁");
            this.Cmb_Age.Items.Add("30岁 - 40岁");
            this.Cmb_Age.Items.Add("40岁 - 50岁");
            this.Cmb_Age.Items.Add("50岁以上");
            this.Cmb_Age.Text = "访客年龄";

            this.Cmb_Count.Items.Add("全部");
            this.Cmb_Count.Items.Add("首次来访");
            this.Cmb_Count.Items.Add("多次来访");
            this.Cmb_Count.Text = "全部";

            this.Cmb_Contact.Items.Add("联系方式");
            this.Cmb_Contact.Items.Add("已留手机");
            this.Cmb_Contact.Items.Add("已留微信");
            this.Cmb_Contact.Items.Add("已留QQ");
            this.Cmb_Contact.Text = "联系方式";

            // Source labels map to QrcodeID values in GetValueFromUI: "默认二维码" to "scansubscribe",
            // "搜索公众号或蓝色字关注" to "subscribe", and "指定二维码" to the chosen code's SceneID.
            this.Cmb_ClientSource.DataSource = new string[] { "访客来源", "默认二维码", "搜索公众号或蓝色字关注", "指定二维码" };
            this.Cmb_ClientSource.SelectedIndex = 0;

            // Users who can view friends get their friends plus themselves, with the "未指定客服"
            // pseudo user first when they may also view public visitors. Users who can only view
            // public visitors get themselves plus that pseudo user. Anyone else sees their own
            // name in a disabled box with no data source.
            if (AuthMange.CanViewFriends())
            {
                // The shared friend list is deep-copied before the current user and the pseudo
                // user are inserted, so those inserts do not appear in
                // ShellBllGlobal.UserFriendList.
                var users = CloneObject(ShellBllGlobal.UserFriendList);
                users.Insert(0, ShellBllGlobal.User);
                if (AuthMange.CanViewPublic())
                {
                    users.Insert(0, new UserInFo { UserName = "未指定客服" });
                }
                this.Cmb_Users.DataSource = users;
                this.Cmb_Users.DisplayMember = "UserName";
                this.Cmb_Users.HintText = "所属客服";
            }
            else if (AuthMange.CanViewPublic())
            {
                var users = new List<UserInFo>();
                users.Insert(0, ShellBllGlobal.User);
                users.Insert(0, new UserInFo { UserName = "未指定客服" });
                this.Cmb_Users.DataSource = users;
                this.Cmb_Users.DisplayMember = "UserName";
                this.Cmb_Users.HintText = "所属客服";
            }
            else
            {
                this.Cmb_Users.HintText = ShellBllGlobal.User.UserName;
                this.Cmb_Users.Enabled = false;
            }
        }

        /// <summary>
        /// Choosing "自定义" unlocks the panel and clears every condition. Choosing a saved filter
        /// locks the panel, enables edit and delete, and decodes its Content into the controls. A
        /// selection that is not a FilterConfigInFo sends the text back to "自定义" and stops.
        /// </summary>
        private void Cmb_Favorite_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
		{
		    if (this.Cmb_Favorite.Text == "自定义")
		    {
		        this.Btn_EditFavorite.Enabled = false;
		        this.Btn_DelFavorite.Enabled = false;
		        this.Btn_AddFavorite.Enabled = true;
		        this.Pan_Controls.Enabled = true;
		        this.ClearFilter();
		    }
		    else
		    {
		        var selectedFavoriteInfo = this.Cmb_Favorite.SelectedItem as FilterConfigInFo;
		        if (selectedFavoriteInfo == null)
		        {
		            this.Cmb_Favorite.Text = "自定义";
		            return;
		        }

                this.Btn_EditFavorite.Enabled = true;
		        this.Btn_DelFavorite.Enabled = true;
		        this.Pan_Controls.Enabled = false;
		        this.Btn_AddFavorite.Enabled = false;

		        var param = this.DecodeFilter(selectedFavoriteInfo.Content);
		        this.SetValueToUI(param);
		    }
		}

        /// <summary>
        /// Deep copy made by encoding the list and decoding it into a new one; afterwards the copy
        /// and the source share no list instance.
        /// </summary>
        private List<UserInFo> CloneObject(List<UserInFo> users)
        {
            return WeldeRio.Utility.ConvertEntity.CodingExtend.ToDecode<List<UserInFo>>(WeldeRio.Utility.ConvertEntity.CodingExtend.ToEncode(users));
        }

        /// <summary>
        /// Returns every condition to its "no condition" label and empties the multi-select boxes
        /// and the QR selection; both pickers are set to today's midnight, which lies inside their
        /// MinDate..MaxDate range.
        /// </summary>
        private void ClearFilter()
        {
            this.Cmb_State.Text = "访客类型";
            this.Cmb_Time.Text = "全部";
            this.Cmb_Age.Text = "访客年龄";
            this.Cmb_Gender.Text = "性别";
            this.Cmb_Count.Text = "全部";
            this.Txb_Location.TextS = string.Empty;
            this.Dtp_StartTime.Value = DateTime.Today;
            this.Dtp_EndTime.Value = DateTime.Today;
            this.Cmb_Tags.CheckedItems = null;
            this.Cmb_Users.CheckedItems = null;
            this.Cmb_Apps.CheckedItems = null;
            this.Sel_QrCode.SelectedItem = null;
            this.Cmb_Contact.Text = "联系方式";
            this.Cmb_ClientSource.Text = "访客来源";
            this.Cmb_State.Focus();
        }

        /// <summary>
        /// Builds the summary as "发送给: " followed by "label: value | " segments, one for each
        /// condition that differs from its neutral label, and shows it in Lab_SelectedFilter. For
        /// example, state "首次访问" with gender "男" gives "发送给: 访客类型: 首次访问 | 性别: 男" once the trailing
        /// " | " is cut.
        /// </summary>
        private string UpdateFilterText()
        {
            StringBuilder sb = new StringBuilder("发送给: ");
            if (this.Cmb_State.Text != "访客类型")
            {
                sb.Append("访客类型: ").Append(this.Cmb_State.Text).Append(" | ");
            }

            if (this.Cmb_Gender.Text != "性别")
            {
                sb.Append("性别: ").Append(this.Cmb_Gender.Text).Append(" | ");
            }

            if (this.Cmb_Age.Text != "访客年龄")
            {
                sb.Append("访客年龄: ").Append(this.Cmb_Age.Text).Append(" | ");
            }

            // Custom periods show both picker values as "yyyy-MM-dd HH:mm"; presets show only
            // their label.
            if (this.Cmb_Time.Text != "全部")
            {
                if (this.Cmb_Time.Text == "自定义")
                {
                    sb.Append("来访时间: ")
                        .Append(this.Dtp_StartTime.Value.ToString("yyyy-MM-dd HH:mm"))
                        .Append("到").Append(this.Dtp_EndTime.Value.ToString("yyyy-MM-dd HH:mm"))
                        .Append(" | ");
                }
                else
                {
                    sb.Append("来访时间: ").Append(this.Cmb_Time.Text).Append(" | ");
                }
            }

            if (this.Cmb_Count.Text != "全部")
            {
                sb.Append("来访次数: ").Append(this.Cmb_Count.Text).Append(" | ");
            }

            if (this.Cmb_ClientSource.Text == "默认二维码")
            {
                sb.Append("访客来源：默认二维码 | ");
            }
            else if (this.Cmb_ClientSource.Text == "搜索公众号或蓝色字关注")
            {
                sb.Append("访客来源：搜索公众号或蓝色字关注 | ");
            }
            else if (this.Cmb_ClientSource.Text == "指定二维码"
                && this.Sel_QrCode.SelectedItem != null
                && this.Sel_QrCode.SelectedItem is QrcodeInFo)
            {
                var qrCode = this.Sel_QrCode.SelectedItem as QrcodeInFo;
                sb.Append("访客来源：").Append(qrCode.Title).Append(" | ");
            }

            if (this.Txb_Location.TextS.Trim() != string.Empty
                && this.Txb_Location.TextS != this.Txb_Location.Hint)
            {
                sb.Append("地理位置: ").Append(this.Txb_Location.TextS).Append(" | ");
            }

            // The account box shows "公众号" as its hint when nothing is checked, so that text means
            // no account condition.
            if (this.Cmb_Apps.Text != "公众号")
            {
                sb.Append("公众号: ").Append(this.Cmb_Apps.Text).Append(" | ");
            }

            if (this.Sel_QrCode.SelectedItem != null
                && this.Sel_QrCode.SelectedItem is QrcodeInFo)
            {
                var qrCode = this.Sel_QrCode.SelectedItem as QrcodeInFo;
                sb.Append("二维码：").Append(qrCode.Title).Append(" | ");
            }

            if (this.Cmb_Contact.Text != "联系方式")
            {
                sb.Append("联系方式：").Append(this.Cmb_Contact.Text).Append(" | ");
            }

            // Titles are joined with commas and the last character, the final comma, is removed;
            // tags A and B become "标签: A,B | ".
            if (this.Cmb_Tags.CheckedItems.Length > 0)
            {
                sb.Append("标签: ");
                foreach (var item in this.Cmb_Tags.CheckedItems)
                {
                    if (item is GuestTagInFo)
                    {
                        sb.Append(((GuestTagInFo)item).Title).Append(",");
                    }
                }

                sb = sb.Remove(sb.Length - 1, 1);

                sb.Append(" | ");
            }

            // The user segment comes last and ends with no separator, so its last comma is removed
            // here and no " | " is added.
            if (this.Cmb_Users.CheckedItems.Length > 0)
            {
                sb.Append("用户：");
                foreach (var item in this.Cmb_Users.CheckedItems)
                {
                    if (item is UserInFo)
                    {
                        sb.Append(((UserInFo)item).UserName).Append(",");
                    }
                }
                sb = sb.Remove(sb.Length - 1, 1);
            }

		    var text = sb.ToString();
            if (text.EndsWith(" | "))
            {
                text = text.Substring(0, text.Length - 3);
            }

            this.Lab_SelectedFilter.Text = text;

		    // Returns the summary with its first four characters removed, which are the start of
		    // the "发送给: " prefix; the save handler trims the result before checking that it is not
		    // empty.
		    return text.Remove(0, 4);
		}

        /// <summary>
        /// Maps a visitor-state label to its enum value. "有效沟通" and the neutral "访客类型" both give
        /// All, and "首次访问" and "来访访客" both give GuestSubscribe; an unknown label gives the enum's
        /// default value.
        /// </summary>
        private GuestSubscribeTypeOption ParseGuestSubscribe(string description)
        {
            switch (description)
            {
                case ("有效沟通"):
                    return GuestSubscribeTypeOption.All;
                case ("首次访问"):
                    return GuestSubscribeTypeOption.GuestSubscribe;
                case ("来访访客"):
                    return GuestSubscribeTypeOption.GuestSubscribe;
                case ("留言访客"):
                    return GuestSubscribeTypeOption.GuestMessage;
                case ("访客类型"):
                    return GuestSubscribeTypeOption.All;
                case ("错失访客"):
                    return GuestSubscribeTypeOption.MissGuest;
                case ("邀请访客"):
                    return GuestSubscribeTypeOption.InviteGuest;
                default:
                    return default(GuestSubscribeTypeOption);
            }
        }

        /// <summary>
        /// Reverse mapping used by SetValueToUI. Because several labels share a value, each value
        /// comes back as one label: All as "有效沟通" and GuestSubscribe as "来访访客"; any other value
        /// gives an empty string.
        /// </summary>
        private string ParseGuestSubscribe(GuestSubscribeTypeOption guestSubscribe)
        {
            switch (guestSubscribe)
            {
                case (GuestSubscribeTypeOption.All):
                    return "有效沟通";
                case (GuestSubscribeTypeOption.GuestSubscribe):
                    return "来访访客";
                case (GuestSubscribeTypeOption.GuestMessage):
                    return "留言访客";
                case (GuestSubscribeTypeOption.MissGuest):
                    return "错失访客";
                case (GuestSubscribeTypeOption.InviteGuest):
                    return "邀请访客";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reads every control into a new GuestFileterParam. Labels are translated into the codes
        /// the query expects, and multi-selections become comma-separated ID strings. When no staff
        /// member is checked, a default scope is derived from the user's permissions.
        /// </summary>
        private GuestFileterParam GetValueFromUI()
        {
            GuestFileterParam param = new GuestFileterParam();

            param.GuestSubscribe = (int)this.ParseGuestSubscribe(this.Cmb_State.Text);

            if (this.Cmb_Gender.Text == "男")
            {
                param.Sex = "男";
            }
            else if (this.Cmb_Gender.Text == "女")
            {
                param.Sex = "女";
            }
            else
            {
                param.Sex = string.Empty;
            }

            // Each age label becomes a [MinAge, MaxAge] pair; "50岁以上" uses 120 as its upper bound,
            // and the neutral label gives 0/0, which SetValueToUI reads back as no age condition.
            switch (this.Cmb_Age.Text)
            {
                case ("18岁以下"):
                    param.MinAge = 0;
                    param.MaxAge = 18;
                    break;
                case ("18岁 - 22岁"):
                    param.MinAge = 18;
                    param.MaxAge = 22;
                    break;
                case ("22岁 - 26岁"):
                    param.MinAge = 22;
                    param.MaxAge = 26;
                    break;
                case ("26岁 - 30岁"):
                    param.MinAge = 26;
                    param.MaxAge = 30;
                    break;
                case ("30岁 - 40岁"):
                    param.MinAge = 30;
                    param.MaxAge = 40;
                    break;
                case ("40岁 - 50岁"):
                    param.MinAge = 40;
                    param.MaxAge = 50;
                    break;
                case ("50岁以上"):
                    param.MinAge = 50;
                    param.MaxAge = 120;
                    break;
                default:
                    param.MinAge = 0;
                    param.MaxAge = 0;
                    break;
            }

            // A label outside this list leaves FilterTime at the value a new parameter starts
            // with.
            switch (this.Cmb_Time.Text)
            {
                case ("全部"):
                    param.FilterTime = FilterTimeOption.All;
                    break;
                case ("自定义"):
                    param.FilterTime = FilterTimeOption.Custom;
                    break;
                case ("今天"):
                    param.FilterTime = FilterTimeOption.Today;
                    break;
                case ("昨天"):
                    param.FilterTime = FilterTimeOption.Yesterday;
                    break;
                case ("本周"):
                    param.FilterTime = FilterTimeOption.Week;
                    break;
                case ("上周"):
                    param.FilterTime = FilterTimeOption.LastWeek;
                    break;
                case ("本月"):
                    param.FilterTime = FilterTimeOption.Month;
                    break;
                case ("上月"):
                    param.FilterTime = FilterTimeOption.LastMonth;
                    break;
                case ("今年"):
                    param.FilterTime = FilterTimeOption.Year;
                    break;
            }

            // Picker values are copied whatever the period, so preset ranges written by
            // Cmb_Time_SelectedItemChanged go out as well as custom ones.
            param.StartTime = this.Dtp_StartTime.Value;
            param.EndTime = this.Dtp_EndTime.Value;

            if (this.Cmb_Count.Text == "全部")
            {
                param.MinSessionTotal = 0;
            }
            else if (this.Cmb_Count.Text == "首次来访")
            {
                param.MinSessionTotal = 1;
            }
            else if (this.Cmb_Count.Text == "多次来访")
            {
                param.MinSessionTotal = 2;
            }

            if (this.Txb_Location.TextS == this.Txb_Location.Hint)
            {
                param.Address = string.Empty;
            }
            else
            {
                param.Address = this.Txb_Location.TextS.Trim();
            }

            // The pseudo user "未指定客服" sets ShareGuest instead of adding an ID; real users are
            // appended as "id," and the final comma is cut below, so users A and B give "A,B".
            foreach (var item in this.Cmb_Users.CheckedItems)
            {
                if (item is UserInFo)
                {
                    if (((UserInFo)item).UserName == "未指定客服")
                    {
                        param.ShareGuest = true;
                    }
                    else
                    {
                        string userid = ((UserInFo)item).UserID;
                        param.UserID += userid;
                        param.UserID += ",";
                    }
                }
            }

            if (param.UserID.EndsWith(","))
            {
                param.UserID = param.UserID.Remove(param.UserID.Length - 1);
            }

            // Scope when no staff member is checked and public visitors are not requested. Full
            // viewers get "All". Friend viewers get an empty ID for the Duty friendly type,
            // otherwise the friend IDs followed by their own ID. Everyone else gets their own ID,
            // and ShareGuest follows the public-view permission.
            if (string.IsNullOrEmpty(param.UserID) && param.ShareGuest == false)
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
                        {
                            param.UserID = "";
                        }
                        else
                        {
                            param.UserID = UserManager.Instance.GetFriendsIDStr() + ShellBllGlobal.User.UserID;
                        }
                    }
                    else
                    {
                        param.UserID = ShellBllGlobal.User.UserID;
                    }

                    if (AuthMange.CanViewPublic() == true)
                    {
                        param.ShareGuest = true;
                    }
                    else
                    {
                        param.ShareGuest = false;
                    }
                }
            }

            // Tag and account IDs are joined the same way as user IDs; the "NoTag" pseudo tag
            // travels as the literal ID "NoTag".
            foreach (var item in this.Cmb_Tags.CheckedItems)
            {
                if (item is GuestTagInFo)
                {
                    string tagid = ((GuestTagInFo) item).ID;
                    param.TagID += tagid;
                    param.TagID += ",";
                }
            }

            if (param.TagID.EndsWith(","))
            {
                param.TagID = param.TagID.Remove(param.TagID.Length - 1);
            }

            foreach (var item in this.Cmb_Apps.CheckedItems)
            {
                if (item is WeiXinMPConfigInFo)
                {
                    string appid = ((WeiXinMPConfigInFo)item).AppID;
                    param.AppID += appid;
                    param.AppID += ",";
                }
            }

            if (param.AppID.EndsWith(","))
            {
                param.AppID = param.AppID.Remove(param.AppID.Length - 1);
            }

            // Contact codes: 0 means no condition, 1 phone, 2 WeChat, 3 QQ; SetValueToUI maps them
            // back with the same numbers.
            switch (this.Cmb_Contact.Text)
            {
                case ("联系方式"):
                    param.Contact = 0;
                    break;
                case ("已留手机"):
                    param.Contact = 1;
                    break;
                case ("已留微信"):
                    param.Contact = 2;
                    break;
                case ("已留QQ"):
                    param.Contact = 3;
                    break;
                default:
                    param.Contact = 0;
                    break;
            }

            // The neutral "访客来源" matches no case, so QrcodeID and QrcodeTitle keep the values a
            // new parameter starts with; for a specific code both the SceneID and the title are
            // stored, so the selection can be rebuilt without querying codes.
            switch (this.Cmb_ClientSource.Text)
            {
                case ("默认二维码"):
                    param.QrcodeID = "scansubscribe";
                    break;
                case ("搜索公众号或蓝色字关注"):
                    param.QrcodeID = "subscribe";
                    break;
                case "指定二维码":
                    if (this.Sel_QrCode.SelectedItem != null
                        && this.Sel_QrCode.SelectedItem is QrcodeInFo)
                    {
                        var qrCode = this.Sel_QrCode.SelectedItem as QrcodeInFo;
                        param.QrcodeID = qrCode.SceneID;
                        param.QrcodeTitle = qrCode.Title;
                    }
                    break;
            }

            return param;
        }

        /// <summary>
        /// Pushes a parameter into the controls, the inverse of GetValueFromUI, then refreshes the
        /// summary. It is used when a saved filter is selected and before a programmatic "next"
        /// step.
        /// </summary>
        private void SetValueToUI(GuestFileterParam param)
        {
            this.Cmb_State.Text = this.ParseGuestSubscribe((GuestSubscribeTypeOption)param.GuestSubscribe);

            if (param.Sex == "男")
            {
                this.Cmb_Gender.Text = "男";
            }
            else if (param.Sex == "女")
            {
                this.Cmb_Gender.Text = "女";
            }

            else
            {
                this.Cmb_Gender.Text = "性别";
            }

            if (param.MinAge == 0 && param.MaxAge == 18)
            {
                this.Cmb_Age.Text = "18岁以下";
            }
            else if (param.MinAge == 18 && param.MaxAge == 22)
            {
                this.Cmb_Age.Text = "18岁 - 22岁";
            }
            else if (param.MinAge == 22 && param.MaxAge == 26)
            {
                this.Cmb_Age.Text = "22岁 - 26岁";
            }
            else if (param.MinAge == 26 && param.MaxAge == 30)
            {
                this.Cmb_Age.Text = "26岁 - 30岁";
            }
            else if (param.MinAge == 30 && param.MaxAge == 40)
            {
                this.Cmb_Age.Text = "30岁 - 40岁";
            }
            else if (param.MinAge == 40 && param.MaxAge == 50)
            {
                this.Cmb_Age.Text = "40岁 - 50岁";
            }
            else if (param.MinAge == 50 && param.MaxAge == 120)
            {
                this.Cmb_Age.Text = "50岁以上";
            }
            else
            {
                this.Cmb_Age.Text = "访客年龄";
            }

            // Both pickers are switched off first and only the custom period turns them back on,
            // matching what Cmb_Time_SelectedItemChanged does for each label.
            this.Dtp_StartTime.Enabled = false;
            this.Dtp_EndTime.Enabled = false;
            switch (param.FilterTime)
            {
                case (FilterTimeOption.All):
                    this.Cmb_Time.Text = "全部";
                    break;
                case (FilterTimeOption.Custom):
                    this.Cmb_Time.Text = "自定义";
                    this.Dtp_StartTime.Enabled = true;
                    // Stored custom times are raised to the pickers' MinDate, because a
                    // DateTimePicker rejects values below it; a saved filter from a week ago
                    // therefore opens at two days ago.
                    this.Dtp_StartTime.Value = param.StartTime < this.Dtp_StartTime.MinDate ? this.Dtp_StartTime.MinDate : param.StartTime;
                    this.Dtp_EndTime.Enabled = true;
                    this.Dtp_EndTime.Value = param.EndTime < this.Dtp_EndTime.MinDate ? this.Dtp_EndTime.MinDate : param.EndTime;
                    break;
                case (FilterTimeOption.Today):
                    this.Cmb_Time.Text = "今天";
                    break;
                case (FilterTimeOption.Yesterday):
                    this.Cmb_Time.Text = "昨天";
                    break;
                case (FilterTimeOption.Week):
                    this.Cmb_Time.Text = "本周";
                    break;
                case (FilterTimeOption.LastWeek):
                    this.Cmb_Time.Text = "上周";
                    break;
                case (FilterTimeOption.Month):
                    this.Cmb_Time.Text = "本月";
                    break;
                case (FilterTimeOption.LastMonth):
                    this.Cmb_Time.Text = "上月";
                    break;
                case (FilterTimeOption.Year):
                    this.Cmb_Time.Text = "今年";
                    break;
                default:
                    this.Cmb_Time.Text = "全部";
                    break;
            }
            // Any count above 1 is shown as "多次来访"; GetValueFromUI writes that label back as 2.
            if (param.MinSessionTotal == 0)
            {
                this.Cmb_Count.Text = "全部";
            }
            else if (param.MinSessionTotal == 1)
            {
                this.Cmb_Count.Text = "首次来访";
            }
            else if (param.MinSessionTotal > 1)
            {
                this.Cmb_Count.Text = "多次来访";
            }

            this.Txb_Location.TextS = param.Address;
            var userList = new List<object>();
            // Stored IDs are looked up in the full user list; IDs that match no user, such as
            // "All" or an empty string, are skipped.
            var userIds = param.UserID.Split(new char[] { ',' });
            
            foreach (string userId in userIds)
            {
                UserInFo userInfo = ShellBllGlobal.AllUserList.Find(delegate (UserInFo x) { return x.UserID == userId; });
                if (userInfo != null)
                {
                    userList.Add(userInfo);
                }
            }

            // ShareGuest is shown as a new pseudo user named "未指定客服", the name GetValueFromUI
            // checks for.
            if (param.ShareGuest)
            {
                userList.Add(new UserInFo()
                {
                    UserName = "未指定客服"
                });
            }

            this.Cmb_Users.CheckedItems = userList.ToArray();

            var tagList = new List<object>();
            var tagIds = param.TagID.Split(new char[] { ',' });
            foreach (string tagId in tagIds)
            {
                if (tagId == "NoTag")
                {
                    GuestTagInFo sessionTag = new GuestTagInFo()
                    {
                        Title = "无标签",
                        GroupTitle = "",
                        ID = "NoTag"
                    };
                    tagList.Add(sessionTag);
                }
                else
                {
                    // Every other tag ID is looked up in a freshly fetched tag list; IDs that no
                    // longer exist are dropped.
                    GuestTagInFo sessionTag = ConversationSettingManager.GetSessionTagList().Find(delegate (GuestTagInFo x) { return  x.ID == tagId; });
                    if (sessionTag != null)
                    {
                        tagList.Add(sessionTag);
                    }
                }
            }

            this.Cmb_Tags.CheckedItems = tagList.ToArray();

            var appList = new List<object>();
            var appIds = param.AppID.Split(new char[] { ',' });

            foreach (string appId in appIds)
            {
                // Only accounts that pass the same Open, non-enterprise test used in
                // InitializeData are restored.
                WeiXinMPConfigInFo app = WeiXinInfoManager.CreateInstance().WeiXinAppInfoList.Find(delegate (WeiXinMPConfigInFo x) { return x.AppID == appId && x.WeiXinMPStatus == WeiXinMPStatusConfigOption.Open && x.WeiXinMPType != WeiXinMPConfigTypeOption.EnterpriseWeiXin; });
                if (app != null)
                {
                    appList.Add(app);
                }
            }

            this.Cmb_Apps.CheckedItems = appList.ToArray();

            switch (param.Contact)
            {
                case (0):
                    this.Cmb_Contact.Text = "联系方式";
                    break;
                case (1):
                    this.Cmb_Contact.Text = "已留手机";
                    break;
                case (2):
                    this.Cmb_Contact.Text = "已留微信";
                    break;
                case (3):
                    this.Cmb_Contact.Text = "已留QQ";
                    break;
                default:
                    this.Cmb_Contact.Text = "联系方式";
                    break;
            }

            // The source and the QR code are applied after the accounts, so
            // Cmb_Apps_CheckedItemsChanged, which clears the QR selection, cannot undo them if it
            // fires. A specific code is rebuilt from only its SceneID and title.
            if (param.QrcodeID == "ALL")
            {
                this.Cmb_ClientSource.Text = "访客来源";
            }
            else if (param.QrcodeID == "scansubscribe")
            {
                this.Cmb_ClientSource.Text = "默认二维码";
            }
            else if (param.QrcodeID == "subscribe")
            {
                this.Cmb_ClientSource.Text = "搜索公众号或蓝色字关注";
            }
            else if (!string.IsNullOrEmpty(param.QrcodeID) && !string.IsNullOrEmpty(param.QrcodeTitle))
            {
                this.Cmb_ClientSource.Text = "指定二维码";
                this.Sel_QrCode.SelectedItem = new QrcodeInFo() { SceneID = param.QrcodeID, Title = param.QrcodeTitle };
            }
            else
            {
                this.Cmb_ClientSource.Text = "访客来源";
                this.Sel_QrCode.SelectedItem = null;
            }

            this.UpdateFilterText();
        }

        /// <summary>
        /// Fills a new parameter from the encoded text kept in FilterConfigInFo.Content;
        /// EncodeFilter produces that text.
        /// </summary>
        private GuestFileterParam DecodeFilter(string text)
        {
            GuestFileterParam param = new GuestFileterParam();
            WeldeRio.Utility.ConvertEntity.CodingExtend.ToDecode(param, text);
            return param;
        }

        private string EncodeFilter(GuestFileterParam param)
        {
            return WeldeRio.Utility.ConvertEntity.CodingExtend.ToEncode(param);
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Pan_Controls holds every filter control, so enabling or disabling it
        /// locks all conditions at once. Txb_Location's hint "输入访客位置" is the text that
        /// UpdateFilterText and GetValueFromUI treat as empty.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MassSendingFilterForm));
            this.panel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Txb_Title = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Btn_AddFavorite = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_NextStep = new Minetec.BaseUI.BaseControl.DZButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Lab_SelectedFilter = new System.Windows.Forms.Label();
            this.Btn_DelFavorite = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_EditFavorite = new Minetec.BaseUI.BaseControl.DZButton();
            this.label1 = new System.Windows.Forms.Label();
            this.Cmb_Favorite = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Pan_Controls = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_Apps = new Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx();
            this.Cmb_ClientSource = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Txb_Location = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Cmb_Tags = new Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx();
            this.Sel_QrCode = new MineTec.CommunicationModule.Controls.QRCode.QRCodeSelector();
            this.Cmb_Contact = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_Users = new Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx();
            this.Cmb_Time = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.Dtp_EndTime = new System.Windows.Forms.DateTimePicker();
            this.Dtp_StartTime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.Cmb_Count = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_State = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_Gender = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_Age = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Pan_Controls.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            // 
            // Lab_Title
            // 
            this.Lab_Title.Location = new System.Drawing.Point(4, 2);
            this.Lab_Title.Size = new System.Drawing.Size(80, 17);
            this.Lab_Title.Text = "批量邀请条件";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundColor = System.Drawing.Color.Empty;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.panel1.BorderThicknessString = "1, 0, 1, 1";
            this.panel1.Controls.Add(this.Txb_Title);
            this.panel1.Controls.Add(this.Btn_AddFavorite);
            this.panel1.Controls.Add(this.Btn_Cancel);
            this.panel1.Controls.Add(this.Btn_NextStep);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.Btn_DelFavorite);
            this.panel1.Controls.Add(this.Btn_EditFavorite);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.Cmb_Favorite);
            this.panel1.Controls.Add(this.Pan_Controls);
            this.panel1.Location = new System.Drawing.Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panel1.Size = new System.Drawing.Size(500, 402);
            this.panel1.TabIndex = 5;
            // 
            // Txb_Title
            // 
            this.Txb_Title.DisplayName = null;
            this.Txb_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Title.FontColor = System.Drawing.Color.Black;
            this.Txb_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_Title.Hint = null;
            this.Txb_Title.Location = new System.Drawing.Point(19, 16);
            this.Txb_Title.MaxTextLength = 0;
            this.Txb_Title.Name = "Txb_Title";
            this.Txb_Title.Size = new System.Drawing.Size(287, 23);
            this.Txb_Title.TabIndex = 25;
            this.Txb_Title.TextS = "";
            this.Txb_Title.Visible = false;
            // 
            // Btn_AddFavorite
            // 
            this.Btn_AddFavorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_AddFavorite.FlatAppearance.BorderSize = 0;
            this.Btn_AddFavorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AddFavorite.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_AddFavorite.ForeColor = System.Drawing.Color.White;
            this.Btn_AddFavorite.IsSelected = false;
            this.Btn_AddFavorite.Location = new System.Drawing.Point(230, 357);
            this.Btn_AddFavorite.MouseHoverBackground = null;
            this.Btn_AddFavorite.MousePressedBackground = null;
            this.Btn_AddFavorite.Name = "Btn_AddFavorite";
            this.Btn_AddFavorite.Size = new System.Drawing.Size(82, 30);
            this.Btn_AddFavorite.TabIndex = 24;
            this.Btn_AddFavorite.TabStop = false;
            this.Btn_AddFavorite.Text = "收藏";
            this.Btn_AddFavorite.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(406, 357);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(82, 30);
            this.Btn_Cancel.TabIndex = 23;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_NextStep
            // 
            this.Btn_NextStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_NextStep.FlatAppearance.BorderSize = 0;
            this.Btn_NextStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_NextStep.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_NextStep.ForeColor = System.Drawing.Color.White;
            this.Btn_NextStep.IsSelected = false;
            this.Btn_NextStep.Location = new System.Drawing.Point(318, 357);
            this.Btn_NextStep.MouseHoverBackground = null;
            this.Btn_NextStep.MousePressedBackground = null;
            this.Btn_NextStep.Name = "Btn_NextStep";
            this.Btn_NextStep.Size = new System.Drawing.Size(82, 30);
            this.Btn_NextStep.TabIndex = 22;
            this.Btn_NextStep.TabStop = false;
            this.Btn_NextStep.Text = "下一步";
            this.Btn_NextStep.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel2.Controls.Add(this.Lab_SelectedFilter);
            this.panel2.Location = new System.Drawing.Point(1, 284);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(498, 61);
            this.panel2.TabIndex = 21;
            // 
            // Lab_SelectedFilter
            // 
            this.Lab_SelectedFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_SelectedFilter.Location = new System.Drawing.Point(11, 13);
            this.Lab_SelectedFilter.Name = "Lab_SelectedFilter";
            this.Lab_SelectedFilter.Size = new System.Drawing.Size(476, 36);
            this.Lab_SelectedFilter.TabIndex = 1;
            // 
            // Btn_DelFavorite
            // 
            this.Btn_DelFavorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(100)))), ((int)(((byte)(104)))));
            this.Btn_DelFavorite.Enabled = false;
            this.Btn_DelFavorite.FlatAppearance.BorderSize = 0;
            this.Btn_DelFavorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_DelFavorite.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_DelFavorite.ForeColor = System.Drawing.Color.White;
            this.Btn_DelFavorite.IsSelected = false;
            this.Btn_DelFavorite.Location = new System.Drawing.Point(400, 13);
            this.Btn_DelFavorite.MouseHoverBackground = null;
            this.Btn_DelFavorite.MousePressedBackground = null;
            this.Btn_DelFavorite.Name = "Btn_DelFavorite";
            this.Btn_DelFavorite.Size = new System.Drawing.Size(82, 30);
            this.Btn_DelFavorite.TabIndex = 20;
            this.Btn_DelFavorite.TabStop = false;
            this.Btn_DelFavorite.Text = "删除";
            this.Btn_DelFavorite.UseVisualStyleBackColor = false;
            // 
            // Btn_EditFavorite
            // 
            this.Btn_EditFavorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_EditFavorite.Enabled = false;
            this.Btn_EditFavorite.FlatAppearance.BorderSize = 0;
            this.Btn_EditFavorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_EditFavorite.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_EditFavorite.ForeColor = System.Drawing.Color.White;
            this.Btn_EditFavorite.IsSelected = false;
            this.Btn_EditFavorite.Location = new System.Drawing.Point(312, 13);
            this.Btn_EditFavorite.MouseHoverBackground = null;
            this.Btn_EditFavorite.MousePressedBackground = null;
            this.Btn_EditFavorite.Name = "Btn_EditFavorite";
            this.Btn_EditFavorite.Size = new System.Drawing.Size(82, 30);
            this.Btn_EditFavorite.TabIndex = 19;
            this.Btn_EditFavorite.TabStop = false;
            this.Btn_EditFavorite.Text = "修改";
            this.Btn_EditFavorite.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.label1.Location = new System.Drawing.Point(17, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "*点击修改批量邀请任务/或选择收藏的批量邀请任务";
            // 
            // Cmb_Favorite
            // 
            this.Cmb_Favorite.AllowEmptySearchKeyword = false;
            this.Cmb_Favorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Favorite.CustomDropDownButton = null;
            this.Cmb_Favorite.CustomPopupWidth = true;
            this.Cmb_Favorite.DataSource = null;
            this.Cmb_Favorite.DisplayMember = null;
            this.Cmb_Favorite.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Favorite.FlatAppearance.BorderSize = 0;
            this.Cmb_Favorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Favorite.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Favorite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Favorite.IsExpanded = false;
            this.Cmb_Favorite.ItemHeight = 28;
            this.Cmb_Favorite.Location = new System.Drawing.Point(19, 13);
            this.Cmb_Favorite.MaxHeight = 200;
            this.Cmb_Favorite.Name = "Cmb_Favorite";
            this.Cmb_Favorite.PopupWidth = 0;
            this.Cmb_Favorite.SearchHint = "";
            this.Cmb_Favorite.SearchKeyword = "";
            this.Cmb_Favorite.SelectedIndex = 0;
            this.Cmb_Favorite.SelectedItem = null;
            this.Cmb_Favorite.Size = new System.Drawing.Size(287, 30);
            this.Cmb_Favorite.TabIndex = 1;
            this.Cmb_Favorite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Favorite.UseExternalSearch = false;
            this.Cmb_Favorite.UseVisualStyleBackColor = false;
            // 
            // Pan_Controls
            // 
            this.Pan_Controls.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Controls.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.Pan_Controls.BorderThicknessString = "0, 1, 0, 1";
            this.Pan_Controls.Controls.Add(this.Cmb_Apps);
            this.Pan_Controls.Controls.Add(this.Cmb_ClientSource);
            this.Pan_Controls.Controls.Add(this.panel3);
            this.Pan_Controls.Controls.Add(this.Cmb_Tags);
            this.Pan_Controls.Controls.Add(this.Sel_QrCode);
            this.Pan_Controls.Controls.Add(this.Cmb_Contact);
            this.Pan_Controls.Controls.Add(this.Cmb_Users);
            this.Pan_Controls.Controls.Add(this.Cmb_Time);
            this.Pan_Controls.Controls.Add(this.label5);
            this.Pan_Controls.Controls.Add(this.Dtp_EndTime);
            this.Pan_Controls.Controls.Add(this.Dtp_StartTime);
            this.Pan_Controls.Controls.Add(this.label4);
            this.Pan_Controls.Controls.Add(this.Cmb_Count);
            this.Pan_Controls.Controls.Add(this.Cmb_State);
            this.Pan_Controls.Controls.Add(this.Cmb_Gender);
            this.Pan_Controls.Controls.Add(this.Cmb_Age);
            this.Pan_Controls.Controls.Add(this.label6);
            this.Pan_Controls.Location = new System.Drawing.Point(1, 67);
            this.Pan_Controls.Name = "Pan_Controls";
            this.Pan_Controls.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Pan_Controls.Size = new System.Drawing.Size(498, 211);
            this.Pan_Controls.TabIndex = 0;
            // 
            // Cmb_Apps
            // 
            this.Cmb_Apps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Apps.CheckedItems = new object[] {};
            this.Cmb_Apps.DataSource = null;
            this.Cmb_Apps.DisplayMember = null;
            this.Cmb_Apps.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Apps.FlatAppearance.BorderSize = 0;
            this.Cmb_Apps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Apps.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Apps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Apps.GroupMember = null;
            this.Cmb_Apps.HintText = null;
            this.Cmb_Apps.IsExpanded = false;
            this.Cmb_Apps.ItemHeight = 28;
            this.Cmb_Apps.Location = new System.Drawing.Point(135, 17);
            this.Cmb_Apps.MaxHeight = 200;
            this.Cmb_Apps.Name = "Cmb_Apps";
            this.Cmb_Apps.SelectedIndex = 0;
            this.Cmb_Apps.SelectedItem = null;
            this.Cmb_Apps.ShowGroups = false;
            this.Cmb_Apps.Size = new System.Drawing.Size(110, 30);
            this.Cmb_Apps.SortMember = null;
            this.Cmb_Apps.TabIndex = 59;
            this.Cmb_Apps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Apps.UseVisualStyleBackColor = false;
            this.Cmb_Apps.ValueMember = null;
            // 
            // Cmb_ClientSource
            // 
            this.Cmb_ClientSource.AllowEmptySearchKeyword = false;
            this.Cmb_ClientSource.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientSource.CustomDropDownButton = null;
            this.Cmb_ClientSource.CustomPopupWidth = false;
            this.Cmb_ClientSource.DataSource = ((object)(resources.GetObject("Cmb_ClientSource.DataSource")));
            this.Cmb_ClientSource.DisplayMember = null;
            this.Cmb_ClientSource.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientSource.FlatAppearance.BorderSize = 0;
            this.Cmb_ClientSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ClientSource.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_ClientSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_ClientSource.IsExpanded = false;
            this.Cmb_ClientSource.ItemHeight = 28;
            this.Cmb_ClientSource.Location = new System.Drawing.Point(16, 55);
            this.Cmb_ClientSource.MaxHeight = 200;
            this.Cmb_ClientSource.Name = "Cmb_ClientSource";
            this.Cmb_ClientSource.PopupWidth = 0;
            this.Cmb_ClientSource.SearchHint = "";
            this.Cmb_ClientSource.SearchKeyword = "";
            this.Cmb_ClientSource.SelectedIndex = 0;
            this.Cmb_ClientSource.SelectedItem = null;
            this.Cmb_ClientSource.Size = new System.Drawing.Size(150, 30);
            this.Cmb_ClientSource.TabIndex = 58;
            this.Cmb_ClientSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_ClientSource.UseExternalSearch = false;
            this.Cmb_ClientSource.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.panel3.Controls.Add(this.Txb_Location);
            this.panel3.Location = new System.Drawing.Point(16, 167);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(469, 30);
            this.panel3.TabIndex = 57;
            // 
            // Txb_Location
            // 
            this.Txb_Location.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_Location.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Txb_Location.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Location.DisplayName = null;
            this.Txb_Location.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Txb_Location.FontColor = System.Drawing.Color.Empty;
            this.Txb_Location.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_Location.Hint = "输入访客位置";
            this.Txb_Location.Location = new System.Drawing.Point(7, 5);
            this.Txb_Location.MaxTextLength = 0;
            this.Txb_Location.Name = "Txb_Location";
            this.Txb_Location.Size = new System.Drawing.Size(455, 19);
            this.Txb_Location.TabIndex = 9;
            this.Txb_Location.Text = "输入访客位置";
            this.Txb_Location.TextS = "";
            // 
            // Cmb_Tags
            // 
            this.Cmb_Tags.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Tags.CheckedItems = new object[] {};
            this.Cmb_Tags.DataSource = null;
            this.Cmb_Tags.DisplayMember = null;
            this.Cmb_Tags.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Tags.FlatAppearance.BorderSize = 0;
            this.Cmb_Tags.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Tags.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Tags.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Tags.GroupMember = null;
            this.Cmb_Tags.HintText = null;
            this.Cmb_Tags.IsExpanded = false;
            this.Cmb_Tags.ItemHeight = 28;
            this.Cmb_Tags.Location = new System.Drawing.Point(152, 93);
            this.Cmb_Tags.MaxHeight = 200;
            this.Cmb_Tags.Name = "Cmb_Tags";
            this.Cmb_Tags.SelectedIndex = 0;
            this.Cmb_Tags.SelectedItem = null;
            this.Cmb_Tags.ShowGroups = false;
            this.Cmb_Tags.Size = new System.Drawing.Size(153, 30);
            this.Cmb_Tags.SortMember = null;
            this.Cmb_Tags.TabIndex = 56;
            this.Cmb_Tags.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Tags.UseVisualStyleBackColor = false;
            this.Cmb_Tags.ValueMember = null;
            // 
            // Sel_QrCode
            // 
            this.Sel_QrCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Sel_QrCode.DisplayMember = "Title";
            this.Sel_QrCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Sel_QrCode.FlatAppearance.BorderSize = 0;
            this.Sel_QrCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Sel_QrCode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Sel_QrCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Sel_QrCode.HintText = "二维码";
            this.Sel_QrCode.Location = new System.Drawing.Point(174, 55);
            this.Sel_QrCode.Margin = new System.Windows.Forms.Padding(0);
            this.Sel_QrCode.Name = "Sel_QrCode";
            this.Sel_QrCode.SelectedItem = null;
            this.Sel_QrCode.Size = new System.Drawing.Size(172, 30);
            this.Sel_QrCode.TabIndex = 55;
            this.Sel_QrCode.Text = "二维码";
            this.Sel_QrCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Sel_QrCode.UseVisualStyleBackColor = false;
            // 
            // Cmb_Contact
            // 
            this.Cmb_Contact.AllowEmptySearchKeyword = false;
            this.Cmb_Contact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Contact.CustomDropDownButton = null;
            this.Cmb_Contact.CustomPopupWidth = false;
            this.Cmb_Contact.DataSource = ((object)(resources.GetObject("Cmb_Contact.DataSource")));
            this.Cmb_Contact.DisplayMember = null;
            this.Cmb_Contact.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Contact.FlatAppearance.BorderSize = 0;
            this.Cmb_Contact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Contact.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Contact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Contact.IsExpanded = false;
            this.Cmb_Contact.ItemHeight = 28;
            this.Cmb_Contact.Location = new System.Drawing.Point(354, 55);
            this.Cmb_Contact.MaxHeight = 200;
            this.Cmb_Contact.Name = "Cmb_Contact";
            this.Cmb_Contact.PopupWidth = 0;
            this.Cmb_Contact.SearchHint = "";
            this.Cmb_Contact.SearchKeyword = "";
            this.Cmb_Contact.SelectedIndex = 0;
            this.Cmb_Contact.SelectedItem = null;
            this.Cmb_Contact.Size = new System.Drawing.Size(131, 30);
            this.Cmb_Contact.TabIndex = 54;
            this.Cmb_Contact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Contact.UseExternalSearch = false;
            this.Cmb_Contact.UseVisualStyleBackColor = false;
            // 
            // Cmb_Users
            // 
            this.Cmb_Users.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Users.CheckedItems = new object[] {};
            this.Cmb_Users.DataSource = null;
            this.Cmb_Users.DisplayMember = null;
            this.Cmb_Users.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Users.FlatAppearance.BorderSize = 0;
            this.Cmb_Users.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Users.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Users.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Users.GroupMember = null;
            this.Cmb_Users.HintText = null;
            this.Cmb_Users.IsExpanded = false;
            this.Cmb_Users.ItemHeight = 28;
            this.Cmb_Users.Location = new System.Drawing.Point(311, 93);
            this.Cmb_Users.MaxHeight = 200;
            this.Cmb_Users.Name = "Cmb_Users";
            this.Cmb_Users.SelectedIndex = 0;
            this.Cmb_Users.SelectedItem = null;
            this.Cmb_Users.ShowGroups = false;
            this.Cmb_Users.Size = new System.Drawing.Size(174, 30);
            this.Cmb_Users.SortMember = null;
            this.Cmb_Users.TabIndex = 53;
            this.Cmb_Users.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Users.UseVisualStyleBackColor = false;
            this.Cmb_Users.ValueMember = null;
            // 
            // Cmb_Time
            // 
            this.Cmb_Time.AllowEmptySearchKeyword = false;
            this.Cmb_Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Time.CustomDropDownButton = null;
            this.Cmb_Time.CustomPopupWidth = false;
            this.Cmb_Time.DataSource = ((object)(resources.GetObject("Cmb_Time.DataSource")));
            this.Cmb_Time.DisplayMember = null;
            this.Cmb_Time.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Time.FlatAppearance.BorderSize = 0;
            this.Cmb_Time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Time.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Time.IsExpanded = false;
            this.Cmb_Time.ItemHeight = 28;
            this.Cmb_Time.Location = new System.Drawing.Point(19, 131);
            this.Cmb_Time.MaxHeight = 200;
            this.Cmb_Time.Name = "Cmb_Time";
            this.Cmb_Time.PopupWidth = 0;
            this.Cmb_Time.SearchHint = "";
            this.Cmb_Time.SearchKeyword = "";
            this.Cmb_Time.SelectedIndex = 0;
            this.Cmb_Time.SelectedItem = null;
            this.Cmb_Time.Size = new System.Drawing.Size(126, 30);
            this.Cmb_Time.TabIndex = 52;
            this.Cmb_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Time.UseExternalSearch = false;
            this.Cmb_Time.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label5.Location = new System.Drawing.Point(312, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 17);
            this.label5.TabIndex = 51;
            this.label5.Text = "-";
            this.label5.Visible = false;
            // 
            // Dtp_EndTime
            // 
            this.Dtp_EndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.Dtp_EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_EndTime.Location = new System.Drawing.Point(332, 134);
            this.Dtp_EndTime.Name = "Dtp_EndTime";
            this.Dtp_EndTime.Size = new System.Drawing.Size(155, 23);
            this.Dtp_EndTime.TabIndex = 50;
            // 
            // Dtp_StartTime
            // 
            this.Dtp_StartTime.CalendarFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_StartTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.Dtp_StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_StartTime.Location = new System.Drawing.Point(151, 134);
            this.Dtp_StartTime.Name = "Dtp_StartTime";
            this.Dtp_StartTime.Size = new System.Drawing.Size(155, 23);
            this.Dtp_StartTime.TabIndex = 49;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label4.Location = new System.Drawing.Point(12, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 48;
            this.label4.Text = "来访时间";
            this.label4.Visible = false;
            // 
            // Cmb_Count
            // 
            this.Cmb_Count.AllowEmptySearchKeyword = false;
            this.Cmb_Count.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Count.CustomDropDownButton = null;
            this.Cmb_Count.CustomPopupWidth = false;
            this.Cmb_Count.DataSource = ((object)(resources.GetObject("Cmb_Count.DataSource")));
            this.Cmb_Count.DisplayMember = null;
            this.Cmb_Count.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Count.FlatAppearance.BorderSize = 0;
            this.Cmb_Count.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Count.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Count.IsExpanded = false;
            this.Cmb_Count.ItemHeight = 28;
            this.Cmb_Count.Location = new System.Drawing.Point(70, 93);
            this.Cmb_Count.MaxHeight = 200;
            this.Cmb_Count.Name = "Cmb_Count";
            this.Cmb_Count.PopupWidth = 0;
            this.Cmb_Count.SearchHint = "";
            this.Cmb_Count.SearchKeyword = "";
            this.Cmb_Count.SelectedIndex = 0;
            this.Cmb_Count.SelectedItem = null;
            this.Cmb_Count.Size = new System.Drawing.Size(75, 30);
            this.Cmb_Count.TabIndex = 47;
            this.Cmb_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Count.UseExternalSearch = false;
            this.Cmb_Count.UseVisualStyleBackColor = false;
            // 
            // Cmb_State
            // 
            this.Cmb_State.AllowEmptySearchKeyword = false;
            this.Cmb_State.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_State.CustomDropDownButton = null;
            this.Cmb_State.CustomPopupWidth = false;
            this.Cmb_State.DataSource = ((object)(resources.GetObject("Cmb_State.DataSource")));
            this.Cmb_State.DisplayMember = null;
            this.Cmb_State.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_State.FlatAppearance.BorderSize = 0;
            this.Cmb_State.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_State.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_State.IsExpanded = false;
            this.Cmb_State.ItemHeight = 28;
            this.Cmb_State.Location = new System.Drawing.Point(16, 17);
            this.Cmb_State.MaxHeight = 200;
            this.Cmb_State.Name = "Cmb_State";
            this.Cmb_State.PopupWidth = 0;
            this.Cmb_State.SearchHint = "";
            this.Cmb_State.SearchKeyword = "";
            this.Cmb_State.SelectedIndex = 0;
            this.Cmb_State.SelectedItem = null;
            this.Cmb_State.Size = new System.Drawing.Size(110, 30);
            this.Cmb_State.TabIndex = 45;
            this.Cmb_State.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_State.UseExternalSearch = false;
            this.Cmb_State.UseVisualStyleBackColor = false;
            // 
            // Cmb_Gender
            // 
            this.Cmb_Gender.AllowEmptySearchKeyword = false;
            this.Cmb_Gender.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Gender.CustomDropDownButton = null;
            this.Cmb_Gender.CustomPopupWidth = false;
            this.Cmb_Gender.DataSource = ((object)(resources.GetObject("Cmb_Gender.DataSource")));
            this.Cmb_Gender.DisplayMember = null;
            this.Cmb_Gender.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Gender.FlatAppearance.BorderSize = 0;
            this.Cmb_Gender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Gender.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Gender.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Gender.IsExpanded = false;
            this.Cmb_Gender.ItemHeight = 28;
            this.Cmb_Gender.Location = new System.Drawing.Point(255, 17);
            this.Cmb_Gender.MaxHeight = 200;
            this.Cmb_Gender.Name = "Cmb_Gender";
            this.Cmb_Gender.PopupWidth = 0;
            this.Cmb_Gender.SearchHint = "";
            this.Cmb_Gender.SearchKeyword = "";
            this.Cmb_Gender.SelectedIndex = 0;
            this.Cmb_Gender.SelectedItem = null;
            this.Cmb_Gender.Size = new System.Drawing.Size(110, 30);
            this.Cmb_Gender.TabIndex = 44;
            this.Cmb_Gender.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Gender.UseExternalSearch = false;
            this.Cmb_Gender.UseVisualStyleBackColor = false;
            // 
            // Cmb_Age
            // 
            this.Cmb_Age.AllowEmptySearchKeyword = false;
            this.Cmb_Age.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Age.CustomDropDownButton = null;
            this.Cmb_Age.CustomPopupWidth = false;
            this.Cmb_Age.DataSource = ((object)(resources.GetObject("Cmb_Age.DataSource")));
            this.Cmb_Age.DisplayMember = null;
            this.Cmb_Age.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Age.FlatAppearance.BorderSize = 0;
            this.Cmb_Age.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Age.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Age.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Age.IsExpanded = false;
            this.Cmb_Age.ItemHeight = 28;
            this.Cmb_Age.Location = new System.Drawing.Point(375, 17);
            this.Cmb_Age.MaxHeight = 200;
            this.Cmb_Age.Name = "Cmb_Age";
            this.Cmb_Age.PopupWidth = 0;
            this.Cmb_Age.SearchHint = "";
            this.Cmb_Age.SearchKeyword = "";
            this.Cmb_Age.SelectedIndex = 0;
            this.Cmb_Age.SelectedItem = null;
            this.Cmb_Age.Size = new System.Drawing.Size(110, 30);
            this.Cmb_Age.TabIndex = 43;
            this.Cmb_Age.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Age.UseExternalSearch = false;
            this.Cmb_Age.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label6.Location = new System.Drawing.Point(12, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 42;
            this.label6.Text = "来访次数";
            // 
            // MassSendingFilterForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(500, 419);
            this.Controls.Add(this.panel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "批量邀请条件";
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MassSendingFilterForm";
            this.Opacity = 1D;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "批量邀请条件";
            this.Controls.SetChildIndex(this.Pic_Icon, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.Pan_Controls.ResumeLayout(false);
            this.Pan_Controls.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container for designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Minetec.BaseUI.BaseControl.BorderPanel panel1;
        /// <summary>
        /// Panel holding all filter controls; the favorite handlers enable it for editing and
        /// disable it while a saved filter is only shown.
        /// </summary>
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Controls;
        /// <summary>
        /// List of saved filters, with the "自定义" placeholder at index 0 and the current user's
        /// CustomMass records after it, bound by Title.
        /// </summary>
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Favorite;
        private System.Windows.Forms.Label label1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_DelFavorite;
        private Minetec.BaseUI.BaseControl.DZButton Btn_EditFavorite;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Shows the full summary built by UpdateFilterText; its text is saved as a favorite's
        /// Remark.
        /// </summary>
        private System.Windows.Forms.Label Lab_SelectedFilter;
        /// <summary>
        /// Add/save button whose caption, "收藏" or "保存", is the state that Btn_Favorite_Click
        /// branches on.
        /// </summary>
        private Minetec.BaseUI.BaseControl.DZButton Btn_AddFavorite;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_NextStep;
        /// <summary>
        /// Title editor shown in place of Cmb_Favorite while a favorite is being added or renamed.
        /// </summary>
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Title;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_ClientSource;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Location text; TextS holds the typed text and Hint the prompt "输入访客位置".
        /// </summary>
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Location;
        /// <summary>
        /// Multi-select tag list, with the "NoTag" pseudo tag first.
        /// </summary>
        private Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx Cmb_Tags;
        /// <summary>
        /// QR code picker that pulls its pages through Sel_QrCode_DataSourceRequested and stays
        /// consistent with Cmb_ClientSource.
        /// </summary>
        private MineTec.CommunicationModule.Controls.QRCode.QRCodeSelector Sel_QrCode;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Contact;
        /// <summary>
        /// Multi-select staff list, filled according to the user's permissions and possibly headed
        /// by the "未指定客服" pseudo user.
        /// </summary>
        private Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx Cmb_Users;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Time;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// End of the custom period, kept between the start and a minute past now.
        /// </summary>
        private System.Windows.Forms.DateTimePicker Dtp_EndTime;
        /// <summary>
        /// Start of the custom period, kept between two days ago and the end.
        /// </summary>
        private System.Windows.Forms.DateTimePicker Dtp_StartTime;
        private System.Windows.Forms.Label label4;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Count;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_State;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Gender;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Age;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Multi-select account list; its checked items supply the AppIDs and decide whether QR
        /// codes can be listed.
        /// </summary>
        private Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx Cmb_Apps;
	}
}
