/*
 * Presents a dialog for editing a history-search filter, with seven tabs chosen from buttons on
 * the left, and writes the choices back into the WeiXinHistoryFilterParam it was given. At load it
 * fills the lists from the app info manager, the shell's user list and the session type configs,
 * then SetValueToUI marks what the filter already selects. Btn_OK runs GetValueFromUI, which joins
 * checked IDs with commas and turns an untouched 0..1000 count range back into -1, then closes
 * with DialogResult.OK. Count bounds use -1 in the filter for "no limit", shown in the UI as 0 or
 * 1000, which is the Maximum of every NumericUpDown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using MineTec.CompanyModel.ParamModel;
using MineTec.WeiXinModel.ClientModel;
using MineTec.CommunicationBLL.Manage;
using MineTec.WeiXinModel.QrcodeModel;
using MineTec.ReportModel.FilterParam;

namespace MineTec.CommunicationModule
{
    public partial class HistoryFilterFormOld : DZForm
    {
        /// <summary>
        /// The filter being edited; it is read when the form loads and written on OK. Btn_Clear
        /// replaces it with a new object, so callers must read it from this field after the dialog
        /// closes.
        /// </summary>
        public WeiXinHistoryFilterParam HistoryFilter;

        /// <summary>
        /// Holds the seven side buttons so HighlightButton can reset all of them before colouring
        /// the clicked one.
        /// </summary>
        List<DZButton> ButtonList = new List<DZButton>();//左边的选项卡
        /// <summary>
        /// Replaced at load by the list held by weixininfoManager; the empty list only covers
        /// access before Load runs.
        /// </summary>
        public List<WeiXinMPConfigInFo> WeiXinAppInfoList = new List<WeiXinMPConfigInFo>();
        public List<CompanyModel.UserInFo> UserList = new List<CompanyModel.UserInFo>();
        /// <summary>
        /// Maps an AppID to that app's groups. It is read when an app is chosen on the group tab,
        /// and the group button is hidden at load if this is empty.
        /// </summary>
        Dictionary<string, List<WeiXinGroupInFo>> AppGroupDic = new Dictionary<string, List<WeiXinGroupInFo>>();
        /// <summary>
        /// Maps an AppID to that app's QR-code sources, used like AppGroupDic but for the source
        /// tab.
        /// </summary>
        Dictionary<string, List<QrcodeInFo>> AppSourceDic = new Dictionary<string, List<QrcodeInFo>>();
        /// <summary>
        /// Maps an AppID to the single group ID to show pre-checked for that app, stored as a
        /// string and compared with groupInfo.ID.ToString().
        /// </summary>
        Dictionary<string, string> SelectGroupDic = new Dictionary<string, string>();
        /// <summary>
        /// Maps an AppID to the single ID pre-checked on the source tab, compared with each
        /// source's GroupID.
        /// </summary>
        Dictionary<string, string> SelectSourceDic = new Dictionary<string, string>();
        HistoryManager HistoryManager;
        List<string> AppList = new List<string>();
        WeiXinInfoManager weixininfoManager = WeiXinInfoManager.CreateInstance();

        /// <summary>
        /// Event handlers are attached after InitializeComponent, because the controls do not exist
        /// before that call.
        /// </summary>
        public HistoryFilterFormOld(WeiXinHistoryFilterParam HistoryFilter, HistoryManager HistoryManager) : base()
        {
            this.HistoryFilter = HistoryFilter;
            this.HistoryManager = HistoryManager;
            this.InitializeComponent();

            this.Load += new EventHandler(HistoryFilterFormOld_Load);

            this.Btn_User.Click += new EventHandler(Btn_User_Click);
            this.Btn_App.Click += new EventHandler(Btn_App_Click);
            this.Btn_Source.Click += new EventHandler(Btn_Source_Click);
            this.Btn_Group.Click += new EventHandler(Btn_Group_Click);
            this.Btn_ClientInfo.Click += new EventHandler(Btn_ClientInfo_Click);
            this.Btn_MsgCount.Click += new EventHandler(Btn_MsgCount_Click);
            this.Btn_SessionType.Click += new EventHandler(Btn_SetSessionType_Click);

            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);
            this.Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
            this.Btn_Clear.Click += new EventHandler(Btn_Clear_Click);

            this.CMB_AppOfSource.SelectionChangeCommitted += new EventHandler(CMB_AppOfSource_SelectionChangeCommitted);
            this.Cmb_AppofGroup.SelectionChangeCommitted += new EventHandler(Cmb_AppofGroup_SelectionChangeCommitted);
            this.Cmb_SessionType.SelectionChangeCommitted += new EventHandler(Cmb_SessionType_SelectionChangeCommitted);
            this.Cmb_MediaType.SelectionChangeCommitted += new EventHandler(Cmb_MediaType_SelectionChangeCommitted);

            // The order here matches the order of the buttons in the side panel; HighlightButton
            // depends only on membership, not order.
            this.ButtonList.Add(this.Btn_User);
            this.ButtonList.Add(this.Btn_App);
            this.ButtonList.Add(this.Btn_Source);
            this.ButtonList.Add(this.Btn_Group);
            this.ButtonList.Add(this.Btn_ClientInfo);
            this.ButtonList.Add(this.Btn_MsgCount);
            this.ButtonList.Add(this.Btn_SessionType);
        }

        //窗体加载
        private void HistoryFilterFormOld_Load(object sender, EventArgs e)
        {
            Pan_Title.BringToFront();
            this.dzButton8.BringToFront();//通过排序 从而可以使标题栏可以拖拽
            this.dzButton8.Enabled = false;

            // Both lists come from shared state at load time, so the dialog shows the apps and
            // users known at that moment.
            WeiXinAppInfoList = weixininfoManager.WeiXinAppInfoList;
            UserList = ShellBLL.ShellBllGlobal.UserList;
            #region 添加

            //添加微信号
            for (int i = 0; i < WeiXinAppInfoList.Count; i++)
            {
                AppList.Add(WeiXinAppInfoList[i].Name);
                // CLB_App, CLB_User and CLB_Owner are cleared and refilled with check states by
                // SetValueToUI at the end of Load. The two app combo boxes are filled only here.
                CLB_App.Items.Add(WeiXinAppInfoList[i]);
                Cmb_AppofGroup.Items.Add(WeiXinAppInfoList[i]);
                CMB_AppOfSource.Items.Add(WeiXinAppInfoList[i]);
            }

            //添加会话类型
            List<CompanyModel.SessionModel.SessionTypeConfig> list = HistoryManager.GetSessionTypeConfit();

            // A placeholder with ID 0 is put at index 0 so the session type box starts on
            // "custom". Cmb_SessionType_SelectionChangeCommitted treats ID 0 as "leave the counts
            // alone".
            CompanyModel.SessionModel.SessionTypeConfig cover = new CompanyModel.SessionModel.SessionTypeConfig();
            cover.ID = 0;
            cover.Title = "自定义";
            list.Insert(0, cover);

            // DisplayMember and ValueMember are set after DataSource. The items are displayed by
            // Title and valued by ID.
            this.Cmb_SessionType.DataSource = list;
            this.Cmb_SessionType.DisplayMember = "Title";
            this.Cmb_SessionType.ValueMember = "ID";

            //添加媒体类型
            this.Cmb_MediaType.DataSource = new string[] { "全部", "图片", "语音", "视频", "位置" };
            
            //添加客服
            for (int i = 0; i < UserList.Count; i++)
            {
                this.CLB_User.Items.Add(UserList[i]);
                this.CLB_Owner.Items.Add(UserList[i]);
            }


            // With empty dictionaries, the group and source tabs cannot be reached through the
            // side buttons.
            if (AppGroupDic.Count == 0)
            {
                Btn_Group.Visible = false;
            }
            if (AppSourceDic.Count == 0)
            {
                Btn_Source.Visible = false;
            }

            this.Txb_NameOfCLient.MaxTextLength = 20;
            this.Txb_NameOfCLient.DisplayName = "名称";
            this.Txb_LocationOfCLient.MaxTextLength = 20;
            this.Txb_LocationOfCLient.DisplayName = "位置";
         
            #endregion

            // Must run last, after every list and combo box is filled, because it checks items and
            // sets combo text against the filled contents.
            SetValueToUI();

        }

        /// <summary>
        /// Writes MsgType straight into HistoryFilter as soon as a choice is committed, not in
        /// GetValueFromUI, so the value stays set even if the dialog is then cancelled. The strings
        /// must match the DataSource array set in Load exactly. Example: choosing "语音" stores the
        /// integer of MsgTypeOption.voice as a string, and "全部" stores an empty string.
        /// </summary>
        private void Cmb_MediaType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string type = this.Cmb_MediaType.SelectedItem.ToString();
            if (type == "全部") HistoryFilter.MsgType = string.Empty;
            if (type == "图片") HistoryFilter.MsgType = ((int)MineTec.WeiXinModel.MsgTypeOption.image).ToString();
            if (type == "语音") HistoryFilter.MsgType = ((int)MineTec.WeiXinModel.MsgTypeOption.voice).ToString();
            if (type == "视频") HistoryFilter.MsgType = ((int)MineTec.WeiXinModel.MsgTypeOption.video).ToString();
            if (type == "位置") HistoryFilter.MsgType = ((int)MineTec.WeiXinModel.MsgTypeOption.location).ToString();
        }

        /// <summary>
        /// Resetting first means a config that omits a bound, or the "custom" entry, leaves the
        /// full 0..1000 range. The visit-count boxes are not touched here.
        /// </summary>
        private void Cmb_SessionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //侧滑的时候重置用户数目选项
            this.Num_MinClientMsg.Value = 0;
            this.Num_MaxClientMsg.Value = 1000;
            this.Num_MinUserMsg.Value = 0;
            this.Num_MaxUserMsg.Value = 1000;

            CompanyModel.SessionModel.SessionTypeConfig config = this.Cmb_SessionType.SelectedItem as CompanyModel.SessionModel.SessionTypeConfig;
            // Each -1 in the config means no bound and maps to the box's end value: 0 for a
            // minimum, 1000 for a maximum. Any other value is assigned directly, so it must lie in
            // 0..1000, or NumericUpDown.Value throws ArgumentOutOfRangeException. Example:
            // MinReceiveMessageCount 3 and MaxReceiveMessageCount -1 show as 3 to 1000.
            if (config.ID != 0)
            {
                if (config.MinReceiveMessageCount == -1)
                {
                    this.Num_MinClientMsg.Value = 0;
                }
                else
                {
                    this.Num_MinClientMsg.Value = config.MinReceiveMessageCount;
                }
                
                if (config.MaxReceiveMessageCount == -1)
                {
                    this.Num_MaxClientMsg.Value = 1000;
                }
                else
                {
                    this.Num_MaxClientMsg.Value = config.MaxReceiveMessageCount;
                }
                if (config.MinSendMessageCount == -1)
                {
                    this.Num_MinUserMsg.Value = 0;
                }
                else
                {
                    this.Num_MinUserMsg.Value = config.MinSendMessageCount;
                }
                if (config.MaxSendMessageCount == -1)
                {
                    this.Num_MaxUserMsg.Value = 1000;
                }
                else
                {
                    this.Num_MaxUserMsg.Value = config.MaxSendMessageCount;
                }

                // IsPhone is copied only for a real config. Choosing "custom" keeps whatever the
                // checkbox already shows.
                this.Cbh_IsPhone.Checked = config.IsPhone;
            }
        }

        //取消
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // The filter is not written back here. Only MsgType may already have changed, through
            // the media type handler.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //确认
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // The filter is updated before DialogResult is set and the form closes, so the caller
            // sees the new values once ShowDialog returns.
            GetValueFromUI();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //清空筛选条件
        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            // A fresh parameter object replaces the field rather than resetting the old one.
            // SetValueToUI then redraws every tab from its default values.
            HistoryFilter = new MineTec.ReportModel.FilterParam.WeiXinHistoryFilterParam();
            SetValueToUI();
        }

        //指定公众号选择分组
        private void Cmb_AppofGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedItem is cast to WeiXinMPConfigInFo. Both AppGroupDic and SelectGroupDic must
            // contain its AppID, or the dictionary indexer throws KeyNotFoundException.
            WeiXinMPConfigInFo model = this.Cmb_AppofGroup.SelectedItem as WeiXinMPConfigInFo;
            foreach (WeiXinGroupInFo groupInfo in this.AppGroupDic[model.AppID])
            {
                // Only the one group whose ID equals the stored string is added checked; all
                // others are added unchecked.
                if (this.SelectGroupDic[model.AppID] == groupInfo.ID.ToString())
                {
                    this.CLB_Group.Items.Add(groupInfo,true);
                }
                else
                {
                    this.CLB_Group.Items.Add(groupInfo);
                }
            }
        }

        //指定公众号选择来源
        private void CMB_AppOfSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same pattern as the group tab: the selected app's AppID must be a key in both
            // AppSourceDic and SelectSourceDic.
            WeiXinMPConfigInFo model = this.CMB_AppOfSource.SelectedItem as WeiXinMPConfigInFo;
            foreach (QrcodeInFo source in this.AppSourceDic[model.AppID])
            {
                if (this.SelectSourceDic[model.AppID] == source.GroupID.ToString())
                {
                    this.CLB_Source.Items.Add(source,true);
                }
                else
                {
                    this.CLB_Source.Items.Add(source);
                }
            }
        }

        //根据参数来设置UI显示
        private void SetValueToUI()
        {
            //客服
            this.CLB_User.Items.Clear();
            // DoingUserIDList is a comma-separated ID string and must not be null, because Split
            // is called on it for every user. Example: "u1,u3" checks only the users whose UserID
            // is u1 or u3.
            for (int i = 0; i < UserList.Count; i++)
            {
                if (HistoryFilter.DoingUserIDList.Split(',').Contains(UserList[i].UserID))
                {
                    this.CLB_User.Items.Add(UserList[i],true);
                }
                else
                {
                    this.CLB_User.Items.Add(UserList[i],false);
                }                
            }
            //会话拥有者
            this.CLB_Owner.Items.Clear();
            for (int i = 0; i < UserList.Count; i++)
            {
                // The owner list uses the same comma-separated matching as the participating-user
                // list, but against OwnerUserIDList.
                if (HistoryFilter.OwnerUserIDList.Split(',').Contains(UserList[i].UserID))
                {
                    this.CLB_Owner.Items.Add(UserList[i],true);
                }
                else
                {
                    this.CLB_Owner.Items.Add(UserList[i],false);
                }
            }


            //公众号
            this.CLB_App.Items.Clear();
            for (int i = 0; i < WeiXinAppInfoList.Count; i++)
            {
                // Apps are matched by AppID against the comma-separated AppIDList. Non-matching
                // apps are added unchecked by the one-argument Add.
                if (HistoryFilter.AppIDList.Split(',').Contains(WeiXinAppInfoList[i].AppID))
                {
                    this.CLB_App.Items.Add(WeiXinAppInfoList[i], true);
                }
                else
                {
                    this.CLB_App.Items.Add(WeiXinAppInfoList[i]);
                }
 
            }



            this.Txb_NameOfCLient.Text = HistoryFilter.ClientName;
            this.Cmb_SexOfClient.Text = HistoryFilter.Sex;
            this.Txb_LocationOfCLient.Text = HistoryFilter.Location;
            this.Cbh_IsPhone.Checked = HistoryFilter.IsPhone;
            // Each -1 in the filter is shown as the box's end value (0 for a minimum, 1000 for a
            // maximum). Other values are assigned as they are and must lie in 0..1000 for
            // NumericUpDown to accept them.
            if (HistoryFilter.MinReceiveMessageCount == -1)
            {
                this.Num_MinClientMsg.Value = 0;
            }
            else
            {
                this.Num_MinClientMsg.Value = HistoryFilter.MinReceiveMessageCount;
            }

            if (HistoryFilter.MaxReceiveMessageCount == -1)
            {
                this.Num_MaxClientMsg.Value = 1000;
            }
            else
            {
                this.Num_MaxClientMsg.Value = HistoryFilter.MaxReceiveMessageCount;
            }
            if (HistoryFilter.MinSendMessageCount == -1)
            {
                this.Num_MinUserMsg.Value = 0;
            }
            else
            {
                this.Num_MinUserMsg.Value = HistoryFilter.MinSendMessageCount;
            }
            if (HistoryFilter.MaxSendMessageCount == -1)
            {
                this.Num_MaxUserMsg.Value = 1000;
            }
            else
            {
                this.Num_MaxUserMsg.Value = HistoryFilter.MaxSendMessageCount;
            }
            if (HistoryFilter.MinSessionCount == -1)
            {
                this.Num_MinVisitCount.Value = 0;
            }
            else
            {
                this.Num_MinVisitCount.Value = HistoryFilter.MinSessionCount;
            }
            if (HistoryFilter.MaxSessionCount == -1)
            {
                this.Num_MaxVisitCount.Value = 1000;
            }
            else
            {
                this.Num_MaxVisitCount.Value = HistoryFilter.MaxSessionCount;
            }


            // An empty or null MsgType shows "全部". The checks that follow override it when MsgType
            // equals an enum code. A code that matches none of them leaves the combo text as it
            // was.
            if (string.IsNullOrEmpty(HistoryFilter.MsgType))
            {
                this.Cmb_MediaType.Text = "全部";
            }
            //媒体类型
            if (HistoryFilter.MsgType == ((int)MineTec.WeiXinModel.MsgTypeOption.image).ToString())
            {
                this.Cmb_MediaType.Text = "图片";
            }
            if (HistoryFilter.MsgType == ((int)MineTec.WeiXinModel.MsgTypeOption.voice).ToString())
            {
                this.Cmb_MediaType.Text = "语音";
            }
            if (HistoryFilter.MsgType == ((int)MineTec.WeiXinModel.MsgTypeOption.video).ToString())
            {
                this.Cmb_MediaType.Text = "视频";
            }
            if (HistoryFilter.MsgType == ((int)MineTec.WeiXinModel.MsgTypeOption.location).ToString())
            {
                this.Cmb_MediaType.Text = "位置";
            }
        }

        //获取UI中的选项
        private void GetValueFromUI()
        {
            // Each list is rebuilt from the checked items, with a comma written before every ID
            // except the first. Example: checking users A then B gives "A,B", and checking none
            // gives an empty string.
            HistoryFilter.DoingUserIDList = string.Empty;
            foreach (var user in this.CLB_User.CheckedItems)
            {
                // Every checked item is expected to be a UserInFo, since only those are added to
                // this list; the "as" cast would give null otherwise.
                CompanyModel.UserInFo userModel = user as CompanyModel.UserInFo;
                if (!string.IsNullOrEmpty(HistoryFilter.DoingUserIDList))
                {
                    HistoryFilter.DoingUserIDList += ",";
                }
                HistoryFilter.DoingUserIDList +=userModel.UserID;
                
            }

            HistoryFilter.OwnerUserIDList = string.Empty;
            foreach (var user in this.CLB_Owner.CheckedItems)
            {
                CompanyModel.UserInFo userModel = user as CompanyModel.UserInFo;
                if (!string.IsNullOrEmpty(HistoryFilter.OwnerUserIDList))
                {
                    HistoryFilter.OwnerUserIDList += ",";
                }
                HistoryFilter.OwnerUserIDList += userModel.UserID;

            }

            HistoryFilter.AppIDList = string.Empty;
            foreach (var wxappinfo in this.CLB_App.CheckedItems)
            {
                WeiXinMPConfigInFo info = wxappinfo as WeiXinMPConfigInFo;
                if (!string.IsNullOrEmpty(HistoryFilter.AppIDList))
                {
                    HistoryFilter.AppIDList += ",";
                }
                HistoryFilter.AppIDList += info.AppID;
            }



            if (this.SelectGroupDic.Count > 0)
            {
                HistoryFilter.AppIDSourceDic = string.Empty;
            }

            if (this.SelectGroupDic.Count > 0)
            {
                HistoryFilter.AppIDGroupDic = string.Empty;
            }

            // Text fields are trimmed, so input made only of spaces is stored as an empty string.
            HistoryFilter.ClientName = this.Txb_NameOfCLient.Text.Trim();
            HistoryFilter.Location = this.Txb_LocationOfCLient.Text.Trim();
            HistoryFilter.Sex = this.Cmb_SexOfClient.Text.Trim();
            HistoryFilter.IsPhone = Cbh_IsPhone.Checked;
            // The decimal box values are cast to int. The boxes allow only whole numbers from 0 to
            // 1000, so the cast loses nothing.
            HistoryFilter.MinReceiveMessageCount = (int)this.Num_MinClientMsg.Value;
            HistoryFilter.MaxReceiveMessageCount = (int)this.Num_MaxClientMsg.Value;
            HistoryFilter.MinSendMessageCount = (int)this.Num_MinUserMsg.Value;
            HistoryFilter.MaxSendMessageCount = (int)this.Num_MaxUserMsg.Value;
            HistoryFilter.MinSessionCount = (int)this.Num_MinVisitCount.Value;
            HistoryFilter.MaxSessionCount = (int)this.Num_MaxVisitCount.Value;

            // A range left at its full 0..1000 span is stored as -1 for both bounds, the same
            // no-limit marker that SetValueToUI reads. Example: 0 and 1000 become -1 and -1, while
            // 0 and 999 are stored as 0 and 999. A range with one bound moved keeps both real
            // values.
            if (HistoryFilter.MinReceiveMessageCount == 0 && HistoryFilter.MaxReceiveMessageCount == 1000)
            {
                HistoryFilter.MinReceiveMessageCount = -1;
                HistoryFilter.MaxReceiveMessageCount = -1;
            }
            if (HistoryFilter.MinSendMessageCount == 0 && HistoryFilter.MaxSendMessageCount == 1000)
            {
                HistoryFilter.MinSendMessageCount = -1;
                HistoryFilter.MaxSendMessageCount = -1;
            }
            if (HistoryFilter.MinSessionCount == 0 && HistoryFilter.MaxSessionCount == 1000)
            {
                HistoryFilter.MinSessionCount = -1;
                HistoryFilter.MaxSessionCount = -1;
            }
        }

        //事件
        //所有函数中的sender都代表点击的按钮对象
        //侧滑会话属性
        private void Btn_SetSessionType_Click(object sender, EventArgs e)
        {
            // Every side-button handler follows the same two steps: show the matching tab page,
            // then recolour the buttons. sender is the clicked DZButton.
            this.Tab_FilterDetail.SelectedTab = TabP_SessionType;
            HighlightButton(sender as DZButton);
        }
        //会话等级
        private void Btn_MsgCount_Click(object sender, EventArgs e)
        {
            this.Tab_FilterDetail.SelectedTab = TabP_MsgCount;
            HighlightButton(sender as DZButton);
        }
        //访客属性
        private void Btn_ClientInfo_Click(object sender, EventArgs e)
        {
            this.Tab_FilterDetail.SelectedTab = TabP_ClientInfo;
            HighlightButton(sender as DZButton);
        }
        //侧滑管理分组
        private void Btn_Group_Click(object sender, EventArgs e)
        {
            this.Tab_FilterDetail.SelectedTab = TabP_Group;
            HighlightButton(sender as DZButton);
        }
        //侧滑管理来源
        private void Btn_Source_Click(object sender, EventArgs e)
        {
            this.Tab_FilterDetail.SelectedTab = TabP_Source;
            HighlightButton(sender as DZButton);
        }
        //侧滑管理公众号
        private void Btn_App_Click(object sender, EventArgs e)
        {
            this.Tab_FilterDetail.SelectedTab = TabP_App;
            HighlightButton(sender as DZButton);
        }
        //侧滑管理客服
        private void Btn_User_Click(object sender, EventArgs e)
        {
            this.Tab_FilterDetail.SelectedTab = TabP_User;
            HighlightButton(sender as DZButton);
        }

        //左边按钮变色
        private void HighlightButton(DZButton button)
        {
            // Every button in ButtonList is reset to the control colour before the clicked one is
            // coloured SkyBlue, so exactly one stays highlighted. button must be non-null; the
            // handlers pass sender cast to DZButton.
            foreach(DZButton sideButton in this.ButtonList)
            {
                sideButton.BackColor = SystemColors.Control;
            }

            button.BackColor = Color.SkyBlue;
        }
    }
}
