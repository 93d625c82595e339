/*
 * Targets one article inside a news material for update: media_id picks the material, index picks
 * the article's position within it, and articles holds the new content. index defaults to 0 and
 * articles to an empty article.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.MaterialModel
{
    public class SetNewsMaterialModel
    {
        public SetNewsMaterialModel()
        {
            articles = new UpdateArticleMaterialModel();
            media_id = string.Empty;
            index = 0;
        }
        /// <summary>
        /// 素材ID
        /// </summary>
        [Field(Name = "media_id", Order = 1)]
        public string media_id { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        [Field(Name = "index", Order = 2)]
        public int index { get; set; }
        [Field(Name = "articles", Order = 3)]
        public UpdateArticleMaterialModel articles { get; set; }
    }
}
