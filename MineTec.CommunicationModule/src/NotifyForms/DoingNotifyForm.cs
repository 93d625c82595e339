/*
 * Notice for a newly arrived visitor who is already being received. It shows the visitor's name,
 * visitor-type tag, application name and head photo, plays the new-access sound and closes itself
 * after ten seconds. Clicking anywhere in the content area asks the communication module to open
 * the visitor's contact card, then closes the notice. The photo is fetched on a background task
 * and applied back on the form's UI thread, so the notice can appear before the image is ready.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using System.ComponentModel;
using MineTec.ShellBLL;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule.NotifyForms
{
    public class DoingNotifyForm : BaseNotifyForm
    {
        private MineTec.CommunicationBLL.Model.Conversation _conversation;

        private IContainer components;
        private DZLable Lab_AppName;
        private DZLable Lab_ClientName;
        private PictureBox Pic_ClientPhoto;
        private PictureBox Pic_Tag;

        public DoingNotifyForm(MineTec.CommunicationBLL.Model.Conversation conversation)
        {
            this.InitializeComponent();
            this._conversation = conversation;
            // Overrides the base default of 60 seconds; ShowNotify reads this value later, so it
            // must be set before the form is shown.
            this.AliveSeconds = 10;
            this.Pan_Content.Click += DoingNotifyForm_Click;
            this.Pic_ClientPhoto.Click += DoingNotifyForm_Click;
            this.Lab_ClientName.Click += DoingNotifyForm_Click;
            this.Lab_AppName.Click += DoingNotifyForm_Click;
            this.Lab_NotifyTitle.Text = "新到访客 - 正在接待";
            this.Lab_ClientName.Text = conversation.ClientName;
            // Places the tag two pixels right of the client name, using the label's width after
            // its text is set: a 60-pixel name starting at 76 puts the tag at 138. The name label
            // is capped at 180 pixels wide, so the tag never starts past 258.
            this.Pic_Tag.Left = this.Lab_ClientName.Left + this.Lab_ClientName.Width + 2;
            this.Pic_Tag.Image = this.getClientTagImage();
            this.Lab_AppName.Text = conversation.AppName;
            this.setPhoto();
            // The sound plays when the form is constructed, so it sounds whenever the manager
            // creates this form, including when the manager then decides not to show it.
            ShellBLL.ShellBllGlobal.PlayAudio(ShellBLL.AudioType.NewContact);
        }

        void DoingNotifyForm_Click(object sender, EventArgs e)
        {
            // Passes the client ID and a true flag to the module command; the notice closes
            // afterwards, whatever the command does.
            ModuleManager.Instance.SendCommand("CommunicationModule", "OpenContactCard", this._conversation.ClientID, true);
            this.Close();
        }

        private void setPhoto()
        {
            ShellBLL.Task.DoAsyncTask(() =>
            {
                var path = DownloadManager.GetClientHeadShot(this._conversation.AppID, this._conversation.ClientID, this._conversation.ClientHeadImgUrl, false);
                ShellBLL.Task.RunOnControlThread(this, () =>
                {
                    // A null or empty path means no head shot was obtained, so a default picture
                    // matching the session type is used instead.
                    if (string.IsNullOrEmpty(path))
                    {
                        switch (this._conversation.SessionType)
                        {
                            case SessionTypeOption.WeiXinWebApp:
                                this.Pic_ClientPhoto.Image = Properties.Resources.DefaultPhoto_WebApp;
                                break;
                            case SessionTypeOption.SmallApp:
                                this.Pic_ClientPhoto.Image = Properties.Resources.DefaultPhoto_SmallApp;
                                break;
                            default:
                                this.Pic_ClientPhoto.Image = Properties.Resources.DefaultPhoto;
                                break;
                        }
                    }
                    else
                    {
                        // Setting ImageLocation makes the PictureBox load the file at the returned
                        // path.
                        this.Pic_ClientPhoto.ImageLocation = path;
                    }

                });
            }, null, "   加载中，请稍候...");
        }

        private Image getClientTagImage()
        {
            // Each visitor type maps to the resource image of the same name; None and any unlisted
            // value return null, which leaves the tag blank.
            switch (this._conversation.VisitorType)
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.Lab_AppName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ClientName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pic_ClientPhoto = new System.Windows.Forms.PictureBox();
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
            this.Lab_AppName.Size = new System.Drawing.Size(301, 17);
            this.Lab_AppName.TabIndex = 12;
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
            this.Lab_ClientName.TabIndex = 11;
            this.Lab_ClientName.Text = "理由";
            // 
            // Pic_ClientPhoto
            // 
            this.Pic_ClientPhoto.Location = new System.Drawing.Point(23, 14);
            this.Pic_ClientPhoto.Name = "Pic_ClientPhoto";
            this.Pic_ClientPhoto.Size = new System.Drawing.Size(44, 44);
            this.Pic_ClientPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_ClientPhoto.TabIndex = 10;
            this.Pic_ClientPhoto.TabStop = false;
            // 
            // Pic_Tag
            // 
            this.Pic_Tag.Location = new System.Drawing.Point(115, 17);
            this.Pic_Tag.Name = "Pic_Tag";
            this.Pic_Tag.Size = new System.Drawing.Size(38, 14);
            this.Pic_Tag.TabIndex = 13;
            this.Pic_Tag.TabStop = false;
            // 
            // DoingNotifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DoingNotifyForm";
            this.Text = "DoingNotifyForm";
            this.Pan_Content.ResumeLayout(false);
            this.Pan_Content.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ClientPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
