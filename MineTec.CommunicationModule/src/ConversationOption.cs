/*
 * Shows a borderless pop-up menu of actions for one chat conversation and reports the chosen
 * action to its owner through the OnConversationOption event. The owner must call SetBind with the
 * conversation before showing the menu, because every click handler except the appointment one
 * queries that conversation. SetBind only tints each button white or grey from the Can… checks. A
 * click on a grey button still reaches its handler, which checks again and shows the refusal
 * message instead of raising the event. The menu hides when it loses focus, so one instance can be
 * bound and shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DZUI = Minetec.BaseUI;
using DZControl = Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule
{
    public class ConversationOption : Form
    {
        /// <summary>
        /// Raised once per accepted click, and only when someone is subscribed. OptionType says
        /// which action was chosen.
        /// </summary>
        public event EventHandler<ConversationOptionEventArgs> OnConversationOption;

        /// <summary>
        /// White marks an action that is currently allowed. Grey marks one that is not.
        /// </summary>
        private Color WhiteColor = Color.White;
        private Color GrayColor = ColorTranslator.FromHtml("#e1e1e1");

        private Conversation _conversation = null;

        /// <summary>
        /// Stored because appointment availability comes from the caller, not from the
        /// conversation.
        /// </summary>
        private Boolean _canOrderInvent;

        private IContainer components = null;
        private DZControl.DZButton Btn_OrderInvent;
        private DZControl.DZButton Btn_Transfer;
        private DZControl.DZButton Btn_Close;
        private DZControl.DZButton Btn_Back;
        private DZControl.DZButton Btn_Team;

        public ConversationOption()
        {
            InitializeComponent();

            Btn_Back.Click += new EventHandler(Btn_Back_Click);
            Btn_Close.Click += new EventHandler(Btn_Close_Click);
            Btn_OrderInvent.Click += new EventHandler(Btn_OrderInvent_Click);
            Btn_Transfer.Click += new EventHandler(Btn_Transfer_Click);

            this.Deactivate += new EventHandler(ConversationOption_Deactivate);

            Btn_Team.Click += new EventHandler(Btn_Team_Click);
        }

        /// <summary>
        /// Recolours the buttons from the current state. It must be called again whenever the
        /// conversation changes, since the colours are not updated by themselves.
        /// </summary>
        public void SetBind(Conversation conversation,Boolean canOrderInvent)
        {
            this._canOrderInvent = canOrderInvent;       
            this._conversation = conversation;

            // The checks need a ref string, but SetBind ignores any message they write. The colour
            // is the only result used here.
            String returnMessage=String.Empty;

            Btn_Back.BackColor = _conversation.CanSendBack(out returnMessage) ? WhiteColor : GrayColor; 
            Btn_Close.BackColor = _conversation.CanClose(out returnMessage) ? WhiteColor : GrayColor;
            Btn_Transfer.BackColor = _conversation.CanTransfer(out returnMessage) ? WhiteColor : GrayColor;
            Btn_OrderInvent.BackColor = _canOrderInvent? WhiteColor : GrayColor;

            String resultMessage = String.Empty;

            Btn_Team.BackColor = _conversation.CanTeamWork(out resultMessage) ? WhiteColor : GrayColor;
        }

        /// <summary>
        /// Picks the collaboration caption that Btn_Team_Click later switches on. An empty
        /// UserIDList gives the start caption. Otherwise the client's LastUserID is compared with
        /// the signed-in user. A match gives the dissolve caption and any other user gets the quit
        /// caption.
        /// </summary>
        private void setTeamWorkBtnState()
        {
            if (String.IsNullOrEmpty(this._conversation.UserIDList))
            {
                Btn_Team.Text = "协作";
            }
            else
            {
                String hostUserID = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(this._conversation.ClientID, this._conversation.AppID,false).LastUserID;

                if (hostUserID == ShellBllGlobal.User.UserID)
                {
                    Btn_Team.Text = "解散协作";
                }
                else
                {
                    Btn_Team.Text = "退出协作";
                }
            }
        }

        /// <summary>
        /// Hides rather than closes, so the form is not disposed and the owner can show it again.
        /// </summary>
        private void ConversationOption_Deactivate(object sender, EventArgs e)
        {
            this.Hide();              
        }

        private void Btn_Transfer_Click(object sender, EventArgs e)
        {
            // This default is passed by ref, so CanTransfer may overwrite it with its own reason.
            // Whatever the string holds after the call is what the user sees.
            String returnMessage = "您暂时无法转接此会话";

            if (!_conversation.CanTransfer(out returnMessage))
            {
                DZUI.BaseForm.DZMessageBox.Show(returnMessage, "", MessageBoxButtons.OK, false);
                return;
            }

            if (OnConversationOption != null)
            {
                OnConversationOption(this, new ConversationOptionEventArgs() { OptionType = ConversationOptionType.Transfer });
            }            
        }

        private void Btn_OrderInvent_Click(object sender, EventArgs e)
        {
            // Uses the flag stored by SetBind instead of asking the conversation.
            if (!_canOrderInvent)
            {
                DZUI.BaseForm.DZMessageBox.Show("您暂时无法进行预约邀请", "", MessageBoxButtons.OK,false);                 
                return;
            }

            if (OnConversationOption != null)
            {
                OnConversationOption(this, new ConversationOptionEventArgs() { OptionType = ConversationOptionType.OrderInvent });
            }
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            String returnMessage = "您暂时无法关闭此会话";

            if (!_conversation.CanClose(out returnMessage))
            {
                DZUI.BaseForm.DZMessageBox.Show(returnMessage, "", MessageBoxButtons.OK, false);
                return;
            }

            if (OnConversationOption != null)
            {
                OnConversationOption(this, new ConversationOptionEventArgs() { OptionType = ConversationOptionType.Close });
            }
        }

        private void Btn_Back_Click(object sender, EventArgs e)
        {
            String returnMessage = "您暂时无法退回此会话";

            if (!_conversation.CanSendBack(out returnMessage))
            {
                DZUI.BaseForm.DZMessageBox.Show(returnMessage, "", MessageBoxButtons.OK, false);
                return;
            }

            if (OnConversationOption != null)
            {
                OnConversationOption(this, new ConversationOptionEventArgs() { OptionType = ConversationOptionType.SendBack });
            }
        }

        /// <summary>
        /// The action is chosen by the button's current caption, so a caption that matches none of
        /// the cases raises nothing. Only starting a collaboration is checked first. Dissolving and
        /// quitting are reported without a check.
        /// </summary>
        private void Btn_Team_Click(object sender, EventArgs e)
        {
            switch (Btn_Team.Text)
            {
                case "协作":
                    {
                        String resultMessage = "您暂时无法发起协作";

                        if (!_conversation.CanTeamWork(out resultMessage))
                        {
                            DZUI.BaseForm.DZMessageBox.Show(resultMessage, "", MessageBoxButtons.OK, false);
                            return;
                        }

                        if (OnConversationOption != null)
                        {
                            OnConversationOption(this, new ConversationOptionEventArgs() { OptionType = ConversationOptionType.TeamWork });
                        }

                        break;
                    }

                case "解散协作": 
                    {
                        if (OnConversationOption != null)
                        {
                            OnConversationOption(this, new ConversationOptionEventArgs() { OptionType = ConversationOptionType.BreakTeamWork });
                        }

                        break;
                    }
                case "退出协作":
                    {
                        if (OnConversationOption != null)
                        {
                            OnConversationOption(this, new ConversationOptionEventArgs() { OptionType = ConversationOptionType.QuitTeamWork });
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Standard designer dispose: frees the component container when present, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five buttons are 80×23 and stacked at y 0, 24, 48, 72 and 97: transfer, close, send
        /// back, appointment, then collaboration. The collaboration button starts hidden. Images
        /// come from the form's resource file, looked up by button name.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConversationOption));
            this.Btn_OrderInvent = new DZControl.DZButton();
            this.Btn_Transfer = new DZControl.DZButton();
            this.Btn_Close = new DZControl.DZButton();
            this.Btn_Back = new DZControl.DZButton();
            this.Btn_Team = new DZControl.DZButton();
            this.SuspendLayout();
            // 
            // Btn_OrderInvent
            // 
            this.Btn_OrderInvent.BackColor = Color.White;
            this.Btn_OrderInvent.FlatAppearance.BorderSize = 0;
            this.Btn_OrderInvent.FlatStyle = FlatStyle.Flat;
            this.Btn_OrderInvent.Font = new Font("微软雅黑", 9F);
            this.Btn_OrderInvent.Image = ((Image)(resources.GetObject("Btn_OrderInvent.Image")));
            this.Btn_OrderInvent.ImageAlign = ContentAlignment.MiddleLeft;
            this.Btn_OrderInvent.IsSelected = false;
            this.Btn_OrderInvent.Location = new Point(0, 72);
            this.Btn_OrderInvent.MouseHoverBackground = null;
            this.Btn_OrderInvent.MousePressedBackground = null;
            this.Btn_OrderInvent.Name = "Btn_OrderInvent";
            this.Btn_OrderInvent.Size = new Size(80, 23);
            this.Btn_OrderInvent.TabIndex = 3;
            this.Btn_OrderInvent.TabStop = false;
            this.Btn_OrderInvent.Text = "预约";
            this.Btn_OrderInvent.UseVisualStyleBackColor = false;
            // 
            // Btn_Transfer
            // 
            this.Btn_Transfer.BackColor = Color.White;
            this.Btn_Transfer.FlatAppearance.BorderSize = 0;
            this.Btn_Transfer.FlatStyle = FlatStyle.Flat;
            this.Btn_Transfer.Font = new Font("微软雅黑", 9F);
            this.Btn_Transfer.Image = ((Image)(resources.GetObject("Btn_Transfer.Image")));
            this.Btn_Transfer.ImageAlign = ContentAlignment.MiddleLeft;
            this.Btn_Transfer.IsSelected = false;
            this.Btn_Transfer.Location = new Point(0, 0);
            this.Btn_Transfer.MouseHoverBackground = null;
            this.Btn_Transfer.MousePressedBackground = null;
            this.Btn_Transfer.Name = "Btn_Transfer";
            this.Btn_Transfer.Size = new Size(80, 23);
            this.Btn_Transfer.TabIndex = 0;
            this.Btn_Transfer.TabStop = false;
            this.Btn_Transfer.Text = "转接";
            this.Btn_Transfer.UseVisualStyleBackColor = false;
            // 
            // Btn_Close
            // 
            this.Btn_Close.BackColor = Color.White;
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.FlatStyle = FlatStyle.Flat;
            this.Btn_Close.Font = new Font("微软雅黑", 9F);
            this.Btn_Close.Image = ((Image)(resources.GetObject("Btn_Close.Image")));
            this.Btn_Close.ImageAlign = ContentAlignment.MiddleLeft;
            this.Btn_Close.IsSelected = false;
            this.Btn_Close.Location = new Point(0, 24);
            this.Btn_Close.MouseHoverBackground = null;
            this.Btn_Close.MousePressedBackground = null;
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new Size(80, 23);
            this.Btn_Close.TabIndex = 4;
            this.Btn_Close.TabStop = false;
            this.Btn_Close.Text = "关闭";
            this.Btn_Close.UseVisualStyleBackColor = false;
            // 
            // Btn_Back
            // 
            this.Btn_Back.BackColor = Color.White;
            this.Btn_Back.FlatAppearance.BorderSize = 0;
            this.Btn_Back.FlatStyle = FlatStyle.Flat;
            this.Btn_Back.Font = new Font("微软雅黑", 9F);
            this.Btn_Back.Image = ((Image)(resources.GetObject("Btn_Back.Image")));
            this.Btn_Back.ImageAlign = ContentAlignment.MiddleLeft;
            this.Btn_Back.IsSelected = false;
            this.Btn_Back.Location = new Point(0, 48);
            this.Btn_Back.MouseHoverBackground = null;
            this.Btn_Back.MousePressedBackground = null;
            this.Btn_Back.Name = "Btn_Back";
            this.Btn_Back.Size = new Size(80, 23);
            this.Btn_Back.TabIndex = 5;
            this.Btn_Back.TabStop = false;
            this.Btn_Back.Text = "退回";
            this.Btn_Back.UseVisualStyleBackColor = false;
            // 
            // Btn_Team
            // 
            this.Btn_Team.BackColor = Color.White;
            this.Btn_Team.FlatAppearance.BorderSize = 0;
            this.Btn_Team.FlatStyle = FlatStyle.Flat;
            this.Btn_Team.Font = new Font("微软雅黑", 9F);
            this.Btn_Team.Image = ((Image)(resources.GetObject("Btn_Team.Image")));
            this.Btn_Team.ImageAlign = ContentAlignment.MiddleLeft;
            this.Btn_Team.IsSelected = false;
            this.Btn_Team.Location = new Point(0, 97);
            this.Btn_Team.MouseHoverBackground = null;
            this.Btn_Team.MousePressedBackground = null;
            this.Btn_Team.Name = "Btn_Team";
            this.Btn_Team.Size = new Size(80, 23);
            this.Btn_Team.TabIndex = 6;
            this.Btn_Team.TabStop = false;
            this.Btn_Team.Text = "协作";
            this.Btn_Team.UseVisualStyleBackColor = false;
            this.Btn_Team.Visible = false;
            // 
            // ConversationOption
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(70, 98);
            this.Controls.Add(this.Btn_Team);
            this.Controls.Add(this.Btn_Back);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.Btn_OrderInvent);
            this.Controls.Add(this.Btn_Transfer);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ConversationOption";
            this.ShowInTaskbar = false;
            this.Text = "ConversationOption";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries the chosen action to OnConversationOption subscribers.
    /// </summary>
    public class ConversationOptionEventArgs : EventArgs
    {
        public ConversationOptionType OptionType;
    }
}
