/*
 * Describes one article in a news material: title, cover media ID and URL, author, digest, cover
 * flag, body, article URL and source URL. Strings start empty and show_cover_pic starts at 0.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.MaterialModel
{
    public class ArticleMaterialModel
    {
        public ArticleMaterialModel()
        {
            title = string.Empty;
            thumb_media_id = string.Empty;
            thumb_url = string.Empty;
            author = string.Empty;
            digest = string.Empty;
            // show_cover_pic is an int, whereas NewsMasterialItemParam keeps the cover choice as a
            // bool ShowCoverPic, so copying between the two types needs a conversion, such as true
            // to 1 and false to 0.
            show_cover_pic =0;
            content = string.Empty;
            url = string.Empty;
            content_source_url = string.Empty;
        }

        [Field(Name = "title", Order = 1)]
        public string title { get; set; }

        [Field(Name = "thumb_media_id", Order = 2)]
        public string thumb_media_id { get; set; }

        [Field(Name = "缩略图URL", Order = 3)]
        public string thumb_url { get; set; }
        [Field(Name = "author", Order = 4)]
        public string author { get; set; }
        [Field(Name = "digest", Order = 5)]
        public string digest { get; set; }
        [Field(Name = "show_cover_pic", Order = 6)]
        public int show_cover_pic { get; set; }
        [Field(Name = "content", Order = 7)]
        public string content{ get; set; }
        [Field(Name = "文章地址", Order = 8)]
        public string url{ get; set; }

        [Field(Name = "content_source_url", Order = 9)]
        public string content_source_url{ get; set; }
    }
}
