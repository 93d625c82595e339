/*
 * A bare control that only paints a customer's round avatar at its top-left corner on a white
 * background. The constructor stores the customer info and app ID, turns on double-buffered user
 * painting and immediately calls setClientPhoto. setClientPhoto loads the picture from the local
 * cache or downloads it inside Task.DoAsyncTask, then masks it round and repaints. OnPaint draws
 * whatever _headImg holds at that moment, so nothing appears until loading completes.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using MineTec.CommunicationBLL.Manage;
using MineTec.WeiXinModel.ClientModel;
namespace MineTec.CommunicationModule.Controls
{
    public class ClientCardMini:Control
    {
        /// <summary>
        /// Supplies OpenID and HeadImgUrl, which together with _appID select the avatar to fetch;
        /// it must not be null, because setClientPhoto reads it during construction.
        /// </summary>
        private WeiXinClientInFo _info;
        private Bitmap _headImg;
        private readonly object _imgLock = new object();

        /// <summary>
        /// [应用（小程序/公众号）ID]用于定位客服端
        /// </summary>
        private string _appID;

        /// <summary>
        /// 显示图像的高度
        /// </summary>
        public int ImgHeight = 26;

        /// <summary>
        /// [构造器]
        /// </summary>
        public ClientCardMini(WeiXinClientInFo info,string appID)
        {
            this._appID = appID;
            this._info = info;
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true); //同时使用双缓冲(用了两个缓冲你能不闪吗)
            SetStyle(ControlStyles.AllPaintingInWmPaint, true); //绘图消息到来时不擦除背景,直接覆盖(解闪之本)
            this.BackColor = Color.White;

            // Runs last so that _appID and _info are already set for the lookup.
            setClientPhoto();
        }


        // Paint----------------------------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //绘制左侧
            drawLeftZone(e);
        }

        
        /// <summary>
        /// 设置客户头像
        /// </summary>
        private void setClientPhoto()
        {
            String localHeadShotPath = DownloadManager.TryGetLocalHeadShot(this._appID, this._info.OpenID, this._info.HeadImgUrl, false);
            if (string.IsNullOrEmpty(localHeadShotPath))
            {
                Task.DoAsyncTask(new TaskInvoker(() =>
                {
                    try
                    {
                        String headImg = DownloadManager.GetClientHeadShot(this._appID, this._info.OpenID, this._info.HeadImgUrl, false);

                        // A missing path or a zero-length file falls back to the built-in default
                        // picture, scaled to the same size.
                        lock (_imgLock)
                        {
                            if (!String.IsNullOrEmpty(headImg) && FileHelper.GetFileLength(headImg) > 0)
                            {
                                System.Drawing.Image ming = System.Drawing.Image.FromFile(headImg);
                                _headImg = new System.Drawing.Bitmap(ming, ImgHeight, ImgHeight);
                                ming.Dispose();
                            }
                            else
                            {
                                _headImg = new System.Drawing.Bitmap(Properties.Resources.DefaultPhoto, ImgHeight, ImgHeight);
                            }
                            creatRoundImg();
                        }
                        if (!this.IsHandleCreated)
                        {
                            // 以防线程启动的太快，导致控件还未MainWindow中创建，无法待调用。
                            System.Threading.Thread.Sleep(500);
                        }
                        // Queues a refresh only if the handle exists after the wait; otherwise the
                        // image appears at the next ordinary paint.
                        if (this.IsHandleCreated)
                        {
                            Task.RunOnControlThread(this, new MethodInvoker(delegate
                            {
                                this.Refresh();
                            }));
                        }
                    }
                    catch (Exception err)
                    {
                        MyException.Record(err);
                        lock (_imgLock)
                        {
                            _headImg = new System.Drawing.Bitmap(Properties.Resources.DefaultPhoto, ImgHeight, ImgHeight);
                            creatRoundImg();
                        }
                        if (this.IsHandleCreated)
                        {
                            Task.RunOnControlThread(this, new MethodInvoker(delegate
                            {
                                this.Refresh();
                            }));
                        }
                    }
                }), null, "   加载中，请稍候...");
            }
            else
            {
                try
                {
                    // The cached-file path runs on the calling thread. An exception here is
                    // recorded and the built-in default picture is used instead.
                    System.Drawing.Image bitImage = System.Drawing.Image.FromFile(localHeadShotPath);
                    _headImg = new System.Drawing.Bitmap(bitImage, ImgHeight, ImgHeight);
                    bitImage.Dispose();
                    creatRoundImg();
                }
                catch (Exception err)
                {
                    MyException.Record(err);
                    _headImg = new System.Drawing.Bitmap(Properties.Resources.DefaultPhoto, ImgHeight, ImgHeight);
                    creatRoundImg();
                }
            }
            // Runs for both branches. In the download branch the image is usually not ready yet,
            // so it is the later refresh from the delegate that shows it.
            this.Refresh();
        }

        private void creatRoundImg()
        {
            if (_headImg != null)
            {
                // Integer division: the default 26 gives radius 13 and centre (13,13). Corner
                // (0,0) gives 169+169=338 > 169 and becomes transparent, while (13,0) gives
                // exactly 169 and is kept. An odd value such as 27 still gives radius 13, so the
                // circle sits off-centre towards the top-left.
                int radius = ImgHeight / 2;  //圆的半径
                for (int i = 0; i < ImgHeight; i++)
                {
                    for (int j = 0; j < ImgHeight; j++)
                    {
                        if ((j - radius) * (j - radius) + (i - radius) * (i - radius) > radius * radius)
                        {
                            _headImg.SetPixel(j, i, Color.FromArgb(0, 255, 255, 255));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制左侧头像区域
        /// </summary>
        /// <param name="e"></param>
        private void drawLeftZone(PaintEventArgs e)
        {
            try
            {
                lock (_imgLock)
                if (_headImg != null)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    // Drawn at (0,0), so the control must be at least ImgHeight pixels square to
                    // show the whole avatar.
                    e.Graphics.DrawImage(_headImg, new Point(0, 0));
                    Rectangle r = new Rectangle(0, 0, ImgHeight, ImgHeight);
                    e.Graphics.DrawEllipse(Pens.White, r);
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
        }
    }
}
