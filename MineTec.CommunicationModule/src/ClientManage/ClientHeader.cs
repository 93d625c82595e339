/*
 * Paints a visitor's large round avatar with a light grey ring for a WeiXinClientInFo. Updata
 * stores the client and app ID, then setClientPhoto loads a headshot that is already on disk, or
 * downloads one in the background and falls back to a default image chosen by the conversation's
 * session type. Either way the bitmap is scaled to 72 by 72 and its corners are made transparent
 * by creatRoundImg before a repaint; until a bitmap exists, Paint draws nothing.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Properties;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.ClientModel;
using WeldeRio.Utility;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.ClientManage
{
    /// <summary>
    /// 客户信息条
    /// </summary>
    public class ClientHeader : Control
    {
        /// <summary>
        /// 头像图片宽
        /// </summary>
        private const int HEAD_IMAGE_WIDTH = 72;

        /// <summary>
        /// 头像
        /// </summary>
        private Bitmap _headImg;

        /// <summary>
        /// The last client passed to Updata; the photo lookup reads its OpenID and HeadImgUrl.
        /// </summary>
        private WeiXinClientInFo _clientInfo;

        private string _appID;

        /// <summary>
        /// 客户信息条
        /// </summary>
        public ClientHeader()
        {
            this.Paint += this.ClientHeader_Paint;
        }

        private void ClientHeader_Paint(object sender, PaintEventArgs e)
        {
            if (_headImg == null)
            {
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Drawn at the origin at its own 72 by 72 size; the ring is drawn over the same square
            // so it outlines the transparent corners.
            e.Graphics.DrawImage(_headImg, 0, 0);
            using (Pen pen = new Pen(new SolidBrush(ColorTranslator.FromHtml("#e1e1e1"))))
            {
                e.Graphics.DrawEllipse(pen, new Rectangle(0, 0, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH));
            }
        }

        public void Updata(WeiXinClientInFo clientInfo, string appID)
        {
            this._clientInfo = clientInfo;
            this._appID = appID;
            
            // The photo is set before Refresh, so a headshot that is already on disk shows in this
            // same repaint.
            setClientPhoto(_appID, _clientInfo);
            this.Refresh();
        }

        
        /// <summary>
        /// 设置访客头像
        /// </summary>
        private void setClientPhoto(string appid, WeiXinClientInFo clientInfo)
        {
            string photoPath = DownloadManager.TryGetLocalHeadShot(
                                    appid,
                                    clientInfo.OpenID,
                                    clientInfo.HeadImgUrl, true);

            if (string.IsNullOrEmpty(photoPath))
            {
                Task.DoAsyncTask(() =>
                {
                    try
                    {
                        Bitmap headImg;
                        string path = DownloadManager.GetClientHeadShot(
                                       appid,
                                       clientInfo.OpenID,
                                       clientInfo.HeadImgUrl, true);
                        if (string.IsNullOrEmpty(path) == false
                            && FileHelper.GetFileLength(path) > 0)
                        {
                            Image img = Image.FromFile(path);
                            headImg = new Bitmap(img, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                            img.Dispose();
                        }
                        else
                        {
                            // The default image depends on the SessionType of a Conversation built
                            // from this client and app ID: WebApp and SmallApp get their own
                            // pictures, and every other type gets the general one.
                            Conversation conversation = new Conversation(clientInfo, appid);
                            switch (conversation.SessionType)
                            {
                                case SessionTypeOption.WeiXinWebApp:
                                    headImg = new Bitmap(Resources.DefaultPhoto_WebApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                case SessionTypeOption.SmallApp:
                                    headImg = new Bitmap(Resources.DefaultPhoto_SmallApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                default:
                                    headImg = new Bitmap(Resources.DefaultPhoto, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                            }
                        }

                        //等座体控件句柄
                        if (this.IsHandleCreated == false)
                        {
                            Thread.Sleep(500);
                        }

                        //通知界面刷新
                        if (this.IsHandleCreated)
                        {
                            // The bitmap is swapped in and the old one disposed on the control's UI
                            // thread, which may be painting it, because this code runs on a background task.
                            Task.RunOnControlThread(this, () =>
                            {
                                if (_headImg != null)
                                {
                                    _headImg.Dispose();
                                }
                                _headImg = headImg;
                                this.creatRoundImg();
                                this.Refresh();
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
                try
                {
                    Image img = Image.FromFile(photoPath);
                    _headImg = new Bitmap(img, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    this.creatRoundImg();
                    img.Dispose();

                    // This path runs on the caller's thread, so it repaints directly.
                    this.Refresh();
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Clears every pixel outside the inscribed circle. With r = 36, corner (0,0) gives 1296 +
        /// 1296 = 2592 &gt; 1296 and becomes transparent, while (36,0) gives exactly 1296 and is
        /// kept.
        /// </summary>
        private void creatRoundImg()
        {
            if (_headImg != null)
            {
                //显示圆头像
                int r = HEAD_IMAGE_WIDTH / 2;

                for (int x = 0; x < HEAD_IMAGE_WIDTH; x++)
                {
                    for (int y = 0; y < HEAD_IMAGE_WIDTH; y++)
                    {
                        if ((y - r) * (y - r) + (x - r) * (x - r) > r * r)
                        {
                            _headImg.SetPixel(y, x, Color.FromArgb(0, 255, 255, 255));
                        }
                    }
                }
            }
        }

    }
}
