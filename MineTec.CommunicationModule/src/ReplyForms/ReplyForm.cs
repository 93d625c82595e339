/*
 * Builds a borderless side panel in which two stacked reply sections share Pan_Main with a search
 * view layered beneath them, and only one section is expanded at a time while the other shrinks to
 * a 30-pixel title bar. The constructor creates and places both ReplyView instances, and the load
 * handler reruns the expand logic once the panel has its final size. A non-empty keyword from
 * SearchBox brings the search view to the front, and an empty one sends it behind the sections
 * again. Replies picked in either section or in the search results all pass through one handler
 * and leave the form through ReplyOptionEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.ReplyForms
{
    public partial class ReplyForm : Form
    {
        private ReplyView replyView_Public = ReplyView.CreatReplyView();
        private ReplyView replyView_Private = ReplyView.CreatReplyView();
        private ReplySearchView replySearchView = new ReplySearchView();

        /// <summary>
        /// 关闭窗体，同关闭事件
        /// </summary>
        public void Kill()
        {
            KillControl(this.Controls);
        }

        /// <summary>
        /// 关闭窗体，同关闭事件
        /// </summary>
        /// <param name="controls"></param>
        private void KillControl(Control.ControlCollection controls)
        {
            // Containers with children are descended into but not themselves disposed; only
            // controls without children reach Dispose.
            foreach (Control item in controls)
            {
                if (item.Controls.Count > 0)
                {
                    KillControl(item.Controls);
                }
                else
                {
                    item.Dispose();
                }
            }
        }

        /// <summary>
        /// 发生了快捷回复项目
        /// </summary>
        public event EventHandler<ReplyOptionEventArgs> ReplyOptionEvent;


        /// <summary>
        /// 构造函数
        /// </summary>
        public ReplyForm()
        {
            // InitializeComponent must run first, because Pan_Main, Pan_Search and SearchBox are
            // created there and used by every line below.
            InitializeComponent();
            Pan_Border.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
            Pan_Search.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
            replySearchView.Dock = DockStyle.Fill;
            // The search view is added before the two sections and fills Pan_Main, so it stays
            // under them until a keyword brings it forward.
            Pan_Main.Controls.Add(replySearchView);
            SearchBox.Search += SearchBox_Search;
            replyView_Public.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            replyView_Public.IsPublicReply = true;
            if (!DesignMode)
            {
                replyView_Public.LoadReply();
            }
            replyView_Public.Width = Pan_Main.Width;
            replyView_Public.ShowTitle();
            // The public view starts as a title bar pinned to the bottom edge: with Pan_Main 550
            // pixels high, it sits at Top 520.
            replyView_Public.Top = Pan_Main.Height - 30;
            replyView_Public.Left = 0;
            replyView_Public.ExpandChange += ReplyView_ExpandChange;
            replyView_Public.ReplyOptionEvent += ReplyView_ReplyOptionEvent;

            replyView_Private.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            replyView_Private.IsPublicReply = false;
            if (!DesignMode)
            {
                replyView_Private.LoadReply();
            }
            replyView_Private.Width = Pan_Main.Width;
            replyView_Private.ShowAll(Height - 30);
            replyView_Private.Top = 0;
            replyView_Private.Left = 0;
            replyView_Private.ExpandChange += ReplyView_ExpandChange;
            replyView_Private.ReplyOptionEvent += ReplyView_ReplyOptionEvent;

            // All three views feed the same handler, so a reply chosen in a section or in the
            // search results leaves the form through one event.
            replySearchView.ReplyOptionEvent += ReplyView_ReplyOptionEvent;

            Pan_Main.Controls.Add(replyView_Public);
            Pan_Main.Controls.Add(replyView_Private);

            replySearchView.SendToBack();

            replySearchView.Btn_Back.Click += Btn_Back_Click;
            this.Load += ReplyForm_Load;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReplyForm_Load(object sender, EventArgs e)
        {
            // Runs the toggle as if the public view had been clicked, now that Pan_Main is laid
            // out; if the public view is at its 30-pixel title height, this expands it and
            // collapses the private view.
            ReplyView_ExpandChange(replyView_Public, null);
        }

        /// <summary>
        /// 搜索快捷回复的关键字
        /// </summary>
        /// <param name="key">快捷回复表的关键字</param>
        public void SearchReplyKey(string key)
        {
            SearchBox.SetDisplayText(key);
            // The handler is called directly so the search runs at once; the null sender is
            // harmless because the handler reads only the keyword.
            SearchBox_Search(null, new MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs(key));
        }

        /// <summary>
        /// 搜索面板返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Back_Click(object sender, EventArgs e)
        {
            // The box is cleared and the empty keyword sends the search view behind the sections.
            SearchBox.SetDisplayText(string.Empty);
            SearchBox_Search(null, new MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs(string.Empty));
        }

        /// <summary>
        /// 搜索关键字文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchBox_Search(object sender, MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs e)
        {
            // A null or empty keyword hides the results by sending the search view behind the
            // sections, and no search is run.
            if (string.IsNullOrEmpty(e.Keyword))
            {
                replySearchView.SendToBack();
                return;
            }
            replySearchView.BringToFront();
            replySearchView.Search(e.Keyword);
        }

        /// <summary>
        /// 点击的快捷回复项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReplyView_ReplyOptionEvent(object sender, ReplyOptionEventArgs e)
        {
            if (ReplyOptionEvent != null)
            {
                // The original sender is passed on, so subscribers can tell which view the reply
                // came from.
                ReplyOptionEvent(sender, e);
            }
        }

        /// <summary>
        /// 快捷回复面板扩展事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReplyView_ExpandChange(object sender, EventArgs e)
        {
            // Any sender other than the private view is handled as the public one. A height of 30
            // counts as the collapsed title state, and each click flips which section is expanded.
            if (sender as ReplyView == replyView_Private)
            {
                if (replyView_Private.Height == 30)
                {
                    // Private open: for a 550-pixel Pan_Main, the private view spans 0 to 520 and
                    // the public title bar takes the last 30 pixels.
                    replyView_Private.ShowAll(Pan_Main.Height - 30);
                    replyView_Public.ShowTitle();
                    replyView_Public.Top = Pan_Main.Height - 30;

                    // Anchors are swapped along with the layout so that on resize the expanded
                    // view stretches while the title bar stays pinned to its edge.
                    replyView_Private.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    replyView_Public.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                }
                else
                {
                    // Public open: the private title bar covers 0 to 30, and the public view
                    // starts at 31 with a height of 519 in a 550-pixel panel.
                    replyView_Public.ShowAll(Pan_Main.Height - 31);
                    replyView_Public.Top = 31;
                    replyView_Private.ShowTitle();

                    replyView_Public.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    replyView_Private.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                }
            }
            else
            {
                if (replyView_Public.Height == 30)
                {
                    replyView_Public.ShowAll(Pan_Main.Height - 31);
                    replyView_Public.Top = 31;
                    replyView_Private.ShowTitle();

                    replyView_Public.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    replyView_Private.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                }
                else
                {
                    replyView_Private.ShowAll(Pan_Main.Height - 30);
                    replyView_Public.ShowTitle();
                    replyView_Public.Top = Pan_Main.Height - 30;

                    replyView_Private.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    replyView_Public.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                }
            }
        }

        /// <summary>
        /// 显示边框
        /// </summary>
        public void ShowBorder()
        {
            Pan_Border.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
            // The designer gives Pan_Border zero thickness on every side, so the outer border
            // stays invisible until this sets one pixel all round.
            Pan_Border.BorderThicknessString = "1,1,1,1";
        }
    }
}
