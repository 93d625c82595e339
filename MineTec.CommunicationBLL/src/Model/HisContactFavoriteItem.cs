/*
 * Same shape as FavoriteItem, but the saved parameters are a GuestFileterParam, so contact-history
 * filters are a separate type from message-history filters.
 */
using System;
using MineTec.ReportModel.FilterParam;

namespace MineTec.CommunicationBLL.Model
{
    [Serializable]
    public class HisContactFavoriteItem
    {
        /// <summary>
        /// 收藏筛选条件名称。
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "名称")]
        public string Name { get; set; }
        /// <summary>
        /// 收藏筛选条件内容。
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "参数")]
        public GuestFileterParam FilterParam { get; set; }
    }
}
