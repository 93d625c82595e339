/*
 * Holds one news article in the program's own shape: PascalCase names, a bool cover flag, a local
 * thumbnail path next to the remote ThumbUrl, and an article type. The constructor gives every
 * string an empty value, sets ShowCoverPic false and sets ArticlesType to WXArticles.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MaterialModel
{
    public class NewsMasterialItemParam
    {
        public NewsMasterialItemParam()
        {
            Title = string.Empty;
            ThumbMediaID = string.Empty;
            ThumbUrl = string.Empty;
            // ArticleMaterialModel has no field for the local path, so this value has nowhere to
            // go when an item is copied into that type.
            LocalThumbUrl = string.Empty;
            Author = string.Empty;
            Digest = string.Empty;
            ShowCoverPic = false;
            Content = string.Empty;
            Url = string.Empty;
            ContentSourceUrl = string.Empty;
            // WXArticles is the default, so an item built without setting ArticlesType reads as
            // that kind.
            ArticlesType = NewsArticlesTypeOption.WXArticles;
        }

        [Field(Name = "标题", Order = 1)]
        public string Title { get; set; }

        [Field(Name = "封面缩略图ID", Order = 2)]
        public string ThumbMediaID { get; set; }

        [Field(Name = "缩略图Url", Order = 3)]
        public string ThumbUrl { get; set; }

        [Field(Name = "本地路径", Order = 4)]
        public string LocalThumbUrl { get; set; }

        [Field(Name = "作者", Order = 5)]
        public string Author { get; set; }

        [Field(Name = "摘要", Order = 6)]
        public string Digest { get; set; }

        [Field(Name = "显示封面", Order = 7)]
        public bool ShowCoverPic { get; set; }

        [Field(Name = "内容", Order = 8)]
        public string Content { get; set; }

        [Field(Name = "文章地址URL", Order = 9)]
        public string Url { get; set; }

        [Field(Name = "原文地址", Order = 10)]
        public string ContentSourceUrl { get; set; }

        [Field(Name = "文章类型", Order = 11)]
        public NewsArticlesTypeOption ArticlesType { get; set; }
    }
}
