/*
 * Draws the first, large article of a news material as a 198 by 157 card. The creation date sits
 * on top, the thumbnail is scaled to 188 by 118, and the title is drawn in white over a mask along
 * the bottom of the image. The top-right corner shows the pick number while selected in splitting
 * mode. Otherwise it shows a blue or gray select icon that follows IsSelected, which the container
 * sets on this card to mark the whole material as chosen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using Minetec.BaseUI.BaseForm;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.ShellBLL;


namespace MineTec.CommunicationModule.Material
{
    public class ArticleBig : ArticleBase
    {
        private const int IMAGE_WIDTH = 188;
        private const int IMAGE_HEIGHT = 118;
        Font smallFont = new Font("微软雅黑", 8);
        Font normalFont = new Font("微软雅黑", 9);

        public ArticleBig(NewsArticlesMessageTemlateModel model, DateTime creatTime, string appID)
            : base(model, creatTime, appID)
        {
            Height = 157;
            Width = 198;

            getArticleImage(IMAGE_WIDTH, IMAGE_HEIGHT);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                smallFont.Dispose();
                normalFont.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (SolidBrush sb = new SolidBrush(ColorTranslator.FromHtml("#666")))
            {
                e.Graphics.DrawString(this._creatTime.ToString("yyyy年MM月dd日"), smallFont, sb, 5, 10);
            }
            if (_articleImage != null)
            {
                e.Graphics.DrawImage(_articleImage, 5, 30);
                e.Graphics.DrawImage(MineTec.CommunicationModule.Properties.Resources.article_mask, 5, 113);
            }

            using (SolidBrush sb = new SolidBrush(ColorTranslator.FromHtml("#fff")))
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Near;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                // The title is clipped to this 183 by 35 box with a trailing ellipsis, over the
                // mask that starts at y 113.
                RectangleF rect = new RectangleF(10, 113, 183, 35);
                e.Graphics.DrawString(_model.Title, normalFont, sb, rect, sf);
                sf.Dispose();
            }
            if (ArticleBase.IsSplitting == true && this.IsSelected)
            {
                e.Graphics.DrawImage(Properties.Resources.index_background, Width - 23, 5);
                e.Graphics.DrawString(this.Index.ToString(), normalFont, Brushes.White, Width - 23 + 5, 7);
            }
            else
            {
                // Also reached in splitting mode for unselected cards, where IsSelected is false,
                // so they get the gray icon.
                Bitmap image = this.IsSelected == true ? MineTec.CommunicationModule.Properties.Resources.article_select_blue : MineTec.CommunicationModule.Properties.Resources.article_select_gray;
                e.Graphics.DrawImage(image, Width-23, 5);
            }
        }
    }
}
