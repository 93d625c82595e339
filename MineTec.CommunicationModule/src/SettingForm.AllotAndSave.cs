/*
 * Implements the saving, change detection, validation and editing logic behind the conversation
 * settings form. SaveSetting and HasChange call the same per-section Save* methods; true persists
 * a section, and false only reports whether it differs. Session allocation rules are kept in
 * sessionAllotList and looked up by department or user ID. The department tree shows these rules,
 * and edited nodes get Name "Changed", which SaveAllotMode later uses to pick the rules to send.
 * Selecting a node loads its rule into the city tree and the two app list boxes, bounded by the
 * nearest ancestor's rule; city check edits write back through NotifyValueChanged and
 * SaveCurrentAllotMode, and TickTime marks a rule as new (0), edited or revived (1) or deleted
 * (-1).
 */
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.CommunicationModule.Controls;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Minetec.BaseUI.BaseControl.DZGroupList;
using MineTec.WeiXinModel;
using MineTec.ReportModel;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.DZListBox;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using WeldeRio.Utility.DataBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    public partial class SettingForm : DZSettingForm
    {
        #region SessionAllotMode

        /// <summary>
        /// Collects every rule in sessionAllotList whose tree node is marked "Changed". With save
        /// true it sends them and returns false. With save false it returns whether any were found
        /// or _allotModeChanged is set.
        /// </summary>
        private bool SaveAllotMode(bool save)
        {
            // An empty department tree means nothing has been loaded, so the method returns false
            // and saves nothing even when save is true.
            if (Tv_Department.Nodes.Count != 0 && Tv_Department.Nodes[0] != null)
            {
                List<SessionAllotModeInFo> listChanged = new List<SessionAllotModeInFo>();

                foreach (TreeNode root in Tv_Department.Nodes)
                {
                    foreach (SessionAllotModeInFo allotMode in sessionAllotList)
                    {
                        // FindNode writes nodeToFind only on a match, so it must be cleared first;
                        // otherwise a rule absent from this root would pick up the previous rule's
                        // node.
                        nodeToFind = null;
                        FindNode(root, allotMode.ID);

                        var node = nodeToFind;
                        // Only nodes flagged by NotifyValueChanged or Btn_DeleteRule_Click
                        // qualify, and rules whose ID has no node in the tree are never sent.
                        if (node != null && node.Name == "Changed")
                        {
                            // Any positive TickTime collapses to 1, while 0 (new) and -1 (deleted)
                            // pass through unchanged. This mutation also happens when only
                            // checking for changes.
                            if (allotMode.TickTime > 0)
                            {
                                allotMode.TickTime = 1;
                            }
                            listChanged.Add(allotMode);
                        }
                    }
                }

                if (save)
                {
                    if (listChanged.Count != 0)
                    {
                        ConversationSettingManager.SetSessionAllotMode(listChanged);
                    }
                }
                else
                {
                    return listChanged.Count != 0 || _allotModeChanged;
                }
            }
            // Reached after saving and for an empty tree, so the result only reports changes when
            // save is false.
            return false;
        }
        #endregion


        #region SessionTitle

        /// <summary>
        /// Merges the changed titles from the five title editors into one list and sends them in a
        /// single call. The return value reports pending changes whether or not save is true.
        /// </summary>
        private bool SaveSessionTitle(bool save)
        {
            var listChanged = new List<SessionTitleInFo>();

            listChanged.AddRange(Uc_CloseSession.GetChangedItems());
            listChanged.AddRange(Uc_BackSession.GetChangedItems());
            listChanged.AddRange(Uc_TransferSession.GetChangedItems());
            listChanged.AddRange(Uc_SessionRemark.GetChangedItems());
            listChanged.AddRange(Uc_Shared.GetChangedItems());

            if (save && listChanged.Count != 0)
            {
                ConversationSettingManager.SetSessionTitle(listChanged);
            }

            return listChanged.Count != 0;
        }

        #endregion

        #region SessionType

        /// <summary>
        /// Items with TickTime 0 or 1 are written and items with -1 are deleted by ID; any other
        /// TickTime is skipped when saving but still counts in the returned change flag.
        /// </summary>
        private bool SaveSessionType(bool save)
        {
            var listChanged = sessionTypeEditControl1.GetChangedItems();

            if (save && listChanged.Count != 0)
            {
                foreach (var item in listChanged)
                {
                    if (item.TickTime == 0 || item.TickTime == 1)
                    {
                        ConversationSettingManager.SetSessionType(item);
                    }
                    else if (item.TickTime == -1)// -1被删除过
                    {
                        ConversationSettingManager.DeleteSessionType(item.ID.ToString());
                    }
                }
            }

            return listChanged.Count != 0;
        }

        #endregion



        #region 台卡添加模板

        /// <summary>
        /// Works on the edited template list once the tab has loaded, and on a fresh copy from
        /// storage otherwise. Saving writes the whole list; checking compares it with
        /// orderInventTemplateList.
        /// </summary>
        private bool SaveOrderInventTemplate(bool save)
        {
            List<AutoInviteTemplateInfo> newTemplateList = null;

            if (_isOrderInventLoaded)
            {
                // loadOrderInventTemplate binds DZLB.DataSource as a List<object>, which is what
                // makes this cast valid.
                newTemplateList = ((List<object>)DZLB.DataSource).ConvertAll<AutoInviteTemplateInfo>(n => n as AutoInviteTemplateInfo);
            }
            else
            {
                newTemplateList = ConversationSettingManager.GetOrderInventTemplate();
            }

            // Templates missing a title or content are dropped before both saving and comparing,
            // so a half-filled template is neither stored nor counted as a change.
            newTemplateList.RemoveAll(n => string.IsNullOrEmpty(n.Content) || string.IsNullOrEmpty(n.Title));

            if (save)
            {
                ConversationSettingManager.SetOrderInventTemplate(newTemplateList);
            }
            else
            {
                // CheckOrderInventTemplateList returning false means the lists differ, so the
                // negation reports a change.
                return !ConversationSettingManager.CheckOrderInventTemplateList(newTemplateList, orderInventTemplateList);
            }

            return false;
        }
        #endregion

        #region SessionAllotMode

        /// <summary>
        /// When several mode boxes are checked, the first one in this order wins: Marketing, then
        /// Grab, then Service. Custom is returned only if none is checked.
        /// </summary>
        private SessionAllotModeType getAllotMode()
        {
            if (Chb_MarketingMode.IsCheck)
            {
                return SessionAllotModeType.Marketingt;
            }

            if (Chb_GrabMode.IsCheck)
            {
                return SessionAllotModeType.Grab;
            }

            if (Chb_ServiceMode.IsCheck)
            {
                return SessionAllotModeType.Serve;
            }

            return SessionAllotModeType.Custom;
        }
        #endregion

        #region  ValidateInput
        /// <summary>
        /// Rejects duplicate group titles across Pan_TagList, and duplicate item titles inside each
        /// group, using exact string comparison. The first duplicate found is shown in a message
        /// box and stops validation.
        /// </summary>
        public override bool ValidateInput()
        {
            var tabs = new List<string>();

            foreach (ListGroupControl tab in Pan_TagList.Groups)
            {
                var tabTitle = tab.Text;

                if (tabs.Contains(tabTitle))
                {
                    DZMessageBox.Show($"分组内不允许有重名的标签分组 : {tab.Text}", "提示", MessageBoxButtons.OK,false);
                    return false;
                }

                // Item names only need to be unique within their own group, so the item list is
                // recreated for each group.
                tabs.Add(tab.Text);

                var items = new List<string>();

                foreach (ListItemControl item in tab.Items)
                {
                    var itemTitle = item.Text;
                    if (items.Contains(itemTitle))
                    {
                        DZMessageBox.Show($"分组内不允许有重名的标签 : {tab.Text} : {itemTitle}", "提示", MessageBoxButtons.OK, false);
                        return false;
                    }
                    items.Add(itemTitle);
                }

            }
            return true;
        }
        #endregion

        #region SaveSetting / HasChange
        /// <summary>
        /// Skipped entirely until the form has loaded, so unloaded sections are never overwritten
        /// with empty data; each section then saves itself independently.
        /// </summary>
        public override void SaveSetting()
        {
            if (!_hasLoaded)
            {
                return;
            }
            SaveGuestTags(save: true);

            SaveSessionTime(true);

            SaveAllotMode(save: true);

            SaveSessionTitle(true);

            SaveSessionType(true);

            SaveOrderInventTemplate(true);
        }

        /// <summary>
        /// The || chain stops at the first section that reports a change. Sections after it,
        /// including the TickTime normalisation in SaveAllotMode, are not run on that call.
        /// </summary>
        public override bool HasChange
        {
            get
            {
                if (!_hasLoaded)
                {
                    return false;
                }


                // 保存当前
                saveCurrentUI();

                // 遍历所有页面的所有改动
                return SaveGuestTags(save: false)
                    || SaveSessionTime(false)
                    || SaveAllotMode(save: false)
                    || SaveSessionTitle(save: false)
                    || SaveSessionType(save: false)
                    || SaveOrderInventTemplate(false);
            }
        }
        #endregion

        #region  会话收缩设置
        /// <summary>
        /// 如果离开等待时间大于会话超时时间 那么设置会话超时时间为离开等待时间 + 1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Num_ClientAwayEx_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the session timeout strictly above the away wait: away 10 with timeout 10
            // makes the timeout 11. Setting the value raises the timeout's own ValueChanged, whose
            // check then passes.
            if(Num_SessionExpireEx.Value<=Num_ClientAwayEx.Value)
            {
                Num_SessionExpireEx.Value = Num_ClientAwayEx.Value + 1;
            }
        }
        /// <summary>
        /// 如果会话超时时间 不大于离开等待时间 那么设置会话超时时间 = 离开等待时间 + 1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Num_SessionExpireEx_ValueChanged(object sender, EventArgs e)
        {
            if (Num_SessionExpireEx.Value <= Num_ClientAwayEx.Value)
            {
                Num_SessionExpireEx.Value = Num_ClientAwayEx.Value + 1;
            }
        }

        /// <summary>
        /// Both no-response inputs refresh the label and toggle button through UpdateText.
        /// </summary>
        private void Num_NoResponseMessages_ValueChanged(object sender, EventArgs e)
        {
            UpdateText();
        }

        private void Num_NoResponseMinutes_ValueChanged(object sender, EventArgs e)
        {
            UpdateText();
        }
        /// <summary>
        /// 更新UI文字显示
        /// </summary>
        private void UpdateText()
        {
            // The label only describes an automatic return when minutes is positive. A message
            // count with zero minutes falls to the final branch and shows the same "no automatic
            // return" text as both being zero.
            if (Num_NoResponseMinutes.Value == 0 && Num_NoResponseMessages.Value == 0)
            {
                this.Lab_BackSessionText.Text = "*不会自动退回对话";
            }
            else
            if (Num_NoResponseMinutes.Value > 0 && Num_NoResponseMessages.Value > 0)
            {
                this.Lab_BackSessionText.Text = string.Format("*客服超过{0}条消息未回复并且超过{1}分钟则会话被自动退回",Num_NoResponseMessages.Value, Num_NoResponseMinutes.Value);
            }
            else
            if (Num_NoResponseMinutes.Value > 0)
            {
                this.Lab_BackSessionText.Text = string.Format("*客服超过{0}分钟未回复则会话被自动退回",  Num_NoResponseMinutes.Value);
            }
            else
            {
                this.Lab_BackSessionText.Text = "*不会自动退回对话";
            }

            // With messages positive and minutes zero, neither branch matches and the button keeps
            // its previous text.
            if (Num_NoResponseMessages.Value == 0 && Num_NoResponseMinutes.Value == 0)
            {
                this.Btn_ToggleBackSession.Text = "启用自动退回";
            }
            else
            if (Num_NoResponseMinutes.Value > 0)
            {
                this.Btn_ToggleBackSession.Text = "关闭自动退回";
            }
        }
        /// <summary>
        /// 开启关闭自动退回按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ToggleBackSession_Click(object sender, EventArgs e)
        {
            // The button's current caption is the toggle state. Disabling zeroes both limits;
            // enabling restores 3 minutes and 12 messages, so the label reads 12 messages and 3
            // minutes.
            if (this.Btn_ToggleBackSession.Text == "关闭自动退回")
            {
                Num_NoResponseMinutes.Value = 0;
                Num_NoResponseMessages.Value = 0;
                this.Btn_ToggleBackSession.Text = "启用自动退回";
            }
            else
            if (this.Btn_ToggleBackSession.Text == "启用自动退回")
            {
                // Each assignment raises ValueChanged and reruns UpdateText; the caption is set
                // explicitly afterwards so the final state does not depend on those intermediate
                // updates.
                Num_NoResponseMinutes.Value = 3;
                Num_NoResponseMessages.Value = 12;
                this.Btn_ToggleBackSession.Text = "关闭自动退回";
            }
        }
        #endregion
        #region 会话分配
        /// <summary>
        /// 是否已经创建规则
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool HasAllotRule(string id)
        {
            // A rule counts as created when it has any cities or apps. Entries marked deleted
            // (TickTime -1) are not excluded here.
            var mode = sessionAllotList.Find(x => x.ID == id);

            if (mode == null)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(mode.Address) || !string.IsNullOrEmpty(mode.WeiXinAppID))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 添加用户树节点
        /// </summary>
        /// <param name="root"></param>
        /// <param name="users"></param>
        private void AppendUserNode(TreeNode root, List<UserInFo> users)
        {
            // Must run after AppendDepartmentNode has built the department nodes. It hangs each
            // department's active users under it and then recurses; user nodes stop the recursion
            // because their Tag is not a DepartmentInFo.
            var rootDepartment = root.Tag as DepartmentInFo;
            if (rootDepartment == null)
            {
                return;
            }

            // Only users whose Status is true are shown, so inactive users get no node and their
            // rules cannot be selected in the tree.
            var nodeUsers = users.FindAll(x => x.DepartmentID == rootDepartment.ID && x.Status);

            foreach (var user in nodeUsers)
            {
                var haveAllotRule = HasAllotRule(user.UserID);

                var node = new TreeNode(user.UserName);
                node.ImageIndex = 1;
                node.SelectedImageIndex = 1;
                node.ForeColor = ColorTranslator.FromHtml("#666");

                node.Tag = user;

                // A blue parent means a rule applies from above, so every child is blue and " *"
                // marks users that also have their own rule. Under a grey parent, only users with
                // their own rule turn blue.
                if (root.ForeColor == ColorTranslator.FromHtml("#388DEF"))
                {
                    node.ForeColor = ColorTranslator.FromHtml("#388DEF");
                    if (haveAllotRule)
                    {
                        node.Text += " *";
                    }
                }
                else
                {
                    if (haveAllotRule)
                    {
                        node.ForeColor = ColorTranslator.FromHtml("#388DEF");
                    }
                }

                root.Nodes.Add(node);
            }

            // This also visits the user nodes just added; they return at the Tag check.
            foreach (TreeNode node in root.Nodes)
            {
                AppendUserNode(node, users);
            }
        }
        /// <summary>
        /// 添加部门树节点
        /// </summary>
        /// <param name="root"></param>
        /// <param name="departments"></param>
        private void AppendDepartmentNode(TreeNode root, List<DepartmentInFo> departments)
        {
            // Builds the department hierarchy depth-first from PID links. root.Tag must hold a
            // DepartmentInFo, since its ID is read without a null check.
            var rootDepartment = root.Tag as DepartmentInFo;

            var nodeDepartments = departments.FindAll(x => x.PID == rootDepartment.ID);

            foreach (var department in nodeDepartments)
            {
                var node = new TreeNode(department.Name);
                node.Tag = department;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                node.ForeColor = ColorTranslator.FromHtml("#666");

                // Blue spreads down from any department with its own rule to all of its
                // descendants.
                if (HasAllotRule(department.ID) || root.ForeColor == ColorTranslator.FromHtml("#388DEF"))
                {
                    node.ForeColor = ColorTranslator.FromHtml("#388DEF");
                }

                root.Nodes.Add(node);
                AppendDepartmentNode(node, departments);
            }
        }
        /// <summary>
        /// 查找部门树节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="id"></param>
        private void FindNode(TreeNode node, string id)
        {
            // Depth-first search that stores its hit in the nodeToFind field instead of returning
            // it. The caller must clear that field first and read it afterwards.
            if (node.Tag is DepartmentInFo)
            {
                if ((node.Tag as DepartmentInFo).ID == id)
                {
                    nodeToFind = node;
                    return;
                }
            }
            else if (node.Tag is UserInFo)
            {
                if ((node.Tag as UserInFo).UserID == id)
                {
                    nodeToFind = node;
                    return;
                }
            }

            // A match inside one child does not stop the loop over its siblings, so a later match
            // in traversal order overwrites nodeToFind.
            foreach (TreeNode item in node.Nodes)
            {
                FindNode(item, id);
            }
        }
        /// <summary>
        /// 通知更改
        /// </summary>
        private void NotifyValueChanged()
        {
            // Marks the selected node "Changed" for SaveAllotMode, colours it as edited, and
            // copies the current city and app selections into its rule.
            var node = Tv_Department.SelectedNode;

            if (node == null)
            {
                return;
            }

            node.Name = "Changed";
            node.ForeColor = Color.OrangeRed;

            SaveCurrentAllotMode();
        }
        #endregion

        #region Tv_Department
        /// <summary>
        /// 用户树选中改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tv_Department_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Top-level nodes cannot hold rules, so the rules tab is disabled for them.
            if (Tv_Department.SelectedNode.Level == 0)
            {
                Tab_Rules.Enabled = false;
                return;
            }

            var node = e.Node;

            Tab_Rules.Enabled = true;

            var id = GetNodeID(node);

            var allotMode = sessionAllotList.Find(x => x.ID == id);

            var parentAllotMode = GetParentAllotMode(node);

            // A deleted rule (TickTime -1) is shown as empty, still limited by the parent's
            // bounds.
            if (allotMode == null || allotMode.TickTime == -1)
            {
                SetSelectedCities(string.Empty, parentAllotMode);
                SetSelectedApps(string.Empty, parentAllotMode);
            }
            else
            {
                // Active and inactive rules load the same way; Status does not affect what is
                // displayed.
                if (!allotMode.Status)
                {
                    SetSelectedCities(allotMode.Address, parentAllotMode);
                    SetSelectedApps(allotMode.WeiXinAppID, parentAllotMode);
                }
                else
                {
                    SetSelectedCities(allotMode.Address, parentAllotMode);
                    SetSelectedApps(allotMode.WeiXinAppID, parentAllotMode);
                }
            }
        }
        /// <summary>
        /// 获取父级分配模式
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private SessionAllotModeInFo GetParentAllotMode(TreeNode node)
        {
            // Walks up ancestors, including the top-level node, and returns the nearest one with
            // an entry in sessionAllotList. For a level-2 node, this checks its parent, then the
            // root, and returns null if neither has an entry.
            if (node == null || node.Level == 0)
            {
                return null;
            }

            var id = GetNodeID(node.Parent);

            var allotMode = sessionAllotList.Find(x => x.ID == id);

            if (allotMode != null)
            {
                return allotMode;
            }

            return GetParentAllotMode(node.Parent);
        }

        #endregion

        #region Event

        /// <summary>
        /// 删除规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_DeleteRule_Click(object sender, EventArgs e)
        {
            // Marks the node red and "Changed" and sets the rule's TickTime to -1. SaveAllotMode
            // keeps the -1 when sending, and SaveCurrentAllotMode revives the rule to 1 if it is
            // edited again. Without an existing rule, only the node is marked.
            var node = Tv_Department.SelectedNode;

            var id = GetNodeID(node);

            Tab_Rules.Enabled = false;

            node.ForeColor = Color.Red;
            node.Name = "Changed";
            var allotMode = sessionAllotList.Find(x => x.ID == id);
            if (allotMode != null)
            {
                allotMode.TickTime = -1;
            }
        }

        private void Btn_RuleSwitcher_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 小程序设置
        /// <summary>
        /// 添加小程序
        /// </summary>
        /// <param name="app"></param>
        /// <param name="lbx"></param>
        private void AppendApp(WeiXinMPConfigInFo app,ListBox lbx)
        {
            // The AppID stored as Id is what SaveCurrentAllotMode later reads back from
            // Lbx_WeiXinSelected.
            var item = new ListBoxItem()
            {
                Id = app.AppID,
                Text = app.Name,
                Model = app
            };

            lbx.Items.Add(item);
        }
        /// <summary>
        /// 保存当前分配模式
        /// </summary>
        private void SaveCurrentAllotMode()
        {
            // Rebuilds the selected node's rule from scratch out of the current city checks and
            // selected apps, creating the rule on first edit.
            var node = Tv_Department.SelectedNode;

            if (node == null)
            {
                return;
            }

            var id = GetNodeID(node);

            var targetAllotMode = sessionAllotList.Find(x => x.ID == id);

            if (targetAllotMode == null)
            {
                // A new rule starts active with TickTime 0, owned by the current user, and is
                // added to sessionAllotList so later lookups find it.
                targetAllotMode = new SessionAllotModeInFo();
                targetAllotMode.ID = id;
                targetAllotMode.CreateUserID = ShellBllGlobal.User.UserID;
                targetAllotMode.CreateTime = DateTime.Now;
                targetAllotMode.Status = true;
                targetAllotMode.TickTime = 0L;
                sessionAllotList.Add(targetAllotMode);
            }
            else if (targetAllotMode.TickTime == -1)
            {
                // Editing a deleted rule revives it as an edited one.
                targetAllotMode.TickTime = 1;
            }

            targetAllotMode.Address = string.Empty;

            // A checked province adds its own name as well as each checked city. Province P with
            // cities A and B checked gives "P,A,B,"; the trailing comma is trimmed below.
            foreach (TreeNode item in Tv_Cities.Nodes)
            {
                if (item.Checked)
                {
                    targetAllotMode.Address += item.Text + ",";
                }
                foreach (TreeNode city in item.Nodes)
                {
                    if (city.Checked)
                    {
                        targetAllotMode.Address += city.Text + ",";
                    }
                }
            }

            //移除最后一个逗号
            if (targetAllotMode.Address.EndsWith(","))
            {
                targetAllotMode.Address = targetAllotMode.Address.Remove(targetAllotMode.Address.Length - 1, 1);
            }

            // The apps string is rebuilt from the selected list box alone, so a stored "all" is
            // replaced by the explicit IDs shown; two apps x and y give "x,y", and no selection
            // gives an empty string.
            targetAllotMode.WeiXinAppID = string.Empty;


            foreach (ListBoxItem item in Lbx_WeiXinSelected.Items)
            {
                targetAllotMode.WeiXinAppID += item.Id+",";
            }

            //移除最后一个逗号
            if (targetAllotMode.WeiXinAppID.EndsWith(","))
            {
                targetAllotMode.WeiXinAppID = targetAllotMode.WeiXinAppID.Remove(targetAllotMode.WeiXinAppID.Length - 1, 1);
            }
        }
        /// <summary>
        /// 获取节点ID
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetNodeID(TreeNode node)
        {
            // Departments are keyed by ID and users by UserID. Any other Tag yields an empty
            // string, which then matches only a rule with an empty ID.
            if (node.Tag is DepartmentInFo)
            {
                return (node.Tag as DepartmentInFo).ID;
            }
            else if (node.Tag is UserInFo)
            {
                return (node.Tag as UserInFo).UserID;
            }
            return string.Empty;
        }

        /// <summary>
        /// 在当前选中部门的设置规则中，以及上级规则中获取已经选中的小程序列表 
        /// </summary>
        /// <param name="apps">当前部门的小程序列表</param>
        private void SetSelectedApps(string apps, SessionAllotModeInFo parentAllotMode)
        {
            // Clears both list boxes first; the one-argument overload relies on this because it
            // only appends.
            Lbx_WeiXinSelected.Items.Clear();
            Lbx_WeiXinUnselected.Items.Clear();

            //如果没有上级规则,那么只显示当前规则
            if (parentAllotMode == null || string.IsNullOrEmpty(parentAllotMode.WeiXinAppID) || parentAllotMode.WeiXinAppID.ToLower() == "all")
            {
                // A missing, empty or "all" (any case) parent rule imposes no limit.
                SetSelectedApps(apps);
            }
            else
            {
                //如果拥有上级规则时,过滤显示上级规则边界范围
                var parentApps = new List<string>(parentAllotMode.WeiXinAppID.Split(','));

                //这个部门就有规则,需要显示所有
                if (apps.ToLower() == "all")
                {
                    // "all" under a bounded parent selects every app the parent allows and leaves
                    // the unselected list empty.
                    foreach (var app in appList)
                    {
                        if (parentApps.Contains(app.AppID))
                        {
                            AppendApp(app, Lbx_WeiXinSelected);
                        }
                    }
                }
                else //添加未选中,且上级规则包括的应用
                {
                    // Parent "a,b" with own "b,c" shows b as selected and a as unselected; c is
                    // outside the parent's bounds and is hidden.
                    var myApps = new List<string>(apps.Split(','));

                    foreach (var app in appList)
                    {
                        if (myApps.Contains(app.AppID) && parentApps.Contains(app.AppID))
                        {
                            AppendApp(app, Lbx_WeiXinSelected);
                        }
                        else if (parentApps.Contains(app.AppID))
                        {
                            AppendApp(app, Lbx_WeiXinUnselected);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 在当前选中部门的设置规则中,获取已经选中的小程序列表
        /// </summary>
        /// <param name="apps">当前部门的小程序列表</param>
        private void SetSelectedApps(string apps)
        {
            // "all" matches in any case; otherwise each app goes to exactly one list depending on
            // whether its AppID appears in the comma-separated value.
            if (apps.ToLower() == "all")
            {
                foreach (var app in appList)
                {
                    AppendApp(app, Lbx_WeiXinSelected);
                }
            }
            else
            {
                var myApps = new List<string>(apps.Split(','));

                foreach (var app in appList)
                {
                    if (myApps.Contains(app.AppID))
                    {
                        AppendApp(app, Lbx_WeiXinSelected);
                    }
                    else
                    {
                        AppendApp(app, Lbx_WeiXinUnselected);
                    }
                }
            }
        }

        #endregion

        #region 城市设置

        /// <summary>
        /// 初始化城市树--取消选择从上层规则边界获取,因为部门规则本身独立性
        /// </summary>
        private void InitializeCitiesTree()
        {
            // Unbounded tree of every province and its cities from CitiesList, with all nodes
            // unchecked.
            Tv_Cities.Nodes.Clear();

            foreach (var provice in CitiesList)
            {
                var node = new TreeNode(provice.Name);
                Tv_Cities.Nodes.Add(node);

                foreach (var city in provice.Cities)
                {
                    node.Nodes.Add(city.Name);
                }
            }
        }
        /// <summary>
        /// 初始化城市领--选择从上层规则边界获取
        /// </summary>
        /// <param name="parentCities"></param>
        private void InitializeCitiesTree(List<string> parentCities)
        {
            // A province named in parentCities appears with all its cities. Otherwise it appears
            // only if some of its cities are named, and then with just those cities; parent
            // "P1,C5", with C5 in P2, gives all of P1 plus P2 holding only C5.
            Tv_Cities.Nodes.Clear();

            foreach (var provice in CitiesList)
            {
                if (parentCities.Contains(provice.Name))
                {
                    var node = new TreeNode(provice.Name);
                    Tv_Cities.Nodes.Add(node);

                    foreach (var city in provice.Cities)
                    {
                        node.Nodes.Add(city.Name);
                    }
                }
                else
                {
                    TreeNode node = null;

                    foreach (var city in provice.Cities)
                    {
                        if (parentCities.Contains(city.Name))
                        {
                            if (node == null)
                            {
                                node = new TreeNode(provice.Name);
                                Tv_Cities.Nodes.Add(node);
                            }
                            node.Nodes.Add(city.Name);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 在当前选中部门的设置规则中,获取已经选中的城市列表
        /// </summary>
        /// <param name="cities">当前部门的城市列表</param>
        /// <param name="parentAllotMode">本身独立有父级继承</param>
        private void SetSelectedCities(string cities, SessionAllotModeInFo parentAllotMode)
        {
            // Only the parent's Address limits the city tree; unlike apps, there is no "all" value
            // here.
            if (parentAllotMode == null || string.IsNullOrEmpty(parentAllotMode.Address))
            {
                InitializeCitiesTree();
            }
            else
            {
                InitializeCitiesTree(new List<string>(parentAllotMode.Address.Split(',')));
            }

            var selectedCities = new List<string>(cities.Split(','));
            // Detached so that restoring checks does not cascade or call NotifyValueChanged, which
            // would mark the node changed and overwrite its rule with a half-restored state.
            Tv_Cities.AfterCheck -= Tv_Cities_AfterCheck;

            foreach (TreeNode item in Tv_Cities.Nodes)
            {
                if (selectedCities.Contains(item.Text))
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }

                foreach (TreeNode node in item.Nodes)
                {
                    if (selectedCities.Contains(node.Text))
                    {
                        node.Checked = true;
                    }
                    else
                    {
                        node.Checked = false;
                    }
                }
            }

            Tv_Cities.AfterCheck += Tv_Cities_AfterCheck;
        }

        private void Tv_Cities_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Detached while this handler sets other nodes' checks, so those changes do not
            // re-enter it; it is reattached at the end.
            Tv_Cities.AfterCheck -= Tv_Cities_AfterCheck;

            //选择了省份
            if (e.Node.Level == 0)
            {
                // Checking or unchecking a province applies the same state to all of its cities.
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }
            }
            //选择了城市
            else if (e.Node.Level == 1)
            {
                // Checking the last unchecked city checks its province; unchecking any city
                // unchecks the province. A province is therefore checked only when all its cities
                // are.
                if (e.Node.Checked)
                {
                    var checkall = true;
                    foreach (TreeNode node in e.Node.Parent.Nodes)
                    {
                        if (!node.Checked)
                        {
                            checkall = false;
                            break;
                        }
                    }

                    if (checkall)
                    {
                        e.Node.Parent.Checked = true;
                    }
                }
                else
                {
                    e.Node.Parent.Checked = false;
                }
            }

            // Each user check, after the cascade above, is written into the selected node's rule
            // at once.
            NotifyValueChanged();

            Tv_Cities.AfterCheck += Tv_Cities_AfterCheck;
        }

        #endregion

        #region 台卡提醒

        /// <summary>
        /// display image and center if empty
        /// </summary>
        /// <param name="isShow"></param>
        private void setEmptyView(bool isShow)
        {
            // The empty-state label fills its container when shown.
            if (isShow)
            {
                Lab_Empty.Visible = true;
                Lab_Empty.Dock = DockStyle.Fill;
            }
            else
            {
                Lab_Empty.Visible = false;
            }
        }

        /// <summary>
        /// 加载台卡收入消息模板
        /// </summary>
        private void loadOrderInventTemplate()
        {
            // Binds templates as objects with Title displayed, selects the first one, and sets
            // _isOrderInventLoaded so SaveOrderInventTemplate reads edits from DZLB instead of
            // reloading from storage.
            List<AutoInviteTemplateInfo> templateList = ConversationSettingManager.GetOrderInventTemplate();

            DZLB.DataSource = templateList.ConvertAll<object>(n => n);
            DZLB.DisplayMember = "Title";

            //默认选中第一个
            if (templateList.Count > 0)
            {
                DZLB.SelectOne(0);
            }

            setEmptyView(templateList.Count == 0);

            _isOrderInventLoaded = true;
        }

        /// <summary>
        /// 加载一个台卡收入消息模板
        /// </summary>
        /// <param name="info"></param>
        private void loadOne(AutoInviteTemplateInfo info)
        {
            // Fills the editor fields from one template, choosing the time type item from
            // IsAbsoluteTime, then loads its content through loadContent.
            Txb_Title.Text = info.Title;

            if (info.IsAbsoluteTime)
            {
                Cmb_TimeType.SelectedItem = "绝对时间";
            }
            else
            {
                Cmb_TimeType.SelectedItem = "相对时间";
            }

            Cmb_Time.SelectedItem = info.InviteTime;
            loadContent(info);
        }
        #endregion
    }
}
