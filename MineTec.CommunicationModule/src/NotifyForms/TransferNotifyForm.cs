/*
 * Shows a notice for one conversation that another agent hands over, and carries the agent's
 * answer back to that conversation. The constructor fills the labels from the conversation and
 * picks a reason from its messages. It then starts the photo download, plays the transfer sound
 * and subscribes to the conversation's state changes. Accept, refuse and the notice's own close
 * button each report the answer to the conversation before closing. A closed or failed transfer
 * state closes the form by itself, and closing always drops the state subscription.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.ShellBLL;
using System;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.NotifyForms
{
    public partial class TransferNotifyForm : BaseNotifyForm
    {
        /// <summary>
        /// Every handler uses this field; the constructor sets it once and nothing replaces it.
        /// </summary>
        private Conversation _conversation;

        public TransferNotifyForm(Conversation conversation)
        {
            InitializeComponent();

            _conversation = conversation;

            Lab_NotifyTitle.Text = "转接 - 来自：" + conversation.FromUserName;

            Btn_Accept.Click += Btn_Accept_Click;
            Btn_Refuse.Click += Btn_Refuse_Click;
            Btn_CloseNotify.Click += Btn_CloseNotify_Click;
            this.FormClosing += TransferNotifyForm_FormClosing;

            // FindLast takes the most recent event message whose key matches transfersession in
            // any letter case; when there is none, the fixed text below is shown instead.
            var messageInfo = _conversation.MessageList.FindLast(n => n.ActionType == WeiXinModel.ActionTypeOption.ReceiveEventMessage && n.MsgKey.ToLower() == "transfersession");
            if (messageInfo != null)
            {
                Lab_Reason.Text = messageInfo.Content;
            }
            else
            {
                Lab_Reason.Text = "转接给您一个会话";
            }

            Lab_ClientName.Text = conversation.ClientName;
            // This must run after the name is set, because the label auto-sizes to its text: with
            // Left 78 and a width of 37 the tag sits at 117.
            Pic_Tag.Left = Lab_ClientName.Left + Lab_ClientName.Width + 2;
            Pic_Tag.Image = getClientTagImage();
            Lab_AppName.Text = conversation.AppName;

            setPhoto();
            ShellBllGlobal.PlayAudio(AudioType.NewContact, false);
            //当会话状态改变时就关闭窗体
            _conversation.StateChanged += _conversation_StateChanged;
        }

        /// <summary>
        /// Removing the handler keeps later state changes of the conversation from reaching this
        /// form after it has closed.
        /// </summary>
        private void TransferNotifyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _conversation.StateChanged -= _conversation_StateChanged;
        }

        private void _conversation_StateChanged(object sender, EventArgs e)
        {
            // Any other state change leaves the notice open.
            if (_conversation.ConversationState == ConversationState.History ||
                 _conversation.ConversationState == ConversationState.Others)
            {
                Task.RunOnControlThread(this, () =>
                {
                    this.Close();
                });
            }
        }

        /// <summary>
        /// Closing the notice counts as a refusal, the same as the refuse button.
        /// </summary>
        private void Btn_CloseNotify_Click(object sender, EventArgs e)
        {
            _conversation.Refuse();
            this.Close();
        }

        private void setPhoto()
        {
            // The download runs inside DoAsyncTask, and only its result is applied through
            // RunOnControlThread; a null or empty path falls back to a default picture chosen by
            // session type.
            Task.DoAsyncTask(() =>
            {
                var path = DownloadManager.GetClientHeadShot(_conversation.AppID, _conversation.ClientID, _conversation.ClientHeadImgUrl, false);
                Task.RunOnControlThread(this, () =>
                {
                    if (string.IsNullOrEmpty(path))
                    {
                        switch (_conversation.SessionType)
                        {
                            case CompanyModel.SessionModel.SessionTypeOption.Web:
                                Pic_ClientPhoto.Image = Properties.Resources.DefaultPhoto_WebApp;
                                break;
                            case CompanyModel.SessionModel.SessionTypeOption.SmallApp:
                                Pic_ClientPhoto.Image = Properties.Resources.DefaultPhoto_SmallApp;
                                break;
                            default:
                                Pic_ClientPhoto.Image = Properties.Resources.DefaultPhoto;
                                break;
                        }
                    }
                    else
                    {
                        Pic_ClientPhoto.ImageLocation = path;
                    }
                });
            }, null, "   加载中，请稍候...");
        }

        /// <summary>
        /// Returns null for 不识别 and for any value not listed, which leaves the tag box empty.
        /// </summary>
        private System.Drawing.Image getClientTagImage()
        {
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

        private void Btn_Refuse_Click(object sender, EventArgs e)
        {
            _conversation.Refuse();
            this.Close();
        }

        private void Btn_Accept_Click(object sender, EventArgs e)
        {
            _conversation.Accept();
            // Accept is sent before the card command, and the form closes last.
            ModuleManager.Instance.SendCommand("CommunicationModule", "OpenContactCard", _conversation.ClientID, true);
            this.Close();
        }
    }
}
