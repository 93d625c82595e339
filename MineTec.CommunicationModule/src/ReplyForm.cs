/*
 * Edits an in-memory list of shortcut reply groups in a dialog. A tool strip holds a leading "全部"
 * button plus one button per group, and the grid lists the replies of the button clicked last.
 * Clicking a button sets SelectedGroup (null for "全部") and refills the grid. Each row's Tag holds
 * its reply object, and the edit, delete and move handlers read those Tags, change the group lists
 * in place, then patch the grid. Right-clicking a group button clicks it first and then opens the
 * group menu; right-clicking a grid cell opens the reply menu.
 */
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.ReplyForms;
using MineTec.CompanyModel.SessionModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeldeRio.Utility;
using System.Linq;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 快捷回复设置窗体
    /// </summary>
    public partial class ReplyForm : DZForm
    {
        /// <summary>
        /// Holds every group and, through each group's ShortcutReplyList, every reply. Strip
        /// buttons and grid rows point at these same objects through their Tags, so a change made
        /// through a Tag lands here.
        /// </summary>
        private List<ShortcutReplyGroupInFo> ShortcutReplyGrouopList = new List<ShortcutReplyGroupInFo>();
        /// <summary>
        /// The group whose button was clicked last; null means the "全部" view. Btn_NewReply_Click
        /// replaces null with the group whose ID is the empty Guid's string.
        /// </summary>
        private ShortcutReplyGroupInFo SelectedGroup;

        public ReplyForm()
        {
            this.InitializeComponent();
            Initialize();
        }
        private void Initialize()
        {
            try
            {
                // Handlers are wired before the images are read. If an image file is missing,
                // Image.FromFile throws and only the strip styling below is skipped, while every
                // button still works.
                Btn_AddGroup.Click += new EventHandler(Btn_AddGroup_Click);
                Btn_NewReply.Click += new EventHandler(Btn_NewReply_Click);
                Dag_Reply.CellMouseClick += new DataGridViewCellMouseEventHandler(Dag_Reply_CellMouseClick);
                Menu_Reply.ItemClicked += new ToolStripItemClickedEventHandler(Menu_Reply_ItemClicked);
                Menu_Group.ItemClicked += new ToolStripItemClickedEventHandler(Menu_Group_ItemClicked);
                btn_Save.Click += new EventHandler(Btn_Save_Click);
                Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);

                // Relative paths resolve against the current working directory. Both images go to
                // the renderer and are freed only when the form is disposed, by the handler two
                // lines down.
                Image normalImage = Image.FromFile("1.png");
                Image expandImage = Image.FromFile("2.png");
                this.Tos_Group.Renderer = new DrawOverflowButtonRenderer(normalImage, expandImage);
                this.Disposed += (s, ev) => { normalImage.Dispose(); expandImage.Dispose(); };
                this.Tos_Group.BackColor = Color.Transparent;
                this.Tos_Group.CanOverflow = true;
                this.Tos_Group.AutoSize = false;
            }
            catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private void ReplyForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The first strip item, with a null Tag, stands for all groups. The delete and
                // move handlers click Items[0] to return to this view, so it must stay first.
                ToolStripMenuItem tam = new ToolStripMenuItem("全部", null, new EventHandler(itemclick));
                tam.Tag = null;
                tam.BackColor = System.Drawing.Color.AliceBlue;
                this.Tos_Group.Items.Add(tam);
                
                foreach (ShortcutReplyGroupInFo sri in ShortcutReplyGrouopList) 
                {
                    // The group whose ID is the empty Guid's string gets no button. Its replies
                    // show only under "全部", and new replies go to it when no group is selected.
                    if (sri.ID != System.Guid.Empty.ToString())
                    {
                        ToolStripMenuItem tmi = new ToolStripMenuItem(sri.Title, null, new EventHandler(itemclick));
                        tmi.Overflow = ToolStripItemOverflow.AsNeeded;
                        tmi.Tag = sri;
                        tmi.BackColor = System.Drawing.Color.AliceBlue;
                        this.Tos_Group.Items.Add(tmi);

                        // Only group buttons get the right-click handler, so right-clicking "全部"
                        // does not open the group menu through this handler.
                        tmi.MouseDown += new MouseEventHandler(Item_MouseDown);
                    }
                }

                Dag_Reply.RowHeadersVisible = false;
                Dag_Reply.AllowUserToResizeColumns = false;
                Dag_Reply.AllowUserToResizeRows = false;
                Dag_Reply.AllowUserToAddRows = false;
                Dag_Reply.ReadOnly = true;
                Dag_Reply.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Columns run category, title, content, hotkey. Row values are added in that
                // order, and the edit handler writes cells 1 to 3 by these positions.
                DataGridViewTextBoxColumn categoryColumn = new DataGridViewTextBoxColumn();
                categoryColumn.HeaderText = "类别"; categoryColumn.Width = 100; categoryColumn.SortMode = DataGridViewColumnSortMode.NotSortable; categoryColumn.Resizable = DataGridViewTriState.False;
                DataGridViewTextBoxColumn titleColumn = new DataGridViewTextBoxColumn();
                titleColumn.HeaderText = "标题"; titleColumn.Width = 100; titleColumn.SortMode = DataGridViewColumnSortMode.NotSortable; titleColumn.Resizable = DataGridViewTriState.False;
                DataGridViewTextBoxColumn contentColumn = new DataGridViewTextBoxColumn(); contentColumn.HeaderText = "内容"; contentColumn.Width = 246; contentColumn.Resizable = DataGridViewTriState.False; contentColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridViewTextBoxColumn shortcutColumn = new DataGridViewTextBoxColumn(); shortcutColumn.HeaderText = "快捷键"; shortcutColumn.Width = 150; shortcutColumn.Resizable = DataGridViewTriState.False; shortcutColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                Dag_Reply.Columns.Add(categoryColumn);
                Dag_Reply.Columns.Add(titleColumn);
                Dag_Reply.Columns.Add(contentColumn);
                Dag_Reply.Columns.Add(shortcutColumn);
            }
            catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private void Btn_NewReply_Click(object sender, EventArgs e)
        {
            try
            {
                // With "全部" shown or nothing clicked yet, the new reply goes to the empty-Guid
                // group, which then stays selected. If no such group exists, Find returns null,
                // the next line throws, and the catch records it.
                if (SelectedGroup == null)
                {
                    SelectedGroup = ShortcutReplyGrouopList.Find(n => n.ID == System.Guid.Empty.ToString());
                }
                ShortcutReplyCreatForm src = new ShortcutReplyCreatForm(SelectedGroup.ID, new List<ShortcutReplyInFo>(), false);
                src.ShowDialog(this);

                if (src.model != null)
                {
                    // The row goes into the current grid even under "全部", and it carries the model
                    // in its Tag like the rows built by itemclick.
                    int index = Dag_Reply.Rows.Add(new object[] { SelectedGroup.Title, src.model.Title, src.model.Content, src.model.Hotkey });
                    Dag_Reply.Rows[index].Tag = src.model;
                    SelectedGroup.ShortcutReplyList.Add(src.model);
                }
            }
            catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }


        private void Btn_AddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                ShortcutReplyGroupCreatForm srg = new ShortcutReplyGroupCreatForm(false);
                srg.ShowDialog(this);
                // A null group means the dialog closed without creating one, so nothing is added.
                if (srg.group != null)
                {
                    ToolStripMenuItem tmi = new ToolStripMenuItem(srg.group.Title, null, new EventHandler(itemclick));
                    tmi.Overflow = ToolStripItemOverflow.AsNeeded;
                    tmi.Tag = srg.group;
                    tmi.BackColor = System.Drawing.Color.AliceBlue;
                    this.Tos_Group.Items.Add(tmi);
                   
                    tmi.MouseDown += new MouseEventHandler(Item_MouseDown);
                    // The new group starts with no replies, so the grid is left alone until its
                    // button is clicked.
                    this.ShortcutReplyGrouopList.Add(srg.group);
                }
            }
            catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private void itemclick(object sender, EventArgs e)
        {
            try
            {
                // Each click rebuilds the grid from the lists, so replies that were moved or
                // deleted earlier appear in their current state.
                Dag_Reply.Rows.Clear();
                ToolStripMenuItem tmi = sender as ToolStripMenuItem;
                ShortcutReplyGroupInFo srgif = tmi.Tag as ShortcutReplyGroupInFo;
                SelectedGroup = srgif;
               
                // Only the clicked button turns orange; the loops below reset every other strip
                // item to AliceBlue.
                tmi.BackColor = Color.Orange;
                if (srgif == null)
                {
                    foreach (ToolStripMenuItem temp in Tos_Group.Items)
                    {
                        if (!temp.Equals(tmi))
                        {
                            temp.BackColor = System.Drawing.Color.AliceBlue;
                        }
                    }
                    // Under "全部" the empty-Guid group is included as well, so every reply of every
                    // group is listed, with its own group's title in the first column.
                    foreach (ShortcutReplyGroupInFo group in ShortcutReplyGrouopList)
                    {
                        foreach (ShortcutReplyInFo reply in group.ShortcutReplyList)
                        {
                            int index = Dag_Reply.Rows.Add(new object[] { group.Title, reply.Title, reply.Content, reply.Hotkey });
                            Dag_Reply.Rows[index].Tag = reply;
                        }
                    }
                }
                else
                {
                    foreach (ToolStripMenuItem temp in Tos_Group.Items)
                    {
                        if (!temp.Equals(tmi))
                        {
                            temp.BackColor = System.Drawing.Color.AliceBlue;
                        }
                    }
                    foreach (ShortcutReplyInFo reply in srgif.ShortcutReplyList)
                    {
                        int index = Dag_Reply.Rows.Add(new object[] { srgif.Title, reply.Title, reply.Content, reply.Hotkey });
                        Dag_Reply.Rows[index].Tag = reply;
                    }
                }
            }
            catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private void Dag_Reply_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only a right click on a data cell counts; header clicks carry a row or column
                // index of -1.
                if (e.Button == MouseButtons.Right && e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    foreach (object o in Dag_Reply.SelectedCells)
                    {
                        DataGridViewTextBoxCell tempCell = (DataGridViewTextBoxCell)o;
                        // This test does not use the loop variable, so it gives the same answer on
                        // every pass; the loop only matters in deciding whether any cell is
                        // selected at all.
                        if (Dag_Reply.SelectedCells.Contains(Dag_Reply.Rows[e.RowIndex].Cells[e.ColumnIndex]))
                        {
                            // Items beyond the first two are treated as an earlier "移动到" submenu.
                            // The item at index 2 is dropped before a new submenu is built from
                            // the current group list, so groups added or removed since the last
                            // right-click are listed correctly.
                            if (Menu_Reply.Items.Count > 2)
                            {
                                Menu_Reply.Items.RemoveAt(2);
                            }
                            ToolStripMenuItem[] tmis = new ToolStripMenuItem[ShortcutReplyGrouopList.Count];
                            for (int i = 0; i < ShortcutReplyGrouopList.Count; i++)
                            {
                                tmis[i] = new ToolStripMenuItem(ShortcutReplyGrouopList[i].Title, null, new EventHandler(Menu_MoveToGroupClick));
                                tmis[i].Tag = ShortcutReplyGrouopList[i];
                            }
                            ToolStripMenuItem tmiroot = new ToolStripMenuItem("移动到", null,tmis);
                            Menu_Reply.Items.Add(tmiroot);
                            Menu_Reply.Show(MousePosition.X, MousePosition.Y);
                            return;
                        }
                    }
                    // When the clicked cell was not selected, the selection moves to that cell
                    // alone. The menu then opens without rebuilding the "移动到" submenu.
                    foreach (object o in Dag_Reply.SelectedCells)
                    {
                        ((DataGridViewTextBoxCell)o).Selected = false;
                    }
                    Dag_Reply.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    Menu_Reply.Show(MousePosition.X, MousePosition.Y);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    (sender as ToolStripMenuItem).PerformClick();
                    Menu_Group.Show(MousePosition.X, MousePosition.Y);
                }
            }catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private void Menu_Group_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Menu items are matched by their text, so renaming "编辑" or "删除" stops these
                // branches from running.
                if (e.ClickedItem.Text == "编辑")
                {
                    // Only the strip button's caption is refreshed from srg.group.Title. The
                    // grid's category cells keep the old title until a button is clicked again.
                    ShortcutReplyGroupCreatForm srg = new ShortcutReplyGroupCreatForm(SelectedGroup);
                    if (srg.ShowDialog(this) == DialogResult.OK)
                    {
                        foreach (ToolStripMenuItem tmi in Tos_Group.Items)
                        {
                            ShortcutReplyGroupInFo tempSrgInFo = tmi.Tag as ShortcutReplyGroupInFo;
                            if (tempSrgInFo != null)
                            {
                                if(tempSrgInFo.Equals(SelectedGroup))
                                {
                                    tmi.Text=srg.group.Title;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (e.ClickedItem.Text == "删除")
                {
                    foreach (ToolStripMenuItem tmi in Tos_Group.Items)
                    {
                        ShortcutReplyGroupInFo tempSrgInFo = tmi.Tag as ShortcutReplyGroupInFo;
                        if (tempSrgInFo != null)
                        {
                            if (tempSrgInFo.Equals(SelectedGroup))
                            {
                               Tos_Group.Items.Remove(tmi);
                               // Leaving the loop straight after Remove stops the foreach from
                               // resuming over a changed collection, which would throw.
                               break;
                            }
                        }
                    }
                    // The group's replies go with it, since they are held in its
                    // ShortcutReplyList. Clicking Items[0] then shows "全部" and sets SelectedGroup
                    // to null.
                    ShortcutReplyGrouopList.Remove(SelectedGroup);
                    (Tos_Group.Items[0] as ToolStripMenuItem).PerformClick();
                }
            }
            catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private void Menu_Reply_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Text == "编辑")
                {
                    // Editing needs exactly one selected row; if none or several rows are
                    // selected, a message is shown instead.
                    if (Dag_Reply.SelectedRows.Count == 1)
                    {
                        ShortcutReplyInFo tempReply = Dag_Reply.SelectedRows[0].Tag as ShortcutReplyInFo;
                        ShortcutReplyCreatForm src = new ShortcutReplyCreatForm(tempReply, new List<ShortcutReplyInFo>(), false);
                        if (src.ShowDialog() == DialogResult.OK)
                        {
                            // The fields are copied onto the object in the row's Tag, which is the
                            // same object held in its group's list, so no lookup is needed. Cells
                            // 1 to 3 are rewritten to match, and cell 0, the group title, is left
                            // as it was.
                            tempReply.Title = src.model.Title;
                            tempReply.Hotkey = src.model.Hotkey;
                            tempReply.Content = src.model.Content;
                            Dag_Reply.SelectedRows[0].Cells[1].Value = tempReply.Title;
                            Dag_Reply.SelectedRows[0].Cells[2].Value = tempReply.Content;
                            Dag_Reply.SelectedRows[0].Cells[3].Value = tempReply.Hotkey;
                        }
                    }
                    else
                    {
                        DZMessageBox.Show("只能对一行进行编辑", "", MessageBoxButtons.OK);
                    }
                }
                else if (e.ClickedItem.Text == "删除")
                {
                    foreach (DataGridViewRow dgvr in Dag_Reply.SelectedRows)
                    {
                        ShortcutReplyInFo tempReply = dgvr.Tag as ShortcutReplyInFo;
                        // The reply's GroupID is not used here. Every group's list is scanned, and
                        // the reply is removed by Equals wherever it appears.
                        for (int i = 0; i < ShortcutReplyGrouopList.Count; i++)
                        {
                            for (int j = 0; j < ShortcutReplyGrouopList[i].ShortcutReplyList.Count; j++)
                            {
                                if (ShortcutReplyGrouopList[i].ShortcutReplyList[j].Equals(tempReply))
                                {
                                    ShortcutReplyGrouopList[i].ShortcutReplyList.RemoveAt(j);
                                }
                            }
                        }
                        
                        Dag_Reply.Rows.Remove(dgvr);
                    }
                }
            }
            catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }



        private void Menu_MoveToGroupClick(object sender, EventArgs e)
        {
            // The target group comes from the submenu item's Tag, which was set when
            // Dag_Reply_CellMouseClick built the submenu.
            ShortcutReplyGroupInFo itoattempGroup = (sender as ToolStripMenuItem).Tag as ShortcutReplyGroupInFo;
            foreach (DataGridViewRow dgvr in Dag_Reply.SelectedRows)
            {
                ShortcutReplyInFo itomattmpReply = dgvr.Tag as ShortcutReplyInFo;
                // The reply leaves the group named by its GroupID, joins the target, and takes the
                // target's ID, so a later move finds it in the right group. Its row is then
                // removed from the grid.
                ShortcutReplyGrouopList.Find(n => n.ID == itomattmpReply.GroupID).ShortcutReplyList.Remove(itomattmpReply);
                itoattempGroup.ShortcutReplyList.Add(itomattmpReply);
                itomattmpReply.GroupID = itoattempGroup.ID;
                Dag_Reply.Rows.Remove(dgvr);
            }
            // Under "全部" the moved replies belong in the view again, so Items[0] is clicked to
            // rebuild the grid with their new group titles. When a single group is shown, the
            // moved replies stay off the grid.
            if (SelectedGroup == null)
            {
                (Tos_Group.Items[0] as ToolStripMenuItem).PerformClick();
            }
        }



        /// <summary>
        /// Cancel and Save differ only in the DialogResult they set before closing; neither handler
        /// stores the edited groups.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }
    }
}
