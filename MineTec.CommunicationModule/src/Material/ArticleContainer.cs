/*
 * Card for one news material. It parses the stored content into its articles, lays them out top to
 * bottom with the first as a large card and the rest as small rows, and sizes itself to fit. In
 * normal mode a click on any article toggles the whole card, colors its border, marks the large
 * card and raises CardSelected. In splitting mode clicks are left to the article cards themselves;
 * this control only clears them when it is deselected or switched.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using WeldeRio.Utility.ConvertEntity;
using MineTec.WeiXinModel.MaterialModel;
using Minetec.BaseUI.BaseControl;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;

namespace MineTec.CommunicationModule.Material
{
    public partial class ArticleContainer : UserControl
    {
        private bool _isSelected;
        private bool _isSplitting;
        /// <summary>
        /// 点击选中事件
        /// </summary>
        public EventHandler CardSelected;

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Returning on no change keeps repeated sets from repainting or rewriting the
                // children.
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                // Normal mode: the border color and the first child, the large card, follow the
                // flag, so that card paints the blue or gray select icon.
                if (!_isSplitting)
                {
                    if (_isSelected)
                    {
                        Pan_Border.BorderColor = ColorTranslator.FromHtml("#00a8ff");
                    }
                    else
                    {
                        Pan_Border.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
                    }
                    (Fpan.Controls[0] as ArticleBase).IsSelected = _isSelected;
                    this.Refresh();
                }
                else
                {
                    // Splitting mode handles only deselecting, which clears every article card;
                    // selecting here just stores the flag.
                    if (_isSelected == false)
                    {
                        Pan_Border.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
                        foreach (var item in Fpan.Controls)
                        {
                            (item as ArticleBase).IsSelected = false;
                        }
                        this.Refresh();
                    }
                }
            } 
        }

        /// <summary>
        /// 是否在拆分
        /// </summary>
        public bool IsSplitting
        {
            get
            {
                return _isSplitting;
            }
            set
            {
                // The field is set before deselecting so that IsSelected takes the branch of the
                // new mode. Only this container's flag changes; the static ArticleBase.IsSplitting
                // checked by article clicks is not touched here.
                _isSplitting = value;
                IsSelected = false;
                foreach (var item in Fpan.Controls)
                {
                    (item as ArticleBase).IsSelected = false;
                }
            }
        }

        public WeiXinMaterialInFo _model;

        public WeiXinMaterialInFo Model
        {
            get { return _model; }
        }

        string appID;

        public ArticleContainer(WeiXinMaterialInFo model, string appid)
        {
            this._model = model;
            this.appID = appid;
            InitializeComponent();
            Pan_Border.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            creatArticles();
        }

        /// <summary>
        /// 生成图片
        /// </summary>
        private void creatArticles()
        {
            NewsMessageTemplateModel news = new NewsMessageTemplateModel();
            news.ToEntity(_model.Content);
            for (int i = 0; i < news.Articles.Count; i++)
            {
                ArticleBase current;
                if (i == 0)//大图
                {
                    current = new ArticleBig(news.Articles[i],_model.CreateTime, appID);
                    current.Margin = new Padding(0, 0, 0, 0);
                }
                else
                {
                    current = new ArticleSmall(news.Articles[i], _model.CreateTime, appID);
                    current.Margin = new Padding(0, 1, 0, 0);
                }
                current.MouseClick += Article_MouseClick;
                Fpan.Controls.Add(current);
            }

            // The first card is 157 high and each further row is 46 high plus a 1 pixel top
            // margin, and the border adds 1 pixel above and below. For example, three articles
            // give 157 + 2 * 47 + 2 = 253.
            this.Height = 157 + (news.Articles.Count - 1) * 47 + 2;
        }

        /// <summary>
        /// 鼠标点击
        /// </summary>
        private void Article_MouseClick(object sender, MouseEventArgs e)
        { 
            // Acts only in normal mode, since article cards raise MouseClick on every click and
            // toggle themselves in splitting mode. CardSelected gets null event args.
            if (!_isSplitting)
            {
                IsSelected = !IsSelected;
                if (CardSelected != null)
                {
                    CardSelected(this, null);
                }
            }
        }
    }
}
