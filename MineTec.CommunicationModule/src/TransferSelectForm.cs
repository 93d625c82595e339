/*
 * Shows a dialog where the user picks one or more people to take over a conversation and gives a
 * transfer reason. The constructor receives the IDs of users currently online, and the Load
 * handler turns them into OnlineFriends. That list drives the department tree's per-department
 * counts and the "online" view. Checking items in the user list adds or removes entries in
 * SelectedUsers, which persists while the user switches tree nodes. On confirm, SelectedUsers
 * becomes the comma-separated TargetID, the reason text becomes Reason, and the form closes with
 * DialogResult.OK.
 */
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.CommunicationModule.Controls;
using MineTec.ShellBLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    public class TransferSelectForm : DZForm
    {
        /// <summary>
        /// 目标ID
        /// </summary>
        public string TargetID { get; private set; }
        /// <summary>
        /// 转接原因
        /// </summary>
        public string Reason { get; private set; }
        /// <summary>
        /// 当前在线用户编号
        /// </summary>
        private List<string> onlineList;

        /// <summary>
        /// Online users the dialog can show, built in the Load handler from onlineList. It must be
        /// filled before the tree counts and the online-status checks are computed.
        /// </summary>
        private List<UserInFo> OnlineFriends = new List<UserInFo>();

        /// <summary>
        /// Users checked so far, kept across list refreshes so that switching departments keeps
        /// earlier picks. IDs are kept unique by the IsSelected checks.
        /// </summary>
        private List<UserInFo> SelectedUsers = new List<UserInFo>();

        /// <summary>
        /// Department views list users from this list whether or not they are online; IsOnline then
        /// labels each one.
        /// </summary>
        private List<UserInFo> AllUsers = ShellBllGlobal.AllUserList;

        /// <summary>
        /// 用户数量计数
        /// </summary>
        private int count;

        private IContainer components = null;
        private Panel panel1;
        private DZLable dzLable2;
        private DZButton Btn_OK;
        private DZLable dzLable1;
        private ComboBox Cmb_TransferReason;
        private TreeView Tv_Departments;
        private DZButton Btn_Cancel;
        private ListView Lv_Users;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private DZLable dzLable3;
        private DZTextBox Txt_Reason;
        private DZTextBox Txt_Selected;
        private LinkLabel Btn_Reverse;
        private LinkLabel Btn_SelectAll;
        private TextBoxStateLabel Slb_Reason;

        /// <summary>
        /// onlineUserList is only stored here and is read in the Load handler, so it must not be
        /// null by the time the form loads.
        /// </summary>
        public TransferSelectForm(List<string> onlineUserList)
        {
            InitializeComponent();
            onlineList = onlineUserList;

            this.Load += TransferSelectForm_Load;
            this.Btn_OK.Click += Btn_OK_Click;
            this.Btn_Cancel.Click += Btn_Cancel_Click;

            Btn_SelectAll.Click += Btn_SelectAll_Click;
            Btn_Reverse.Click += Btn_Reverse_Click;
            Lv_Users.ItemChecked += Lv_Users_ItemChecked;

            // 100 is the same length limit that Btn_OK_Click enforces on the reason.
            Slb_Reason.SetAssociateTextBox(Txt_Reason, 100, "原因");
        }

        /// <summary>
        /// Keeps SelectedUsers in step with the checkbox of any displayed item, then rewrites the
        /// summary box. For example, checking Li then Wang gives "Li,Wang", and unchecking Li gives
        /// "Wang". Items without a UserInFo tag are ignored.
        /// </summary>
        private void Lv_Users_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            UserInFo user = e.Item.Tag as UserInFo;
            if (user == null) return;
            if (e.Item.Checked)
            {
                if (!IsSelected(user.UserID))
                    SelectedUsers.Add(e.Item.Tag as UserInFo);
            }
            else
            {
                if (IsSelected(user.UserID))
                    SelectedUsers.Remove(SelectedUsers.Find(x => x.UserID == user.UserID));
            }
            // Joins the names with commas and trims the final comma, so an empty selection yields
            // an empty box.
            string selected = string.Empty;
            foreach (UserInFo u in SelectedUsers)
            {
                selected += u.UserName + ",";
            }
            if (selected.EndsWith(","))
            {
                selected = selected.Remove(selected.Length - 1, 1);
            }
            Txt_Selected.Text = selected;
        }

        /// <summary>
        /// Flips only the items in the current list. Each flip raises ItemChecked, which updates
        /// SelectedUsers, so picks made in other departments stay selected.
        /// </summary>
        private void Btn_Reverse_Click(object sender, EventArgs e)
        {
            //获取用户列表全部选项
            foreach (ListViewItem vi in Lv_Users.Items)
            {
                //修改是否已经选中
                vi.Checked = !vi.Checked;
            }
        }

        /// <summary>
        /// 全选操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SelectAll_Click(object sender, EventArgs e)
        {
            //获取用户列表全部选项
            foreach (object o in Lv_Users.Items)
            {
                //修改是否已经选中
                ((ListViewItem)o).Checked = true;
            }
        }
        /// <summary>
        /// 取消按钮单击操作
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">EventArgs</param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// 确定操作
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">EventArgs</param>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // The reason must be non-empty and at most 100 characters before any target is read.
            if (Txt_Reason.Text == string.Empty)
            {
                DZMessageBox.Show("请选择或输入转接原因", "提示", MessageBoxButtons.OK, false);
                return;
            }
            if (Txt_Reason.Text.Length > 100)
            {
                DZMessageBox.Show("转接原因不允许超过100个字符", "提示", MessageBoxButtons.OK, false);
                return;
            }

            // The tree always has at least the online root node once the form has loaded, so
            // TargetID is rebuilt from SelectedUsers here. For example, IDs 7 and 9 give "7,9".
            if (Tv_Departments.Nodes.Count != 0)
            {
                //同步获取被选中对象编号
                TargetID = string.Empty;
                foreach (UserInFo ui in SelectedUsers)
                {
                    TargetID += ui.UserID + ",";
                }
                if (TargetID.EndsWith(","))
                {
                    TargetID = TargetID.Remove(TargetID.Length - 1, 1);
                }
            }
            // With no target, the dialog stays open and DialogResult is left unchanged.
            if (!string.IsNullOrEmpty(TargetID))
            {
                this.DialogResult = DialogResult.OK;
                this.Reason = this.Txt_Reason.Text;
                this.Close();
            }
            else
            {
                DZMessageBox.Show("请选择至少一个转接对象", "", MessageBoxButtons.OK, false);
            }
        }

        /// <summary>
        /// Walks a department node recursively, appending "ID," for each checked child tagged
        /// UserInFo and descending into child departments. A node not tagged DepartmentInFo adds
        /// nothing, and the trailing comma is left in place.
        /// </summary>
        private void GetSelectedUsers(TreeNode node, ref string id)
        {
            if (node.Tag is DepartmentInFo)
            {
                foreach (TreeNode cnode in node.Nodes)
                {
                    if (cnode.Checked && cnode.Tag is UserInFo)
                    {
                        id += (((UserInFo)cnode.Tag).UserID + ",");
                    }
                    else if (cnode.Tag is DepartmentInFo)
                    {
                        this.GetSelectedUsers(cnode, ref id);
                    }
                }
            }
        }

        /// <summary>
        /// The order matters: OnlineFriends is filled first because LoadUserTree counts online
        /// users per department from it.
        /// </summary>
        private void TransferSelectForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < onlineList.Count; i++)
            {
                // An online ID is kept only if it is in the friend list or is the current user;
                // any other ID is skipped.
                if (ShellBllGlobal.UserFriendList.Exists(x => x.UserID == onlineList[i]))
                    OnlineFriends.Add(ShellBllGlobal.UserFriendList.Find(x => x.UserID == onlineList[i]));
                else if (onlineList[i] == ShellBllGlobal.User.UserID)
                    OnlineFriends.Add(ShellBllGlobal.User);
            }
            // Offers only the transfer-type titles, then a last entry with no Content that
            // switches the reason box to free text.
            List<SessionTitleInFo> titles = ConversationSettingManager.GetSessionTitle();
            List<SessionTitleInFo> list = new List<SessionTitleInFo>();
            list.AddRange(titles.FindAll(x => x.TitleType == SessionTitleTypeOption.TransferSession));
            list.Add(new SessionTitleInFo() { Title = "其他原因..." });
            Cmb_TransferReason.DisplayMember = "Title";
            Cmb_TransferReason.ValueMember = "Content";
            // DataSource is set after DisplayMember and ValueMember so the items show Title and
            // SelectedValue yields Content.
            Cmb_TransferReason.DataSource = list;

            LoadUserTree();
        }
        /// <summary>
        /// 加载部门树形结构数据
        /// </summary>
        private void LoadUserTree()
        {
            List<DepartmentInFo> departments = ShellBllGlobal.DepartmentList;
            List<UserInFo> allUsers = ShellBllGlobal.AllUserList;

            // This top node has no Tag, so AfterSelect recognises it by its text and lists all
            // online friends.
            TreeNode rootNode = new TreeNode("所有在线客服");

            this.Tv_Departments.Nodes.Add(rootNode);

            // The department whose PID is "0" becomes a second top-level node. If none exists,
            // only the online root is shown.
            DepartmentInFo rootDepartment = departments.Find(x => x.PID == "0");

            if (rootDepartment != null)
            {
                TreeNode node = new TreeNode(rootDepartment.Name);
                node.Tag = rootDepartment;
                this.Tv_Departments.Nodes.Add(node);
                this.AppendNodes(node, departments);
                List<UserInFo> deptUsers = this.OnlineFriends.FindAll(x => x.DepartmentID == rootDepartment.ID);
                int count = deptUsers.Count;
            }
            this.Tv_Departments.ExpandAll();
        }

        /// <summary>
        /// Adds child departments depth-first, matching PID to the parent's ID, then labels the
        /// parent with its online count. Every department in the subtree is therefore labelled once
        /// its children exist.
        /// </summary>
        private void AppendNodes(TreeNode root, List<DepartmentInFo> departments)
        {
            DepartmentInFo rootDepartment = root.Tag as DepartmentInFo;

            foreach (DepartmentInFo department in departments.FindAll(x => x.PID == rootDepartment.ID))
            {
                TreeNode node = new TreeNode(department.Name);
                node.Tag = department;
                root.Nodes.Add(node);
                AppendNodes(node, departments);
            }

            this.SetUserCount(root);
        }
        /// <summary>
        /// 为节点添加统计用户数量
        /// </summary>
        /// <param name="node"></param>
        private void SetUserCount(TreeNode node)
        {
            // Resets the shared count before each department's sum, and writes the label before
            // recursing, because each child call resets count again.
            if (node.Tag is DepartmentInFo)
            {
                DepartmentInFo department = node.Tag as DepartmentInFo;
                count = 0;
                GetUserCount(node);
                node.Text = string.Format("{0} ({1})", department.Name, count);

                foreach (TreeNode cnode in node.Nodes)
                {
                    SetUserCount(cnode);
                }
            }
        }

        /// <summary>
        /// Adds the online users of this department and of all departments beneath it to count. For
        /// example, with 2 online in A and 3 in its child B, A is labelled "A (5)" and B is
        /// labelled "B (3)".
        /// </summary>
        private void GetUserCount(TreeNode node)
        {
            if (node.Tag is DepartmentInFo)
            {
                List<UserInFo> deptUsers = this.OnlineFriends.FindAll(x => x.DepartmentID == ((DepartmentInFo)node.Tag).ID);

                count += deptUsers.Count;
            }
            foreach (TreeNode cnode in node.Nodes)
            {
                GetUserCount(cnode);
            }
        }
        /// <summary>
        /// 转接原因选择项改变后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_TransferReason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the last entry makes the reason editable and empty. Any other entry makes
            // it read-only and fills it with that entry's Content.
            if (Cmb_TransferReason.Text == "其他原因...")
            {
                Txt_Reason.ReadOnly = false;
                Txt_Reason.Text = string.Empty;
                Txt_Reason.Focus();

            }
            else
            {
                Txt_Reason.ReadOnly = true;

                if (Cmb_TransferReason.SelectedValue != null)
                    Txt_Reason.Text = Cmb_TransferReason.SelectedValue.ToString();
            }
            // For the free-text entry, SelectedValue is null, so Reason becomes an empty string
            // until confirm copies the typed text.
            Reason = Convert.ToString(Cmb_TransferReason.SelectedValue);
        }

        /// <summary>
        /// Rebuilds the user list for the chosen node and restores each item's checkbox from
        /// SelectedUsers. The third column is always "0".
        /// </summary>
        private void Tv_Departments_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DepartmentInFo department = e.Node.Tag as DepartmentInFo;
            if (department == null)
            {
                // Only the online root lists OnlineFriends, and all of them are marked online.
                // Other untagged nodes leave the list unchanged.
                if (e.Node.Text == "所有在线客服")
                {
                    Lv_Users.Items.Clear();
                    foreach (UserInFo uf in OnlineFriends)
                    {
                        ListViewItem lvi = new ListViewItem(new string[] { uf.UserName, "在线", "0" });
                        lvi.Tag = uf;
                        lvi.Checked = IsSelected(uf.UserID);
                        Lv_Users.Items.Add(lvi);
                    }
                }
                return;
            }
            // Lists only users whose DepartmentID is this department, without its sub-departments,
            // so the listed count can differ from the label's subtree count.
            List<UserInFo> users = AllUsers.FindAll(x => x.DepartmentID == department.ID);
            Lv_Users.Items.Clear();
            foreach (UserInFo uf in users)
            {
                string status = IsOnline(uf.UserID) ? "在线" : "离线";
                ListViewItem lvi = new ListViewItem(new string[] { uf.UserName, status, "0" });
                lvi.Tag = uf;
                lvi.Checked = IsSelected(uf.UserID);
                Lv_Users.Items.Add(lvi);
            }
        }
        /// <summary>
        /// 判断是否在线
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        private Boolean IsOnline(string userId)
        {
            return OnlineFriends.Exists(x => x.UserID == userId);
        }
        /// <summary>
        /// 判断用户是否已经被选择
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        private Boolean IsSelected(string userId)
        {
            return SelectedUsers.Exists(x => x.UserID == userId);
        }

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Btn_Close, Btn_Min and Btn_Max are not declared here, so they come from DZForm. The
        /// final SetChildIndex calls put panel1 at the front.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_Reverse = new System.Windows.Forms.LinkLabel();
            this.Btn_SelectAll = new System.Windows.Forms.LinkLabel();
            this.Txt_Selected = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txt_Reason = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lv_Users = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Tv_Departments = new System.Windows.Forms.TreeView();
            this.Cmb_TransferReason = new System.Windows.Forms.ComboBox();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Slb_Reason = new MineTec.CommunicationModule.Controls.TextBoxStateLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(384, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(344, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(364, 4);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.Slb_Reason);
            this.panel1.Controls.Add(this.Btn_Reverse);
            this.panel1.Controls.Add(this.Btn_SelectAll);
            this.panel1.Controls.Add(this.Txt_Selected);
            this.panel1.Controls.Add(this.dzLable3);
            this.panel1.Controls.Add(this.Txt_Reason);
            this.panel1.Controls.Add(this.Lv_Users);
            this.panel1.Controls.Add(this.Btn_Cancel);
            this.panel1.Controls.Add(this.Tv_Departments);
            this.panel1.Controls.Add(this.Cmb_TransferReason);
            this.panel1.Controls.Add(this.dzLable2);
            this.panel1.Controls.Add(this.Btn_OK);
            this.panel1.Controls.Add(this.dzLable1);
            this.panel1.Location = new System.Drawing.Point(3, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 446);
            this.panel1.TabIndex = 5;
            // 
            // Btn_Reverse
            // 
            this.Btn_Reverse.AutoSize = true;
            this.Btn_Reverse.Location = new System.Drawing.Point(362, 17);
            this.Btn_Reverse.Name = "Btn_Reverse";
            this.Btn_Reverse.Size = new System.Drawing.Size(29, 12);
            this.Btn_Reverse.TabIndex = 29;
            this.Btn_Reverse.TabStop = true;
            this.Btn_Reverse.Text = "反选";
            // 
            // Btn_SelectAll
            // 
            this.Btn_SelectAll.AutoSize = true;
            this.Btn_SelectAll.Location = new System.Drawing.Point(327, 17);
            this.Btn_SelectAll.Name = "Btn_SelectAll";
            this.Btn_SelectAll.Size = new System.Drawing.Size(29, 12);
            this.Btn_SelectAll.TabIndex = 28;
            this.Btn_SelectAll.TabStop = true;
            this.Btn_SelectAll.Text = "全选";
            // 
            // Txt_Selected
            // 
            this.Txt_Selected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Selected.DisplayName = null;
            this.Txt_Selected.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txt_Selected.Location = new System.Drawing.Point(74, 282);
            this.Txt_Selected.MaxTextLength = 0;
            this.Txt_Selected.Name = "Txt_Selected";
            this.Txt_Selected.ReadOnly = true;
            this.Txt_Selected.Size = new System.Drawing.Size(317, 23);
            this.Txt_Selected.TabIndex = 27;
            // 
            // dzLable3
            // 
            this.dzLable3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dzLable3.AutoSize = true;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.Location = new System.Drawing.Point(9, 285);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(59, 17);
            this.dzLable3.TabIndex = 26;
            this.dzLable3.Text = "当前已选:";
            // 
            // Txt_Reason
            // 
            this.Txt_Reason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Reason.DisplayName = null;
            this.Txt_Reason.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txt_Reason.Location = new System.Drawing.Point(74, 344);
            this.Txt_Reason.MaxTextLength = 0;
            this.Txt_Reason.Multiline = true;
            this.Txt_Reason.Name = "Txt_Reason";
            this.Txt_Reason.ReadOnly = true;
            this.Txt_Reason.Size = new System.Drawing.Size(317, 53);
            this.Txt_Reason.TabIndex = 25;
            // 
            // Lv_Users
            // 
            this.Lv_Users.CheckBoxes = true;
            this.Lv_Users.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.Lv_Users.FullRowSelect = true;
            this.Lv_Users.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.Lv_Users.Location = new System.Drawing.Point(172, 38);
            this.Lv_Users.MultiSelect = false;
            this.Lv_Users.Name = "Lv_Users";
            this.Lv_Users.Size = new System.Drawing.Size(219, 228);
            this.Lv_Users.TabIndex = 23;
            this.Lv_Users.UseCompatibleStateImageBehavior = false;
            this.Lv_Users.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "状态";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "访客数";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(313, 408);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel.TabIndex = 22;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Tv_Departments
            // 
            this.Tv_Departments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tv_Departments.Location = new System.Drawing.Point(11, 38);
            this.Tv_Departments.Name = "Tv_Departments";
            this.Tv_Departments.Size = new System.Drawing.Size(138, 228);
            this.Tv_Departments.TabIndex = 21;
            this.Tv_Departments.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tv_Departments_AfterSelect);
            // 
            // Cmb_TransferReason
            // 
            this.Cmb_TransferReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_TransferReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_TransferReason.FormattingEnabled = true;
            this.Cmb_TransferReason.Location = new System.Drawing.Point(74, 315);
            this.Cmb_TransferReason.Name = "Cmb_TransferReason";
            this.Cmb_TransferReason.Size = new System.Drawing.Size(317, 20);
            this.Cmb_TransferReason.TabIndex = 20;
            this.Cmb_TransferReason.SelectedIndexChanged += new System.EventHandler(this.Cmb_TransferReason_SelectedIndexChanged);
            // 
            // dzLable2
            // 
            this.dzLable2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dzLable2.AutoSize = true;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.Location = new System.Drawing.Point(8, 317);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(59, 17);
            this.dzLable2.TabIndex = 17;
            this.dzLable2.Text = "转接原因:";
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(226, 408);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 23);
            this.Btn_OK.TabIndex = 16;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确认";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.Location = new System.Drawing.Point(8, 14);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(155, 17);
            this.dzLable1.TabIndex = 15;
            this.dzLable1.Text = "请选择您要将对话转接给谁:";
            // 
            // Slb_Reason
            // 
            this.Slb_Reason.AutoSize = true;
            this.Slb_Reason.LimitInput = true;
            this.Slb_Reason.Location = new System.Drawing.Point(72, 408);
            this.Slb_Reason.Name = "Slb_Reason";
            this.Slb_Reason.Size = new System.Drawing.Size(65, 12);
            this.Slb_Reason.TabIndex = 30;
            this.Slb_Reason.Text = "Slb_Reason";
            // 
            // TransferSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(408, 478);
            this.Controls.Add(this.panel1);
            this.DZStyle = (Minetec.BaseUI.BaseForm.DZFormStyle)2;
            this.Name = "TransferSelectForm";
            this.Opacity = 1D;
            this.Text = "TransferSelectForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
