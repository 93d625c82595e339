/*
 * Shows a one-line notice strip over the bottom edge of a browser control, built from a chat
 * message's sender and type. Show places the strip in the browser's parent, removes any earlier
 * strips and starts a 200 ms timer. The strip goes away by itself through Kill, either when the
 * timer finds the browser scrolled to the bottom or when it is clicked. A click also scrolls the
 * browser down. The browser must already have a parent before Show is called.
 */
using Minetec.BaseUI.BaseControl;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public class FootMsgBlock : UserControl
    {
        private DZWebBrowser _browser;
        private IContainer components;
        private DZLable _Lab;
        private Timer timer = new System.Windows.Forms.Timer();

        public FootMsgBlock(DZWebBrowser browser)
        {
            InitializeComponent();
            _browser = browser;
        }

        public void Show(WeiXinHistoryMessageInFo msg)
        {
            _Lab.Text = GetDisplayText(msg);

            // The strip sits one pixel in from each side and one pixel above the browser's bottom
            // edge. For example, a browser with Top 10 and Height 400 and a strip of Height 30
            // gives 10 + 400 - 30 - 1 = 379. The bottom anchor keeps it there when the parent
            // resizes.
            this.Width = _browser.Width - 2;
            this.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.Left = 1;
            this.Top = _browser.Top + _browser.Height - this.Height - 1;

            // Removing older strips first means only the newest message's strip is ever shown in
            // the parent.
            ClearOldOnes(_browser.Parent.Controls);
            _browser.Parent.Controls.Add(this);
            this.BringToFront();
            _Lab.Click += new EventHandler(_Lab_Click);
            this.Click += new EventHandler(_Lab_Click);

            // Polling lets the strip disappear once the user scrolls down manually, without having
            // to click it.
            timer.Interval = 200;
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (_browser.IsScrollBottom())
            {
                Kill();
            }
        }

        /// <summary>
        /// Both the label and the strip itself are wired here, so a click anywhere on the strip
        /// dismisses it and jumps to the newest message.
        /// </summary>
        private void _Lab_Click(object sender, EventArgs e)
        {
            Kill();
            _browser.ScrollToBottom();
        }

        private void ClearOldOnes(Control.ControlCollection controls)
        {
            // Targets are gathered into a separate list first, because removing from the
            // ControlCollection inside its own foreach would change the collection being
            // enumerated.
            List<Control> willRemove = new List<Control>();
            foreach (Control c in controls)
            {
                if (c is FootMsgBlock)
                    willRemove.Add(c);
            }
            foreach (Control r in willRemove)
            {
                controls.Remove(r);
                FootMsgBlock old = (FootMsgBlock)r;
                if (old.timer != null)
                {
                    old.timer.Stop();
                    old.timer = null;
                }
                old.Dispose();
            }
        }

        private void Kill()
        {
            // The strip is detached and the timer stopped before Dispose, so no further ticks
            // reach a disposed control.
            _browser.Parent.Controls.Remove(this);
            timer.Stop();
            timer = null;
            Dispose();
        }


        /// <summary>
        /// Sent messages are prefixed with the agent's UserName and a staff tag, and all others
        /// with the SessionID and a visitor tag. Text messages then append their Content verbatim,
        /// and each other listed type appends a fixed phrase. An unlisted type appends nothing, so
        /// the line ends after the colon.
        /// </summary>
        private string GetDisplayText(WeiXinHistoryMessageInFo msg)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("  ");
            if (msg.ActionType == ActionTypeOption.SendMessage)
            {
                sb.Append(msg.UserName);
                sb.Append("(客服)：");
            }
            else
            {
                sb.Append(msg.SessionID);
                sb.Append("(访客)：");
            }

            switch (msg.MsgType)
            {
                case MsgTypeOption.text:
                    sb.Append(msg.Content);
                    break;
                case MsgTypeOption.image:
                    sb.Append("发送了一张图片");
                    break;
                case MsgTypeOption.voice:
                    sb.Append("发送了一段语音");
                    break;
                case MsgTypeOption.video:
                    sb.Append("发送了一段视频");
                    break;
                case MsgTypeOption.location:
                    sb.Append("发送了一个地理位置");
                    break;
                case MsgTypeOption.link:
                    sb.Append("发送了一个链接");
                    break;
                case MsgTypeOption.news:
                    sb.Append("发送了一个图文");
                    break;
                case MsgTypeOption.music:
                    sb.Append("发送了一个音乐");
                    break;
                case MsgTypeOption.thumb:
                    sb.Append("发送了一个缩略图");
                    break;
                case MsgTypeOption.shortvideo:
                    sb.Append("发送了一个小视频");
                    break;
                case MsgTypeOption.wxcard:
                    sb.Append("发送了一个微信卡卷");
                    break;
                case MsgTypeOption.RedPacket:
                    sb.Append("发送了一个红包");
                    break;
                case MsgTypeOption.transfer_customer_service:
                    sb.Append("发送了一个微信红包");
                    break;
                default:
                    break;
            }

            return sb.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._Lab = new DZLable();
            this.SuspendLayout();
            // 
            // _Lab
            // 
            this._Lab.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this._Lab.AutoEllipsis = true;
            this._Lab.BackColor = Color.Transparent;
            this._Lab.Font = new Font("微软雅黑", 9F);
            this._Lab.ForeColor = Color.FromArgb(102, 102, 102);
            this._Lab.IsRight = false;
            this._Lab.Location = new Point(4, 6);
            this._Lab.Name = "_Lab";
            this._Lab.Size = new Size(200, 17);
            this._Lab.TabIndex = 0;
            this._Lab.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FootMsgBlock
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(233, 234, 253);
            this.Controls.Add(this._Lab);
            this.Name = "FootMsgBlock";
            this.Size = new Size(200, 30);
            this.ResumeLayout(false);
        }
    }
}
