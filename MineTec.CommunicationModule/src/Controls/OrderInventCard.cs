/*
 * One booking-invitation template in the list of InventClientForm: a row with the template's
 * title and when it sends. A click selects the row and raises SelectedChanged, so the form loads
 * the template and clears the other rows through Selected, which does not raise the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule.Controls
{
    /// <summary>
    /// A 200x30 clickable row. The template title is drawn on the left and its send time on the
    /// right.
    /// </summary>
    public class OrderInventCard : Control
    {
        private bool _selected;
        private Font _textFont = new Font("微软雅黑", 9F);

        public event EventHandler SelectedChanged;

        public AutoInviteTemplateInfo Model { get; private set; }

        public OrderInventCard(AutoInviteTemplateInfo model)
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.Model = model;
            // Text holds the title only for OnPaint to draw. It is not re-read from Model
            // afterwards.
            this.Text = model.Title;
            this.Cursor = Cursors.Hand;
            this.BackColor = Color.White;
            this.Size = new Size(200, 30);
        }

        /// <summary>
        /// Setting Selected only recolours the row and raises no event, so a list can clear other
        /// rows without triggering itself again.
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                this.BackColor = _selected ? ColorTranslator.FromHtml("#e0eafa") : Color.White;
            }
        }

        /// <summary>
        /// Clicking always selects the row and raises SelectedChanged, even when the row was
        /// already selected.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.Selected = true;
            if (SelectedChanged != null)
            {
                SelectedChanged(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With IsAbsoluteTime, InviteTime is an hour of the next day ("次日9点"). Otherwise it is
            // a delay in hours ("9小时后").
            string time = Model.IsAbsoluteTime ? string.Format("次日{0}点", Model.InviteTime) : string.Format("{0}小时后", Model.InviteTime);
            Size timeSize = TextRenderer.MeasureText(time, _textFont);
            // The time is measured and pinned 8 pixels from the right. The title gets whatever
            // remains, minus an 8-pixel gap. For example, at width 200 with a 60-pixel time, the
            // time starts at 132 and the title spans 8 to 124.
            Rectangle timeRect = new Rectangle(Width - timeSize.Width - 8, 0, timeSize.Width, Height);
            // Math.Max keeps the title width at zero, not negative, when the time text is wider
            // than the row.
            Rectangle titleRect = new Rectangle(8, 0, Math.Max(0, timeRect.Left - 16), Height);
            TextRenderer.DrawText(e.Graphics, this.Text, _textFont, titleRect, ColorTranslator.FromHtml("#333333"), TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            TextRenderer.DrawText(e.Graphics, time, _textFont, timeRect, ColorTranslator.FromHtml("#839daa"), TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
