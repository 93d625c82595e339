/*
 * The cover that ChatPanel lays over itself until a conversation is opened: a plain background
 * with a centred hint to pick a contact from the list.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public class FishTipView : Control
    {
        private Font _textFont = new Font("微软雅黑", 12F);
        private Color _textColor = ColorTranslator.FromHtml("#839daa");

        public FishTipView()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.Text = "请从左侧选择一位联系人开始会话";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, this.Text, _textFont, this.ClientRectangle, _textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
