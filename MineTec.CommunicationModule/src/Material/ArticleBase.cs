/*
 * Base card control for one news article. It keeps the article model, its creation time, the app
 * id and a scaled thumbnail, offers a right-click preview, and draws a blue border when picked.
 * Every card shares one static splitting flag and one static ordered list of picked cards, so
 * picks made in any number of containers form a single sequence. While splitting, a left click
 * toggles IsSelected, which adds or removes the card and renumbers Index. Combine then packs the
 * picked articles into one multi-article material in pick order, and MakeSingles makes one
 * single-article material per pick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeldeRio.Utility.ConvertEntity;
using Minetec.BaseUI.BaseForm;
using MineTec.CompanyModel.ParamModel;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using WeldeRio.Utility;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule.Material
{
    public class ArticleBase : Control
    {
        /// <summary>
        /// Static, so this one flag switches every card in the process between splitting mode and
        /// normal mode at once.
        /// </summary>
        private static bool _isSplitting;
        private bool _showBorder;
        private bool _isSelected;
        public NewsArticlesMessageTemlateModel _model;
        protected string _appID;
        protected DateTime _creatTime;
        protected Bitmap _articleImage;
        private Color borderColor = ColorTranslator.FromHtml("#00a8ff");
        /// <summary>
        /// Cards picked in splitting mode, in the order they were picked; this order gives each
        /// card its Index and gives Combine its article order. Being static, it outlives any one
        /// container and is emptied only by deselecting cards or by ClearSelect.
        /// </summary>
        private static List<ArticleBase> selectedArticles = new List<ArticleBase>();
        private ContextMenuStrip menu = new ContextMenuStrip();

        public bool ShowBorder
        {
            get { return _showBorder; }
            set
            {
                _showBorder = value;
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Refuses to select once eight cards are listed, in either mode, and leaves the
                // flag unchanged. Deselecting is never blocked, because the check needs value to
                // be true.
                if (selectedArticles.Count >= 8 & value)
                {
                    DZMessageBox.Show("最多可以组合8个图文", "", MessageBoxButtons.OK, false);
                    return;
                }
                _isSelected = value;
                // In splitting mode the flag also drives the shared list. Selecting appends this
                // card with the next number, e.g. with two cards listed it gets Index 3.
                // Deselecting removes it and renumbers the rest.
                if (_isSplitting)
                {
                    if (_isSelected)
                    {
                        ShowBorder = true;
                        Index = selectedArticles.Count + 1;
                        selectedArticles.Add(this);
                    }
                    else
                    {
                        ShowBorder = false;
                        selectedArticles.Remove(this);
                        reOrderIndex();
                    }
                    this.Refresh();
                    return;
                }
                // Outside splitting mode, setting true only stores the flag, which the subclasses
                // read to paint the select icon. Setting false also drops any border left over
                // from splitting and repaints.
                if (_isSelected == false)
                {
                    ShowBorder = false;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Shared by every card; ArticleBig and ArticleSmall read it while painting to choose
        /// between the index badge and the select icon. Setting it neither clears the list nor
        /// repaints anything.
        /// </summary>
        public static bool IsSplitting
        {
            get
            {
                return _isSplitting;
            }
            set
            {
                _isSplitting = value;
            }
        }
        /// <summary>
        /// One-based position in the pick order, meaningful only while the card is selected in
        /// splitting mode.
        /// </summary>
        public int Index { get; set; }


        public ArticleBase(NewsArticlesMessageTemlateModel model, DateTime creatTime, string appID)
        {
            this.BackColor = Color.White;
            _model = model;
            _creatTime = creatTime;
            _appID = appID;
            // The only menu item. Menu_ItemClicked matches on this same text, so the two must
            // change together.
            menu.Items.Add("预览");
            this.ContextMenuStrip = menu;
            menu.ItemClicked += new ToolStripItemClickedEventHandler(Menu_ItemClicked);
        }

        private void Menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == "预览")
            {
                try
                {
                    Uri uri;
                    // Opens the article link only when it parses as an absolute http or https
                    // address, handing it to the shell. Any other value is ignored without a
                    // message.
                    if (Uri.TryCreate(_model.Url, UriKind.Absolute, out uri)
                        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                    {
                        System.Diagnostics.Process.Start(uri.AbsoluteUri);
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        #region Override

        /// <summary>
        /// 设置图片地址
        /// </summary>
        protected void getArticleImage(int width, int height)
        {
            // A local thumb link carries a key after its last "Key=" marker. ToDecode turns that
            // key into the media id and format that name the cached file in this app's material
            // folder.
            if (!string.IsNullOrEmpty(_model.LocalThumbUrl))
            {
                int pos = this._model.LocalThumbUrl.LastIndexOf("Key=");
                string key = this._model.LocalThumbUrl.Substring(pos, this._model.LocalThumbUrl.Length - pos).Replace("Key=", "");
                GetMediaFileParam param = new GetMediaFileParam();
                param.ToDecode(key, CodingTypeOption.UrlCoding);

                // The cache path is the app's material folder plus MediaID plus MediaFormat. If
                // the file is missing, the thumb is downloaded to this same path, so later cards
                // for the same media find it cached.
                string path = ShellBllGlobal.GetWeiXinMaterialPath(_appID) + param.MediaID + param.MediaFormat;
                if (System.IO.File.Exists(path))
                {
                    using (Image bmp = Image.FromFile(path))
                    {
                        // The image is redrawn at exactly width by height, so subclasses can paint it
                        // at fixed spots without scaling.
                        _articleImage = new Bitmap(bmp, width, height);
                    }
                    this.Refresh();
                }
                else
                {
                    // The download goes through Task.DoAsyncTask with a loading text. Loading,
                    // scaling and repainting are passed to Task.RunOnControlThread with this
                    // control, so _articleImage stays null and no image is drawn until then.
                    Task.DoAsyncTask(() =>
                    {
                        _model.ThumbUrl.DownloadFile(path, HttpHelper.ProgressBarType.NoProgressBar);
                        Task.RunOnControlThread(this, () =>
                            {
                                using (Image bmp = Image.FromFile(path))
                                {
                                    _articleImage = new Bitmap(bmp, width, height);
                                }
                                this.Refresh();
                            });
                    }, null, "   加载中，请稍候...");
                }
            }
            else
            {
                // With no local link, the thumb is downloaded synchronously to a new, uniquely
                // named temp file. It is used only if that file exists and is not empty; otherwise
                // _articleImage stays null.
                string path = ShellBllGlobal.GetTempDataPath() + Guid.NewGuid().ToString() + ".jpg";
                _model.ThumbUrl.DownloadFile(path, HttpHelper.ProgressBarType.NoProgressBar);
                if (System.IO.File.Exists(path) && path.GetFileLength() > 0)
                {
                    using (Image bmp = Image.FromFile(path))
                    {
                        _articleImage = new Bitmap(bmp, width, height);
                    }
                    this.Refresh();
                }
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
            }
        }

        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The base call raises MouseClick first, which the container uses in normal mode. The
            // card toggles itself only on a left click in splitting mode, so a right click still
            // just opens the menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && _isSplitting)
            {
                IsSelected = !IsSelected;
            }
        }

        /// <summary>
        /// 绘制事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowBorder)
            {
                // Four one-pixel lines. The right and bottom ones sit at Width - 1 and Height - 1
                // so they fall inside the client area.
                using (Pen pen = new Pen(borderColor, 1))
                {
                    e.Graphics.DrawLine(pen, 0, 0, ClientRectangle.Width, 0);
                    e.Graphics.DrawLine(pen, 0, 0, 0, ClientRectangle.Height);
                    e.Graphics.DrawLine(pen, ClientRectangle.Width - 1, 0, ClientRectangle.Width - 1, ClientRectangle.Height);
                    e.Graphics.DrawLine(pen, 0, ClientRectangle.Height-1, ClientRectangle.Width, ClientRectangle.Height-1);
                }
            }
        }
        

        #endregion

        #region Global

        /// <summary>
        /// Numbers the remaining picks 1..n in list order after a removal, e.g. picks 1, 2, 3 with
        /// 2 removed become 1, 2. Each card is repainted so its badge updates.
        /// </summary>
        private void reOrderIndex()
        {
            if (_isSplitting)
            {
                for (int i = 0; i < selectedArticles.Count; i++)
                {
                    selectedArticles[i].Index = i + 1;
                    selectedArticles[i].Refresh();
                }
            }
        }

        public static void ClearSelect()
        {
            // Loops backwards because in splitting mode each deselect removes the card from the
            // list, which would shift later items under a forward loop.
            for (int i = selectedArticles.Count - 1; i >= 0; i--)
            {
                selectedArticles[i].IsSelected = false;
            }
            // Still needed: in normal mode deselecting leaves the list untouched.
            selectedArticles.Clear();
        }

        /// <summary>
        /// Builds one material of the self-made news type holding every picked article in pick
        /// order, with a fresh NewsID and the current time. Returns null when nothing is picked.
        /// </summary>
        public static WeiXinMaterialInFo Combine()
        {
            if (selectedArticles.Count == 0)
            {
                return null;
            }
            var infoNew = new WeiXinMaterialInFo();
            infoNew.MaterialType = MaterialTypeOption.news;
            var newsModel = new NewsMessageTemplateModel();
            newsModel.Articles = new List<NewsArticlesMessageTemlateModel>();
            newsModel.IsArticle = false;
            newsModel.NewsID = Guid.NewGuid().ToString();
            for (int i = 0; i < selectedArticles.Count; i++)
            {
                newsModel.Articles.Add(selectedArticles[i]._model);
            }
            infoNew.Content = newsModel.ToJson();
            infoNew.CreateTime = DateTime.Now;
            return infoNew;
        }

        /// <summary>
        /// Makes one material per picked article, in pick order, each with its own fresh NewsID and
        /// the current time. Returns an empty list when nothing is picked and leaves the shared
        /// list as it is.
        /// </summary>
        public static List<WeiXinMaterialInFo> MakeSingles()
        {
            List<WeiXinMaterialInFo> infoList = new List<WeiXinMaterialInFo>();
            for (int i = 0; i < selectedArticles.Count; i++)
            {
                WeiXinMaterialInFo infoNew = new WeiXinMaterialInFo();
                infoNew.MaterialType = MaterialTypeOption.news;
                var newsModel = new NewsMessageTemplateModel();
                newsModel.Articles = new List<NewsArticlesMessageTemlateModel>();
                newsModel.IsArticle = false;
                newsModel.Articles.Add(selectedArticles[i]._model);
                newsModel.NewsID = Guid.NewGuid().ToString();
                infoNew.Content = newsModel.ToJson();
                infoNew.CreateTime = DateTime.Now;
                infoList.Add(infoNew);
            }
            return infoList;
        }

        #endregion
    }
}
