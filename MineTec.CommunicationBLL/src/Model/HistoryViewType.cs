/*
 * Describes one history view: which WeiXinHistoryViewTypeOption it shows, its display name, and an
 * ordered list of column names.
 */
using System.Collections.Generic;
using MineTec.ReportModel.FilterParam;

namespace MineTec.CommunicationBLL.Model
{
    public class HistoryViewType
    { 
        public HistoryViewType()
        {
            // Starting with an empty list lets callers Add columns without a null check, though
            // the public setter can still replace it.
            Columns = new List<string>();
        }
        /// <summary>
        /// 视图类型
        /// </summary>
        public WeiXinHistoryViewTypeOption ViewType { get; set; }
        /// <summary>
        /// 视图显示名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 视图列集合
        /// </summary>
        public List<string> Columns { get; set; }
    }
}
