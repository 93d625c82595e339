/*
 * Wraps a list of articles for upload; the constructor creates the list empty so articles can be
 * added straight away.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.MaterialModel
{
    public class UploadNewsMaterialModel
    {
        public UploadNewsMaterialModel()
        {
            articles = new System.Collections.Generic.List<ArticleMaterialModel>();
        }

        [Field(Name = "articles", Order = 1)]
        public System.Collections.Generic.List<ArticleMaterialModel> articles { get; set; }
    }
}
