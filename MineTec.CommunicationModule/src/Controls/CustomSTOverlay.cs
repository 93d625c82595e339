/*
 * The dialog MonitorFilterForm opens when its session-type combo is set to "自定义": the agent
 * enters the visitor and agent message counts (-1 for no limit) and whether a phone number was
 * left. OK writes them into the custom SessionTypeConfig, which the filter then reads; Cancel
 * leaves it as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule.Controls
{
    /// <summary>
    /// Edits one custom session type in place: each limit gets a box from -1 to 10000, and only the
    /// OK path writes anything back to _config.
    /// </summary>
    public class CustomSTOverlay : Form
    {
        private SessionTypeConfig _config;
        private NumericUpDown Num_MinReceive;
        private NumericUpDown Num_MaxReceive;
        private NumericUpDown Num_MinSend;
        private NumericUpDown Num_MaxSend;
        private CheckBox Chb_IsPhone;
        private Button Btn_OK;
        private Button Btn_Cancel;

        public CustomSTOverlay(SessionTypeConfig config)
        {
            _config = config;
            this.Font = new Font("微软雅黑", 9F);
            this.Text = "自定义会话类型";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = Color.White;
            this.ClientSize = new Size(330, 180);

            // Each box starts from the config's current value. The order of the limits is fixed:
            // receive goes on the top row and send on the second, with the minimum on the left and
            // the maximum on the right.
            this.Num_MinReceive = createNumber(config.MinReceiveMessageCount, new Point(110, 15));
            this.Num_MaxReceive = createNumber(config.MaxReceiveMessageCount, new Point(220, 15));
            this.Num_MinSend = createNumber(config.MinSendMessageCount, new Point(110, 50));
            this.Num_MaxSend = createNumber(config.MaxSendMessageCount, new Point(220, 50));
            this.Controls.Add(new Label { Text = "访客消息数", AutoSize = true, Location = new Point(15, 18) });
            this.Controls.Add(new Label { Text = "到", AutoSize = true, Location = new Point(196, 18) });
            this.Controls.Add(new Label { Text = "客服消息数", AutoSize = true, Location = new Point(15, 53) });
            this.Controls.Add(new Label { Text = "到", AutoSize = true, Location = new Point(196, 53) });
            this.Controls.Add(new Label { Text = "*选择-1时为不限制", AutoSize = true, ForeColor = ColorTranslator.FromHtml("#388DEF"), Location = new Point(15, 115) });

            this.Chb_IsPhone = new CheckBox { Text = "已留电话", AutoSize = true, Checked = config.IsPhone, Location = new Point(15, 85) };
            this.Btn_OK = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(150, 140), Size = new Size(75, 28) };
            this.Btn_Cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(235, 140), Size = new Size(75, 28) };
            this.Controls.Add(this.Chb_IsPhone);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Btn_Cancel);
            this.AcceptButton = this.Btn_OK;
            this.CancelButton = this.Btn_Cancel;

            // OK already carries DialogResult.OK, so this handler only copies the values. Cancel
            // has no handler, so closing with it leaves _config untouched.
            this.Btn_OK.Click += Btn_OK_Click;
        }

        /// <summary>
        /// Minimum is set before Value, and the value is clamped into -1..10000 first, because
        /// NumericUpDown rejects a Value outside its range. For example, a stored 20000 shows as
        /// 10000 and a stored -5 shows as -1.
        /// </summary>
        private NumericUpDown createNumber(int value, Point location)
        {
            NumericUpDown num = new NumericUpDown();
            num.Minimum = -1;
            num.Maximum = 10000;
            num.Value = Math.Max(-1, Math.Min(10000, value));
            num.Location = location;
            num.Size = new Size(75, 23);
            this.Controls.Add(num);
            return num;
        }

        /// <summary>
        /// Before the copy, the handler raises any maximum that is below its minimum. For example,
        /// min 5 and max 3 becomes max 5. A maximum of -1 means no limit and is left as it is, so
        /// min 5 and max -1 stays unlimited.
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // 上限不小于下限（-1为不限制）
            if (Num_MaxReceive.Value >= 0 && Num_MaxReceive.Value < Num_MinReceive.Value)
            {
                Num_MaxReceive.Value = Num_MinReceive.Value;
            }
            if (Num_MaxSend.Value >= 0 && Num_MaxSend.Value < Num_MinSend.Value)
            {
                Num_MaxSend.Value = Num_MinSend.Value;
            }
            // The casts are exact because the boxes hold whole numbers between -1 and 10000.
            _config.MinReceiveMessageCount = (int)Num_MinReceive.Value;
            _config.MaxReceiveMessageCount = (int)Num_MaxReceive.Value;
            _config.MinSendMessageCount = (int)Num_MinSend.Value;
            _config.MaxSendMessageCount = (int)Num_MaxSend.Value;
            _config.IsPhone = Chb_IsPhone.Checked;
        }
    }
}
