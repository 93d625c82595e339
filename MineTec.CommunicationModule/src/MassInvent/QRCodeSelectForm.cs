/*
 * Lets the user pick one channel QR code or, when built with the fans flag, one fans poster, from
 * the official accounts listed in the app combo box. The constructor wires events and fills the
 * app list; the load handler then rebuilds the single tab page, the card container and the group
 * list, and fires the page-change handler itself. That handler resets filters and selection and
 * asks ShowCode for page 1, which fetches one page in a background task and rebuilds the cards on
 * the UI thread. groupID, searchStr and the page counters are shared by the group labels, search
 * box and paging buttons, and each of them reloads through ShowCode. Btn_OK closes with OK only
 * once a card has set SelectQRInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using MineTec.BaseUI.BaseControl;
using MineTec.CommunicationModule.Controls;
using MineTec.ShellBLL;
using ProgressODoom;
using MineTec.CommunicationBLL;
using MineTec.WeiXinModel;
using MineTec.CommunicationBLL.Manage;
using MineTec.WeiXinModel.MaterialModel;
using WeldeRio.Utility.Model;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.ParamModel;
using MineTec.WeiXinModel.QrcodeModel;
namespace MineTec.CommunicationModule.MassInvent
{
    public partial class QRCodeSelectForm : DZFormNew
    {
        #region 字段

        private string _appid;
        /// <summary>
        /// Cleared by clearSelect together with SelectQRInfo.
        /// </summary>
        public object selectedModel;
        private int currentPageCode;
        private int totalPageCode;
        /// <summary>
        /// The group label now highlighted, so Lb_Click can unhighlight it before marking the next
        /// one.
        /// </summary>
        private DZSuperLable SelectGroupCode;
        private bool _isFansCode;
        /// <summary>
        /// Built in code rather than the designer; Load places it inside a fresh scroller on each
        /// rebuild, and it holds the cards of the current page.
        /// </summary>
        private FlowLayoutPanel pan_Code = new FlowLayoutPanel();

        #region 业务
        private WeiXinInfoManager Manager = WeiXinInfoManager.CreateInstance();

        #endregion
        #endregion

        #region 属性

        public string AppID
        {
            get { return _appid; }
        }

        /// <summary>
        /// Set by Card_Click to the model of the clicked card and read by Btn_OK_Click; null means
        /// nothing is chosen.
        /// </summary>
        public object SelectQRInfo { get; private set; }

        #endregion

        #region 构造函数
        /// <summary>
        /// Number of cards requested per page in ShowCode.
        /// </summary>
        private int pageSize = 14;
        /// <summary>
        /// Empty or "-1" means no group filter; ShowCode sends an empty string for both.
        /// </summary>
        private string groupID = string.Empty;
        private string searchStr = string.Empty;
        /// <summary>
        /// Heights of three columns read by GetLowColumn.
        /// </summary>
        int[] columnHeight = new int[3];
        /// <summary>
        /// Group list for the current app, refilled by Load and redrawn by the page-change handler.
        /// </summary>
        List<WeiXinMaterialGroupInFo> ListCode = new List<WeiXinMaterialGroupInFo>();
        public QRCodeSelectForm(bool isFansCode = false)
        {
            _isFansCode = isFansCode;
            if (isFansCode)
                DZTitle = "选择粉丝海报";
            else
                DZTitle = "选择渠道二维码";
            InitializeComponent();
            this.BackColor = System.Drawing.ColorTranslator.FromHtml("#3e3e40");
            pan.BackColor = System.Drawing.ColorTranslator.FromHtml("#f7f7f7");
            pan.BorderColor = System.Drawing.ColorTranslator.FromHtml("#e2e2e2");
            pan.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            Pan_Bottom.BackColor = System.Drawing.ColorTranslator.FromHtml("#ededed");
            Pan_Group.BackColor = System.Drawing.ColorTranslator.FromHtml("#ededed");
            pan_Code.BackColor = System.Drawing.ColorTranslator.FromHtml("#f7f7f7");
            // Load removes and re-adds this same handler, so it stays subscribed only once however
            // often the app changes.
            Tab_Main.SelectPageChanged += new EventHandler(Tab_Main_SelectPageChanged);

            this.Load += new EventHandler(QRCodeSelectForm_Load);
            searchBox.Search += new EventHandler<MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs>(Btn_Search_Click);
            Btn_FPage.Click += new EventHandler(Btn_FPage_Click);
            Btn_PPage.Click += new EventHandler(Btn_PPage_Click);
            Btn_NPage.Click += new EventHandler(Btn_NPage_Click);
            Btn_LPage.Click += new EventHandler(Btn_LPage_Click);
            Btn_OK.Click += new EventHandler(Btn_OK_Click);
            // Runs before the Load event, so _appid already names the first account when Load
            // fetches groups.
            initAppList();


            // Lets the group column scroll inside the 135 by 482 strip on the left.
            Scroller.Content = this.Pan_Group;
        }

        private void initAppList()
        {
            List<WeiXinMPConfigInFo> App_List = new List<WeiXinMPConfigInFo>();
            App_List = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList();
            if (App_List.Count > 0)
            {
                // Picked here so that an item-change event for index 0 finds the same AppID and
                // does not reload.
                _appid = App_List[0].AppID;
            }
            this.Cmb_App.DataSource = App_List;//将数据源分配给Cmb_App
            this.Cmb_App.DisplayMember = "Name";
            Cmb_App.SelectedItemChanged += Cmb_App_SelectedItemChanged;
            Cmb_App.SelectedIndex = 0;
        }

        private void Cmb_App_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            string newAppID = (e.Item as WeiXinMPConfigInFo).AppID;
            // Reloads only when another account is chosen; picking the current one again keeps
            // filters, page and selection.
            if (_appid != newAppID)
            {
                _appid = newAppID;
                // Rebuilds the tab, groups and cards for the new account.
                QRCodeSelectForm_Load(null, null);
            }
        }

        private void Tab_Main_SelectPageChanged(object sender, EventArgs e)
        {
            // Every page change drops the current selection and both filters, so a reload starts
            // at "All" with no keyword.
            clearSelect();
            groupID = string.Empty;
            searchStr = string.Empty;
            ReSetViewZone();
            setSelectCount();
            ShowGroupList(ListCode);
            // Controls[0] exists because Load always puts the "All" entry first in ListCode; that
            // label becomes the tracked and highlighted group.
            SelectGroupCode = Pan_Group.Controls[0] as DZSuperLable;
            // Fetches only when the container is empty; otherwise the cards shown stay and only
            // the page label is redrawn from the saved counters.
            if (pan_Code.Controls.Count == 0)
            {
                ShowCode(1);
            }
            else {
                Lab_Count.Text = "第" + currentPageCode.ToString() + "页, 共" + totalPageCode.ToString() + "页";
            }            
            (Pan_Group.Controls[0] as DZSuperLable).IsSelected = true;
        }



        //重置文字区域的大小
        private void ReSetViewZone()
        {
            // A tab titled "模板" gets the full 800 width and no paging controls; any other tab goes
            // back to the 140 left offset and 660 width from the designer, next to the group
            // column.
            if (Tab_Main.SelectedTab.Text == "模板")
            {
                Tab_Main.Left = 0;
                Tab_Main.Width = 800;
                Btn_FPage.Visible = false;
                Btn_LPage.Visible = false;
                Btn_PPage.Visible = false;
                Btn_NPage.Visible = false;
                Lab_Count.Visible = false;
                Tab_Main.BringToFront();
            }
            else
            {
                Tab_Main.Left = 140;
                Tab_Main.Width = 660;
                Btn_FPage.Visible = true;
                Btn_LPage.Visible = true;
                Btn_PPage.Visible = true;
                Btn_NPage.Visible = true;
                Lab_Count.Visible = true;
            }
            // Keeps the search box above the tab control, which it overlaps.
            this.searchBox.BringToFront();
            this.Refresh();
        }

        private void clearSelect() {
            this.selectedModel = null;
            this.SelectQRInfo = null;
            // Unticks every selected card in the current page.
            foreach (var item in pan_Code.Controls)
            {
                CodeCard card = item as CodeCard;
                if (card.IsSelected == true)
                {
                    card.IsSelected = false;                    
                }
            }
        }

        private void QRCodeSelectForm_Load(object sender, EventArgs e)
        {

            #region 界面初始化

            // Under Mono adding the first page raises the page change before the group list below is loaded.
            Tab_Main.SelectPageChanged -= Tab_Main_SelectPageChanged;
            // Tabs, groups and cards are all rebuilt from scratch for the current _appid.
            Tab_Main.TabPages.Clear();
            ListCode.Clear();
            this.Pan_Group.Controls.Clear();
            // Clear only detaches controls, so the old cards are disposed first to free them.
            foreach (Control old in pan_Code.Controls.Cast<Control>().ToList()) old.Dispose();
            pan_Code.Controls.Clear();
            TabPage page = new TabPage();
            page.Text = _isFansCode ? "粉丝海报" : "二维码";
            Tab_Main.TabPages.Add(page);

            DZScroller scrollPaneCode = new DZScroller();
            scrollPaneCode.BackColor = System.Drawing.ColorTranslator.FromHtml("#f7f7f7");
            scrollPaneCode.Dock = DockStyle.Fill;
            pan_Code.AutoScroll = false;
            // AutoSize with a 650-wide maximum lets pan_Code grow downward with the cards while
            // keeping to the tab width, giving the scroller a real content height.
            pan_Code.AutoSize = true;
            pan_Code.MaximumSize = new Size(650, 1000);
            scrollPaneCode.Content = pan_Code;
            page.Controls.Add(scrollPaneCode);


            // Pseudo-group for "All": ID -1 maps to no filter in ShowCode, and Count 0 keeps it
            // out of the total that ShowGroupList writes onto it.
            ListCode.Add(new WeiXinMaterialGroupInFo() { ID = -1, Name = "全部", Count = 0 });
            if (_isFansCode)
                ListCode.AddRange(Manager.GetMediaGroup(_appid, WeiXinModel.MaterialTypeOption.GuestQrcode));
            else
                ListCode.AddRange(Manager.GetMediaGroup(_appid, WeiXinModel.MaterialTypeOption.Qrcode));

            #endregion

            // Re-subscribed only after ListCode is filled, then called directly once so the first
            // page loads.
            Tab_Main.SelectPageChanged += Tab_Main_SelectPageChanged;
            Tab_Main_SelectPageChanged(null, null);

        }

        private bool IsServerType()
        {
            // Fetches the account list again on every call instead of using the combo box data.
            List<WeiXinMPConfigInFo> serverlist = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList();//公众号类型
            //筛选,是否是服务号和企业号
            if (serverlist.Exists(n => n.AppID == _appid && (n.WeiXinMPType == WeiXinMPConfigTypeOption.ServeCertified || n.WeiXinMPType == WeiXinMPConfigTypeOption.EnterpriseWeiXin)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void ShowGroupList(List<WeiXinMaterialGroupInFo> gList)
        {
            Pan_Group.Controls.Clear();//从这里开始实现多分组                         

            int cnt = 0;
            foreach (WeiXinMaterialGroupInFo group in gList)
            {
                // Sums the counts while labels are added; for groups of 3 and 5 after the "All"
                // entry, cnt ends at 0 + 3 + 5 = 8.
                cnt += group.Count;

                DZSuperLable lb = new DZSuperLable();
                lb.Text = string.Format("{0}({1})", group.Name, group.Count);
                lb.Font = new System.Drawing.Font("微软雅黑", 10.5F);
                lb.ForeColor = System.Drawing.ColorTranslator.FromHtml("#666666");
                lb.CustomBackColor = System.Drawing.ColorTranslator.FromHtml("#e5e5e5");
                lb.BackColor = ColorTranslator.FromHtml("#e5e5e5");
                // Lb_Click reads the group back from Tag to build groupID.
                lb.Tag = group;
                lb.Click += Lb_Click;
                lb.Padding = new Padding(10, 4, 0, 0);
                lb.Margin = new Padding(0, 0, 0, 1);
                lb.Height = 30;
                lb.Width = 126;
                Pan_Group.Controls.Add(lb);
            }
            (Pan_Group.Controls[0] as DZSuperLable).Text = string.Format("全部({0})", cnt);
        }

        private int GetLowColumn()
        {
            // Returns the index of the lowest column, with ties going to the lower index: heights
            // {5, 5, 2} give 2, and {3, 3, 7} give 0.
            if (columnHeight[0] <= columnHeight[1])
            {
                if (columnHeight[0] <= columnHeight[2])
                    return 0;
                return 2;
            }
            if (columnHeight[1] <= columnHeight[2])
                return 1;
            return 2;
        }

        private void ShowCode(int pageNum)
        {
            // The fetch runs inside the task; the selected tab and the waiting text are passed
            // along with it.
            Task.DoAsyncTask(
                new TaskInvoker(() =>
                {
                    PagingResult presult = null;
                    if (_isFansCode)
                    {
                        // Filters by the current keyword and group, sending an empty group for
                        // "-1".
                        presult = Manager.GetFansCode(_appid, WeiXinModel.MaterialTypeOption.GuestQrcode, pageNum, pageSize, searchStr,
                  groupID != "-1" ? groupID : string.Empty);
                    }
                    else {
                        presult = Manager.GetCode(_appid, WeiXinModel.MaterialTypeOption.Qrcode, pageNum, pageSize, searchStr,
                  groupID != "-1" ? groupID : string.Empty);
                    }

                    // All control changes happen in this callback on the form's thread, after the
                    // fetch has returned.
                    Task.RunOnControlThread(this,
                        new MethodInvoker(() =>
                        {
                            // The page counters change only after data arrives, so the paging
                            // buttons always work from the last page that loaded.
                            currentPageCode = pageNum;
                            totalPageCode = presult.PageTotal;
                            Lab_Count.Text = "第" + currentPageCode.ToString() + "页, 共" + totalPageCode.ToString() + "页";
                            if (_isFansCode)
                            {
                                var templateList = new List<QrcodeTemplateInFo>();
                                // ToEntity fills the typed list from presult.Content.
                                templateList.ToEntity(presult.Content);
                                foreach (Control old in pan_Code.Controls.Cast<Control>().ToList()) old.Dispose();
                                pan_Code.Controls.Clear();
                                foreach (QrcodeTemplateInFo InFo in templateList)
                                {
                                    QRFansCodeCard card = new QRFansCodeCard(InFo, _appid)
                                    {
                                        Margin = new System.Windows.Forms.Padding(10, 10, 0, 0),
                                    };
                                    // Every card reports its selection to Card_Click, which keeps
                                    // a single selection.
                                    card.CardSelected += new EventHandler(Card_Click);
                                    pan_Code.Controls.Add(card);
                                }
                            }
                            else {
                                List<QrcodeInFo> QInfoList = new List<QrcodeInFo>();
                                QInfoList.ToEntity(presult.Content);
                                foreach (Control old in pan_Code.Controls.Cast<Control>().ToList()) old.Dispose();
                                pan_Code.Controls.Clear();
                                foreach (QrcodeInFo QInfo in QInfoList)
                                {
                                    CodeCard Qitem = new CodeCard(QInfo, _appid)
                                    {
                                        Margin = new System.Windows.Forms.Padding(10, 10, 0, 0),
                                    };
                                    Qitem.CardSelected += new EventHandler(Card_Click);
                                    pan_Code.Controls.Add(Qitem);
                                }
                            }

                        }));
                }), Tab_Main.SelectedTab, "   加载中，请稍候...");
        }

        private bool isSameMaterialType(MaterialTypeOption one, MaterialTypeOption two)
        {
            // Equal types match, and image and thumb count as one type: image with thumb gives
            // true, image with Qrcode gives false.
            if (one == two)
            {
                return true;
            }
            else if (one == MaterialTypeOption.image || one == MaterialTypeOption.thumb)
            {
                if (two == MaterialTypeOption.image || two == MaterialTypeOption.thumb)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region 事件
        private void Card_Click(object sender, EventArgs e)
        {
            if (_isFansCode)
            {
                foreach (var item in pan_Code.Controls)
                {
                    var card = item as QRFansCodeCard;
                    // Every card except the sender is unticked, so only one stays selected and its
                    // model becomes SelectQRInfo.
                    if (!item.Equals(sender))
                    {
                        card.IsSelected = false;
                    }
                    else
                    {
                        //选择中了
                        SelectQRInfo = card.model;
                    }
                }
            }
            else
            {
                foreach (var item in pan_Code.Controls)
                {
                    var card = item as CodeCard;
                    if (!item.Equals(sender))
                    {
                        card.IsSelected = false;
                    }
                    else
                    {
                        //选择中了
                        SelectQRInfo = card.Model;
                    }
                }
            }
            // Refreshes the counter after the new selection.
            setSelectCount();
        }

        private void setSelectCount()
        {
            // The count shown is 0 or 1, because only one card can be chosen.
            if (SelectQRInfo == null)
            {
                Lab_SeletedCount.Text = string.Format("已选择 {0} 个", 0);
            }
            else
            {
                Lab_SeletedCount.Text = string.Format("已选择 {0} 个", 1);
            }
        }
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Without a selection the click does nothing and the dialog stays open.
            if (SelectQRInfo == null)
                return;
            // The caller can read SelectQRInfo and AppID after the OK result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Lb_Click(object sender, EventArgs e)
        {
            DZSuperLable currentLabel = sender as DZSuperLable;
            WeiXinMaterialGroupInFo InFo = (sender as DZSuperLable).Tag as WeiXinMaterialGroupInFo;
            // An ID of 0 clears the filter; any other ID, including -1 for "All", becomes groupID,
            // and ShowCode then treats "-1" as no filter.
            if (InFo.ID == 0)
            {
                groupID = string.Empty;
            }
            else {
                groupID = InFo.ID.ToString();
            }

            if (SelectGroupCode != null)
                SelectGroupCode.IsSelected = false;
            SelectGroupCode = currentLabel;
            currentLabel.IsSelected = true;

            // A group change restarts at page 1 and keeps the current keyword.
            ShowCode(1);
        }

        private void Btn_LPage_Click(object sender, EventArgs e)
        {
            // Jumps to the last page from the most recent fetch.
            ShowCode(totalPageCode);
        }

        private void Btn_NPage_Click(object sender, EventArgs e)
        {
            // Does nothing on the last page: page 3 of 3 stays at 3.
            if (currentPageCode < totalPageCode)
                ShowCode(currentPageCode + 1);
        }

        private void Btn_PPage_Click(object sender, EventArgs e)
        {
            // Does nothing on page 1.
            if (currentPageCode > 1)
                ShowCode(currentPageCode - 1);
        }

        private void Btn_FPage_Click(object sender, EventArgs e)
        {
            ShowCode(1);
        }

        private void Btn_Search_Click(object sender, EventArgs e)
        {
            // The keyword stays in force for later paging and group clicks until a page change or
            // app switch clears it.
            this.searchStr = searchBox.Keyword;
            ShowCode(1);
        }
        #endregion
    }
}
