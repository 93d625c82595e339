/*
 * Builds a notice from a Conversation. The constructor fills the labels, places the tag image
 * right after the client name, picks that tag from VisitorType and starts loading the photo.
 * Clicking the panel, photo, name or app label sends OpenContactCard with the ClientID and closes
 * the form, while the acknowledge button only closes it. The stored conversation is read again
 * later by the photo task and by the click handler, so it must stay valid while the form is open.
 */
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule.NotifyForms
{
    public partial class TeamworkNotifyForm : BaseNotifyForm
    {
        private Conversation _conversation;

        public TeamworkNotifyForm(Conversation conversation)
        {
            this._conversation = conversation;
            this.InitializeComponent();
            this.AliveSeconds = 10;
            // Only these four controls reach the contact-card handler; Pic_Tag, Lab_Creater and
            // the button do not.
            this.Pan_Content.Click += this.DoingNotifyForm_Click;
            this.Pic_ClientPhoto.Click += this.DoingNotifyForm_Click;
            this.Lab_ClientName.Click += this.DoingNotifyForm_Click;
            this.Lab_AppName.Click += this.DoingNotifyForm_Click;
            this.Lab_NotifyTitle.Text = "新到访客 - 正在接待";
            this.Lab_ClientName.Text = conversation.ClientName;
            // Lab_ClientName is AutoSize with a maximum width of 180, so its Width already fits
            // the new name here. The tag then sits 2 px after it: a 37-wide label at left 68 puts
            // the tag at 107, its designer position.
            this.Pic_Tag.Left = this.Lab_ClientName.Left + this.Lab_ClientName.Width + 2;
            this.Pic_Tag.Image = this.getClientTagImage();
            this.Lab_AppName.Text = conversation.AppName;
            this.Lab_Creater.Text = string.Format("{0} 发起的协作", conversation.UserName);
            this.setPhoto();
            ShellBllGlobal.PlayAudio(AudioType.NewMsg, false);
            this.Btn_Known.Click += this.Btn_Known_Click;
        }

        private void Btn_Known_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DoingNotifyForm_Click(object sender, EventArgs e)
        {
            ShellBLL.ModuleManager.Instance.SendCommand("CommunicationModule", "OpenContactCard", _conversation.ClientID, true);
            this.Close();
        }

        private void setPhoto()
        {
            // GetClientHeadShot runs inside the DoAsyncTask delegate, and the picture box is
            // touched only inside RunOnControlThread for this form.
            MineTec.ShellBLL.Task.DoAsyncTask(delegate
            {
                string headShortPath = DownloadManager.GetClientHeadShot(_conversation.AppID, _conversation.ClientID, _conversation.ClientHeadImgUrl, false);
                ShellBLL.Task.RunOnControlThread(this, delegate
                {
                    // A null or empty path falls back to a bundled default chosen by SessionType.
                    // Otherwise ImageLocation loads the returned path, and StretchImage fits it to
                    // 44x44.
                    if (string.IsNullOrEmpty(headShortPath))
                    {
                        switch (_conversation.SessionType)
                        {
                            case MineTec.CompanyModel.SessionModel.SessionTypeOption.WeiXin:
                                this.Pic_ClientPhoto.Image = MineTec.CommunicationModule.Properties.Resources.DefaultPhoto_WebApp;
                                break;
                            case MineTec.CompanyModel.SessionModel.SessionTypeOption.SmallApp:
                                this.Pic_ClientPhoto.Image = MineTec.CommunicationModule.Properties.Resources.DefaultPhoto_SmallApp;
                                break;
                            default:
                                this.Pic_ClientPhoto.Image = MineTec.CommunicationModule.Properties.Resources.DefaultPhoto;
                                break;
                        }
                    }
                    else
                    {
                        this.Pic_ClientPhoto.ImageLocation = headShortPath;
                    }
                });
            }, null, "   加载中，请稍候...");
        }

        /// <summary>
        /// NULL and any unlisted VisitorType give null, which leaves Pic_Tag without an image.
        /// </summary>
        private Image getClientTagImage()
        {
            switch (_conversation.VisitorType)
            {
                case VisitorType.None:
                    return null;
                case VisitorType.Visit:
                    return Resources.来访;
                case VisitorType.Invent:
                    return Resources.邀请;
                case VisitorType.Back:
                    return Resources.退回;
                case VisitorType.First:
                    return Resources.首次;
                case VisitorType.Replace:
                    return Resources.代接;
                case VisitorType.LeaveMessage:
                    return Resources.留言;
                case VisitorType.Miss:
                    return Resources.错失;
                case VisitorType.Valid:
                    return Resources.有效;
                case VisitorType.Invalid:
                    return Resources.失效;
                default:
                    return null;
            }
        }
    }
}
