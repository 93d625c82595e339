/*
 * Shows one collapsible section of quick replies, either the user's own groups or the shared
 * knowledge base, as group headers each followed by their reply rows. Views are made only through
 * CreatReplyView, which records them so RefreshReplys can reload all of them after the edit dialog
 * closes with OK. Header clicks ask the host to resize the section through ExpandChange, while
 * group headers show or hide their own rows. Menu, send and copy actions become ReplyOptionEvent
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Properties;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule.ReplyForms
{
    public partial class ReplyView : UserControl
    {
        /// <summary>
        /// Every view made by CreatReplyView stays in this list, and RefreshReplys reloads all of
        /// them.
        /// </summary>
        private static List<ReplyView> _views = new List<ReplyView>();
        private ReplyView()
        {
            InitializeComponent();
            fpanel.AutoSize = true;
            fpanel.FlowDirection = FlowDirection.TopDown;
            fpanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fpanel.HorizontalScroll.Visible = false;
            this.dzScroll.Content = fpanel;
            this.Pan_Head.Click += new EventHandler(Pan_Head_Click);
            this.Lab_Title.Click += new EventHandler(Pan_Head_Click);
            this.Pic_State.Click += new EventHandler(Pan_Head_Click);
            this.SizeChanged += new EventHandler(ReplyView_SizeChanged);
            this.Menu_Reply.ItemClicked += Menu_Reply_ItemClicked;
            this.Lab_Edit.Click += Lab_Edit_Click;
        }
        public static ReplyView CreatReplyView()
        {
            ReplyView rv = new ReplyView();
            _views.Add(rv);
            return rv;
        }
        public static void RefreshReplys()
        {
            // The manager's replies are cleared before each view's LoadReply calls GetReply again.
            ShortCutReplyManager.ClearReplys();
            foreach (ReplyView view in _views)
            {
                view.LoadReply();
            }
        }
        void Lab_Edit_Click(object sender, EventArgs e)
        {
            // The dialog edits the same kind of replies this view shows. OK reloads every
            // registered view, not just this one.
            using (ReplyEditForm ref_f = new ReplyEditForm(IsPublicReply))
            {
                if (ref_f.ShowDialog(this) == DialogResult.OK)
                {
                    ReplyView.RefreshReplys();
                }
            }
        }

        void Menu_Reply_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Here the menu is attached to the ReplyItem itself in LoadReply, so SourceControl is
            // the item.
            ReplyItem ri = (sender as ContextMenuStrip).SourceControl as ReplyItem;
            ReplyOption option = ReplyOption.None;
            if (e.ClickedItem.Text == "直接发送") option = ReplyOption.Send;
            if (e.ClickedItem.Text == "输入回复") option = ReplyOption.Input;
            if (e.ClickedItem.Text == "复制回复") option = ReplyOption.Copy;
            if (ReplyOptionEvent != null)
                ReplyOptionEvent(this, new ReplyOptionEventArgs() { Option = option, ReplyInfo = ri.ReplyInfo });
        }

        private bool _isPublicReply = false;
        public bool IsPublicReply
        {
            get { return _isPublicReply; }
            // Only setting true changes the header: the edit link is shown just for administrators
            // and the section is retitled. Set this before LoadReply, because its group filter
            // reads this value.
            set
            {
                _isPublicReply = value;
                if (_isPublicReply)
                {
                    this.Lab_Edit.Visible = ShellBllGlobal.IsAdmin();
                    this.Lab_Title.Text = "知识库";
                }
            }
        }

        FlowLayoutPanel fpanel = new FlowLayoutPanel();
        void ReplyView_SizeChanged(object sender, EventArgs e)
        {
            fpanel.SuspendLayout();
            // Rows keep the width LoadReply gives them, 10 less than the view.
            foreach (var control in fpanel.Controls)
            {
                ((Control)control).Width = this.Width - 10;
            }
            fpanel.ResumeLayout();
        }

        /// <summary>
        /// The header panel, title and arrow all route here. The view does not resize itself; the
        /// host decides and calls ShowTitle or ShowAll.
        /// </summary>
        void Pan_Head_Click(object sender, EventArgs e)
        {
            if (this.ExpandChange != null)
                this.ExpandChange(this, null);
        }

        public void LoadReply()
        {
            try
            {
                if (DesignMode)
                    return;
                fpanel.SuspendLayout();
                List<Control> oldControls = new List<Control>();
                foreach (Control old in fpanel.Controls)
                    oldControls.Add(old);
                fpanel.Controls.Clear();
                _tooltip.RemoveAll();
                foreach (Control old in oldControls)
                    old.Dispose();
                List<ShortcutReplyGroupInFo> replys = ShortCutReplyManager.GetReply();
                // Groups are ordered by ascending ShowIndex, so index 1 comes before index 2, and
                // equal indexes compare as 0.
                replys.Sort(delegate(ShortcutReplyGroupInFo x, ShortcutReplyGroupInFo y)
                {
                    return x.ShowIndex > y.ShowIndex ? 1 : x.ShowIndex == y.ShowIndex ? 0 : -1;
                });
                foreach (ShortcutReplyGroupInFo group in replys)
                {
                    // A group with no owner ID is shared, so it appears only in the public view,
                    // and owned groups appear only in the personal view.
                    if (string.IsNullOrEmpty(group.BelongUserID) == IsPublicReply)
                    {
                        ReplyGroupItem rgi = new ReplyGroupItem(group);
                        rgi.Width = this.Width - 10;
                        rgi.Height = 30;
                        rgi.Margin = new Padding(0, 0, 0, 0);
                        rgi.ExpandChanged += new EventHandler(Rgi_ExpandChanged);
                        fpanel.Controls.Add(rgi);

                        // Rows are added directly after their header and start hidden.
                        // Rgi_ExpandChanged relies on this layout when it counts a header's rows
                        // from this list, which is sorted here in place by ShowIndex.
                        group.ShortcutReplyList.Sort(delegate(ShortcutReplyInFo x, ShortcutReplyInFo y) { return x.ShowIndex > y.ShowIndex ? 1 : x.ShowIndex == y.ShowIndex ? 0 : -1; });
                        foreach (ShortcutReplyInFo reply in group.ShortcutReplyList)
                        {
                            ReplyItem ri = new ReplyItem(reply);
                            ri.Width = this.Width - 10;
                            ri.Height = 30;
                            ri.Margin = new Padding(0, 0, 0, 0);
                            ri.Visible = false;
                            fpanel.Controls.Add(ri);
                            _tooltip.SetToolTip(ri, reply.Content);
                            ri.ContextMenuStrip = Menu_Reply;
                            ri.OnSend += new EventHandler(Ri_OnSend);
                            ri.OnCopy += new EventHandler(Ri_OnCopy);
                        }
                    }
                }
                fpanel.ResumeLayout();
            }
            catch (Exception ex)
            {
                fpanel.ResumeLayout();
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        void Ri_OnCopy(object sender, EventArgs e)
        {
            ReplyItem ri = sender as ReplyItem;
            if (ReplyOptionEvent != null)
                ReplyOptionEvent(this, new ReplyOptionEventArgs() { Option = ReplyOption.Copy, ReplyInfo = ri.ReplyInfo });
        }

        void Ri_OnSend(object sender, EventArgs e)
        {
            ReplyItem ri = sender as ReplyItem;
            // The row's send action puts the reply into the input box for editing, so it raises
            // Input rather than Send.
            if (ReplyOptionEvent != null)
                ReplyOptionEvent(this, new ReplyOptionEventArgs() { Option = ReplyOption.Input, ReplyInfo = ri.ReplyInfo });
        }
        ToolTip _tooltip = new ToolTip();
        /// <summary>
        /// Collapsing leaves only the 30-pixel header visible and shows the right arrow. ShowAll
        /// restores a height chosen by the host and shows the down arrow.
        /// </summary>
        public void ShowTitle()
        {
            this.Pic_State.Image = Resources.arrow_right;
            this.Height = this.Pan_Head.Height;
        }
        public void ShowAll(int height)
        {
            this.Pic_State.Image = Resources.arrow_down;
            this.Height = height;
        }

        void Rgi_ExpandChanged(object sender, EventArgs e)
        {
            fpanel.SuspendLayout();
            int groupIndex = 0;
            ShortcutReplyGroupInFo info = null;
            bool isExpand = (sender as ReplyGroupItem).IsExpand;
            for (int i = 0; i < fpanel.Controls.Count; i++)
            {
                if ((sender as ReplyGroupItem) == fpanel.Controls[i])
                {
                    groupIndex = i;
                    info = (sender as ReplyGroupItem).ReplyGroupInfo;
                    break;
                }
            }
            // A group's rows fill the slots right after its header, so a header at index 4 with 3
            // replies toggles controls 5, 6 and 7.
            for (int j = groupIndex + 1; j <= groupIndex + info.ShortcutReplyList.Count; j++)
            {
                fpanel.Controls[j].Visible = isExpand;
            }
            fpanel.ResumeLayout();
        }

        public event EventHandler ExpandChange;
        public event EventHandler<ReplyOptionEventArgs> ReplyOptionEvent;
    }

    /// <summary>
    /// Carries the reply the user acted on and which action to take with it.
    /// </summary>
    public class ReplyOptionEventArgs : EventArgs
    {
        public ShortcutReplyInFo ReplyInfo { get; set; }
        public ReplyOption Option { get; set; }
    }
}
