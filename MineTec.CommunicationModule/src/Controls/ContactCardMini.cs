/*
 * One contact in the side list of a ChatFormContainer. It paints the visitor's name and, while the
 * visitor waits for an answer, the count of unanswered messages; both follow the conversation's
 * events and UpdataConversation. Btn_Closed is the close cross on the card's right; the container
 * handles its Click and finds the card as its Parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Model;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule.Controls
{
    public class ContactCardMini : Control
    {
        private const int CONTROL_WIDTH = 167;
        private const int CONTROL_HEIGHT = 36;

        private Conversation _conversation;
        private bool _isSelected;
        private System.Drawing.Color _textColor = System.Drawing.ColorTranslator.FromHtml("#333333");
        private System.Drawing.Font _textFont = new System.Drawing.Font("微软雅黑", 9f);

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public Label Btn_Closed;

        public ContactCardMini(Conversation conversation)
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.Size = new Size(CONTROL_WIDTH, CONTROL_HEIGHT);
            this.BackColor = Color.White;
            this.Cursor = Cursors.Hand;

            this.Btn_Closed = new Label();
            this.Btn_Closed.Text = "×";
            this.Btn_Closed.TextAlign = ContentAlignment.MiddleCenter;
            this.Btn_Closed.ForeColor = ColorTranslator.FromHtml("#839daa");
            this.Btn_Closed.Size = new Size(20, CONTROL_HEIGHT);
            this.Btn_Closed.Location = new Point(CONTROL_WIDTH - 20, 0);
            this.Btn_Closed.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_Closed.Cursor = Cursors.Hand;
            this.Controls.Add(this.Btn_Closed);

            this.setConversation(conversation);
        }

        public Conversation Conversation
        {
            get { return _conversation; }
        }

        /// <summary>
        /// 访客ID
        /// </summary>
        public string ContactID
        {
            get { return _conversation.ClientID; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                this.BackColor = _isSelected ? ColorTranslator.FromHtml("#e0eafa") : Color.White;
                this.Btn_Closed.BackColor = this.BackColor;
            }
        }

        /// <summary>
        /// 未回复的访客消息数
        /// </summary>
        public int UnReadCount
        {
            get { return _conversation.NotResponseCount; }
        }

        /// <summary>
        /// 换上同一访客的新会话
        /// </summary>
        public void UpdataConversation(Conversation conversation)
        {
            this.removeEvents();
            this.setConversation(conversation);
            this.Refresh();
        }

        /// <summary>
        /// 不再跟随会话；控件本身随容器窗体释放
        /// </summary>
        public void Kill()
        {
            this.removeEvents();
        }

        private void setConversation(Conversation conversation)
        {
            this._conversation = conversation;
            this.Text = conversation.ClientName;
            this._conversation.StateChanged += Conversation_Changed;
            this._conversation.GotNewClientMessage += Conversation_GotNewMessage;
            this._conversation.GotNewUserMessage += Conversation_GotNewMessage;
        }

        private void removeEvents()
        {
            this._conversation.StateChanged -= Conversation_Changed;
            this._conversation.GotNewClientMessage -= Conversation_GotNewMessage;
            this._conversation.GotNewUserMessage -= Conversation_GotNewMessage;
        }

        private void Conversation_Changed(object sender, EventArgs e)
        {
            Task.RunOnControlThread(this, () =>
            {
                this.Text = _conversation.ClientName;
                this.Refresh();
            });
        }

        private void Conversation_GotNewMessage(object sender, NewMessageEventArgs e)
        {
            Conversation_Changed(sender, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int countWidth = 0;
            if (UnReadCount > 0)
            {
                string count = UnReadCount.ToString();
                SizeF size = e.Graphics.MeasureString(count, _textFont);
                countWidth = Math.Max(18, (int)size.Width + 6);
                Rectangle r = new Rectangle(Width - 20 - countWidth, (Height - 18) / 2, countWidth, 18);
                using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml("#e24405")))
                {
                    e.Graphics.FillEllipse(brush, r);
                }
                TextRenderer.DrawText(e.Graphics, count, _textFont, r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            Rectangle textRect = new Rectangle(8, 0, Width - 8 - 20 - countWidth - 4, Height);
            TextRenderer.DrawText(e.Graphics, this.Text, _textFont, textRect, _textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            using (Pen pen = new Pen(ColorTranslator.FromHtml("#f1f1f1"), 1))
            {
                e.Graphics.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
            }
        }
    }
}
