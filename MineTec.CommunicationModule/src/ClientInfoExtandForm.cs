/*
 * Shows one WeiXinClientInFo in a small card: name, visit, invite and message counts, several
 * times, a sex icon, a tag image and the referring client. Update stores the client and app id,
 * then setUI fills the labels and calls setFromClient, which looks up the related client on a
 * background task and writes its Remark back on the control thread. In photo mode setUI also calls
 * setClientPhoto, which loads a head bitmap into _headImg, either from a local file or through a
 * background download with a default image as fallback. showPhoto moves _headImg into _picPhoto,
 * and OnHandleCreated calls it again so that a bitmap ready before the window exists still gets
 * shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using MineTec.WeiXinModel.ClientModel;
using MineTec.CommunicationModule.Properties;
using MineTec.CommunicationBLL.Manage;
using System.Threading;
using WeldeRio.Utility;
using MineTec.CommunicationBLL.Model;
using MineTec.ShellBLL;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule
{
    public partial class ClientInfoExtandForm : DZFormNew
    {
        /// <summary>
        /// Always created, but only added to Controls when the form is built in photo mode.
        /// </summary>
        private PictureBox _picPhoto = new PictureBox();
        /// <summary>
        /// Stays null until Update runs, and setUI dereferences it, so setUI is only reached
        /// through Update.
        /// </summary>
        private WeiXinClientInFo _clientInfo = null;
        private string _appID = string.Empty;
        /// <summary>
        /// Written by the background download task and by the local-file branch, and read by
        /// showPhoto and the Paint handler.
        /// </summary>
        private Bitmap _headImg = null;

        /// <summary>
        /// Used both as the side of the square head bitmap and as the form height in photo-only
        /// mode.
        /// </summary>
        private const int HEAD_IMAGE_WIDTH = 250;

        private bool _isShowPhoto = false;

        private bool _isOnlyPhoto = false;
        #region Constructor
        public ClientInfoExtandForm(bool isShowPhoto = false, bool isOnlyPhoto = false)
        {
            _isShowPhoto = isShowPhoto;
            _isOnlyPhoto = isOnlyPhoto;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // InitializeComponent must run before the layout changes below, because they read
            // Pan_Top, borderPanel3 and Lab_FromClient.
            InitializeComponent();

            if (_isShowPhoto)
            {
                _picPhoto.Top = _picPhoto.Left = 0;
                // The photo is a square as wide as the form. With a width of 250 and Pan_Top at
                // 135, the height grows by 115, borderPanel3 moves to 250 and Lab_FromClient to
                // 250 + 138 + 15 = 403.
                _picPhoto.Width = _picPhoto.Height = this.Width;
                this.Height += _picPhoto.Height - this.Pan_Top.Height;
                this.Controls.Add(_picPhoto);
                this.borderPanel3.Top = _picPhoto.Height;
                this.Lab_FromClient.Top = this.borderPanel3.Top + this.borderPanel3.Height + 15;
                // Brought to front so the square covers Pan_Top, which keeps its place underneath.
                this._picPhoto.BringToFront();
            }

            // This runs after the photo block, so with both flags set the enlarged height is
            // replaced by 250.
            if (isOnlyPhoto)
            {
                this.Height = HEAD_IMAGE_WIDTH;
            }
        }
        #endregion

        /// <summary>
        /// Draws the cached head bitmap at a fixed point. Any drawing exception is swallowed so
        /// that painting goes on.
        /// </summary>
        private void ClientInfoExtandForm_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (_headImg != null)
                {
                    e.Graphics.DrawImage(_headImg, 150, 285);
                }
            }
            catch
            {
            }
        }

        #region Public Method

        /// <summary>
        /// May be called again for another client. Each call refreshes every label and, in photo
        /// mode, starts a new photo load.
        /// </summary>
        public void Update(WeiXinClientInFo clientInfo, string appID)
        {
            _clientInfo = clientInfo;
            _appID = appID;

            setUI();
        }
        #endregion

        #region Private Method

        /// <summary>
        /// 加载客户头像
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="clientInfo"></param>
        private void setClientPhoto(string appid, WeiXinClientInFo clientInfo)
        {
            //加载访客头像
            string headPath = DownloadManager.TryGetLocalHeadShot(appid, clientInfo.OpenID, clientInfo.HeadImgUrl, true);
            // An empty path means there is no local copy, so the image is fetched on a background
            // task.
            if (string.IsNullOrEmpty(headPath))
            {
                MineTec.ShellBLL.Task.DoAsyncTask(delegate
                {
                    try
                    {
                        string imgPath = DownloadManager.GetClientHeadShot(appid, clientInfo.OpenID, clientInfo.HeadImgUrl, true);
                        // A zero-length file is handled the same way as a failed download and gets
                        // a default image.
                        if (!String.IsNullOrEmpty(imgPath) && WeldeRio.Utility.FileHelper.GetFileLength(imgPath) > 0)
                        {
                            System.Drawing.Image image = System.Drawing.Image.FromFile(imgPath);
                            // The resized Bitmap is a new image, so the source loaded from the
                            // file can be disposed straight away.
                            this._headImg = new System.Drawing.Bitmap(image, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                            image.Dispose();
                        }
                        else
                        {
                            // The default picture depends on the session type worked out by
                            // Conversation.
                            Conversation conversation = new Conversation(clientInfo, appid);
                            switch (conversation.SessionType)
                            {
                                case SessionTypeOption.SmallApp://微信小程序
                                    this._headImg = new System.Drawing.Bitmap(Resources.DefaultPhoto_WebApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                case SessionTypeOption.SmallAppPlugin://企业微信小程序
                                    this._headImg = new System.Drawing.Bitmap(Resources.DefaultPhoto_SmallApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                default://其他：默认头像
                                    this._headImg = new System.Drawing.Bitmap(Resources.DefaultPhoto, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                            }
                        }
                        //窗体未加载，先sleep等待
                        if (!this.IsHandleCreated)
                        {
                            // Waits once for 500 ms. If the handle still does not exist, the UI
                            // update is skipped and OnHandleCreated shows _headImg later.
                            Thread.Sleep(500); //窗体没有加载就要创建图像，因此Sleep 一会
                        }
                        //窗体加载，要UI线程上更新UI
                        if (this.IsHandleCreated)
                        {
                            MineTec.ShellBLL.Task.RunOnControlThread(this, delegate()
                            {
                                showPhoto();
                            });
                        }
                    }
                    catch
                    {
                    }
                }, null, "   加载中，请稍候...");
            }
            else
            {
                // A cached file is loaded on the calling thread, and showPhoto is then sent
                // through RunOnControlThread, the same as in the download branch.
                try
                {
                    System.Drawing.Image image = System.Drawing.Image.FromFile(headPath);
                    this._headImg = new System.Drawing.Bitmap(image, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    image.Dispose();
                    MineTec.ShellBLL.Task.RunOnControlThread(this, delegate()
                    {
                        showPhoto();
                    });
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 加载头像
        /// </summary>
        private void showPhoto()
        {
            // The old image is disposed only if it is not the one just assigned, so a repeated
            // showPhoto with the same bitmap does not dispose the image on display.
            Image oldImg = this._picPhoto.Image;
            this._picPhoto.Image = this._headImg;
            if (oldImg != null && oldImg != this._headImg)
            {
                oldImg.Dispose();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Covers a bitmap that finished loading before the window handle was created.
            if (_isShowPhoto && this._headImg != null)
            {
                showPhoto();
            }
        }
        private void setUI()
        {
            //名称
            this.Lab_Name.Text = this._clientInfo.NickName;
            //最后访问时间
            if (_clientInfo.LastCallTime != DateTime.MinValue)
            {
                // DateTime.MinValue counts as "no visit recorded", and the subscribe time is shown
                // in its place.
                this.Lab_LastTime.Text = string.Format("最近来访时间 : {0}", _clientInfo.LastCallTime.ToString("yyyy年MM月dd日 HH:mm"));
            }
            else
            {
                this.Lab_LastTime.Text = string.Format("最近来访时间 : {0}", _clientInfo.SubscribeTime.ToString("yyyy年MM月dd日 HH:mm"));

            }
            //关注时间
            this.Lab_FirstTime.Text = string.Format("首次关注时间 : {0}", _clientInfo.SubscribeTime.ToString("yyyy年MM月dd日 HH:mm"));
            //最后说话时间
            this.Lab_LastMessageTime.Text = string.Format("最后说话时间 : {0}", _clientInfo.LastReceiveTime.ToString("yyyy年MM月dd日 HH:mm"));
            //访问次数
            this.Lab_VisitCount.Text = string.Format("{0}", _clientInfo.CallTotal);
            //邀请次数
            this.Lab_InventCount.Text = string.Format("{0}", _clientInfo.InviteTotal);
            //客户消息
            this.Lab_ReceiveMessageCount.Text = string.Format("{0}", _clientInfo.ReceiveMessageTotal);
            //客服消息
            this.Lab_SendMessageCount.Text = string.Format("{0}", _clientInfo.SendMessageTotal);

            //有效访问
            this.Lab_ValidVisitCount.Text = string.Format("有效 : {0}", _clientInfo.ComeTotal);
            //有效邀请
            this.Lab_ValidInventCount.Text = string.Format("有效 : {0}", _clientInfo.SuccessInviteTotal);
            //访客来源
            this.Lab_FromClient.Text = string.Format("来自访客 : {0}", "无");
            //性别
            this.Pic_Sex.Image = _clientInfo.Sex == "男" ? Resources.sex_male : Resources.sex_female;
            // Any value other than 男 gets the female icon, but the icon stays visible only for
            // exactly 男 or 女.
            if (_clientInfo.Sex != "男"
                   && _clientInfo.Sex != "女")
            {
                this.Pic_Sex.Visible = false;
            }
            else
            {
                this.Pic_Sex.Visible = true;
            }
            this.Pic_ContactTag.Image = this.getClientTagImage(_clientInfo, this._appID);
            // Overwrites the Lab_FromClient text set a few lines above.
            setFromClient();
            if (_isShowPhoto)
            {
                this.setClientPhoto(this._appID, this._clientInfo);
            }
        }
        private void setFromClient()
        {
            // With no RelationOpenID, the text is set to 无 and no lookup is started.
            if (string.IsNullOrEmpty(_clientInfo.RelationOpenID))
            {
                Lab_FromClient.Text = string.Format("来自访客 :  {0}", "无");
            }
            else
            {
                // _clientInfo is passed as task state. If Update has switched to another client
                // before the lookup ends, the OpenID check below stops the old result from
                // overwriting the label.
                MineTec.ShellBLL.Task.DoAsyncTask(delegate(object obj)
                {
                    var info = obj as WeiXinClientInFo;
                    var relationClientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_clientInfo.RelationOpenID, _appID, false);
                    if (info.OpenID == _clientInfo.OpenID)
                    {
                        MineTec.ShellBLL.Task.RunOnControlThread(this, delegate()
                        {
                            Lab_FromClient.Text = string.Format("来自访客 :  {0}", relationClientInfo.Remark);
                        });
                    }

                }, _clientInfo, null, "   加载中，请稍候...");
            }
        }
        /// <summary>
        /// Turns the visitor type from Conversation into a tag image. None and any unlisted value
        /// give null, which leaves the picture box empty.
        /// </summary>
        private Image getClientTagImage(WeiXinClientInFo clientInfo, string appID)
        {
            var conversation = new Conversation(clientInfo, appID);
            switch (conversation.VisitorType)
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
                    // Reads the field _clientInfo rather than the parameter. setUI passes that
                    // same field, so both are the same here.
                    return this._clientInfo.Block ? Resources.取关 : Resources.未关注;
                case VisitorType.OnlyVisit:
                    return Resources.仅访问;

                case VisitorType.NoRespond:
                    return Resources.未应答;

                case VisitorType.NoContact:
                    return Resources.未沟通;

                default:
                    return null;

            }
        }
        #endregion
    }
}
