/*
 * Renders one news material as a card: the creation time, a large thumbnail with the first
 * article's title laid over it, and one row per further article with a small title and thumbnail.
 * On Load the card parses Model.Content into a NewsMessageTemplateModel, builds the rows, and sets
 * its height to fit them. Each thumbnail comes from a local cache file if one exists. If not, it
 * is downloaded into that cache path in the background, or, when the article has no LocalThumbUrl,
 * loaded straight from ThumbUrl.
 */
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationModule.Properties;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public class ArticleCard : UserControl
    {
        public WeiXinMaterialInFo Model;
        /// <summary>
        /// Chooses the material cache folder that thumbnails are read from and downloaded into.
        /// </summary>
        private string _appid;

        private bool isSelected = false;
        /// <summary>
        /// The setter recolors the card: #0a94dc when selected, white otherwise, which matches the
        /// white set in the constructor.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                if (value)
                    BackColor = ColorTranslator.FromHtml("#0a94dc");
                else
                    BackColor = ColorTranslator.FromHtml("#ffffff");
            }
        }
        public EventHandler CardSelected;
        private IContainer components;
        private DZLable Lab_Time;
        private PictureBox Pic_Img;
        private DZLable Lab_Title;
        /// <summary>
        /// Layout values for the extra article rows. 142 lies just below the main picture (top 20 +
        /// height 120 = 140). Each row is 40 high with 3 pixels between rows. Titles span x 3–156
        /// and small images span x 157–197, inside the 200-wide card.
        /// </summary>
        int firstArtHeight = 142;
        int artTitleWidth = 153;
        int artLineHeight = 40;
        int artImgWidth = 40;
        int artImgLeft = 157;

        public ArticleCard(WeiXinMaterialInFo model, string appid)
        {
            _appid = appid;
            this.Model = model;
            this.InitializeComponent();
            this.BackColor = ColorTranslator.FromHtml("#ffffff");
            this.Load += new EventHandler(this.ArticleCard_Load);
        }

        void ArticleCard_Load(object sender, EventArgs e)
        {
            Lab_Time.Click += new EventHandler(Article_Click);
            Pic_Img.Click += new EventHandler(Article_Click);
            Lab_Title.Click += new EventHandler(Article_Click);
            this.Click += new EventHandler(Article_Click);
            this.Lab_Title.ForeColor = Color.White;
            Pic_Img.SizeMode = PictureBoxSizeMode.StretchImage;

            //设置标题的父级控件
            Panel pan = new Panel();
            // The transparent panel is parented to Pic_Img, so the title label inside it shows the
            // picture through its transparent background instead of the card's background.
            pan.BackColor = Color.Transparent;
            pan.Top = 0;
            pan.Left = 0;
            pan.Height = Pic_Img.Height;
            pan.Width = Pic_Img.Width;
            pan.Parent = Pic_Img;
            this.Lab_Title.Parent = pan;
            this.Lab_Title.Top = 85;
            this.Lab_Title.Left = 0;
            // The panel covers the whole picture, so it needs its own click handler; otherwise a
            // click on the picture would not select the card.
            pan.Click+=new EventHandler(Article_Click);

            NewsMessageTemplateModel article = new NewsMessageTemplateModel();
            article.ToEntity<NewsMessageTemplateModel>(Model.Content);
            for (int i = 0; i < article.Articles.Count; i++)
            {
                // temp is declared inside the loop, so each background-download lambda captures
                // its own article and path, not the last one.
                var temp = article.Articles[i];
                if (i == 0)
                {
                    Lab_Time.Text = Model.CreateTime.ToString();
                    if (!string.IsNullOrEmpty(temp.LocalThumbUrl))
                    {
                        // LocalThumbUrl must contain "Key=". The text after its last occurrence
                        // (for example "...Key=abc" gives "abc") is decoded by ToDecode into the
                        // media ID and format that name the cache file. If the marker is missing,
                        // LastIndexOf returns -1 and Substring throws.
                        int startid = temp.LocalThumbUrl.LastIndexOf("Key=");
                        string thumbMedia = temp.LocalThumbUrl.Substring(startid, temp.LocalThumbUrl.Length - startid).Replace("Key=", "");
                        var thumbParam = new GetMediaFileParam();
                        thumbParam.ToDecode<GetMediaFileParam>(thumbMedia);
                        var path = ShellBllGlobal.GetWeiXinMaterialPath(_appid) + thumbParam.MediaID + thumbParam.MediaFormat;
                        if (System.IO.File.Exists(path))
                        {
                            Pic_Img.ImageLocation = path;
                        }
                        else
                        {
                            // When the cache file is missing, ThumbUrl is downloaded to the cache
                            // path inside Task.DoAsyncTask. The ImageLocation update is passed to
                            // Task.RunOnControlThread with this card, because WinForms controls
                            // must be changed on the thread that created them.
                            Task.DoAsyncTask(() =>
                            {
                                HttpHelper.DownloadFile(temp.ThumbUrl, path, 0);
                                Task.RunOnControlThread(this, delegate
                                {
                                    Pic_Img.ImageLocation = path;
                                });
                            }, null, "   加载中，请稍候...");
                        }
                    }
                    else
                    {
                        // Without a local reference, the picture loads directly from the remote
                        // thumbnail URL and nothing is cached.
                        Pic_Img.ImageLocation = temp.ThumbUrl;
                    }
                    Lab_Title.Text = temp.Title;
                }
                else
                {
                    var otherTitle = new DZLable();
                    // Row i starts at 142 + (i − 1) × 43 + 3, so i = 1 gives 145 and i = 2 gives
                    // 188.
                    otherTitle.Top = firstArtHeight + (i - 1) * (artLineHeight + 3) + 3;
                    otherTitle.Left = 3;
                    otherTitle.Height = artLineHeight;
                    otherTitle.Width = artTitleWidth;
                    otherTitle.AutoSize = false;
                    otherTitle.Text = temp.Title;
                    otherTitle.Click += new EventHandler(Article_Click);
                    this.Controls.Add(otherTitle);

                    var otherImg = new PictureBox();
                    otherImg.Top = firstArtHeight + (i - 1) * (artLineHeight + 3) + 3;
                    otherImg.Left = artImgLeft;
                    otherImg.Height = artLineHeight;
                    otherImg.Width = artImgWidth;
                    otherImg.SizeMode = PictureBoxSizeMode.StretchImage;
                    otherImg.InitialImage = Properties.Resources.LoadImgStartSmall;
                    otherImg.ErrorImage = Properties.Resources.LoadImgFailedSmall;

                    // The same cache-or-download lookup as for the main picture, applied to this
                    // row's small image.
                    if (!string.IsNullOrEmpty(temp.LocalThumbUrl))
                    {
                        int startid = temp.LocalThumbUrl.LastIndexOf("Key=");
                        string thumbMedia = temp.LocalThumbUrl.Substring(startid, temp.LocalThumbUrl.Length - startid).Replace("Key=", "");
                        var thumbParam = new GetMediaFileParam();
                        thumbParam.ToDecode<GetMediaFileParam>(thumbMedia);
                        var path = ShellBllGlobal.GetWeiXinMaterialPath(_appid) + thumbParam.MediaID + thumbParam.MediaFormat;
                        if (System.IO.File.Exists(path))
                        {
                            otherImg.ImageLocation = path;
                        }
                        else
                        {
                            Task.DoAsyncTask(() =>
                            {
                                HttpHelper.DownloadFile(temp.ThumbUrl, path, 0);
                                Task.RunOnControlThread(this, delegate
                                {
                                    otherImg.ImageLocation = path;
                                });
                            }, null, "   加载中，请稍候...");
                        }
                    }
                    else
                    {
                        otherImg.ImageLocation = temp.ThumbUrl;
                    }
                    otherImg.Click += new EventHandler(Article_Click);
                    this.Controls.Add(otherImg);
                }
            }
            // Height = 142 + 43 × (count − 1). Three articles give 228, which is where the second
            // extra row ends (188 + 40). One article gives 142. With no articles the loop does
            // nothing and the height becomes 99.
            this.Height = firstArtHeight + (artLineHeight + 3) * (article.Articles.Count - 1);
        }
        void Pic_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
        }

        /// <summary>
        /// A click on any part of the card selects it, and nothing in this class clears the flag.
        /// CardSelected receives this card as sender and null as its args.
        /// </summary>
        void Article_Click(object sender, EventArgs e)
        {
            IsSelected = true;
            if (CardSelected != null)
                CardSelected.Invoke(this, null);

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
            this.Pic_Img = new PictureBox();
            this.Lab_Title = new DZLable();
            this.Lab_Time = new DZLable();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Img)).BeginInit();
            this.SuspendLayout();
           
            this.Pic_Img.ErrorImage = Properties.Resources.LoadImgFailed;
            this.Pic_Img.InitialImage = Properties.Resources.LoadImgStart;
            this.Pic_Img.Location = new System.Drawing.Point(3, 20);
            this.Pic_Img.Name = "Pic_Img";
            this.Pic_Img.Size = new System.Drawing.Size(194, 120);
            this.Pic_Img.TabIndex = 1;
            this.Pic_Img.TabStop = false;
            // 
            // Lab_Title
            // 
            this.Lab_Title.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Title.IsRight = false;
            this.Lab_Title.Location = new System.Drawing.Point(3, 105);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(194, 34);
            this.Lab_Title.TabIndex = 4;
            this.Lab_Title.Text = "LabTitle";
            // 
            // Lab_Time
            // 
            this.Lab_Time.AutoSize = true;
            this.Lab_Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Time.IsRight = false;
            this.Lab_Time.Location = new System.Drawing.Point(3, 3);
            this.Lab_Time.Name = "Lab_Time";
            this.Lab_Time.Size = new System.Drawing.Size(32, 17);
            this.Lab_Time.TabIndex = 0;
            this.Lab_Time.Text = "时间";
            // 
            // ArticleCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Lab_Title);
            this.Controls.Add(this.Pic_Img);
            this.Controls.Add(this.Lab_Time);
            this.Name = "ArticleCard";
            this.Size = new System.Drawing.Size(200, 157);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
