/*
 * Chooses whether a news item is an in-platform article (0, the default) or a link (1).
 */
namespace MineTec.WeiXinModel
{
    /// <summary>
    /// NewsArticles类型
    /// </summary>
    public enum NewsArticlesTypeOption
    {
        WXArticles = 0,
        Link = 1
    }
}
