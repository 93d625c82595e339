/*
 * Holds the reply shapes for media totals and for one page of a media list. Each property name
 * matches its FieldAttribute Name, both in snake_case. MaterialCountModel holds four per-type
 * totals as separate integers. MaterialListModel holds total_count for the requested type,
 * item_count for the current call, and the item entries, each a MaterialItemModel with id, name,
 * update time and url.
 */
using WeldeRio.Utility;
using System;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.MaterialModel
{
    #region 获取素材总数
    /// <summary>
    /// 获取素材总数
    /// </summary>
    public class MaterialCountModel
    {
        /// <summary>
        /// 语音总数量
        /// </summary>
        [FieldAttribute(Name = "voice_count", Order = 1)]
        public Int32 voice_count { get; set; }

        /// <summary>
        /// 视频总数量
        /// </summary>
        [FieldAttribute(Name = "video_count", Order = 2)]
        public Int32 video_count { get; set; }

        /// <summary>
        /// 图片总数量
        /// </summary>
        [FieldAttribute(Name = "image_count", Order = 3)]
        public Int32 image_count { get; set; }

        /// <summary>
        /// 图文总数量
        /// </summary>
        [FieldAttribute(Name = "news_count", Order = 4)]
        public Int32 news_count { get; set; }
    }
    #endregion

    #region 获取素材列表
    /// <summary>
    /// 获取素材列表
    /// </summary>
    public class MaterialListModel
    {
        /// <summary>
        /// item starts as an empty list rather than null, so a reply with no entries can still be
        /// looped over. item_count is its own stored value and is not computed from item.Count.
        /// </summary>
        public MaterialListModel()
        {
            total_count = 0;
            item_count = 0;
            item = new List<MaterialItemModel>();
        }

        /// <summary>
        /// 该类型的素材的总数
        /// </summary>
        [FieldAttribute(Name = "total_count", Order = 1)]
        public Int32 total_count { get; set; }

        /// <summary>
        /// 本次调用获取的素材的数量
        /// </summary>
        [FieldAttribute(Name = "item_count", Order = 2)]
        public Int32 item_count { get; set; }

        /// <summary>
        /// Holds only the entries from the current call, so total_count can be larger than
        /// item.Count: for example, a total of 45 with 20 entries on one page.
        /// </summary>
        [FieldAttribute(Name = "item", Order = 3)]
        public List<MaterialItemModel> item { get; set; }
    }

    /// <summary>
    /// 素材种类
    /// </summary>
    public class MaterialItemModel
    {
        /// <summary>
        /// Strings start empty and update_time starts at 0. update_time is kept as a raw Int64
        /// number, not as a DateTime.
        /// </summary>
        public MaterialItemModel()
        {
            media_id = string.Empty;
            name = string.Empty;
            update_time = 0;
            url = string.Empty;
        }


        /// <summary>
        /// 素材的media_id，可用于获取素材详情
        /// </summary>
        [FieldAttribute(Name = "media_id", Order = 1)]
        public string media_id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [FieldAttribute(Name = "name", Order = 2)]
        public string name { get; set; }

        /// <summary>
        /// 上述素材的最后更新时间
        /// </summary>
        [FieldAttribute(Name = "update_time", Order = 3)]
        public Int64 update_time { get; set; }

        /// <summary>
        /// 图文素材的图文消息图片url
        /// </summary>
        [FieldAttribute(Name = "url", Order = 4)]
        public string url { get; set; }
    }
    #endregion
}
