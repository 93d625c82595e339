/*
 * Edits shortcut replies, which are grouped by category, in a single ListView. Each group shows as
 * a coloured header row, and that group's replies follow it as plain rows. The Load handler builds
 * the rows from ShortcutReplyGrouopList. The new-group and new-reply buttons open creation
 * dialogs, then insert the result into both the ListView and the in-memory lists at matching
 * positions. Every index calculation here depends on the row order mirroring the list order.
 */
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationModule.ReplyForms;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    public partial class ShortcutReplyEditForm : DZForm
    {
        /// <summary>
        /// Group order here must match the order of the group header rows in ListV_Reply, and each
        /// group's ShortcutReplyList order must match the reply rows under its header. The list
        /// starts empty, and the Load handler renders whatever it holds at that moment.
        /// </summary>
        List<ShortcutReplyGroupInFo> ShortcutReplyGrouopList = new List<ShortcutReplyGroupInFo>();

        public ShortcutReplyEditForm()
        {
            // Handlers are attached after InitializeComponent because the buttons and radio
            // buttons exist only once it has run.
            InitializeComponent();
            this.Load += ShortcutReplyEditForm_Load;
            Btn_NewReply.Click += Btn_NewReply_Click;
            Btn_NewGroup.Click += Btn_NewGroup_Click;
            Btn_Save.Click += Btn_Save_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;
            Rad_SelfReply.CheckedChanged += Rad_SelfReply_CheckedChanged;
            Rad_PublicReply.CheckedChanged += Rad_PublicReply_CheckedChanged;
        }

        private void Rad_PublicReply_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Rad_SelfReply_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Btn_NewGroup_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the group is read only after the user closes it.
            ShortcutReplyGroupCreatForm se = new ShortcutReplyGroupCreatForm(false);
            se.ShowDialog(this);
            ShortcutReplyGroupInFo gInfo = se.group;

            // With no groups yet, the new group becomes the first row and the first list entry,
            // and it is selected. This way the next click has a selection to anchor to.
            if (ShortcutReplyGrouopList.Count == 0)
            {

                ListViewItem group = new ListViewItem(new string[] { gInfo.Title, "", "", "" });
                group.Tag = gInfo;
                group.SubItems[0].BackColor = Color.Orange;
                ListV_Reply.Items.Insert(0, group);
                ShortcutReplyGrouopList.Insert(0, gInfo);
                ListV_Reply.Items[0].Selected = true;
                return;
            }
            // With groups present but nothing selected, nothing is inserted.
            if (ListV_Reply.SelectedItems.Count > 0)
            {
                if (ListV_Reply.SelectedItems[0].Tag is ShortcutReplyGroupInFo)
                {
                    ShortcutReplyGroupInFo selectedGroup = ListV_Reply.SelectedItems[0].Tag as ShortcutReplyGroupInFo;
                    int selecIndex = ListV_Reply.SelectedItems[0].Index;
                    ListViewItem group = new ListViewItem(new string[] { gInfo.Title, "", "", "" });
                    group.Tag = gInfo;
                    group.SubItems[0].BackColor = Color.Orange;
                    // Skipping the selected header plus all its reply rows places the new group
                    // right after the selected group's block. Example: a header at row 3 with 2
                    // replies (rows 4 and 5) gives insertion at 3 + 2 + 1 = 6.
                    ListV_Reply.Items.Insert(selecIndex + selectedGroup.ShortcutReplyList.Count + 1, group);

                    // The list insertion uses the group's position by ID, so the list mirrors the
                    // row insertion made just above.
                    int i = ShortcutReplyGrouopList.FindIndex(o => o.ID == selectedGroup.ID);

                    ShortcutReplyGrouopList.Insert(i + 1, gInfo);

                    ListV_Reply.Items[selecIndex + selectedGroup.ShortcutReplyList.Count + 1].Selected = true;
                }
                else
                {
                    ShortcutReplyInFo seletedReply = ListV_Reply.SelectedItems[0].Tag as ShortcutReplyInFo;
                    ShortcutReplyGroupInFo selectedGroup = ShortcutReplyGrouopList.Find(n => n.ID == seletedReply.GroupID);


                    int selecIndex = ListV_Reply.SelectedItems[0].Index;
                    // The reply's position inside its group is used to find how many reply rows
                    // remain below it before the block ends.
                    int selecGroupIndex = selectedGroup.ShortcutReplyList.FindIndex(n => n.Equals(seletedReply));
                    ListViewItem group = new ListViewItem(new string[] { gInfo.Title, "", "", "" });
                    group.Tag = gInfo;
                    group.SubItems[0].BackColor = Color.Orange;
                    // Example: the header is at row 3, its replies are at rows 4 and 5, and the
                    // selected reply is row 5 (group index 1). Then 5 + 2 - 1 = 6, the first row
                    // after the block.
                    ListV_Reply.Items.Insert(selecIndex + selectedGroup.ShortcutReplyList.Count - selecGroupIndex, group);
                    int i = ShortcutReplyGrouopList.FindIndex(o => o.ID == selectedGroup.ID);
                    ShortcutReplyGrouopList.Insert(i + 1, gInfo);

                    ListV_Reply.Items[selecIndex + selectedGroup.ShortcutReplyList.Count - selecGroupIndex].Selected = true;
                }
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
        }

        private void Btn_NewReply_Click(object sender, EventArgs e)
        {
            // A selection is required, because it decides the group and position of the new reply.
            if (ListV_Reply.SelectedItems.Count == 0)
            {
                return;
            }
            if (ListV_Reply.SelectedItems[0].Tag is ShortcutReplyGroupInFo)
            {
                ShortcutReplyGroupInFo selectedGroup = ListV_Reply.SelectedItems[0].Tag as ShortcutReplyGroupInFo;
                // The empty list passed to the dialog is built fresh here and is not
                // ShortcutReplyList.
                ShortcutReplyCreatForm en = new ShortcutReplyCreatForm(selectedGroup.ID, new List<ShortcutReplyInFo>(), false);
                en.ShowDialog(this);
                ShortcutReplyInFo enr = en.model;
                if (enr != null)
                {

                    int selecIndex = ListV_Reply.SelectedItems[0].Index;
                    ListViewItem item = new ListViewItem(new string[] { enr.Title, enr.Content, enr.Hotkey });
                    item.Tag = enr;
                    // Inserting directly under the header pairs with inserting at index 0 of the
                    // group's list, which keeps the row and list orders aligned.
                    ListV_Reply.Items.Insert(selecIndex + 1, item);

                    selectedGroup.ShortcutReplyList.Insert(0, enr);



                    ListV_Reply.Items[selecIndex + 1].Selected = true;
                }
            }
            else
            {
                ShortcutReplyInFo seletedReply = ListV_Reply.SelectedItems[0].Tag as ShortcutReplyInFo;
                // When a reply is selected, the new reply goes into that reply's group, just after
                // it.
                ShortcutReplyCreatForm en = new ShortcutReplyCreatForm(seletedReply.GroupID, new List<ShortcutReplyInFo>(), false);
                en.ShowDialog(this);
                ShortcutReplyInFo enr = en.model;
                if (enr != null)
                {
                    int selecIndex = ListV_Reply.SelectedItems[0].Index;
                    ListViewItem item = new ListViewItem(new string[] { enr.Title, enr.Content, enr.Hotkey });
                    item.Tag = enr;
                    ListV_Reply.Items.Insert(selecIndex + 1, item);
                    // The owning group is looked up by the new reply's GroupID, not by the
                    // selected reply's.
                    ShortcutReplyGroupInFo selectedGroup = ShortcutReplyGrouopList.Find(n => n.ID == enr.GroupID);
                    int selecGroupIndex = selectedGroup.ShortcutReplyList.IndexOf(seletedReply);
                    // Inserting right after the selected reply in the list matches the row
                    // inserted right after its row.
                    selectedGroup.ShortcutReplyList.Insert(selecGroupIndex + 1, enr);
                    ListV_Reply.Items[selecIndex + 1].Selected = true;
                }
            }
        }

        private void ShortcutReplyEditForm_Load(object sender, EventArgs e)
        {
            this.ListV_Reply.ColumnWidthChanging += ListV_Reply_ColumnWidthChanging;
            this.ListV_Reply.MouseDoubleClick += ListV_Reply_MouseDoubleClick;

            // The Details view with full-row, single selection makes SelectedItems[0] the only
            // selection that the button handlers read.
            ListV_Reply.GridLines = true;
            ListV_Reply.View = View.Details;
            ListV_Reply.LabelEdit = false;
            ListV_Reply.Scrollable = true;
            ListV_Reply.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ListV_Reply.FullRowSelect = true;
            ListV_Reply.MultiSelect = false;
            ListV_Reply.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
            ListV_Reply.Columns.Add("title", "标题");
            ListV_Reply.Columns.Add("content", "内容");
            ListV_Reply.Columns.Add("hotkey", "快捷键");
            // The fourth column carries the ID and is hidden by the zero width set below.
            ListV_Reply.Columns.Add("ID", "");

            foreach (ShortcutReplyGroupInFo item in ShortcutReplyGrouopList)
            {
                // Each block is one header row plus one row per reply, added in one AddRange call
                // so the rows stay contiguous.
                ListViewItem[] group = new ListViewItem[item.ShortcutReplyList.Count + 1];
                group[0] = new ListViewItem(new string[] { item.Title, "", "", item.ID });
                // Loaded group headers are coloured green, while groups created in this session
                // are orange.
                group[0].SubItems[0].BackColor = Color.Green;
                // The row Tag holds the model object, and the button handlers use its type to tell
                // header rows from reply rows.
                group[0].Tag = item;
                for (int i = 0; i < item.ShortcutReplyList.Count; i++)
                {
                    group[i + 1] = new ListViewItem(new string[] { item.ShortcutReplyList[i].Title, item.ShortcutReplyList[i].Content, item.ShortcutReplyList[i].Hotkey, item.ShortcutReplyList[i].ID });
                    group[i + 1].Tag = item.ShortcutReplyList[i];
                }
                ListV_Reply.Items.AddRange(group);
            }

            ListV_Reply.Columns[0].Width = 100;
            ListV_Reply.Columns[1].Width = 350;
            ListV_Reply.Columns[2].Width = 150;
            ListV_Reply.Columns[3].Width = 0;
        }

        private void ListV_Reply_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem sItem = ListV_Reply.SelectedItems[0];
        }

        private void ListV_Reply_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Cancelling and restoring the current width keeps the widths fixed, including the
            // hidden ID column at zero.
            e.Cancel = true;
            e.NewWidth = this.ListV_Reply.Columns[e.ColumnIndex].Width;
        }
    }
}
