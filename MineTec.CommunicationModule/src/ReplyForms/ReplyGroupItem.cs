/*
 * Draws a clickable group header for canned replies: an arrow for the expanded or collapsed state,
 * followed by the group title. Each mouse click flips the state, raises ExpandChanged and
 * repaints, so a parent can show or hide the group's entries in its handler.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Text;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule.ReplyForms
{
    public class ReplyGroupItem : Control
    {
        private static Font textFont = new Font("微软雅黑", 9);
        private bool _isExpand;
        public event EventHandler ExpandChanged;
        public ShortcutReplyGroupInFo ReplyGroupInfo { get; private set; }
        public bool IsExpand
        {
            get
            {
                return _isExpand;
            }
            set
            {
                // Setting IsExpand neither repaints nor raises ExpandChanged, so callers that set
                // it must refresh the control themselves.
                _isExpand = value;
            }
        }
        public ReplyGroupItem(ShortcutReplyGroupInFo replyGroupInfo)
        {
            BackColor = Color.White;
            ReplyGroupInfo = replyGroupInfo;
            Paint += ReplyGroupItem_Paint;
        }

        private void ReplyGroupItem_Paint(object sender, PaintEventArgs e)
        {
            if (_isExpand)
            {
                e.Graphics.DrawImage(Properties.Resources.arrow_down, 10, 7);
            }
            else
            {
                e.Graphics.DrawImage(Properties.Resources.arrow_right, 10, 7);
            }
            using (Brush textBrush = new SolidBrush(ColorTranslator.FromHtml("#333333")))
            {
                e.Graphics.DrawString(ReplyGroupInfo.Title, textFont, textBrush, 25, 5);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The state flips before the event fires, so a handler that reads IsExpand already
            // sees the new value. The EventArgs are passed as null.
            _isExpand = !_isExpand;
            if (ExpandChanged != null)
            {
                ExpandChanged.Invoke(this, null);
            }
            Refresh();
        }
    }
}
