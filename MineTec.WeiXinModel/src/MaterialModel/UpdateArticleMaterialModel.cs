/*
 * Holds the editable fields of one article for an update: title, cover media ID, author, digest,
 * cover flag, body and source URL. Unlike ArticleMaterialModel it has no thumb_url or url, so
 * those values cannot be carried by this type. The constructor starts the strings empty and
 * show_cover_pic at 0.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.MaterialModel
{
    public class UpdateArticleMaterialModel
    {
        public UpdateArticleMaterialModel()
        {
            title = string.Empty;
            thumb_media_id = string.Empty;
            author = string.Empty;
            digest = string.Empty;
            show_cover_pic = 0;
            content = string.Empty;
            content_source_url = string.Empty;
        }

        [Field(Name = "title", Order = 1)]
        public string title { get; set; }

        [Field(Name = "thumb_media_id", Order = 2)]
        public string thumb_media_id { get; set; }
        [Field(Name = "author", Order = 3)]
        public string author { get; set; }
        [Field(Name = "digest", Order = 4)]
        public string digest { get; set; }
        [Field(Name = "show_cover_pic", Order = 5)]
        public int show_cover_pic { get; set; }
        [Field(Name = "content", Order = 6)]
        public string content { get; set; }

        [Field(Name = "content_source_url", Order = 7)]
        public string content_source_url { get; set; }
    }
}
