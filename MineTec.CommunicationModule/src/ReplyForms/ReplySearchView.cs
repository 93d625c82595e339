/*
 * Lists the replies whose title or content contains a search string and turns clicks on them into
 * ReplyOptionEvent notifications. Search gathers matches from every group returned by
 * ShortCutReplyManager and fills a top-down FlowLayoutPanel inside Scroll_Reply, reusing item
 * controls from earlier searches. The context menu and each item's send button find the clicked
 * ReplySearchItem and pass its ReplyInfo on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule.ReplyForms
{
    public partial class ReplySearchView : UserControl
    {
        public ReplySearchView()
        {
            InitializeComponent();
            this.Btn_Back.Click += new EventHandler(Btn_Back_Click);
            fpanel.AutoSize = true;
            fpanel.FlowDirection = FlowDirection.TopDown;
            fpanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Scroll_Reply.Content = fpanel;
            this.Menu_Reply.ItemClicked += Menu_Reply_ItemClicked;
        }

        FlowLayoutPanel fpanel = new FlowLayoutPanel();

        void Menu_Reply_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu is attached to each item's Txb_Content in Search, so the owning item is two
            // parents up from the control that opened the menu.
            ReplySearchItem ri = (sender as ContextMenuStrip).SourceControl.Parent.Parent as ReplySearchItem;
            ReplyOption option = ReplyOption.None;
            // The option is chosen by matching the menu text, and a text that matches none of
            // these still raises the event with ReplyOption.None.
            if (e.ClickedItem.Text == "直接发送") option = ReplyOption.Send;
            if (e.ClickedItem.Text == "输入回复") option = ReplyOption.Input;
            if (e.ClickedItem.Text == "复制回复") option = ReplyOption.Copy;
            if (ReplyOptionEvent != null)
                ReplyOptionEvent(this, new ReplyOptionEventArgs() { Option = option, ReplyInfo = ri.ReplyInfo });
        }

        void Btn_Back_Click(object sender, EventArgs e)
        {
        }

        public void Search(string searchStr)
        {
            fpanel.SuspendLayout();
            List<ShortcutReplyInFo> replyList = getSearchResult(searchStr);

            // Item controls are reused by position. Existing slots are refilled, only missing
            // slots are created, and extra slots are hidden rather than removed. For example, 5
            // earlier results followed by 3 new ones refill slots 0 to 2 and hide slots 3 and 4.
            for (int i = 0; i < replyList.Count; i++)
            {
                ShortcutReplyInFo reply = replyList[i];
                if (i < fpanel.Controls.Count)
                {
                    ReplySearchItem item = fpanel.Controls[i] as ReplySearchItem;
                    item.Update(reply, searchStr);

                    item.Visible = true;
                }
                else
                {
                    ReplySearchItem rsi = new ReplySearchItem(reply, searchStr);
                    rsi.Width = Scroll_Reply.Width - 2;
                    rsi.Margin = new Padding(0, 0, 0, 0);
                    rsi.Txb_Content.ContextMenuStrip = Menu_Reply;
                    // Handlers are wired only when an item is created, so a reused item keeps its
                    // single subscription.
                    rsi.Btn_Send.Click += Btn_Send_Click;
                    fpanel.Controls.Add(rsi);
                }
            }
            if (fpanel.Controls.Count > replyList.Count)
            {
                for (int j = replyList.Count; j < fpanel.Controls.Count; j++)
                {
                    fpanel.Controls[j].Visible = false;
                }
            }
            fpanel.ResumeLayout();
        }

        void Btn_Send_Click(object sender, EventArgs e)
        {
            // The send button's parent is the ReplySearchItem, and this raises Input, not Send.
            ReplySearchItem ri = (sender as Control).Parent as ReplySearchItem;
            if (ReplyOptionEvent != null)
                ReplyOptionEvent(this, new ReplyOptionEventArgs() { Option = ReplyOption.Input, ReplyInfo = ri.ReplyInfo });
        }

        private List<ShortcutReplyInFo> getSearchResult(string searchStr)
        {
            List<ShortcutReplyGroupInFo> allReply = ShortCutReplyManager.GetReply();
            List<ShortcutReplyInFo> retList = new List<ShortcutReplyInFo>();
            foreach (var group in allReply)
            {
                // Matches come from every group, shared or personal, in the manager's order. The
                // match uses case-sensitive ordinal Contains, so an empty search string matches
                // every reply.
                if (group.ShortcutReplyList != null)
                    retList.AddRange(group.ShortcutReplyList.FindAll(n => n.Title.Contains(searchStr) || n.Content.Contains(searchStr)));
            }
            return retList;
        }
        public event EventHandler<ReplyOptionEventArgs> ReplyOptionEvent;
    }
}
