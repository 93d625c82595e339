/*
 * Shows one scheduled guest invitation as a row and reports user actions upward through two
 * events. The constructor copies the guest name, remark and call time into labels and resolves the
 * creating agent's name from ShellBllGlobal.AllUserList. It also uses the task status to set the
 * status text and decide whether sending stays possible. Clicking the row selects it and raises
 * CardSelected. The send and delete buttons raise CardAction with TaskAction.Do or
 * TaskAction.Delete and leave the actual work to the subscriber. Hover repaints the background
 * only while the row is unselected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using System.Media;

namespace MineTec.CommunicationModule.Controls
{
    public partial class InventTaskCard : UserControl
    {
        /// <summary>
        /// Backs IsSelected. The hover handlers check it so a selected row keeps its highlight.
        /// </summary>
        private bool isSelected = false;
        /// <summary>
        /// Background restored on deselect and on mouse leave. It is set through DefaultBackColor.
        /// </summary>
        private Color _defaultBackColor;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;

                // Selecting recolors every direct child, buttons included, to white on the #16b0fd
                // fill. Deselecting sets them all to #333 rather than back to each control's
                // designer color.
                if (value)
                {
                    this.BackColor = ColorTranslator.FromHtml("#16b0fd");
                    foreach (Control item in Controls)
                    {
                        item.ForeColor = Color.White;
                    }
                }
                else
                {
                    this.BackColor = _defaultBackColor;
                    foreach (Control item in Controls)
                    {
                        item.ForeColor = ColorTranslator.FromHtml("#333");
                    }
                }
            }
        }

        /// <summary>
        /// Raised with null arguments after a row click has selected this card.
        /// </summary>
        public event EventHandler CardSelected;
        /// <summary>
        /// Carries the requested operation in CardEventArgs.Action. The card never changes the task
        /// itself.
        /// </summary>
        public event EventHandler<CardEventArgs> CardAction;

        private ToolTip _tooltip = new ToolTip();

        /// <summary>
        /// 默认背景色
        /// </summary>
        public Color DefaultBackColor
        {
            // Applies at once as well as becoming the rest color, so the constructor's assignment
            // paints the card immediately.
            get { return _defaultBackColor; }
            set
            {
                _defaultBackColor = value;
                BackColor = _defaultBackColor;
            }
        }

        /// <summary>
        /// Task shown by this card. CardSelected and CardAction handlers can reach it through the
        /// sender.
        /// </summary>
        public AutoInviteGuestTaskInFo Model;
        public InventTaskCard(AutoInviteGuestTaskInFo model,bool canEdit)
        {
            Model = model;

            InitializeComponent();
            // Delete availability comes from the caller. Send availability is decided by the
            // status switch below.
            Btn_Del.Enabled = canEdit;
            Btn_Send.Click += Btn_Send_Click;
            Btn_Del.Click += Btn_Del_Click;
            DefaultBackColor = ColorTranslator.FromHtml("#f7f7f7");
            // Btn_Send, Btn_Del and Lab_InventUser are not hooked, so clicking them does not
            // select the row.
            Click += Voice_Click;
            Lab_Inventer.Click += Voice_Click;
            Lab_Remark.Click += Voice_Click;
            Lab_State.Click += Voice_Click;
            Lab_CallTime.Click += Voice_Click;

            MouseHover += InventTaskCard_MouseHover;
            Lab_CallTime.MouseHover += InventTaskCard_MouseHover;
            Lab_Inventer.MouseHover += InventTaskCard_MouseHover;
            Lab_Remark.MouseHover += InventTaskCard_MouseHover;
            Lab_State.MouseHover += InventTaskCard_MouseHover;
            MouseLeave += InventTaskCard_MouseLeave;
            Lab_CallTime.MouseLeave += InventTaskCard_MouseLeave;
            Lab_Inventer.MouseLeave += InventTaskCard_MouseLeave;
            Lab_Remark.MouseLeave += InventTaskCard_MouseLeave;
            Lab_State.MouseLeave += InventTaskCard_MouseLeave;

            this.Lab_Inventer.Text = model.GuestName;
            // A creator no longer in AllUserList shows "-".
            UserInFo creator = ShellBLL.ShellBllGlobal.AllUserList.Find(n => n.UserID == model.CreateUserID);
            this.Lab_InventUser.Text = creator != null ? creator.UserName : "-";
            this.Lab_Remark.Text = model.Remark;
            // Shows 24-hour time to the minute, with seconds dropped.
            this.Lab_CallTime.Text = model.CallTime.ToString("yyyy-MM-dd HH:mm");

            _tooltip.SetToolTip(this.Btn_Send, "现在邀约");
            _tooltip.SetToolTip(Btn_Del, "删除邀约");
            Disposed += (s, e) => _tooltip.Dispose();

            // Only Waiting leaves Btn_Send's Enabled untouched; every other listed status disables
            // it. A status not listed here keeps Lab_State's designer text.
            switch (model.Status)
            {
                case AutoInviteGuestStatusOption.Lose:
                    this.Lab_State.Text = "失败";
                    this.Btn_Send.Enabled = false;
                    break;
                case AutoInviteGuestStatusOption.Sending:
                    this.Lab_State.Text = "发送中";
                    this.Btn_Send.Enabled = false;
                    break;
                case AutoInviteGuestStatusOption.Ok:
                    this.Lab_State.Text = "完成";
                    this.Btn_Send.Enabled = false;
                    break;
                case AutoInviteGuestStatusOption.Wait:
                    this.Lab_State.Text = "等待";
                    break;
                case AutoInviteGuestStatusOption.Cancel:
                    this.Lab_State.Text = "取消";
                    this.Btn_Send.Enabled = false;
                    break;
                case AutoInviteGuestStatusOption.Expire:
                    this.Lab_State.Text = "过期";
                    this.Btn_Send.Enabled = false;
                    break;
            }

            ShellBllGlobal.IsAdmin();
        }

        private void InventTaskCard_MouseLeave(object sender, EventArgs e)
        {
            if (!isSelected)
            {
                this.BackColor = _defaultBackColor;
            }
        }

        private void InventTaskCard_MouseHover(object sender, EventArgs e)
        {
            if (!isSelected)
            {
                this.BackColor = ColorTranslator.FromHtml("#f1f1f1");
            }
        }

        /// <summary>
        /// Only ever selects. Nothing in this card clears the selection, so deselection has to come
        /// from outside through IsSelected.
        /// </summary>
        private void Voice_Click(object sender, EventArgs e)
        {
            IsSelected = true;
            if (CardSelected != null)
            {
                CardSelected(this, null);
            }
        }

        #region 控件事件

        private void Btn_Del_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void Btn_Send_Click(object sender, EventArgs e)
        {
            Play();
        }

        #endregion

        /// <summary>
        /// 设置发送按钮状态
        /// </summary>
        public void SetSendEnable(bool isenable)
        {
            // Lets the owner override the enabled state the constructor chose from the status.
            Btn_Send.Enabled = isenable;
        }

        #region 操作任务

        private void Play()
        {
            // The event is raised only when a handler is attached.
            if (CardAction != null)
            {
                CardEventArgs args = new CardEventArgs();
                args.Action = TaskAction.Do;
                CardAction(this, args);
            }
        }

        private void Delete()
        {
            // Asks the subscriber to delete the task. The card stays in place until its owner
            // removes it.
            CardEventArgs e = new CardEventArgs();
            e.Action = TaskAction.Delete;
            CardAction(this, e);
        }
        #endregion
    }

    /// <summary>
    /// 卡片事件参数
    /// </summary>
    public class CardEventArgs : EventArgs
    {
        /// <summary>
        /// 操作
        /// </summary>
        public TaskAction Action { get; set; }
    }
}
