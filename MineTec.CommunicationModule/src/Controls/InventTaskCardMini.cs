/*
 * One invitation task of a visitor in InventTaskViewForClient: the call time and status on a head
 * strip with the open button, and the remark below. Btn_Open sits on the head strip, so its
 * grandparent is the card. Its own click handler, attached first, flips IsOpen; the view then
 * reads IsOpen to show or hide the task's detail view under the card. Updata shows an edited task.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule.Controls
{
    /// <summary>
    /// Fixed at 248x56: a 28-pixel head strip on top, with the remark filling the 28 pixels below
    /// it.
    /// </summary>
    public class InventTaskCardMini : UserControl
    {
        private bool _isOpen;
        private Panel Pan_Head;
        private Label Lab_CallTime;
        private Label Lab_State;
        private Label Lab_Remark;

        /// <summary>
        /// 展开/收起按钮
        /// </summary>
        public Label Btn_Open;

        /// <summary>
        /// 邀请任务
        /// </summary>
        public AutoInviteGuestTaskInFo TaskInfo { get; private set; }

        /// <summary>
        /// 访客最后一次会话的时间
        /// </summary>
        public DateTime LastTime { get; private set; }

        public InventTaskCardMini(AutoInviteGuestTaskInFo task, DateTime lastTime)
        {
            // LastTime is only stored here. The card itself never reads it.
            this.LastTime = lastTime;
            this.Pan_Head = new Panel();
            this.Lab_CallTime = new Label();
            this.Lab_State = new Label();
            this.Btn_Open = new Label();
            this.Lab_Remark = new Label();

            // The head is docked Top and the remark Fill. WinForms docks the last-added control
            // first, so the head is added after the remark (see below) to claim the top before the
            // remark fills the rest.
            this.Pan_Head.Dock = DockStyle.Top;
            this.Pan_Head.Size = new Size(248, 28);
            this.Pan_Head.BackColor = ColorTranslator.FromHtml("#e0eafa");

            this.Lab_CallTime.AutoSize = true;
            this.Lab_CallTime.Font = new Font("微软雅黑", 9F);
            this.Lab_CallTime.ForeColor = ColorTranslator.FromHtml("#333333");
            this.Lab_CallTime.Location = new Point(6, 6);

            this.Lab_State.AutoSize = true;
            this.Lab_State.Font = new Font("微软雅黑", 9F);
            this.Lab_State.ForeColor = ColorTranslator.FromHtml("#839daa");
            this.Lab_State.Location = new Point(130, 6);

            // Btn_Open is anchored to the right and placed at 208 with width 40, so its right edge
            // sits on the head's 248-pixel edge. It stays there if the card is widened.
            this.Btn_Open.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_Open.Cursor = Cursors.Hand;
            this.Btn_Open.Font = new Font("微软雅黑", 9F);
            this.Btn_Open.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            this.Btn_Open.Size = new Size(40, 28);
            this.Btn_Open.Location = new Point(208, 0);
            this.Btn_Open.TextAlign = ContentAlignment.MiddleCenter;

            // Long remarks end in an ellipsis instead of wrapping past the 28 pixels left under
            // the head.
            this.Lab_Remark.AutoEllipsis = true;
            this.Lab_Remark.Dock = DockStyle.Fill;
            this.Lab_Remark.Font = new Font("微软雅黑", 9F);
            this.Lab_Remark.ForeColor = ColorTranslator.FromHtml("#666666");
            this.Lab_Remark.Padding = new Padding(3, 4, 3, 0);

            this.Pan_Head.Controls.Add(this.Lab_CallTime);
            this.Pan_Head.Controls.Add(this.Lab_State);
            this.Pan_Head.Controls.Add(this.Btn_Open);
            // The remark must be added before Pan_Head for the docking order described at the Dock
            // setting.
            this.Controls.Add(this.Lab_Remark);
            this.Controls.Add(this.Pan_Head);
            this.BackColor = Color.White;
            this.Size = new Size(248, 56);

            // This handler is attached in the constructor, before any outside code can subscribe,
            // so IsOpen has already flipped by the time a later Click handler reads it.
            this.Btn_Open.Click += Btn_Open_Click;
            // Setting IsOpen also sets the button text, so the card starts collapsed and shows
            // "详情".
            this.IsOpen = false;
            this.Updata(task);
        }

        /// <summary>
        /// 是否展开详情
        /// </summary>
        public bool IsOpen
        {
            get { return _isOpen; }
            set
            {
                // The field and the button text change together, so the label always reflects the
                // state, even when the state is set from outside.
                _isOpen = value;
                this.Btn_Open.Text = _isOpen ? "收起" : "详情";
            }
        }

        /// <summary>
        /// 显示修改后的任务
        /// </summary>
        public void Updata(AutoInviteGuestTaskInFo task)
        {
            this.TaskInfo = task;
            // The call time is shown to the minute on a 24-hour clock.
            this.Lab_CallTime.Text = task.CallTime.ToString("yyyy-MM-dd HH:mm");
            this.Lab_Remark.Text = task.Remark;
            // A status outside these six cases leaves Lab_State showing whatever text it had
            // before.
            switch (task.Status)
            {
                case AutoInviteGuestStatusOption.Wait:
                    this.Lab_State.Text = "等待";
                    break;
                case AutoInviteGuestStatusOption.Sending:
                    this.Lab_State.Text = "发送中";
                    break;
                case AutoInviteGuestStatusOption.Ok:
                    this.Lab_State.Text = "完成";
                    break;
                case AutoInviteGuestStatusOption.Lose:
                    this.Lab_State.Text = "失败";
                    break;
                case AutoInviteGuestStatusOption.Cancel:
                    this.Lab_State.Text = "取消";
                    break;
                case AutoInviteGuestStatusOption.Expire:
                    this.Lab_State.Text = "过期";
                    break;
            }
        }

        private void Btn_Open_Click(object sender, EventArgs e)
        {
            this.IsOpen = !this.IsOpen;
        }
    }
}
