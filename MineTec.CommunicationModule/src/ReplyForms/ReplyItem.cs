/*
 * Paints one canned reply as a row with its title and, while the pointer is over it, two colored
 * buttons at the right edge for sending and copying. The buttons are not child controls: drawBtn
 * paints two 30-pixel columns, and the click handler tests the same columns by X position, then
 * raises OnSend or OnCopy with null arguments for the owner to act on. A double-click anywhere on
 * the row also raises OnSend.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule.ReplyForms
{
    public class ReplyItem : Control
    {
        private static Font textFont = new Font("微软雅黑", 9);
        private bool _isMouseOver;
        public event EventHandler OnSend;
        public event EventHandler OnCopy;
        public ShortcutReplyInFo ReplyInfo { get; private set; }
        public ReplyItem(ShortcutReplyInFo replyInfo)
        {
            // Double buffering keeps the row from flickering when hover repaints it with and
            // without the buttons.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
            ReplyInfo = replyInfo;
            Paint += ReplyItem_Paint;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (this.OnSend != null)
            {
                OnSend(this, null);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (isInButtonZone_Send(e.X, e.Y))
            {
                if (this.OnSend != null)
                {
                    OnSend(this, null);
                }
            }
            else if (isInButtonZone_Copy(e.X, e.Y))
            {
                if (this.OnCopy != null)
                {
                    OnCopy(this, null);
                }
            }
        }

        private bool isInButtonZone_Send(int x, int y)
        {
            // Both bounds are exclusive. With a Width of 300, the send zone is X 241 to 269 and
            // the copy zone is X 271 to 299, so X 270 falls in neither and the click does nothing.
            // Y is not checked.
            if (x > this.Width - 60 && x < this.Width - 30)
            {
                return true;
            }
            return false;
        }

        private bool isInButtonZone_Copy(int x, int y)
        {
            if (x > this.Width - 30 && x < this.Width)
            {
                return true;
            }
            return false;
        }

        protected override void OnMouseHover(EventArgs e)
        {
            this.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            _isMouseOver = true;
            Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Changing BackColor invalidates the control, so the next paint runs with _isMouseOver
            // false and the buttons disappear without an explicit Refresh.
            this.BackColor = Color.White;
            _isMouseOver = false;
        }

        private void ReplyItem_Paint(object sender, PaintEventArgs e)
        {
            using (Brush textBrush = new SolidBrush(ColorTranslator.FromHtml("#666666")))
            {
                e.Graphics.DrawString(ReplyInfo.Title, textFont, textBrush, 30, 7);
            }
            if (_isMouseOver)
            {
                drawBtn(e.Graphics);
            }
        }

        private void drawBtn(Graphics graphics)
        {
            using (Brush btnBackgroud = new SolidBrush(ColorTranslator.FromHtml("#60d051")))
            {
                // Each button column spans the full height and matches its hit zone exactly.
                graphics.FillRectangle(btnBackgroud, new Rectangle(this.Width - 60, 0, 30, this.Height));
                graphics.DrawString("发送", textFont, Brushes.White, this.Width - 59, 7);
            }
            using (Brush btnBackgroud = new SolidBrush(ColorTranslator.FromHtml("#1ca3fd")))
            {
                graphics.FillRectangle(btnBackgroud, new Rectangle(this.Width - 30, 0, 30, this.Height));
                graphics.DrawString("复制", textFont, Brushes.White, this.Width - 29, 7);
            }
        }
    }
}
