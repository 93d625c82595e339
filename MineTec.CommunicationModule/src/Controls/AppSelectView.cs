/*
 * Shows the organisation's active messaging-platform accounts as clickable cards, grouped under
 * one header per account type, and tracks which cards the user has marked. The constructor loads
 * and filters the accounts and wires the events. SetSelectedTags must supply the saved selection
 * before the Load event, because Load builds every card and pre-marks those found in that string.
 * Clicks, the search box and the view switch then change card visibility and the marked list.
 * GetSelectApps turns the marked cards into account objects, or returns null when nothing changed.
 */
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.ParamModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls {
    public partial class AppSelectView : UserControl {
        /// <summary>
        /// Comma-separated saved selection from SetSelectedTags; it is matched with string
        /// Contains, and a null value would throw in Load and GetSelectApps.
        /// </summary>
        private string currentAppList;
        /// <summary>
        /// Refilled by every GetSelectApps call and returned as is, so callers hold this same list.
        /// </summary>
        public List<WeiXinMPConfigInFo> SelectedAppList = new List<WeiXinMPConfigInFo>();
        private List<WeiXinMPConfigInFo> AppList = new List<WeiXinMPConfigInFo>();
        private Dictionary<WeiXinMPConfigTypeOption, string> AppTypeDic = new Dictionary<WeiXinMPConfigTypeOption, string>();
        /// <summary>
        /// Cards currently marked; Card_Click refuses to mark a tenth, but preselection in Load
        /// applies no limit.
        /// </summary>
        private List<AppCard> SelectedAppCardList = new List<AppCard>();
        /// <summary>
        /// Maps each type header to the cards listed under it.
        /// </summary>
        private Dictionary<DZSuperLable, List<AppCard>> appDic = new Dictionary<DZSuperLable, List<AppCard>>();
        private FlowLayoutPanel fpanel = new FlowLayoutPanel();
        private ToolTip tooltip = new ToolTip();
        public AppSelectView() {
            InitializeComponent();
            this.AppList = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList();
            // Keeps only accounts with Normal status and drops the 小程序 type, so that type's header
            // never gets cards and is never added to the panel.
            this.AppList = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().FindAll(x=>x.WeiXinMPStatus==WeiXinMPStatusConfigOption.Open&&x.WeiXinMPType!=WeiXinMPConfigTypeOption.SmallApp);
            this.Load += AppSelectView_Load;
            this.searchBox.Search += SearchBox_Search;
            this.Btn_ViewChange.Click += Btn_ViewChange_Click;
            // Runs before Load, so AppTypeDic is full by the time Load walks it to build the
            // groups.
            initData();
        }

        private void initData() {
            AppTypeDic.Add(WeiXinMPConfigTypeOption.Serve, "服务号");
            AppTypeDic.Add(WeiXinMPConfigTypeOption.ServeCertified, "认证服务号");
            AppTypeDic.Add(WeiXinMPConfigTypeOption.Subscribe, "订阅号");
            AppTypeDic.Add(WeiXinMPConfigTypeOption.SubscribeCertified, "认证订阅号");
            AppTypeDic.Add(WeiXinMPConfigTypeOption.EnterpriseWeiXin, "企业号");
            AppTypeDic.Add(WeiXinMPConfigTypeOption.SmallApp, "小程序");
        }

        /// <summary>
        /// The button text doubles as the view state: 查看所有公众号 means the marked-only view is
        /// showing. Entering that view does nothing while no card is marked. Headers are never
        /// hidden there, because their Tag is a KeyValuePair rather than an account.
        /// </summary>
        private void Btn_ViewChange_Click(object sender, EventArgs e) {
            fpanel.SuspendLayout();
            if (this.Btn_ViewChange.Text == "查看所有公众号") {
                for (int i = 0; i < fpanel.Controls.Count; i++) {
                    fpanel.Controls[i].Visible = true;
                }
                Btn_ViewChange.Text = string.Format("查看已标注公众号({0})", SelectedAppCardList.Count.ToString());
                this.searchBox.Visible = true;

            } else {
                if (SelectedAppCardList.Count > 0) {
                    for (int i = 0; i < fpanel.Controls.Count; i++) {
                        Control c = fpanel.Controls[i];
                        if (c.Tag is WeiXinMPConfigInFo) {
                            var appinfo = (c.Tag as WeiXinMPConfigInFo);
                            // Compares by AppID through each card's Tag, so a card counts as
                            // marked when any marked card has the same AppID.
                            if (SelectedAppCardList.Exists(n => (n.Tag as WeiXinMPConfigInFo).AppID == appinfo.AppID)) {
                                c.Visible = true;
                            } else {
                                c.Visible = false;
                            }
                        }
                    }
                    Btn_ViewChange.Text = "查看所有公众号";
                    this.searchBox.Visible = false;
                }
            }
            fpanel.ResumeLayout();
        }
        /// <summary>
        /// Must be called before the control loads, because Load reads this value to pre-mark
        /// cards.
        /// </summary>
        public void SetSelectedTags(string selectedApps) {
            this.currentAppList = selectedApps;
        }
        private void AppSelectView_Load(object sender, EventArgs e) {
            fpanel.SuspendLayout();
            fpanel.FlowDirection = FlowDirection.LeftToRight;
            fpanel.WrapContents = true;
            fpanel.AutoScroll = false;
            fpanel.AutoSize = true;
            // A fixed width with AutoSize lets the panel wrap cards into rows inside the scroller;
            // Mono keeps the first row's height, so the wrapped height is set once the cards are in.
            fpanel.Width = this.dzScroller.Width;
            fpanel.MaximumSize = new Size(this.dzScroller.Width, 10000);
            this.dzScroller.Content = fpanel;

            foreach (KeyValuePair<WeiXinMPConfigTypeOption, string> typePari in AppTypeDic) {

                DZSuperLable lb = new DZSuperLable();
                lb.BackColor = ColorTranslator.FromHtml("#f1f1f1");
                lb.Text = typePari.Value;
                lb.Font = new Font("微软雅黑",9);
                lb.ForeColor = ColorTranslator.FromHtml("#0036ff");
                lb.Height = 24;
                lb.Width = this.dzScroller.Width;
                lb.Margin = new Padding(0, 2, 0, 0);
                lb.Padding = new Padding(0, 6, 0, 0);
                lb.IsOnlyDisplay = true;
                lb.Tag = typePari;
                var appListInType = this.AppList.FindAll(n => n.WeiXinMPType == typePari.Key);
                // Headers are added only for types with at least one account, while appDic still
                // gets an entry for every type.
                if (appListInType.Count > 0) {
                    fpanel.Controls.Add(lb);
                }

                // Orders by StartTime ascending, so the earliest-started account comes first
                // within its group.
                appListInType.Sort((x, y) => x.StartTime == y.StartTime ? 0 : x.StartTime > y.StartTime ? 1 : -1);
                var appCardList = new List<AppCard>();
                foreach (WeiXinMPConfigInFo app in appListInType) {
                    AppCard appCard = createAppCard(app);
                    fpanel.Controls.Add(appCard);
                    appCardList.Add(appCard);
                    // Marks the card when its AppID appears anywhere inside the saved string, for
                    // example "A1" inside "A1,B2".
                    if (currentAppList.Contains(app.AppID)) {
                        appCard.IsSelected = true;
                        SelectedAppCardList.Add(appCard);
                    }
                }
                appDic.Add(lb, appCardList);
            }
            Btn_ViewChange.Text = string.Format("查看已标注公众号({0})", SelectedAppCardList.Count.ToString());
            fpanel.MinimumSize = new Size(0, fpanel.GetPreferredSize(new Size(fpanel.MaximumSize.Width, 0)).Height);
            fpanel.ResumeLayout();
        }

        private AppCard createAppCard(WeiXinMPConfigInFo app) {
            AppCard appCard = new AppCard(app);
            appCard.Click += Card_Click;
            return appCard;
        }

        /// <summary>
        /// Toggles the clicked card. With nine already marked, a tenth click shows a message and
        /// returns without changing anything.
        /// </summary>
        private void Card_Click(object sender, EventArgs e) {
            AppCard appCard = (sender as AppCard);
            if (appCard.IsSelected) {
                appCard.IsSelected = false;
                if (SelectedAppCardList.Contains(appCard)) {
                    SelectedAppCardList.Remove(appCard);
                }
            } else {
                if (SelectedAppCardList.Count >= 9) {
                    Minetec.BaseUI.BaseForm.DZMessageBox.Show("您最多可以选择9个公众号。", "", MessageBoxButtons.OK, false);
                    return;
                }
                appCard.IsSelected = true;
                if (!SelectedAppCardList.Contains(appCard)) {
                    SelectedAppCardList.Add(appCard);
                }
            }
            // In the marked-only view the button text is the state flag, so writing the counter
            // there would flip the view logic.
            if (this.Btn_ViewChange.Text != "查看所有公众号") {
                Btn_ViewChange.Text = string.Format("查看已标注公众号({0})", SelectedAppCardList.Count.ToString());
            }
        }

        /// <summary>
        /// Filters cards by a case-sensitive substring of their name; header labels are not
        /// AppCards and stay visible.
        /// </summary>
        private void SearchBox_Search(object sender, BaseUI.BaseControl.SearchBox.SearchEventArgs e) {
            fpanel.SuspendLayout();
            string keyword = this.searchBox.Keyword;
            foreach (Control item in fpanel.Controls) {
                if (item is AppCard) {
                    (item as AppCard).Visible = ((item as AppCard).Model.Name).Contains(keyword);
                }
            }
            fpanel.ResumeLayout();
        }
        public List<WeiXinMPConfigInFo> GetSelectApps() {
            int saveNum = 0;
            this.SelectedAppList.Clear();
            foreach (AppCard app in SelectedAppCardList) {
                WeiXinMPConfigInFo info = app.Tag as WeiXinMPConfigInFo;
                this.SelectedAppList.Add(info);
                // Counts marked accounts whose AppID occurs in the saved string, matching as Load
                // does.
                if (currentAppList.Contains(info.AppID)) {
                    saveNum += 1;
                }
            }
            // Treats the selection as unchanged when every saved entry is still marked and nothing
            // was added. For example, with "a,b" saved and exactly a and b marked, saveNum is 2,
            // so null is returned. Marking a third card makes the count 3, so the list is
            // returned.
            if (currentAppList.Split(new[] { ',' }).Length == saveNum && SelectedAppCardList.Count == saveNum) {
                return null;
            } else {
                // Also reports no change when nothing was saved and nothing is marked.
                if (string.IsNullOrEmpty(currentAppList) && SelectedAppCardList.Count == 0) {
                    return null;
                }
                return this.SelectedAppList;
            }
        }
    }
}
