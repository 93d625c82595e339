/*
 * Shows a short-lived popup for one conversation: a visitor waiting to be served, a session handed
 * back, or a visitor who is online but not yet invited. The constructor chooses the title and
 * button text from the conversation's state, fills in the name, tag and app name, and starts
 * loading the photo in the background. Clicking anywhere on the content opens the visitor's
 * contact card, while the button accepts the conversation. The form listens to the conversation's
 * StateChanged event from construction until closing, and closes itself once the conversation is
 * being worked or has finished.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;
using MineTec.CompanyModel;
using MineTec.CommunicationModule.Controls;
using System.Threading;
using MineTec.CommunicationModule.NotifyForms;

namespace MineTec.CommunicationModule.NotifyForms
{
    public class WaittingNotifyForm : BaseNotifyForm
    {
        /// <summary>
        /// Shared by every handler below, and set once in the constructor before any handler can
        /// run.
        /// </summary>
        private Conversation _conversation;
        private System.ComponentModel.IContainer components;
        private Minetec.BaseUI.BaseControl.DZLable Lab_AppName;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ClientName;
        private System.Windows.Forms.PictureBox Pic_ClientPhoto;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Accept;
        private System.Windows.Forms.PictureBox Pic_Tag;

        public WaittingNotifyForm(Conversation conversation)
        {
            InitializeComponent();
            this._conversation = conversation;
            this.AliveSeconds = 10;
            this.Btn_Accept.Click += new EventHandler(Btn_Accept_Click);
            // The panel, photo, name and app labels all use one handler, so a click anywhere
            // except the button opens the card; Btn_Accept is left out so that it keeps its own
            // accept action.
            this.Pan_Content.Click += this.WaittingNotifyForm_Click;
            this.Pic_ClientPhoto.Click += this.WaittingNotifyForm_Click;
            this.Lab_ClientName.Click += this.WaittingNotifyForm_Click;
            this.Lab_AppName.Click += this.WaittingNotifyForm_Click;

            // Invited is checked first, so a handed-back session gets the returned title even if
            // its state is also ClientOnline; only the online case relabels the button.
            if (conversation.SessionStatus == CompanyModel.SessionModel.SessionStatusOption.BackSession)
            {
                Lab_NotifyTitle.Text = "退回会话 - 来自：" + conversation.FromUserName;
            }
            else if (conversation.ConversationState == ConversationState.Online)
            {
                Lab_NotifyTitle.Text = "新到访客 - 在线访客";
                Btn_Accept.Text = "邀请";
            }
            else
            {
                Lab_NotifyTitle.Text = "新到访客 - 等待接待";
            }

            if (!string.IsNullOrEmpty(_conversation.UserID)) //单聊会话弹窗直接隐藏邀请按钮
            {
                this.Btn_Accept.Visible=false;
            }

            this.Lab_ClientName.Text = conversation.ClientName;
            // Lab_ClientName auto-sizes up to 180 px wide, so the tag follows the text 2 px after
            // its end; with the designer values, 76 + 37 + 2 = 115 replaces the fixed 117.
            this.Pic_Tag.Left = this.Lab_ClientName.Left + this.Lab_ClientName.Width + 2;
            this.Pic_Tag.Image = getClientTagImage();
            this.Lab_AppName.Text = conversation.AppName;
            this.setPhoto();

            // Paired with the removal in WaittingNotify_FormClosing, so the conversation stops
            // calling into a closed form.
            this._conversation.StateChanged += new EventHandler(_conversation_StateChanged);
            this.FormClosing += new FormClosingEventHandler(WaittingNotify_FormClosing);
            ShellBllGlobal.PlayAudio(AudioType.NewContact, false);
        }

        void WaittingNotifyForm_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.SendCommand("CommunicationModule",
                "OpenContactCard",
                _conversation.ClientID, true);
            this.Close();
        }

        void WaittingNotify_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate removes the earlier one because delegates compare equal when their
            // target and method match.
            this._conversation.StateChanged -= new EventHandler(_conversation_StateChanged);
        }

        void _conversation_StateChanged(object sender, EventArgs e)
        {
            if (_conversation.ConversationState == ConversationState.Doing
                || _conversation.ConversationState == ConversationState.History)
            {
                // Close goes through Task.RunOnControlThread with this form, not straight from the
                // event handler; any state other than Working or Finish leaves the notice open.
                Task.RunOnControlThread(this, (MethodInvoker)(() =>
                    {
                        this.Close();
                    }));
            }
        }

        private void setPhoto()
        {
            // The headshot lookup runs inside Task.DoAsyncTask, and only the image assignment goes
            // back through RunOnControlThread. A null or empty path falls back to a default
            // picture chosen by SessionType; otherwise ImageLocation loads the returned path.
            Task.DoAsyncTask(() =>
                {
                    string photoPath = DownloadManager.GetClientHeadShot(_conversation.AppID, _conversation.ClientID,
                        _conversation.ClientHeadImgUrl, false);
                    Task.RunOnControlThread(this, (MethodInvoker)(() =>
                    {
                        if (string.IsNullOrEmpty(photoPath))
                        {
                            switch (_conversation.SessionType)
                            {
                                case CompanyModel.SessionModel.SessionTypeOption.WeiXinWebApp:
                                    this.Pic_ClientPhoto.Image = Properties.Resources.DefaultPhoto_WebApp;
                                    break;
                                case CompanyModel.SessionModel.SessionTypeOption.SmallApp:
                                    this.Pic_ClientPhoto.Image = Properties.Resources.DefaultPhoto_SmallApp;
                                    break;
                                default:
                                    this.Pic_ClientPhoto.Image = Properties.Resources.DefaultPhoto;
                                    break;
                            }
                        }
                        else
                        {
                            this.Pic_ClientPhoto.ImageLocation = photoPath;
                        }
                    }));
                }, null, "   加载中，请稍候...");
        }

        private Image getClientTagImage()
        {
            // Unknow and any value not listed return null, which leaves Pic_Tag blank.
            switch (_conversation.VisitorType)
            {
                case VisitorType.None:
                    return null;
                case VisitorType.Visit:
                    return Properties.Resources.来访;
                case VisitorType.Invent:
                    return Properties.Resources.邀请;
                case VisitorType.Back:
                    return Properties.Resources.退回;
                case VisitorType.First:
                    return Properties.Resources.首次;
                case VisitorType.Replace:
                    return Properties.Resources.代接;
                case VisitorType.LeaveMessage:
                    return Properties.Resources.留言;
                case VisitorType.Miss:
                    return Properties.Resources.错失;
                case VisitorType.Valid:
                    return Properties.Resources.有效;
                case VisitorType.Invalid:
                    return Properties.Resources.失效;
                default:
                    return null;
            }
        }

        void Btn_Accept_Click(object sender, EventArgs e)
        {
            // If Accept returns false, the notice stays open and visible.
            if (_conversation.Accept())
            {
                this.Visible = false;
                // What follows the wait runs back on the thread handling the click, also when the
                // hidden form has been closed meanwhile.
                SynchronizationContext clickContext = new WindowsFormsSynchronizationContext();
                Task.DoAsyncTask(() =>
                {
                    // Checks once a second, at most ten times (about 10 s), on a background thread
                    // while the form is hidden, and stops early as soon as the state becomes
                    // Working.
                    for (int i = 0; i < 10;i++) 
                    {
                        Thread.Sleep(1000);
                        if (_conversation.ConversationState == ConversationState.Doing)
                        {
                            break;
                        }
                    }
                    clickContext.Post(state =>
                    {
                        // Checked again because the loop may end by running out of tries; in that case no
                        // card opens, but the form still closes.
                        if (_conversation.ConversationState == ConversationState.Doing)
                        {
                            //新对话打开后在打开联系人诊断卡片
                            ModuleManager.Instance.SendCommand("CommunicationModule",
                            "OpenContactCard",
                            _conversation.ClientID, true);
                        }
                        this.Close();
                    }, null);
                });
            }
        } 

        #region InitializeComponent
        /// <summary>
        /// The content panel is 400 × 70, and Btn_Accept, 84 wide at x = 316, fills its right edge
        /// exactly (316 + 84 = 400).
        /// </summary>
        private void InitializeComponent()
        {
            this.Lab_AppName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ClientName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pic_ClientPhoto = new System.Windows.Forms.PictureBox();
            this.Btn_Accept = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pic_Tag = new System.Windows.Forms.PictureBox();
            this.Pan_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ClientPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tag)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_CloseNotify
            // 
            this.Btn_CloseNotify.FlatAppearance.BorderSize = 0;
            // 
            // Pan_Content
            // 
            this.Pan_Content.Controls.Add(this.Pic_Tag);
            this.Pan_Content.Controls.Add(this.Btn_Accept);
            this.Pan_Content.Controls.Add(this.Lab_AppName);
            this.Pan_Content.Controls.Add(this.Lab_ClientName);
            this.Pan_Content.Controls.Add(this.Pic_ClientPhoto);
            this.Pan_Content.Size = new System.Drawing.Size(400, 70);
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            // 
            // Lab_AppName
            // 
            this.Lab_AppName.AutoEllipsis = true;
            this.Lab_AppName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AppName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_AppName.IsRight = false;
            this.Lab_AppName.Location = new System.Drawing.Point(76, 38);
            this.Lab_AppName.Name = "Lab_AppName";
            this.Lab_AppName.Size = new System.Drawing.Size(229, 17);
            this.Lab_AppName.TabIndex = 9;
            this.Lab_AppName.Text = "理由";
            // 
            // Lab_ClientName
            // 
            this.Lab_ClientName.AutoEllipsis = true;
            this.Lab_ClientName.AutoSize = true;
            this.Lab_ClientName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ClientName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ClientName.IsRight = false;
            this.Lab_ClientName.Location = new System.Drawing.Point(76, 14);
            this.Lab_ClientName.MaximumSize = new System.Drawing.Size(180, 20);
            this.Lab_ClientName.Name = "Lab_ClientName";
            this.Lab_ClientName.Size = new System.Drawing.Size(37, 20);
            this.Lab_ClientName.TabIndex = 8;
            this.Lab_ClientName.Text = "理由";
            // 
            // Pic_ClientPhoto
            // 
            this.Pic_ClientPhoto.Location = new System.Drawing.Point(23, 14);
            this.Pic_ClientPhoto.Name = "Pic_ClientPhoto";
            this.Pic_ClientPhoto.Size = new System.Drawing.Size(44, 44);
            this.Pic_ClientPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_ClientPhoto.TabIndex = 7;
            this.Pic_ClientPhoto.TabStop = false;
            // 
            // Btn_Accept
            // 
            this.Btn_Accept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Accept.FlatAppearance.BorderSize = 0;
            this.Btn_Accept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Accept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Accept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Accept.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Accept.ForeColor = System.Drawing.Color.White;
            this.Btn_Accept.IsSelected = false;
            this.Btn_Accept.Location = new System.Drawing.Point(316, 0);
            this.Btn_Accept.MouseHoverBackground = null;
            this.Btn_Accept.MousePressedBackground = null;
            this.Btn_Accept.Name = "Btn_Accept";
            this.Btn_Accept.Size = new System.Drawing.Size(84, 70);
            this.Btn_Accept.TabIndex = 10;
            this.Btn_Accept.TabStop = false;
            this.Btn_Accept.Text = "接待";
            this.Btn_Accept.UseVisualStyleBackColor = false;
            // 
            // Pic_Tag
            // 
            this.Pic_Tag.Location = new System.Drawing.Point(117, 17);
            this.Pic_Tag.Name = "Pic_Tag";
            this.Pic_Tag.Size = new System.Drawing.Size(38, 14);
            this.Pic_Tag.TabIndex = 11;
            this.Pic_Tag.TabStop = false;
            // 
            // WaittingNotifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "WaittingNotifyForm";
            this.Text = "WaittingNotify";
            this.Pan_Content.ResumeLayout(false);
            this.Pan_Content.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ClientPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region IContainer Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
