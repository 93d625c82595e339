/*
 * Wraps the articles of one news material item in news_item, which the constructor creates empty
 * rather than null.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.MaterialModel
{
    public class ResultNewsMaterialModel
    {
        public ResultNewsMaterialModel()
        {
            news_item = new System.Collections.Generic.List<ArticleMaterialModel>();
        }

        [Field(Name = "news_item", Order = 1)]
        public System.Collections.Generic.List<ArticleMaterialModel> news_item { get; set; }

    }
}
