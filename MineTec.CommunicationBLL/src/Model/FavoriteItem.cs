/*
 * Holds one saved message-history filter under a name, pairing the Name with its
 * WeiXinHistoryFilterParam; FieldAttribute orders put the name first and the parameters second.
 */
using System;
using WeldeRio.Utility;
using MineTec.ReportModel.FilterParam;

namespace MineTec.CommunicationBLL.Model
{
    [Serializable]
    public class FavoriteItem
    {
        /// <summary>
        /// 收藏筛选条件名称。
        /// </summary>
        [FieldAttribute(Order = 1, Name = "名称")]
        public string Name { get; set; }
        /// <summary>
        /// 收藏筛选条件内容。
        /// </summary>
        [FieldAttribute(Order = 2, Name = "参数")]
        public WeiXinHistoryFilterParam FilterParam { get; set; }
    }
}
