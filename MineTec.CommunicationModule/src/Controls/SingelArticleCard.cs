/*
 * Shows one stored article as a clickable card. On load it reads the first article from the
 * model's JSON content into the title, time and summary labels and picks a thumbnail source. A key
 * in the local thumbnail URL is decoded into a file name under the account's material folder. That
 * file is used if present; otherwise it is downloaded in the background and set afterwards.
 * Clicking anywhere on the card selects it and raises CardSelected for the owning view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel;
using System.IO;
using MineTec.WeiXinModel.MaterialModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule.Controls
{
    /// <summary>
    /// 单个的图文
    /// </summary>
    public partial class SingelArticleCard : UserControl
    {
        public WeiXinMaterialInFo Model;
        private string _appid;
        /// <summary>
        /// 是否是选中状态
        /// </summary>
        private bool isSelected=false;
        /// <summary>
        /// 外部需要监听的C#事件
        /// </summary>
        public EventHandler CardSelected;
        /// <summary>
        /// Setting this only repaints the background, blue when selected and white otherwise; it
        /// never raises CardSelected.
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
                if (value)
                {
                    BackColor = ColorTranslator.FromHtml("#0a94dc");
                }
                else 
                {
                    BackColor = ColorTranslator.FromHtml("#ffffff");
                }
            }
        }
        public SingelArticleCard(WeiXinMaterialInFo model,string appid)
        {
            // Model and appid are stored before InitializeComponent, so they are ready when Load
            // reads them.
            _appid = appid;
            Model = model;
            InitializeComponent();
            this.Load += new EventHandler(SingelArticleCard_Load);
            BackColor = ColorTranslator.FromHtml("#ffffff");
        }
        void SingelArticleCard_Load(object sender, EventArgs e)
        {
            // Every child control forwards its click to the same handler, so a click anywhere on
            // the card selects it.
            this.Click += new EventHandler(ArticleCard_Click);
            this.Lab_Title.Click += new EventHandler(ArticleCard_Click);
            this.Lab_Time.Click += new EventHandler(ArticleCard_Click);
            this.Lab_Info.Click += new EventHandler(ArticleCard_Click);
            this.Pic_Img.Click += new EventHandler(ArticleCard_Click);
            this.Pic_Img.SizeMode = PictureBoxSizeMode.StretchImage;
            NewsMessageTemplateModel temp = new NewsMessageTemplateModel();
            JsonExtend.ToEntity<NewsMessageTemplateModel>(temp, Model.Content);
            // Content must hold at least one article, or this index throws; only the first article
            // is shown.
            NewsArticlesMessageTemlateModel card = temp.Articles[0];
            //设置时间
            this.Lab_Time.Text = Model.CreateTime.ToString();
            //设置标题
            this.Lab_Title.Text = card.Title;
            this.Lab_Info.Text = card.Description;
            if (!string.IsNullOrEmpty(card.LocalThumbUrl))
            {
                // LocalThumbUrl must contain "Key=", or index is -1 and Substring throws. For
                // "x?Key=abc" the substring is "Key=abc", and Replace leaves "abc".
                int index = card.LocalThumbUrl.LastIndexOf("Key=");
                string param = card.LocalThumbUrl.Substring(index, card.LocalThumbUrl.Length - index).Replace("Key=", "");
                MineTec.CompanyModel.ParamModel.GetMediaFileParam p = new MineTec.CompanyModel.ParamModel.GetMediaFileParam();
                // The key text is decoded into p, and its MediaID followed by MediaFormat forms
                // the cache file name.
                CodingExtend.ToDecode(p, param);
                string fileName = p.MediaID + p.MediaFormat;
                string path = ShellBllGlobal.GetWeiXinMaterialPath(_appid) + fileName;
                // An empty name, a name made only of dots, or a name with invalid characters such
                // as a path separator is never joined to the folder; the remote ThumbUrl is used
                // instead.
                if (!IsPlainFileName(fileName))
                {
                    Pic_Img.ImageLocation = card.ThumbUrl;
                }
                else if (System.IO.File.Exists(path))
                {
                    Pic_Img.ImageLocation = path;
                }
                else
                {
                    // The download runs through Task.DoAsyncTask with a loading message, and
                    // ImageLocation is set back on the control's thread once the file is written.
                    Task.DoAsyncTask(delegate()
                    {
                        HttpHelper.DownloadFile(card.ThumbUrl, path, 0);
                        Task.RunOnControlThread(this, delegate()
                        {
                            Pic_Img.ImageLocation = path;
                        });
                    }, null, "   加载中，请稍候...");
                }
            }
            else
            {
                Pic_Img.ImageLocation = card.ThumbUrl;
            }
        }

        void Pic_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
        }

        private static bool IsPlainFileName(string fileName)
        {
            // For example, "." trims to "" and fails, while "abc.jpg" passes.
            return !string.IsNullOrEmpty(fileName)
                && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && fileName.Trim('.').Length > 0;
        }
        /// <summary>
        /// 点击此控件，选中此控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ArticleCard_Click(object sender, EventArgs e)
        {
            // The card only ever selects itself here; deselecting other cards is left to the
            // listener.
            IsSelected = true;
            if (CardSelected != null)
            {
                // The event arguments are passed as null, so handlers must not read e.
                CardSelected.Invoke(this, null);//此方法主要是外部监听此种事件
            }
        }
    }
}
