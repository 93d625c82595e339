/*
 * A 268×70 customer summary panel showing a 58-pixel round avatar, the nickname, the app name, a
 * sex icon and a visitor-status badge, framed by a left line and a bottom line. Nothing is shown
 * until Update is called with a client ID and an app ID. Update fills the labels and pictures,
 * starts the avatar load in setClientPhoto, and passes the same client to the pop-up details form.
 * Hovering shows that form to the left of the panel and leaving hides it. The avatar is painted
 * from _headImg on every Paint, so it appears once loading finishes and the panel repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MineTec.ShellBLL;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.WeiXinModel.ClientModel;
using WeldeRio.Utility;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel.SessionModel;
namespace MineTec.CommunicationModule.Controls
{
    public class ClientInfoBasicView : UserControl
    {
        /// <summary>
        /// Replaced on each avatar load; a download that ends after a newer Update is dropped.
        /// </summary>
        private Bitmap _headImg;

        private volatile int _photoVersion;
        
        /// <summary>
        /// 头像高度和宽度
        /// </summary>
        private const int HEAD_IMAGE_WIDTH = 58;

        private System.ComponentModel.IContainer components = null;
        private PictureBox Pic_Sex;
        private DZLable Lab_AppName;
        private DZLable Lab_ClientName;
        private PictureBox Pic_ContactTag;

        /// <summary>
        /// Created once along with the panel and reused for every hover and every Update; it is
        /// shown and hidden rather than recreated.
        /// </summary>
        private ClientInfoExtandForm _clientInfoExtandForm = new ClientInfoExtandForm(true, false);

        /// <summary>
        /// [构造器]
        /// </summary>
        public ClientInfoBasicView()
        {
            InitializeComponent();
            this.Paint += ClientInfoBasicView_Paint;

            this.MouseHover += ClientInfoBasicView_MouseHover;
            this.MouseLeave += ClientInfoBasicView_MouseLeave;
        }

        private void ClientInfoBasicView_MouseLeave(object sender, EventArgs e)
        {
            _clientInfoExtandForm.Hide();
        }

        private void ClientInfoBasicView_MouseHover(object sender, EventArgs e)
        {
            // Show is called before Location is set, so the form appears first and then moves. Its
            // final spot is 250 pixels left of the panel's screen origin and 1 pixel above it; for
            // example, a panel at screen (600,200) puts the form at (350,199).
            var global = this.PointToScreen(Point.Empty);
            _clientInfoExtandForm.Show();
            _clientInfoExtandForm.Location = new Point(global.X - 250, global.Y-1);
        }  

        private void ClientInfoBasicView_Paint(object sender, PaintEventArgs e)
        {
            // The avatar is drawn first and the frame lines after it.
            drawHeaderImage(e);
            drawLine(e);
        }

        /// <summary>
        /// One ToolTip serves both labels, so texts cut short by AutoEllipsis can still be read in
        /// full on hover.
        /// </summary>
        private ToolTip _tooltip = new ToolTip();
        public void Update(string clientID, string appID)
        {
            // The client is looked up on every call; a null result leaves everything from the
            // previous client in place, including the details form.
            WeiXinClientInFo client = MineTec.CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(clientID, appID, false);
            if (client != null)
            {
                this.Lab_ClientName.Text = client.NickName;
                var app = WeiXinInfoManager.CreateInstance().GetAppNameById(appID);
                var remark = string.Empty;
                if (!string.IsNullOrEmpty(client.SubscribeKeyRemark))
                {
                    remark = client.SubscribeKeyRemark;
                }
                // The single-placeholder format turns the app name into text, and a null name
                // shows as an empty label.
                this.Lab_AppName.Text = string.Format("{0}", app);
                // The female icon is chosen for any value other than the male literal. The
                // visibility check below then hides it unless the value is exactly one of the two
                // literals, so an unknown sex shows no icon.
                this.Pic_Sex.Image =
                (client.Sex == "男" ? Properties.Resources.sex_male : Properties.Resources.sex_female);
                if (client.Sex == "男" || client.Sex == "女")
                {
                    this.Pic_Sex.Visible = true;
                }
                else
                {
                    this.Pic_Sex.Visible = false;
                }
                // A null badge from getClientTagImage clears the PictureBox.
                this.Pic_ContactTag.Image = getClientTagImage(client,appID);
                //设置客户端头像
                setClientPhoto(appID, client);


                // Set after the texts are assigned, so the tips carry the new values.
                this._tooltip.SetToolTip(this.Lab_ClientName, this.Lab_ClientName.Text);
                this._tooltip.SetToolTip(this.Lab_AppName, this.Lab_AppName.Text);
                this._tooltip.SetToolTip(this.Lab_AppName, this.Lab_AppName.Text); 
                // The details form gets the same client object and app ID, so it stays in step
                // with this panel.
                _clientInfoExtandForm.Update(client, appID);
            }
        }

        private Image getClientTagImage(WeiXinClientInFo clientInfo, string appID)
        {
            // The visitor type comes from a Conversation built from the client and the app ID, and
            // each type maps to one badge image.
            var conversation = new Conversation(clientInfo, appID);
            var type = conversation.VisitorType;

            switch (type)
            {
                case VisitorType.None: return null;
                case VisitorType.Visit: return Properties.Resources.来访;
                case VisitorType.Invent: return Properties.Resources.邀请;
                case VisitorType.Back: return Properties.Resources.退回;
                case VisitorType.First: return Properties.Resources.首次;
                case VisitorType.Replace: return Properties.Resources.代接;
                case VisitorType.LeaveMessage: return Properties.Resources.留言;
                case VisitorType.Miss: return Properties.Resources.错失;
                case VisitorType.Valid: return Properties.Resources.有效;
                case VisitorType.Invalid: return clientInfo.Block ? Properties.Resources.取关 : Properties.Resources.未关注;//取关的实质体现在 Block==true 属性中
                case VisitorType.OnlyVisit: return Properties.Resources.仅访问;
                case VisitorType.NoRespond: return Properties.Resources.未应答;
                case VisitorType.NoContact: return Properties.Resources.未沟通;
            }

            // Reached for any type not listed in the switch; that client then shows no badge.
            return null;
        }


        /// <summary>
        /// 绘制客户头像
        /// </summary>
        /// <param name="e"></param>
        private void drawHeaderImage(PaintEventArgs e)
        {
            try
            {
                if (_headImg != null)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    // Drawn at (10,6): the 58-pixel avatar ends at x=68 and y=64, which keeps it
                    // left of the labels at x=74 and within the 70-pixel height.
                    e.Graphics.DrawImage(_headImg, new Point(10, 6));
                    Rectangle r = new Rectangle(10, 6, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    e.Graphics.DrawEllipse(Pens.White, r);
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
        }
        

        /// <summary>
        /// 绘制分割线
        /// </summary>
        /// <param name="e"></param>
        private void drawLine(PaintEventArgs e)
        {
            // The brush only carries the colour for the two pens.
            using (SolidBrush myBrush = new SolidBrush(ColorTranslator.FromHtml("#e1e1e1")))
            {
                // A vertical line at x=1 over the full height and a horizontal one along the
                // bottom row (y=Height-1), from x=1 to the right edge, together form the left and
                // bottom frame.
                using (Pen pen = new Pen(myBrush))
                {
                    e.Graphics.DrawLine(pen, 1, 0, 1, this.Height);
                    e.Graphics.DrawLine(pen, 1, this.Height - 1, this.Width, this.Height - 1);
                }
            }
        }


        /// <summary>
        /// 设置客户头像
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="clientInfo"></param>
        private void setClientPhoto(string appid, WeiXinClientInFo clientInfo)
        {
            // A cached file is loaded on the calling thread. Otherwise the download runs in
            // Task.DoAsyncTask, and the repaint is sent back through Task.RunOnControlThread.
            String localHeadShotPath = DownloadManager.TryGetLocalHeadShot(appid, clientInfo.OpenID, clientInfo.HeadImgUrl,false);
            int version = ++_photoVersion;
            if (string.IsNullOrEmpty(localHeadShotPath))
            {
                Task.DoAsyncTask(new TaskInvoker(() =>
                {
                    try
                    {
                        String headImg = DownloadManager.GetClientHeadShot(appid, clientInfo.OpenID, clientInfo.HeadImgUrl, false);
                        Bitmap img;

                        // With no usable file, the default picture follows the conversation's
                        // session type: web app, small program, or the general default for every
                        // other type.
                        if (!String.IsNullOrEmpty(headImg) && FileHelper.GetFileLength(headImg) > 0)
                        {
                            System.Drawing.Image ming = System.Drawing.Image.FromFile(headImg);
                            img = new System.Drawing.Bitmap(ming, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                            ming.Dispose();
                        }
                        else
                        {
                            var conversation = new Conversation(clientInfo,appid);

                            switch (conversation.SessionType)
                            {
                                case SessionTypeOption.WeiXinWebApp:
                                    img = new Bitmap(Properties.Resources.DefaultPhoto_WebApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                case SessionTypeOption.SmallApp:
                                    img = new Bitmap(Properties.Resources.DefaultPhoto_SmallApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                default:
                                    img = new Bitmap(Properties.Resources.DefaultPhoto, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                            }
                            
                        }
                        if (!this.IsHandleCreated)
                        {
                            // 以防线程启动的太快，导致控件还未MainWindow中创建，无法待调用。
                            System.Threading.Thread.Sleep(500);
                        }
                        // If the handle still does not exist after the wait, no refresh is queued,
                        // and the avatar shows at the next ordinary paint.
                        if (this.IsHandleCreated)
                        {
                            Task.RunOnControlThread(this, new MethodInvoker(delegate
                            {
                                if (version != _photoVersion) { img.Dispose(); return; }
                                var old = _headImg;
                                _headImg = img;
                                creatRoundImg();
                                if (old != null) old.Dispose();
                                this.Refresh();
                            }));
                        }
                        else if (version == _photoVersion)
                        {
                            var old = _headImg;
                            _headImg = img;
                            creatRoundImg();
                            if (old != null) old.Dispose();
                        }
                        else
                        {
                            img.Dispose();
                        }
                    }
                    catch { }
                }), null, "   加载中，请稍候...");
            }
            else
            {
                try
                {
                    // Any exception on this path is swallowed, which leaves the previous avatar,
                    // or none, on screen.
                    System.Drawing.Image bitImage = System.Drawing.Image.FromFile(localHeadShotPath);
                    var oldImg = _headImg;
                    _headImg = new System.Drawing.Bitmap(bitImage, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    bitImage.Dispose();
                    creatRoundImg();
                    if (oldImg != null) oldImg.Dispose();
                    this.Refresh();
                }
                catch { }
            }
        }


        private void creatRoundImg()
        {
            if (_headImg != null)
            {
                // Radius 29 equals HEAD_IMAGE_WIDTH/2 and must change with it. Pixels farther than
                // 29 from (29,29) become transparent: corner (0,0) gives 841+841=1682 > 841 and is
                // cleared, while (29,0) gives exactly 841 and is kept.
                int radius = 29;  //圆的半径
                for (int i = 0; i < HEAD_IMAGE_WIDTH; i++)
                {
                    for (int j = 0; j < HEAD_IMAGE_WIDTH; j++)
                    {
                        if ((j - radius) * (j - radius) + (i - radius) * (i - radius) > radius * radius)
                        {
                            _headImg.SetPixel(j, i, Color.FromArgb(0, 255, 255, 255));
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _photoVersion++;
                _clientInfoExtandForm.Dispose();
                _tooltip.Dispose();
                if (_headImg != null) { _headImg.Dispose(); _headImg = null; }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Pic_Sex = new System.Windows.Forms.PictureBox();
            this.Lab_AppName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ClientName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pic_ContactTag = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Sex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ContactTag)).BeginInit();
            this.SuspendLayout();
            // 
            // Pic_Sex
            // 
            this.Pic_Sex.Location = new System.Drawing.Point(78, 29);
            this.Pic_Sex.Name = "Pic_Sex";
            this.Pic_Sex.Size = new System.Drawing.Size(17, 14);
            this.Pic_Sex.TabIndex = 37;
            this.Pic_Sex.TabStop = false;
            this.Pic_Sex.Visible = false;
            // 
            // Lab_AppName
            // 
            this.Lab_AppName.AutoEllipsis = true;
            this.Lab_AppName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AppName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.Lab_AppName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_AppName.IsRight = false;
            this.Lab_AppName.Location = new System.Drawing.Point(74, 47);
            this.Lab_AppName.Name = "Lab_AppName";
            this.Lab_AppName.Size = new System.Drawing.Size(181, 17);
            this.Lab_AppName.TabIndex = 36;
            // 
            // Lab_ClientName
            // 
            this.Lab_ClientName.AutoEllipsis = true;
            this.Lab_ClientName.BackColor = System.Drawing.Color.Transparent;
            this.Lab_ClientName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ClientName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lab_ClientName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_ClientName.IsRight = false;
            this.Lab_ClientName.Location = new System.Drawing.Point(74, 6);
            this.Lab_ClientName.Name = "Lab_ClientName";
            this.Lab_ClientName.Size = new System.Drawing.Size(185, 20);
            this.Lab_ClientName.TabIndex = 35;
            // 
            // Pic_ContactTag
            // 
            this.Pic_ContactTag.Location = new System.Drawing.Point(101, 29);
            this.Pic_ContactTag.Name = "Pic_ContactTag";
            this.Pic_ContactTag.Size = new System.Drawing.Size(37, 14);
            this.Pic_ContactTag.TabIndex = 34;
            this.Pic_ContactTag.TabStop = false;
            // 
            // ClientInfoBasicView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Pic_Sex);
            this.Controls.Add(this.Lab_AppName);
            this.Controls.Add(this.Lab_ClientName);
            this.Controls.Add(this.Pic_ContactTag);
            this.Name = "ClientInfoBasicView";
            this.Size = new System.Drawing.Size(268, 70);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Sex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ContactTag)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
