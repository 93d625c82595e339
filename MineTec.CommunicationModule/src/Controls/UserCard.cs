/*
 * Builds a contact card. The constructor stores the ID, name and avatar URL, sets the label and
 * starts setUserPhoto. That load scales a local image to a 40-pixel square, clears its corners to
 * make it round, stores it in _headImg and asks for a repaint. The Paint handler draws _headImg at
 * (10,10), so nothing is drawn until the load has finished.
 */
using MineTec.ShellBLL;
using WeldeRio.Utility;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public partial class UserCard : UserControl
    {
        #region Model
        public string UserID { get { return _userID; } }
        string _userID;

        public string UserName { get { return _userName; } }
        string _userName;

        string _headerUrl;

        /// <summary>
        /// Shared by every card and read only in the constructor, so it must be set before cards
        /// are created; changing it later leaves existing cards' remove buttons unchanged.
        /// </summary>
        public static bool CanRemove { get; set; }
        #endregion

        public UserCard(string userID, string userName, string headerUrl)
        {
            _userID = userID;
            _userName = userName;
            _headerUrl = headerUrl;

            InitializeComponent();

            Btn_Remove.Visible = CanRemove;

            this.Paint += UserCard_Paint;

            Lab_Name.Text = userName;
            setUserPhoto();
        }

        private void UserCard_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            drawHeaderImage(e);
        }

        /// <summary>
        /// 绘制头像
        /// </summary>
        /// <param name="e"></param>
        private void drawHeaderImage(System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // _headImg is written by the load delegate; while it is null, or if loading threw
                // and was swallowed, the avatar area stays blank.
                lock (_headImgLock)
                if (_headImg != null)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    e.Graphics.DrawImage(_headImg, new Point(10, 10));

                    Rectangle rect = new Rectangle(10, 10, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    // The ellipse uses the same 40x40 rectangle the bitmap occupies, so the white
                    // outline traces the edge of the round crop.
                    e.Graphics.DrawEllipse(Pens.White, rect);
                }
            }
            catch (Exception ex) { MyException.Record(ex); }
        }

        #region 绘制分割线
        private void drawLine(System.Windows.Forms.PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml("#e1e1e1")))
            {
                e.Graphics.DrawLine(new Pen(brush), 1, 0, 1, this.Height);
                e.Graphics.DrawLine(new Pen(brush), 1, this.Height - 1, this.Width, this.Height - 1);
            }
        } 
        #endregion

        #region 加载头像图片
        private const int HEAD_IMAGE_WIDTH = 40;
        private System.Drawing.Bitmap _headImg;
        private readonly object _headImgLock = new object();

        void setUserPhoto()
        {
            Task.DoAsyncTask(new MineTec.ShellBLL.TaskInvoker(() =>
                {
                    try
                    {
                        string localFilePath = MineTec.CommunicationBLL.Manage.DownloadManager.GetUserPhoto(_userID, _headerUrl);
                        

                        // An empty path or a zero-length file falls back to the bundled default
                        // photo, scaled to the same 40x40 size.
                        lock (_headImgLock)
                        {
                        if (!string.IsNullOrEmpty(localFilePath) && WeldeRio.Utility.FileHelper.GetFileLength(localFilePath) > 0)
                        {
                            System.Drawing.Image img = System.Drawing.Image.FromFile(localFilePath);
                            _headImg = new Bitmap(img, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                            // The scaled Bitmap is a separate copy, so disposing img releases the
                            // file that Image.FromFile keeps open.
                            img.Dispose();
                        }
                        else
                        {
                            _headImg = new Bitmap(Properties.Resources.DefaultPhoto, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                        }

                        creatRoundImg();
                        }
                        // With no window handle yet, wait once for half a second; if there is
                        // still none, no refresh is posted and the avatar appears on the next
                        // ordinary paint.
                        if (!this.IsHandleCreated)
                            System.Threading.Thread.Sleep(500);
                        if (this.IsHandleCreated)
                        {
                            Task.RunOnControlThread(this, () =>
                            {
                                this.Refresh();
                            }); 
                        }
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                }), null, "   加载中，请稍候...");
        }

        /// <summary>
        /// 生成圆形头像
        /// </summary>
        private void creatRoundImg()
        {
            if (_headImg != null)
            {
                // R is half of HEAD_IMAGE_WIDTH. Pixel (j,i) turns fully transparent when its
                // squared distance from (20,20) exceeds 400: corner (0,0) gives 800 and is
                // cleared, while edge midpoint (0,20) gives exactly 400 and is kept.
                int R = 20;
                for (int i = 0; i < HEAD_IMAGE_WIDTH; i++)
                {
                    for (int j = 0; j < HEAD_IMAGE_WIDTH; j++)
                    {
                        if ((j - R) * (j - R) + (i - R) * (i - R) > (R * R))
                            _headImg.SetPixel(j, i, Color.FromArgb(0, 255, 255, 255));
                    }
                }
            }
        } 
        #endregion
    }
}
