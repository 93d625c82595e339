/*
 * Shows one messaging account as a 200×40 card, with a 26-pixel round avatar on the left and the
 * account name beside it. The constructor stores the config as both Model and Tag, hooks painting,
 * and starts setClientPhoto. setClientPhoto fills _headImg from a cached file, a download or a
 * built-in default, masks it round with creatRoundImg and then repaints. AppCard_Paint draws
 * whatever _headImg holds at that moment, so the card shows no avatar until loading finishes.
 * IsSelected only recolours the background and label, and clicks on the label are forwarded so
 * they count as clicks on the card.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.ParamModel;
using MineTec.ShellBLL;
using Minetec.BaseUI.BaseControl;
using WeldeRio.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public class AppCard : UserControl
    {
        /// <summary>
        /// Avatar already scaled to HEAD_IMAGE_WIDTH and masked round; it stays null until
        /// setClientPhoto succeeds, and every paint reads it.
        /// </summary>
        private Bitmap _headImg;
        private const int HEAD_IMAGE_WIDTH = 26;

        private System.ComponentModel.IContainer components = null;
        private DZLable Lab_Name;

        public WeiXinMPConfigInFo Model { get; private set; }

        /// <summary>
        /// Backing field for IsSelected; it starts false, and the designer colours already equal
        /// the unselected ones set below: (245,247,251) is #F5F7FB and (51,51,51) is #333333.
        /// </summary>
        private bool isSelected = false;

        /// <summary>
        /// [属性]选中状态
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                // The setter recolours on every assignment, even when the value is unchanged; in
                // this code these two branches are the only places the colours change after
                // construction.
                if (isSelected)
                {
                    this.BackColor = ColorTranslator.FromHtml("#00a8ff");
                    Lab_Name.ForeColor = Color.White;
                }
                else 
                {
                    this.BackColor = ColorTranslator.FromHtml("#F5F7FB");
                    Lab_Name.ForeColor = ColorTranslator.FromHtml("#333333");
                }
            }
        }

        public AppCard(WeiXinMPConfigInFo app)
        {
            this.Model = app;
            this.SetStyle(ControlStyles.UserPaint, true);
            // Must run before the next line, because InitializeComponent is what creates Lab_Name.
            InitializeComponent();
            Lab_Name.Text = app.Name;
            this.Tag = app;
            this.Paint += AppCard_Paint;
            // Called last so that Model is already set; the download branch reads
            // Model.WeiXinMPType to pick its default picture.
            setClientPhoto(app.AppID);
            Lab_Name.Click += Lab_Name_Click;
        }

        private void Lab_Name_Click(object sender, EventArgs e)
        {
            // Raises the card's own Click with the card as sender, so a click on the label acts
            // like a click on the card.
            InvokeOnClick(this, e);
        }

        private void AppCard_Paint(object sender, PaintEventArgs e)
        {
            drawHeaderImage(e);
        }

        private void setClientPhoto(string appid)
        {
            // A non-empty path means a cached file exists and is loaded synchronously. Otherwise
            // the file is fetched inside Task.DoAsyncTask, which is also given a loading message.
            String qrImgPath = DownloadManager.TryGetLocalHeadShot(appid, "", "", false);

            if (String.IsNullOrEmpty(qrImgPath))
            {
                Task.DoAsyncTask(new TaskInvoker(() =>
                {
                    try
                    {
                        String localHeadShotPath = DownloadManager.GetClientHeadShot(appid, "", "", false);
                        // A missing path or a zero-length file falls back to a built-in picture:
                        // the mini-program default for MiniProgram accounts, and the general
                        // default for every other type.
                        if (!String.IsNullOrEmpty(localHeadShotPath) && FileHelper.GetFileLength(localHeadShotPath) > 0)
                        {
                            System.Drawing.Image ming = System.Drawing.Image.FromFile(localHeadShotPath);
                            _headImg = new System.Drawing.Bitmap(ming, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                            // The source image is disposed right after it is copied into the 26×26
                            // Bitmap, so the file on disk is not kept open by Image.FromFile.
                            ming.Dispose();
                        }
                        else
                        {
                            var type = Model.WeiXinMPType;
                            if (type == WeiXinMPConfigTypeOption.SmallApp)
                            {
                                _headImg = new Bitmap(Properties.Resources.DefaultPhoto_SmallApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                            }
                            else
                            {
                                _headImg = new Bitmap(Properties.Resources.DefaultPhoto, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                            }
                        }
                        creatRoundImg();
                        if (!this.IsHandleCreated)
                        {
                            // 以防线程启动的太快，导致控件还未MainWindow中创建，无法待调用。
                            System.Threading.Thread.Sleep(500);
                        }
                        // If the handle still does not exist after the wait, no refresh is queued,
                        // and the new image shows at the next paint that happens for any other
                        // reason.
                        if (this.IsHandleCreated)
                        {
                            Task.RunOnControlThread(this, new MethodInvoker(delegate
                            {
                                this.Refresh();
                            }));
                        }
                    }
                    catch { }
                }), null, "   加载中，请稍候...");
            }
            else
            {
                try
                {
                    // Cached-file path: the file is loaded on the calling thread, masked and
                    // repainted at once. Any exception is swallowed, which leaves _headImg null so
                    // no avatar is drawn.
                    System.Drawing.Image bitImage = System.Drawing.Image.FromFile(qrImgPath);
                    _headImg = new System.Drawing.Bitmap(bitImage, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    bitImage.Dispose();
                    creatRoundImg();
                    this.Refresh();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 绘制左侧头像区域
        /// </summary>
        /// <param name="e"></param>
        private void drawHeaderImage(PaintEventArgs e)
        {
            try
            {
                if (_headImg != null)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    // Drawn at (7,7). On the 40-pixel-high card this leaves 7 pixels above and
                    // below the 26-pixel image (7+26+7=40), and the label at x=37 starts 4 pixels
                    // to the right of the avatar's edge at 33.
                    e.Graphics.DrawImage(_headImg, new Point(7, 7));
                    Rectangle r = new Rectangle(7, 7, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    // The white ellipse covers the same 26×26 square and outlines the edge left by
                    // the per-pixel mask.
                    e.Graphics.DrawEllipse(Pens.White, r);
                }
            }
            catch (System.Exception err)
            {
                MyException.Record(err);
            }
        }

        /// <summary>
        /// Makes every pixel outside the circle of radius 13 centred at (13,13) fully transparent.
        /// For example, corner (0,0) gives 13²+13²=338 &gt; 169 and is cleared, while (13,0) gives
        /// exactly 169 and stays. The radius is hard-coded to HEAD_IMAGE_WIDTH/2, so the two must
        /// change together.
        /// </summary>
        private void creatRoundImg()
        {
            if (_headImg != null)
            {
                int radius = 13;  //圆的半径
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
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Lab_Name = new Minetec.BaseUI.BaseControl.DZLable();
            this.SuspendLayout();
            // 
            // Lab_Name
            // 
            this.Lab_Name.AutoEllipsis = true;
            this.Lab_Name.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Name.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_Name.IsRight = false;
            this.Lab_Name.Location = new System.Drawing.Point(37, 12);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new System.Drawing.Size(160, 17);
            this.Lab_Name.TabIndex = 0;
            this.Lab_Name.Text = "dzLable1";
            // 
            // AppCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(245, 247, 251);
            this.Controls.Add(this.Lab_Name);
            this.Name = "AppCard";
            this.Size = new System.Drawing.Size(200, 40);
            this.ResumeLayout(false);
        }
    }
}
