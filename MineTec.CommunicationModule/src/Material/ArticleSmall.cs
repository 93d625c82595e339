/*
 * Draws each later article of a news material as a 198 by 46 row. The title is on the left,
 * clipped to 158 by 35 with an ellipsis, and a 36 by 36 thumbnail sits at the right edge.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule.Material
{
    public class ArticleSmall : ArticleBase
    {
        private const int IMAGE_WIDTH = 36;
        private const int IMAGE_HEIGHT = 36;
        Font smallFont = new Font("微软雅黑", 8);
        Font normalFont = new Font("微软雅黑", 9);

        public ArticleSmall(NewsArticlesMessageTemlateModel model,DateTime creatTime,string appID)
            : base(model,creatTime, appID)
        {
            Height = 46;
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

            using (SolidBrush sb = new SolidBrush(ColorTranslator.FromHtml("#333")))
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Near;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                RectangleF rect = new RectangleF(5, 5, 158, 35);
                e.Graphics.DrawString(_model.Title, normalFont, sb, rect, sf);
                sf.Dispose();
            }
            if (_articleImage != null)
            {
                // Width - 42 puts the 36 pixel image at x 156, ending 6 pixels short of the right
                // edge.
                e.Graphics.DrawImage(_articleImage, Width - 42, 5);
            }

            // Unlike the large card, a row draws no select mark outside splitting mode; in normal
            // mode only the first card is told the material's state. In splitting mode the row
            // shows its pick number when selected, otherwise the gray icon.
            if (ArticleBase.IsSplitting == true)
            {
                if (this.IsSelected == true)
                {
                    e.Graphics.DrawImage(Properties.Resources.index_background, Width - 23, 5);
                    e.Graphics.DrawString(this.Index.ToString(), normalFont, Brushes.White, Width - 23 + 5, 7);
                }
                else
                {
                    e.Graphics.DrawImage(MineTec.CommunicationModule.Properties.Resources.article_select_gray, Width - 23, 5);
                }
            }
        }
    }
}
