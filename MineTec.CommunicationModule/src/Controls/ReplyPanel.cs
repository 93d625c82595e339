/*
 * Shows the quick-reply groups in a three-level tree. The two roots, personal and shared, sit at
 * level 0, groups at level 1 and replies at level 2, and each non-root node carries its
 * ShortcutReplyGroupInFo or ShortcutReplyInFo model in Tag. ReplyPanel_Load rebuilds the tree from
 * ShortCutReplyManager.GetReply(), sorting by ShowIndex, and keeps the fetched list in GroupList.
 * Search filters GroupList into a separate pair of roots, and clearing the keyword reloads the
 * normal view. Menu and button edits call the manager first, change the tree only on success,
 * then ask InstanceManager to reload every other open panel. Drag-drop rewrites ShowIndex to node
 * positions and persists one insert for the model marked TickTime 0 plus a batch update for the
 * rest.
 */
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;
using MineTec.CompanyModel.SessionModel;
using MineTec.CommunicationModule.ReplyForms;
using MineTec.BaseUI.BaseControl;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule.Controls
{
    public partial class ReplyPanel : UserControl
    {
        /// <summary>
        /// Time of the last load through Btn_Refresh_Click. Starting at DateTime.MinValue makes the
        /// first call pass its ten-minute check, since the elapsed span is then enormous.
        /// </summary>
        DateTime GetTime = DateTime.MinValue;
        /// <summary>
        /// Icons are read from resources once per panel. ReplyPanel_Load registers them in a new
        /// ImageList under the keys "Group", "GroupOpen", "Text", "Pic", "Doc", "myreply" and
        /// "pubreply", and nodes refer to them only by those string keys.
        /// </summary>
        Image img_ReplyGroup = Properties.Resources.folder;
        Image img_ReplyGroupOpen = Properties.Resources.opened_folder;
        Image img_ReplyText = Properties.Resources.text;
        Image img_ReplyPic = Properties.Resources.picture;
        Image img_ReplyDoc = Properties.Resources.document;
        Image img_Myreply = Properties.Resources.myreply;
        Image img_PubReply = Properties.Resources.pubreply;

        /// <summary>
        /// Instance used for every add, update and delete, while loading and cache clearing go
        /// through static members of the same class.
        /// </summary>
        ShortCutReplyManager manager = new ShortCutReplyManager();
        /// <summary>
        /// Every group with its replies from the last load. Search filters this list rather than
        /// the tree, so groups appended here by AddGroup and Btn_AddGroup_Click become searchable
        /// without a reload.
        /// </summary>
        List<ShortcutReplyGroupInFo> GroupList = new List<ShortcutReplyGroupInFo>();

        /// <summary>
        /// Live roots of the normal view, recreated on every load. A search takes them out of
        /// Tree_Reply, and clearing the keyword reloads the tree, which recreates them.
        /// </summary>
        TreeNode myreply;
        TreeNode pubreply;
        /// <summary>
        /// Roots of the filtered view, rebuilt on each non-empty search. They carry the same texts
        /// as the live roots, so permission checks and root comparisons by Text keep working while
        /// results are shown.
        /// </summary>
        TreeNode searchMyReply;
        TreeNode searchPubReply;

        /// <summary>
        /// Handlers are wired here rather than in the designer. The panel also registers itself
        /// with InstanceManager, so edits made in any other panel reload this one.
        /// </summary>
        public ReplyPanel()
        {
            InitializeComponent();
            this.Load += new EventHandler(ReplyPanel_Load);
            this.Tree_Reply.NodeMouseClick += new TreeNodeMouseClickEventHandler(Tree_Reply_NodeMouseClick);
            this.Tree_Reply.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(Tree_Reply_NodeMouseDoubleClick);
            this.Tree_Reply.NodeMouseHover += new TreeNodeMouseHoverEventHandler(Tree_Reply_NodeMouseHover);
            this.Menu_Title.ItemClicked += new ToolStripItemClickedEventHandler(Menu_Title_ItemClicked);
            this.Menu_Group.ItemClicked += new ToolStripItemClickedEventHandler(Menu_Group_ItemClicked);
            this.Menu_Reply.ItemClicked += new ToolStripItemClickedEventHandler(Menu_Reply_ItemClicked);
            this.Tree_Reply.ItemDrag += new ItemDragEventHandler(Tree_Reply_ItemDrag);
            this.Tree_Reply.DragEnter += new DragEventHandler(Tree_Reply_DragEnter);
            this.Tree_Reply.DragDrop += new DragEventHandler(Tree_Reply_DragDrop);
            this.Tree_Reply.GiveFeedback += new GiveFeedbackEventHandler(Tree_Reply_GiveFeedback);
            this.Tree_Reply.DragOver += new DragEventHandler(Tree_Reply_DragOver);
            this.Tree_Reply.ControlButtonClicked += new System.EventHandler<DZTreeView.ControlButtonClickedEventArgs>(this.Tree_Reply_ControlButtonClicked);

            this.Btn_RefreshReply.Click += new EventHandler(Btn_RefreshReply_Click);
            this.searchBox1.Search += new EventHandler<SearchBox.SearchEventArgs>(this.Btn_Search_Click);
            // Set after InitializeComponent, so it overrides the designer's AutoSearch = false.
            this.searchBox1.AutoSearch = true;
            this.searchBox1.BackColor = ColorTranslator.FromHtml("#EEEEEE");

            // The tree does not scroll itself: with AutoHeight it grows to fit its expanded nodes
            // and dzScroller1 scrolls it as its content. For the same reason the designer's bottom
            // anchor is replaced by top, left and right only.
            this.Tree_Reply.Scrollable = false;
            this.Tree_Reply.AutoHeight = true;
            this.dzScroller1.Content = this.Tree_Reply;
            this.Tree_Reply.Anchor =AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The constructor is the only place that adds to this list, and every constructed
            // panel ends up in it.
            InstanceManager.AddInstance(this);
        }

        /// <summary>
        /// 展开所有节点
        /// </summary>
        public void ExpandAllNode()
        {
            this.Tree_Reply.ExpandAll();
        }

        /// <summary>
        /// Clears the manager's shared cache before reloading so that GetReply fetches again. The
        /// clear runs on the caller's thread, while the tree rebuild is marshalled to the control's
        /// thread through Task.RunOnControlThread.
        /// </summary>
        public void RefreshReply()
        {
            ShortCutReplyManager.ClearReplys();
            Task.RunOnControlThread(this, () =>
            {
                this.ReplyPanel_Load(null, null);
            });
        }

        /// <summary>
        /// Same as RefreshReply, except that the reload runs directly on the UI thread that raised
        /// the click. Other panels are not refreshed.
        /// </summary>
        private void Btn_RefreshReply_Click(object sender, EventArgs e)
        {
            ShortCutReplyManager.ClearReplys();
            this.ReplyPanel_Load(null, null);
        }

        #region 拖拽
        /// <summary>
        /// Handles drops of groups (level 1) and replies (level 2). Moves inside one root rearrange
        /// nodes and rewrite ShowIndex. Drops into the other root copy the dragged node instead of
        /// moving it and mark the copy's model with TickTime 0 as a new record. At the end the
        /// first TickTime 0 model collected is inserted through the manager, and all other
        /// collected models go out as one batch update.
        /// </summary>
        private void Tree_Reply_DragDrop(object sender, DragEventArgs e)
        {
            //拖拽的节点
            TreeNode dragNode = null;

            //取得拖拽节点
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                dragNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            }
            else
            {
                return;
            }

            //只允许分组，回复拖动
            if ((dragNode.Level != 2) && (dragNode.Level != 1))
            {
                return;
            }

            // Drag coordinates arrive in screen space, but GetNodeAt needs client coordinates of
            // the tree.
            Point sp = new Point(e.X, e.Y);
            sp = this.Tree_Reply.PointToClient(sp);

            //被覆盖的节点
            TreeNode dropNode = this.Tree_Reply.GetNodeAt(sp);

            // Dropping on empty space, or onto the dragged node itself, does nothing.
            if (dropNode == null || dropNode == dragNode)
            {
                return;
            }

            //分组的拖拽 =================================================
            if (dragNode.Level == 1)
            {
                List<ShortcutReplyGroupInFo> lists = new List<ShortcutReplyGroupInFo>();
                //允许拖动到树的根节点，将个人的快捷回复变成公共的快捷回复
                if ((dropNode.Level == 0) && (dropNode != dragNode.Parent))
                {
                    // The clone is what gets added under the target root, while the dragged node
                    // stays where it is, so the group ends up shown in both roots. The clone gets
                    // its own copy of the model, so the edits below leave the source group as it is.
                    dragNode = (TreeNode)dragNode.Clone();
                    ShortcutReplyGroupInFo ginfo = (dragNode.Tag as ShortcutReplyGroupInFo).MakeNewEntity();
                    if (ginfo == null)
                    {
                        return;
                    }
                    dragNode.Tag = ginfo;

                    // Flips ownership: a personal group (BelongUserID set) becomes shared with
                    // null, and a shared one becomes owned by the current user. The load and
                    // search code file groups by exactly this test.
                    if (!string.IsNullOrEmpty(ginfo.BelongUserID))
                    {
                        ginfo.BelongUserID = null;
                    }
                    else
                    {
                        ginfo.BelongUserID = ShellBllGlobal.User.UserID;
                    }

                    // TickTime 0 marks the model as a new record, and the persist step at the end
                    // picks the first such model for AddReplyGroup.
                    ginfo.TickTime = 0;

                    if (ginfo.ShortcutReplyList == null)
                    {
                        ginfo.ShortcutReplyList = new List<ShortcutReplyInFo>();
                    }
                    // The reply list is rebuilt from the cloned child nodes. Each reply gets an
                    // empty GroupID, the current user as creator and TickTime 0, so the replies
                    // travel with the new group instead of pointing at the old one.
                    ginfo.ShortcutReplyList.Clear();
                    foreach (TreeNode node in dragNode.Nodes)
                    {
                        ShortcutReplyInFo rinfo = (node.Tag as ShortcutReplyInFo).MakeNewEntity();
                        if (rinfo != null)
                        {
                            rinfo.GroupID = string.Empty;
                            rinfo.CreateUserID = ShellBllGlobal.User.UserID;
                            rinfo.TickTime = 0;
                            ginfo.ShortcutReplyList.Add(rinfo);
                        }
                    }
                    lists.Add(ginfo);
                    // Appended as the last child of the target root.
                    dropNode.Nodes.Add(dragNode);

                    // Renumbers every group under the target root to its node index. The new group
                    // also gets its ShowIndex here, but it is already in lists, and the TickTime
                    // test below keeps it from being queued twice. Example: the root holds A(0)
                    // and B(1); appending C gives C index 2 and changes nothing else, so lists
                    // holds only C.
                    foreach (TreeNode node in dropNode.Nodes)
                    {
                        ShortcutReplyGroupInFo rg = node.Tag as ShortcutReplyGroupInFo;
                        if (rg == null)
                        {
                            continue;
                        }

                        if ((rg.ShowIndex != node.Index) )
                        {
                            rg.ShowIndex = node.Index;
                            // Any nonzero TickTime is normalised to 1, the value the rest of this
                            // handler uses for records to update.
                            if (rg.TickTime !=0)
                            {
                                rg.TickTime = 1;
                                lists.Add(rg);
                            }                        
                        }
                    }

                }
                else if ((dropNode.Level == 1) && (dropNode.Parent != dragNode.Parent))//允许拖动到其他节点，变成其他分组的
                {
                    dragNode = (TreeNode)dragNode.Clone();
                    ShortcutReplyGroupInFo ginfo = (dragNode.Tag as ShortcutReplyGroupInFo).MakeNewEntity();
                    if (ginfo == null)
                    {
                        return;
                    }
                    dragNode.Tag = ginfo;

                    if (!string.IsNullOrEmpty(ginfo.BelongUserID))
                    {
                        ginfo.BelongUserID = null;
                    }
                    else
                    {
                        ginfo.BelongUserID = ShellBllGlobal.User.UserID;
                    }

                    ginfo.TickTime = 0;

                    if (ginfo.ShortcutReplyList == null)
                    {
                        ginfo.ShortcutReplyList = new List<ShortcutReplyInFo>();
                    }
                    ginfo.ShortcutReplyList.Clear();
                    foreach (TreeNode node in dragNode.Nodes)
                    {
                        ShortcutReplyInFo rinfo = (node.Tag as ShortcutReplyInFo).MakeNewEntity();
                        if (rinfo != null)
                        {
                            rinfo.GroupID = string.Empty;
                            rinfo.CreateUserID = ShellBllGlobal.User.UserID;
                            rinfo.TickTime = 0;
                            ginfo.ShortcutReplyList.Add(rinfo);
                        }
                    }
                    lists.Add(ginfo);
                    // Inserting at the drop index shifts the target and all later siblings down by
                    // one, so the loop below queues each of them. Example: A(0), B(1), C(2);
                    // dropping X on B gives A, X, B, C. B and C get 2 and 3 and are queued, while
                    // X, already in lists as the new record, gets ShowIndex 1.
                    dropNode.Parent.Nodes.Insert(dropNode.Index, dragNode);
                    foreach (TreeNode node in dropNode.Parent.Nodes)
                    {
                        ShortcutReplyGroupInFo rg = node.Tag as ShortcutReplyGroupInFo;
                        if (rg == null)
                        {
                            continue;
                        }

                        if ((rg.ShowIndex != node.Index))
                        {
                            rg.ShowIndex = node.Index;
                            if (rg.TickTime !=0 )
                            {
                                rg.TickTime = 1;
                                lists.Add(rg);
                            }                           
                        }
                    }
                }
                else if (dropNode.Level == 1)//群内分组的拖拽
                {
                    // Removing first matters. If the dragged node sits above the target, removal
                    // shifts the target up one, and dropNode.Index is read after that, so the
                    // dragged group lands just before the target.
                    dragNode.Parent.Nodes.Remove(dragNode);
                    dropNode.Parent.Nodes.Insert(dropNode.Index, dragNode);

                    foreach (TreeNode node in dropNode.Parent.Nodes)
                    {
                        ShortcutReplyGroupInFo rg = node.Tag as ShortcutReplyGroupInFo;
                        if (rg == null)
                        {
                            continue;
                        }

                        if ((rg.ShowIndex != node.Index))
                        {
                            rg.ShowIndex = node.Index;
                            if (rg.TickTime != 0)
                            {
                                rg.TickTime = 1;
                                lists.Add(rg);
                            }
                        }
                    }
                }

                // One drop creates at most one new group, so only the first TickTime 0 entry is
                // inserted and everything left is treated as an update.
                ShortcutReplyGroupInFo newGroup = null;
                foreach (ShortcutReplyGroupInFo ri in lists)
                {
                    if (ri.TickTime ==0)
                    {
                        newGroup = ri;
                        break;
                    }
                }
                if (newGroup != null)
                {
                    lists.Remove(newGroup);
                    ShortcutReplyGroupInFo stored = manager.AddReplyGroup(newGroup);
                    if (stored != null && !string.IsNullOrEmpty(stored.ID))
                    {
                        dragNode.Tag = stored;
                    }
                    else
                    {
                        dragNode.Remove();
                    }
                }
                // An empty list, as after a drop that matched no branch, sends nothing to the
                // manager.
                if ((lists != null) && (lists.Count != 0))
                {
                    manager.UpdateReplyGroup(lists);
                }
            }
            else if (dragNode.Level == 2)//回复的拖拽
            {
                List<ShortcutReplyInFo> changedReplies = new List<ShortcutReplyInFo>();
                // Roots are compared by Text. A reply dropped on a group under the other root is
                // therefore copied there as a new reply, and the source reply stays put.
                if ((dropNode.Parent != null) && (dropNode.Level == 1) && (dragNode.Parent.Parent.Text != dropNode.Parent.Text))
                {
                    dragNode = (TreeNode)dragNode.Clone();
                    ShortcutReplyGroupInFo ginfo = dropNode.Tag as ShortcutReplyGroupInFo;
                    ShortcutReplyInFo rinfo = (dragNode.Tag as ShortcutReplyInFo).MakeNewEntity();
                    if (ginfo == null || rinfo == null)
                    {
                        return;
                    }

                    rinfo.TickTime = 0;
                    rinfo.GroupID = ginfo.ID;
                    rinfo.CreateUserID = ShellBllGlobal.User.UserID;
                   // The copy is shown only when the manager returns a stored reply, and it is
                   // tagged with that returned model instead of the edited one.
                   ShortcutReplyInFo  info = manager.AddReply(rinfo);
                   if (info != null)
                   {
                       dragNode.Tag = info;
                       dropNode.Nodes.Add(dragNode);
                   }
                }
                else if (dropNode.Parent != dragNode && dropNode.Level == 1)
                {
                    ShortcutReplyGroupInFo ginfo = dropNode.Tag as ShortcutReplyGroupInFo;
                    ShortcutReplyInFo rinfo = dragNode.Tag as ShortcutReplyInFo;
                    if (ginfo == null || rinfo == null)
                    {
                        return;
                    }

                    rinfo.TickTime = 1;
                    rinfo.GroupID = ginfo.ID;
                    if (manager.UpdateReply(rinfo))
                    {
                        // The node is detached before it is added, since a TreeNode can belong to
                        // only one collection. Selecting it keeps the moved reply highlighted at
                        // its new place.
                        dragNode.Remove();
                        dropNode.Nodes.Add(dragNode);
                        this.Tree_Reply.SelectedNode = dragNode;
                    }
                }

                // A reply dropped on another reply covers three cases: a different group in the
                // other root (copy), a different group in the same root (move), or the same group
                // (reorder).
                if (dropNode.Parent != dragNode && dropNode.Level == 2)
                {
                    ShortcutReplyInFo draggedReply = dragNode.Tag as ShortcutReplyInFo;
                    ShortcutReplyInFo targetReply = dropNode.Tag as ShortcutReplyInFo;
                    ShortcutReplyGroupInFo targetGroup = dropNode.Parent.Tag as ShortcutReplyGroupInFo;
                    ShortcutReplyGroupInFo draggedGroup = dragNode.Parent.Tag as ShortcutReplyGroupInFo;
                    TreeNode oldGroupNode = dragNode.Parent;
                    // Whether the reply changes group is decided by comparing the dragged reply's
                    // GroupID with the ID of the group that holds the target reply.
                    if (draggedReply.GroupID != targetGroup.ID)
                    {
                        if (dragNode.Parent.Parent.Text != dropNode.Parent.Parent.Text)
                        {
                            // The reply is copied into the other root as a new record at the
                            // target's position, with the current user as creator. The copy has
                            // its own model, so the source reply stays as it is.
                            dragNode = (TreeNode)dragNode.Clone();
                            draggedReply = draggedReply.MakeNewEntity();
                            dragNode.Tag = draggedReply;
                            dropNode.Parent.Nodes.Insert(dropNode.Index, dragNode);
                            draggedReply.TickTime = 0;
                            draggedReply.GroupID = targetGroup.ID;
                            draggedReply.ShowIndex = dragNode.Index;
                            draggedReply.CreateUserID = ShellBllGlobal.User.UserID;
                            changedReplies.Add(draggedReply);

                            // Renumbers the target group's replies. The dragged reply is skipped
                            // because its index was already written and it sits in changedReplies as the
                            // new record.
                            foreach (TreeNode node in dropNode.Parent.Nodes)
                            {
                                ShortcutReplyInFo rinfo = node.Tag as ShortcutReplyInFo;
                                if ((rinfo != null) && (rinfo != draggedReply) && (rinfo.ShowIndex != node.Index))
                                {
                                    rinfo.ShowIndex = node.Index;
                                    rinfo.TickTime = 1;
                                    changedReplies.Add(rinfo);
                                }
                            }
                        }
                        else
                        {
                            // A move between two groups of one root. The reply keeps its record,
                            // which is updated with the new GroupID and position.
                            dragNode.Parent.Nodes.Remove(dragNode);
                            dropNode.Parent.Nodes.Insert(dropNode.Index, dragNode);
                            draggedReply.TickTime = 1;
                            draggedReply.GroupID = targetGroup.ID;
                            draggedReply.ShowIndex = dragNode.Index;
                            changedReplies.Add(draggedReply);
                            foreach (TreeNode node in dropNode.Parent.Nodes)
                            {
                                ShortcutReplyInFo rinfo = node.Tag as ShortcutReplyInFo;
                                if ((rinfo != null) && (rinfo != draggedReply) && (rinfo.ShowIndex != node.Index))
                                {
                                    rinfo.ShowIndex = node.Index;
                                    rinfo.TickTime = 1;
                                    changedReplies.Add(rinfo);
                                }
                            }

                            // oldGroupNode, saved before the move, is the old group, and its remaining
                            // replies close the gap. Example: the old group holds P(0), Q(1),
                            // R(2); dragging Q away leaves R at index 1, so R alone is queued.
                            foreach (TreeNode node in oldGroupNode.Nodes)
                            {
                                ShortcutReplyInFo rinfo = node.Tag as ShortcutReplyInFo;
                                if ((rinfo != null) && (rinfo.ShowIndex != node.Index))
                                {
                                    rinfo.ShowIndex = node.Index;
                                    rinfo.TickTime = 1;
                                    changedReplies.Add(rinfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A plain reorder inside the same group. The dragged reply is not excluded
                        // from the loop here, so its own new ShowIndex is caught and queued with
                        // the rest.
                        dragNode.Parent.Nodes.Remove(dragNode);
                        dropNode.Parent.Nodes.Insert(dropNode.Index, dragNode);

                        foreach (TreeNode node in dropNode.Parent.Nodes)
                        {
                            ShortcutReplyInFo rinfo = node.Tag as ShortcutReplyInFo;
                            if ((rinfo != null) && (rinfo.ShowIndex != node.Index))
                            {
                                rinfo.ShowIndex = node.Index;
                                rinfo.TickTime = 1;
                                changedReplies.Add(rinfo);
                            }
                        }
                    }
                }
                // As for groups, the first TickTime 0 entry is the single copied reply and goes to
                // AddReply, and the rest go to the manager as one batch update.
                ShortcutReplyInFo newReply = null;
                foreach (ShortcutReplyInFo ri in changedReplies)
                {
                    if (ri.TickTime == 0)
                    {
                        newReply = ri;
                        break;
                    }
                }

                if (newReply !=null)
                {
                    changedReplies.Remove(newReply);
                    manager.AddReply(newReply);
                }
                if ((changedReplies != null) && (changedReplies.Count != 0))
                {
                    manager.UpdateReply(changedReplies);
                }

            }
        }

        /// <summary>
        /// Allows only a move, and only for TreeNode payloads. Anything else dragged in shows the
        /// no-drop cursor, and DragDrop checks the payload type again.
        /// </summary>
        private void Tree_Reply_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Starts the drag from the panel with the TreeNode as the data. DragDrop reads the node
        /// back by the type TreeNode.
        /// </summary>
        private void Tree_Reply_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Selects the node under the pointer so the possible drop target is highlighted while
        /// dragging, and asks the following node to be brought into view.
        /// </summary>
        private void Tree_Reply_DragOver(object sender, DragEventArgs e)
        {
            TreeViewHitTestInfo hitInfo = this.Tree_Reply.HitTest(this.Tree_Reply.PointToClient(new Point(e.X, e.Y)));
            if (hitInfo.Node == null)
            {
                return;
            }

            this.Tree_Reply.SelectedNode = hitInfo.Node;
            ShortcutReplyGroupInFo model = hitInfo.Node.Tag as ShortcutReplyGroupInFo;
            if (hitInfo.Node.NextNode != null)
            {
                hitInfo.Node.NextNode.EnsureVisible();
            }
        }

        /// <summary>
        /// During a move the standard drag cursors are replaced by the tree's default arrow, while
        /// other effects keep the system drag cursors.
        /// </summary>
        private void Tree_Reply_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            if (e.Effect == DragDropEffects.Move)
            {
                e.UseDefaultCursors = false;
                Tree_Reply.Cursor = Cursors.Default;
            }
            else
            {
                e.UseDefaultCursors = true;
            }
        }
        #endregion

        /// <summary>
        /// 将一串较长的string转换为换行后的string，lineLength是自定义的一行长度，可通过实验进行调试
        /// </summary>
        private string SetLineWrap(string value, int lineLength)
        {
            // Cuts value into chunks of lineLength characters joined by Environment.NewLine.
            // Example with 30: a 65-character text gives 30, newline, 30, newline, 5. A text of
            // exactly 60 ends with a trailing newline, because the last chunk is taken by the else
            // branch and the loop then sees an empty string. An empty value returns an empty
            // string, and a null value throws at value.Length.
            string result = string.Empty;
            while (value.Length != 0)
            {
                if (value.Length < lineLength)
                {
                    result += value;
                    break;
                }
                else
                {
                    result += value.Substring(0, lineLength);
                    result += System.Environment.NewLine;
                    value = value.Substring(lineLength);
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the tree at most once per ten minutes, counted from GetTime; a sooner call only
        /// shows a message. It reads GetReply without sorting, so nodes appear in the order the
        /// returned list holds them.
        /// </summary>
        private void Btn_Refresh_Click(object sender, EventArgs e)
        {
            if ((DateTime.Now - GetTime).TotalMinutes > 10)
            {
                this.Tree_Reply.Nodes.Clear();
                myreply = new TreeNode()
                {
                    Text = "我的回复"
                };
                myreply.ImageKey = "myreply";
                myreply.SelectedImageKey = "myreply";
                pubreply = new TreeNode()
                {
                    Text = "公共回复"
                };
                pubreply.ImageKey = "pubreply";
                pubreply.SelectedImageKey = "pubreply";
                this.Tree_Reply.Nodes.Add(myreply);
                this.Tree_Reply.Nodes.Add(pubreply);

                GroupList = ShortCutReplyManager.GetReply();
                // GetTime is stamped after the fetch, so the ten minutes run from this load.
                GetTime = DateTime.Now;
                foreach (ShortcutReplyGroupInFo group in GroupList)
                {
                    // A group without BelongUserID is shared and any owner makes it personal. The
                    // same test places groups in ReplyPanel_Load and in search results.
                    if (string.IsNullOrEmpty(group.BelongUserID))
                    {
                        TreeNode replyGroupNode = new TreeNode();
                        replyGroupNode.Text = group.Title;
                        replyGroupNode.Tag = group;
                        foreach (ShortcutReplyInFo replyinfo in group.ShortcutReplyList)
                        {
                            TreeNode replynode = new TreeNode();
                            replynode.Text = replyinfo.Title;
                            replynode.ToolTipText = SetLineWrap(replyinfo.Content, 30);
                            replynode.ImageKey = "Text";
                            replynode.SelectedImageKey = "Text";
                            replynode.Tag = replyinfo;
                            replyGroupNode.Nodes.Add(replynode);
                        }
                        pubreply.Nodes.Add(replyGroupNode);
                    }
                    else
                    {
                        TreeNode replyGroupNode = new TreeNode();
                        replyGroupNode.Text = group.Title;
                        replyGroupNode.Tag = group;
                        foreach (ShortcutReplyInFo replyinfo in group.ShortcutReplyList)
                        {
                            TreeNode replynode = new TreeNode();
                            replynode.Text = replyinfo.Title;
                            replynode.ToolTipText = SetLineWrap(replyinfo.Content, 30);
                                    replynode.ImageKey = "Text";
                                    replynode.SelectedImageKey = "Text";
                            replynode.Tag = replyinfo;
                            replyGroupNode.Nodes.Add(replynode);
                        }
                        myreply.Nodes.Add(replyGroupNode);
                    }
                }
            }
            else
            {
                DZMessageBox.Show("您刚刷新完呢，请等等再刷新吧", "", MessageBoxButtons.OK, false);
            }
        }

        /// <summary>
        /// 判断用户是否有权限删除或编辑该分组（或快捷回复）
        /// </summary>
        /// <param name="selectedNode">选中节点</param>
        /// <param name="createUserID">分组创建者</param>
        private bool CanDeleteOrEditNode(TreeNode selectedNode, string createUserID)
        {
            //找到根节点
            while (selectedNode.Parent != null)
            {
                // Climbs to the root. The loop only reassigns the parameter, so the caller's node
                // is untouched.
                selectedNode = selectedNode.Parent;
            }

            //如果是我的回复，可直接删除
            if (selectedNode.Text == "我的回复")
            {
                // Anything under the personal root may be changed by the current user, whoever
                // created it.
                return true;
            }

            //公共回复，判断回复创建者，或者系统管理员
            if (selectedNode.Text == "公共回复" && (ShellBllGlobal.User.UserID == createUserID || ShellBllGlobal.User.IsAdmin))
            {
                // Under the shared root, only the record's creator or an administrator passes. Any
                // other root text ends in false.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Deletes the selected group or reply after the permission check and a confirmation. The
        /// tree's delete button also calls it with null arguments, which works because it reads
        /// only Tree_Reply.SelectedNode. Root nodes are ignored.
        /// </summary>
        private void Btn_Del_Click(object sender, EventArgs e)
        {
            if (this.Tree_Reply.SelectedNode != null)//防止程序点击
            {
                if (this.Tree_Reply.SelectedNode.Level == 1)
                {
                    ShortcutReplyGroupInFo selectedGroup = this.Tree_Reply.SelectedNode.Tag as ShortcutReplyGroupInFo;

                    //【判断权限】
                    if (!CanDeleteOrEditNode(this.Tree_Reply.SelectedNode, selectedGroup.CreateUserID))
                    {
                        DZMessageBox.Show("您没有权限删除该分组", "提示", MessageBoxButtons.OK, false);
                        return;
                    }

                    DialogResult dr = DZMessageBox.Show("是否确认删除分组 " + selectedGroup.Title + " ?", "删除分组确认", MessageBoxButtons.OKCancel, false);
                    if (dr == DialogResult.OK)
                    {
                        // The node is removed only after the manager reports success, and then the
                        // other panels reload, while this panel just drops the node.
                        if (manager.DelGroup(selectedGroup))
                        {
                            this.Tree_Reply.SelectedNode.Parent.Nodes.Remove(this.Tree_Reply.SelectedNode);
                            ReplyPanel.InstanceManager.RefreshExcept(this);
                        }
                    }
                }
                else if (this.Tree_Reply.SelectedNode.Level == 2)
                {
                    ShortcutReplyInFo selectedReply = this.Tree_Reply.SelectedNode.Tag as ShortcutReplyInFo;

                    //【判断权限】
                    if (!CanDeleteOrEditNode(this.Tree_Reply.SelectedNode, selectedReply.CreateUserID))
                    {
                        DZMessageBox.Show("您没有权限删除该快捷回复", "提示", MessageBoxButtons.OK, false);
                        return;
                    }

                    DialogResult dr = DZMessageBox.Show("是否确认删除快捷回复 " + selectedReply.Title + " ?", "删除分组确认", MessageBoxButtons.OKCancel, false);
                    if (dr == DialogResult.OK)
                    {
                        if (manager.DelReply(selectedReply))
                        {
                            this.Tree_Reply.SelectedNode.Parent.Nodes.Remove(this.Tree_Reply.SelectedNode);
                            ReplyPanel.InstanceManager.RefreshExcept(this);
                        }
                    }
                }
            }
        }

        private void Btn_AddReply_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 添加分组
        /// </summary>
        private void Btn_AddGroup_Click(object sender, EventArgs e)
        {
            // Works out whether the new group is shared from the root of the selected node at any
            // level. It then places the new group under that same root, so selecting a group or a
            // reply adds a sibling group rather than a child.
            if (this.Tree_Reply.SelectedNode != null)
            {
                bool IsPublic = false;
                if (this.Tree_Reply.SelectedNode.Text == "公共回复")
                {
                    IsPublic = true;
                }
                if (this.Tree_Reply.SelectedNode.Level == 0)
                {
                    if (this.Tree_Reply.SelectedNode.Text == "公共回复")
                    {
                        IsPublic = true;
                    }
                }
                else if (this.Tree_Reply.SelectedNode.Level == 1)
                {
                    if (this.Tree_Reply.SelectedNode.Parent.Text == "公共回复")
                    {
                        IsPublic = true;
                    }
                }
                else if (this.Tree_Reply.SelectedNode.Level == 2)
                {
                    if (this.Tree_Reply.SelectedNode.Parent.Parent.Text == "公共回复")
                    {
                        IsPublic = true;
                    }
                }

                // The form receives the shared flag and builds the group model that is sent to
                // AddReplyGroup.
                ShortcutReplyGroupCreatForm crgf = new ShortcutReplyGroupCreatForm(IsPublic);
                if (crgf.ShowDialog(this) == DialogResult.OK)
                {
                    ShortcutReplyGroupInFo group = crgf.group;
                    ShortcutReplyGroupInFo info = manager.AddReplyGroup(group);//数据库操作插入快捷回复组

                    // A non-empty ID on the returned model means the group was stored. The
                    // returned model then replaces the form's one as Tag and in GroupList.
                    if (!string.IsNullOrEmpty(info.ID))
                    {
                        group = info;
                        GroupList.Add(group);
                        //数据库操作插入一个快捷回复组的表述
                        TreeNode replyGroupNode = new TreeNode();
                        replyGroupNode.Text = group.Title;
                        replyGroupNode.Tag = group;
                        if (this.Tree_Reply.SelectedNode.Level == 0)
                        {
                            this.Tree_Reply.SelectedNode.Nodes.Add(replyGroupNode);
                            this.Tree_Reply.SelectedNode.Expand();
                        }
                        else if (this.Tree_Reply.SelectedNode.Level == 1)
                        {
                            this.Tree_Reply.SelectedNode.Parent.Nodes.Add(replyGroupNode);
                            this.Tree_Reply.SelectedNode.Parent.Expand();
                        }
                        else if (this.Tree_Reply.SelectedNode.Level == 2)
                        {
                            this.Tree_Reply.SelectedNode.Parent.Parent.Nodes.Add(replyGroupNode);
                            this.Tree_Reply.SelectedNode.Parent.Parent.Expand();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 搜索常用语
        /// </summary>
        private void Btn_Search_Click(object sender, SearchBox.SearchEventArgs e)
        {
            // 当搜索为空时，恢复回复树的显示我的回复公共回复
            if (string.IsNullOrEmpty(e.Keyword))
            {
                // An empty keyword reloads the normal view, so changes made while results were
                // shown appear in it. The check avoids reloading when both roots are already
                // shown.
                if (!this.Tree_Reply.Nodes.Contains(myreply) || !this.Tree_Reply.Nodes.Contains(pubreply))
                {
                    this.ReplyPanel_Load(null, null);
                }
                return;
            }

            // Layout is suspended while the tree is rebuilt and resumed at the end. The early
            // return above happens before suspension, so it needs no matching ResumeLayout.
            this.Tree_Reply.SuspendLayout();
            List<ShortcutReplyGroupInFo> groupList = new List<ShortcutReplyGroupInFo>();
            var searchStr = e.Keyword;

            // A call with a sender runs a substring search over content, title and hotkey,
            // case-sensitive as String.Contains is. SearchReplyKey passes null and gets hotkey
            // matching through MatchKey instead.
            if (sender != null)//如果sender != null就是点击搜索按钮后调用方法
            {
                // The groups are filtered first, then the same predicate runs again per group
                // below, so only groups with a hit appear and each shows only its matching
                // replies. Example: keyword "ok" with group G holding replies titled "ok" and
                // "bye" yields G with one child.
                groupList = GroupList.FindAll(x => x.ShortcutReplyList != null && x.ShortcutReplyList.Exists(y => y.Content.Contains(searchStr) || y.Title.Contains(searchStr) || (y.Hotkey != null && y.Hotkey.Contains(searchStr))));
            }
            else//否则实时搜索匹配快捷键
            {
                groupList = GroupList.FindAll(x => x.ShortcutReplyList != null && x.ShortcutReplyList.Exists(y => MatchKey(y.Hotkey, searchStr)));
            }

            this.Tree_Reply.Nodes.Clear();
            // Fresh roots hold the results, and the live roots are left out of the tree but not
            // discarded.
            searchMyReply = new TreeNode()
            {
                Text = "我的回复"
            };
            searchMyReply.ImageKey = "Group";
            searchMyReply.SelectedImageKey = "Group";
            searchPubReply = new TreeNode()
            {
                Text = "公共回复"
            };
            searchPubReply.ImageKey = "Group";
            searchPubReply.SelectedImageKey = "Group";
            this.Tree_Reply.Nodes.Add(searchMyReply);
            this.Tree_Reply.Nodes.Add(searchPubReply);
            foreach (ShortcutReplyGroupInFo group in groupList)
            {
                List<ShortcutReplyInFo> searchReplyList = new List<ShortcutReplyInFo>();
                if (sender != null)
                {
                    searchReplyList = group.ShortcutReplyList.FindAll(x => x.Content.Contains(searchStr) || x.Title.Contains(searchStr) || (x.Hotkey != null && x.Hotkey.Contains(searchStr)));
                }
                else
                {
                    searchReplyList = group.ShortcutReplyList.FindAll(x => MatchKey(x.Hotkey, searchStr));
                }

                if (searchReplyList != null)
                {
                    TreeNode replyGroupNode = new TreeNode();
                    replyGroupNode.Text = group.Title;
                    replyGroupNode.Tag = group;
                    replyGroupNode.ImageKey = "Group";
                    replyGroupNode.SelectedImageKey = "Group";
                    // Result groups are filed under the personal or shared result root by the same
                    // BelongUserID test as the normal view.
                    if (string.IsNullOrEmpty(group.BelongUserID))
                    {
                        searchPubReply.Nodes.Add(replyGroupNode);
                    }
                    else
                    {
                        searchMyReply.Nodes.Add(replyGroupNode);
                    }
                    foreach (ShortcutReplyInFo replyinfo in searchReplyList)
                    {
                        TreeNode replynode = new TreeNode();
                        replynode.Text = replyinfo.Title;
                        replynode.ImageKey = "Text";
                        replynode.ToolTipText = SetLineWrap(replyinfo.Content, 30);
                        replynode.SelectedImageKey = "Text";
                        replynode.Tag = replyinfo;
                        replyGroupNode.Nodes.Add(replynode);
                    }
                }
            }
            // Results are always shown fully expanded.
            this.Tree_Reply.ExpandAll();
            this.Tree_Reply.ResumeLayout();
        }
        //当点击树上小图标时候的 事件响应
        private void Tree_Reply_ControlButtonClicked(object sender, DZTreeView.ControlButtonClickedEventArgs e)
        {
            // The clicked node is selected first because every action below works on SelectedNode.
            this.Tree_Reply.SelectedNode = e.Node;
            switch (e.Button)
            {
                // Add on a root creates a group there, and Add on a group creates a reply in it.
                // Update edits a group or reply, and Send inserts the reply into the input without
                // sending it.
                case DZTreeView.ControlButtons.Add:
                    if (e.Node.Level == 0)
                    {
                        AddGroup();
                    }
                    else if (e.Node.Level == 1)
                    {
                        AddReply();
                    }
                    break;
                case DZTreeView.ControlButtons.Delete:
                    this.Btn_Del_Click(null, null);
                    break;
                case DZTreeView.ControlButtons.Edit:
                    if (e.Node.Level == 1)
                    {
                        UpdateGroup();
                    }
                    if (e.Node.Level == 2)
                    {
                        UpdateReply();
                    }
                    break;
                case DZTreeView.ControlButtons.Send:
                    AddInput();
                    break;
                default:
                    break;
            }
        }

        private void Menu_Reply_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by their display text, which must equal the Text set in the
            // designer. Renaming an item there disconnects it without any error.
            if (e.ClickedItem.Text == "输入回复")
            {
                AddInput();
            }
            if (e.ClickedItem.Text == "直接发送")
            {
                this.SendReply();
            }
            if (e.ClickedItem.Text == "修改回复")
            {
                UpdateReply();
            }
            if (e.ClickedItem.Text == "删除回复")
            {
                DelReply();
            }
        }

        /// <summary>
        /// Menu_Group is matched the same way. Its designer field names differ from the item texts,
        /// so only the Text values count here.
        /// </summary>
        private void Menu_Group_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == "添加分组")
            {
                this.AddGroup();
            }
            if (e.ClickedItem.Text == "修改分组")
            {
                this.UpdateGroup();
            }
            if (e.ClickedItem.Text == "删除分组")
            {
                this.DelGroup();
            }
            if (e.ClickedItem.Text == "添加回复")
            {
                this.AddReply();
            }
        }

        /// <summary>
        /// The menu for root nodes, matched by item text like the other two menus.
        /// </summary>
        private void Menu_Title_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == "添加分组")
            {
                this.AddGroup();
            }
            if (e.ClickedItem.Text == "删除回复")
            {
                this.DelReply();
            }
        }
        /// <summary>
        /// 添加分组
        /// </summary>
        private void AddGroup()
        {
            // Expects a root to be selected, as on the tree's add button at level 0 and in the
            // root menu. The new group goes directly under SelectedNode, and only the shared
            // root's text makes it shared.
            bool IsPublic = false;
            if (this.Tree_Reply.SelectedNode.Text == "公共回复")
            {
                IsPublic = true;
            }
            ShortcutReplyGroupCreatForm crgf = new ShortcutReplyGroupCreatForm(IsPublic);
            if (crgf.ShowDialog(this) == DialogResult.OK)
            {
                ShortcutReplyGroupInFo group = crgf.group;
                ShortcutReplyGroupInFo info = manager.AddReplyGroup(group);//数据库操作插入快捷回复组

                if (!string.IsNullOrEmpty(info.ID))
                {
                    group = info;
                    //数据库操作插入一个快捷回复组的表述
                    TreeNode replyGroupNode = new TreeNode();
                    replyGroupNode.Text = group.Title;
                    replyGroupNode.Tag = group;
                    this.Tree_Reply.SelectedNode.Nodes.Add(replyGroupNode);
                    this.Tree_Reply.SelectedNode.Expand();
                    GroupList.Add(group);
                    // Other panels reload from the manager, while this one adds the node itself
                    // and repaints.
                    ReplyPanel.InstanceManager.RefreshExcept(this);
                    this.Tree_Reply.Refresh();
                }
            }
        }
        /// <summary>
        /// 修改分组
        /// </summary>
        private void UpdateGroup()
        {
            // Only groups are edited here. The form is filled from the current model and returns
            // the edited one, which becomes the node's Tag once the manager confirms the update.
            if (this.Tree_Reply.SelectedNode != null && this.Tree_Reply.SelectedNode.Level == 1)
            {
                ShortcutReplyGroupInFo old = this.Tree_Reply.SelectedNode.Tag as ShortcutReplyGroupInFo;

                //【判断权限】
                if (!CanDeleteOrEditNode(this.Tree_Reply.SelectedNode, old.CreateUserID))
                {
                    DZMessageBox.Show("您没有权限修改该分组", "提示", MessageBoxButtons.OK, false);
                    return;
                }

                ShortcutReplyGroupCreatForm crgf = new ShortcutReplyGroupCreatForm(old);
                if (crgf.ShowDialog(this) == DialogResult.OK)
                {
                    ShortcutReplyGroupInFo group = crgf.group;
                    if (manager.UpdateReplyGroup(group))//数据库修改
                    {
                        this.Tree_Reply.SelectedNode.Text = group.Title;
                        this.Tree_Reply.SelectedNode.Tag = group;
                        ReplyPanel.InstanceManager.RefreshExcept(this);
                    }
                }
            }
        }

        /// <summary>
        /// Menu path for deleting a group, with the same checks and order as the group part of
        /// Btn_Del_Click.
        /// </summary>
        private void DelGroup()
        {
            if (this.Tree_Reply.SelectedNode != null && this.Tree_Reply.SelectedNode.Level == 1)
            {
                ShortcutReplyGroupInFo group = this.Tree_Reply.SelectedNode.Tag as ShortcutReplyGroupInFo;

                //【判断权限】
                if (!CanDeleteOrEditNode(this.Tree_Reply.SelectedNode, group.CreateUserID))
                {
                    DZMessageBox.Show("您没有权限删除该分组", "提示", MessageBoxButtons.OK, false);
                    return;
                }

                DialogResult dr = DZMessageBox.Show("是否确认删除分组 " + group.Title + " ?", "删除分组确认", MessageBoxButtons.OKCancel, false);
                if (dr == DialogResult.OK)
                {
                    if (manager.DelGroup(group))
                    {
                        this.Tree_Reply.SelectedNode.Parent.Nodes.Remove(this.Tree_Reply.SelectedNode);
                        ReplyPanel.InstanceManager.RefreshExcept(this);
                    }
                }
            }
        }

        private void AddReply()
        {
        }

        private void ReorderReply()
        {
        }

        private void UpdateReply()
        {
        }

        /// <summary>
        /// Menu path for deleting a reply, the same as the reply part of Btn_Del_Click. It does
        /// nothing unless a reply node is selected.
        /// </summary>
        private void DelReply()
        {
            if (this.Tree_Reply.SelectedNode != null)
            {
                if (this.Tree_Reply.SelectedNode.Level == 2)
                {
                    ShortcutReplyInFo reply = this.Tree_Reply.SelectedNode.Tag as ShortcutReplyInFo;

                    //【判断权限】
                    if (!CanDeleteOrEditNode(this.Tree_Reply.SelectedNode, reply.CreateUserID))
                    {
                        DZMessageBox.Show("您没有权限删除该快捷回复", "提示", MessageBoxButtons.OK, false);
                        return;
                    }

                    DialogResult result = DZMessageBox.Show("是否确认删除快捷回复 " + reply.Title + " ?", "删除分组确认", MessageBoxButtons.OKCancel, false);
                    if (result == DialogResult.OK)
                    {
                        //删除回复，从数据库中删除
                        if (manager.DelReply(reply))
                        {
                            this.Tree_Reply.SelectedNode.Parent.Nodes.Remove(this.Tree_Reply.SelectedNode);
                            ReplyPanel.InstanceManager.RefreshExcept(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 输入回复
        /// </summary>
        private void AddInput()
        {
            // Raises ReplyPanelEvent with isSend false, which asks only for insertion of the
            // content. Nothing happens without a subscriber or when the selected node is not a
            // reply.
            if (ReplyPanelEvent != null && this.Tree_Reply.SelectedNode != null
                && this.Tree_Reply.SelectedNode.Level == 2)
            {
                ShortcutReplyInFo ri = this.Tree_Reply.SelectedNode.Tag as ShortcutReplyInFo;
                ReplyPanelEventArgs replyargs = new ReplyPanelEventArgs()
                {
                    Conent = ri.Content,
                    isSend = false
                };
                ReplyPanelEvent(this, replyargs);
            }
        }
        /// <summary>
        /// 直接发送快捷回复
        /// </summary>
        private void SendReply()
        {
            // Same as AddInput, but with isSend true.
            if (ReplyPanelEvent != null && this.Tree_Reply.SelectedNode != null
                && this.Tree_Reply.SelectedNode.Level == 2)
            {
                ShortcutReplyInFo ri = this.Tree_Reply.SelectedNode.Tag as ShortcutReplyInFo;
                ReplyPanelEventArgs replyargs = new ReplyPanelEventArgs()
                {
                    Conent = ri.Content,
                    isSend = true
                };
                ReplyPanelEvent(this, replyargs);
            }
        }
        /// <summary>
        /// 鼠标开始悬停在某个对象上触发
        /// </summary>
        private void Tree_Reply_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
        }

        /// <summary>
        /// A right-click does not select a TreeView node by itself, so the node under the cursor is
        /// selected first and the menu handlers then read SelectedNode. The menu shown depends on
        /// depth: roots, groups or replies.
        /// </summary>
        private void Tree_Reply_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode mynode = this.Tree_Reply.GetNodeAt(e.X, e.Y); // 根据任意坐标取得节点对象

                if (mynode != null)
                {
                    this.Tree_Reply.SelectedNode = mynode;        // 将节点设置为选中状态
                }

                if (e.Node.Level == 0)
                {
                    this.Menu_Title.Show(this.Tree_Reply, e.Location);
                }
                if (e.Node.Level == 1)
                {
                    this.Menu_Group.Show(this.Tree_Reply, e.Location);
                }
                if (e.Node.Level == 2)
                {
                    this.Menu_Reply.Show(this.Tree_Reply, e.Location);
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (e.Node.Level > 2)
                {
                    if (e.Node.IsExpanded)//节点伸展时才改变图片
                    {
                        e.Node.Toggle();
                        e.Node.ImageKey = "img_ReplyGroup";
                        e.Node.SelectedImageKey = "img_ReplyGroup";
                    }
                    else
                    {
                        e.Node.Expand();
                        e.Node.ImageKey = "img_ReplyGroupOpen";
                        e.Node.SelectedImageKey = "img_ReplyGroupOpen";
                    }
                }
            }
        }

        /// <summary>
        /// A double-click inserts the reply under the cursor without sending, like AddInput, but
        /// reads the node by position instead of from SelectedNode.
        /// </summary>
        private void Tree_Reply_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeNode mynode = this.Tree_Reply.GetNodeAt(e.X, e.Y); // 根据任意坐标取得节点对象
                if (mynode != null && mynode.Level == 2 && ReplyPanelEvent != null)
                {
                    ShortcutReplyInFo ri = mynode.Tag as ShortcutReplyInFo;
                    ReplyPanelEventArgs replyargs = new ReplyPanelEventArgs()
                    {
                        Conent = ri.Content,
                        isSend = false
                    };
                    ReplyPanelEvent(this, replyargs);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from ShortCutReplyManager.GetReply(). RefreshReply, the sync
        /// button and other panels through InstanceManager also call it, with null arguments. In
        /// design mode it returns at once, so the designer never reaches the manager.
        /// </summary>
        private void ReplyPanel_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            // Any search view is dropped too, so after a reload the tree always shows the normal
            // roots.
            this.Tree_Reply.Nodes.Clear();

            //为TreeView设置imageList
            ImageList oldImageList = this.Tree_Reply.ImageList;
            this.Tree_Reply.ImageList = new ImageList();
            if (oldImageList != null)
            {
                oldImageList.Dispose();
            }
            // A new ImageList is built on every load, and the keys added here must match the
            // ImageKey strings set on nodes.
            this.Tree_Reply.ImageList.Images.Add("Group", img_ReplyGroup);//添加图片key为“Group”
            this.Tree_Reply.ImageList.Images.Add("GroupOpen", img_ReplyGroupOpen);
            this.Tree_Reply.ImageList.Images.Add("Text", img_ReplyText);
            this.Tree_Reply.ImageList.Images.Add("Pic", img_ReplyPic);
            this.Tree_Reply.ImageList.Images.Add("Doc", img_ReplyDoc);
            this.Tree_Reply.ImageList.Images.Add("myreply", img_Myreply);
            this.Tree_Reply.ImageList.Images.Add("pubreply", img_PubReply);

            myreply = new TreeNode()
            {
                Text = "我的回复"
            };
            myreply.ImageKey = "myreply";
            myreply.SelectedImageKey = "myreply";
            pubreply = new TreeNode()
            {
                Text = "公共回复"
            };
            pubreply.ImageKey = "pubreply";
            pubreply.SelectedImageKey = "pubreply";
            this.Tree_Reply.Nodes.Add(myreply);
            this.Tree_Reply.Nodes.Add(pubreply);

            // GroupList is replaced wholesale, so later searches work on the data of this load.
            GroupList = ShortCutReplyManager.GetReply();
            if ((GroupList != null) && (GroupList.Count != 0))
            {
                // Sorts groups by ascending ShowIndex, and a null entry compares equal to
                // anything. List.Sort is not stable, so groups with equal ShowIndex may come out
                // in either order.
                GroupList.Sort(delegate (ShortcutReplyGroupInFo x, ShortcutReplyGroupInFo y)
                {
                    if ((x != null) && (y != null))
                    {
                        if (x.ShowIndex > y.ShowIndex)
                        {
                            return 1;
                        }
                        else if (x.ShowIndex < y.ShowIndex)
                        {
                            return -1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                });
            }

            foreach (ShortcutReplyGroupInFo group in GroupList)
            {
                // Shared groups (no BelongUserID) go under pubreply and all others under myreply.
                // Replies are sorted by ShowIndex before their nodes are made, so node order
                // follows the stored order.
                if (string.IsNullOrEmpty(group.BelongUserID))
                {
                    TreeNode replyGroupNode = new TreeNode();
                    replyGroupNode.Text = group.Title;
                    replyGroupNode.Tag = group;
                    if ((group.ShortcutReplyList != null) && (group.ShortcutReplyList.Count != 0))
                    {
                        group.ShortcutReplyList.Sort(delegate (ShortcutReplyInFo x, ShortcutReplyInFo y)
                        {
                            if ((x != null) && (y != null))
                            {
                                if (x.ShowIndex > y.ShowIndex)
                                {
                                    return 1;
                                }
                                else if (x.ShowIndex < y.ShowIndex)
                                {
                                    return -1;
                                }
                                else
                                {
                                    return 0;
                                }
                            }
                            else
                            {
                                return 0;
                            }
                        });
                    }

                    foreach (ShortcutReplyInFo replyinfo in group.ShortcutReplyList ?? new List<ShortcutReplyInFo>())
                    {
                        TreeNode replynode = new TreeNode();
                        replynode.Text = replyinfo.Title;
                        // The tooltip shows the full content, broken every 30 characters.
                        replynode.ToolTipText = SetLineWrap(replyinfo.Content, 30);
                        replynode.ImageKey = "Text";
                        replynode.SelectedImageKey = "Text";

                        replynode.Tag = replyinfo;
                        replyGroupNode.Nodes.Add(replynode);
                    }
                    pubreply.Nodes.Add(replyGroupNode);
                }
                else
                {
                    TreeNode replyGroupNode = new TreeNode();
                    replyGroupNode.Text = group.Title;
                    replyGroupNode.Tag = group;
                    if ((group.ShortcutReplyList != null) && (group.ShortcutReplyList.Count != 0))
                    {
                        group.ShortcutReplyList.Sort(delegate (ShortcutReplyInFo x, ShortcutReplyInFo y)
                        {
                            if (x.ShowIndex > y.ShowIndex)
                            {
                                return 1;
                            }
                            else if (x.ShowIndex < y.ShowIndex)
                            {
                                return -1;
                            }
                            else
                            {
                                return 0;
                            }
                        });
                    }

                    foreach (ShortcutReplyInFo replyinfo in group.ShortcutReplyList ?? new List<ShortcutReplyInFo>())
                    {
                        TreeNode replynode = new TreeNode();
                        replynode.Text = replyinfo.Title;
                        replynode.ToolTipText = SetLineWrap(replyinfo.Content, 30);
                                replynode.ImageKey = "Text";
                                replynode.SelectedImageKey = "Text";
                        replynode.Tag = replyinfo;
                        replyGroupNode.Nodes.Add(replynode);
                    }
                    myreply.Nodes.Add(replyGroupNode);
                }
            }
        }

        /// <summary>
        /// Puts key into the search box and runs the hotkey search; the null sender is what selects
        /// MatchKey instead of substring search.
        /// </summary>
        public void SearchReplyKey(string key)
        {
            this.searchBox1.SetDisplayText(key);
            this.Btn_Search_Click(null, new SearchBox.SearchEventArgs(key));//手动调用搜索方法实时搜索
        }

        //设计匹配快捷键
        public bool MatchKey(string keys, string matchStr)
        {
            // keys holds hotkeys separated by '|', and the result is true if the typed text
            // contains any one of them. Example: keys "hi|thx" and text "ok thx" give true through
            // the second part. Null or empty keys never match.
            if (!string.IsNullOrEmpty(keys))
            {
                string[] splitArr = keys.Split(new char[] { '|' });
                for (int i = 0; i < splitArr.Length; i++)
                {
                    if (matchStr.Contains(splitArr[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A process-wide static registry of every ReplyPanel created and not yet disposed, so that
        /// a change made in one panel reloads the others.
        /// </summary>
        internal static class InstanceManager
        {
            static List<ReplyPanel> _instanceList = new System.Collections.Generic.List<ReplyPanel>();

            internal static void AddInstance(ReplyPanel rp)
            {
                _instanceList.RemoveAll(x => x.IsDisposed);
                if (!_instanceList.Contains(rp))
                {
                    _instanceList.Add(rp);
                }
            }

            /// <summary>
            /// Reloads each other panel synchronously on the calling thread. Every caller in this
            /// class calls it only after a successful manager call.
            /// </summary>
            internal static void RefreshExcept(ReplyPanel except)
            {
                _instanceList.RemoveAll(x => x.IsDisposed);
                foreach (ReplyPanel p in _instanceList)
                {
                    if (p != except)
                    {
                        p.ReplyPanel_Load(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Raised with a reply's content by AddInput, SendReply and double-click. The isSend flag
        /// tells the handler whether to send the content at once or only insert it.
        /// </summary>
        public event ReplyPanelEventHandler ReplyPanelEvent;
        public delegate void ReplyPanelEventHandler(object sender, ReplyPanelEventArgs e);
    }
}
