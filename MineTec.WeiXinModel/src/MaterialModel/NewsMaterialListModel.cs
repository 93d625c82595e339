/*
 * Holds one batch of news material: total_count for all stored items, item_count for this batch,
 * and the items themselves, each with a media ID, its articles and an update time. The
 * constructors set counts to zero and create empty lists and contents, so a new object can be
 * walked down to news_item without null checks.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.MaterialModel
{
    public class NewsMaterialListModel
    {
        public NewsMaterialListModel()
        {
            total_count = 0;
            item_count = 0;
            item = new System.Collections.Generic.List<NewsMasterialItemModel>();
        }

        /// <summary>
        /// 永久素材总数
        /// </summary>
        [Field(Name = "total_count", Order = 1)]
        public int total_count { get; set; }

        /// <summary>
        /// 本次调用获取的素材数量（先进行排序）
        /// </summary>
        [Field(Name = "item_count", Order = 2)]
        public int item_count { get; set; }

        [Field(Name = "item", Order = 3)]
        public System.Collections.Generic.List<NewsMasterialItemModel> item { get; set; }

    }
    public class NewsMasterialItemModel
    {
        public NewsMasterialItemModel()
        {
            media_id = string.Empty;
            content = new ResultNewsMaterialModel();
            update_time = 0;
        }
        [Field(Name = "media_id", Order = 1)]
        public string media_id { get; set; }
        [Field(Name = "content", Order = 2)]
        public ResultNewsMaterialModel content { get; set; }
        [Field(Name = "update_time", Order = 3)]
        public long update_time { get; set; }
    }
}
