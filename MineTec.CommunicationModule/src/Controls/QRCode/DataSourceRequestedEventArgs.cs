/*
 * Carries one page request from the drop-down to the selector's DataSourceRequested handlers and
 * back. The drop-down fills Page, PageSize and Keyword. The handler writes DataSource, TotalCount
 * and TotalPage, or sets Cancel to close the drop-down without loading anything.
 */
using System;

namespace MineTec.CommunicationModule.Controls.QRCode
{
    /// <summary>
    /// 二维码选择器的数据源请求事件参数信息
    /// </summary>
    public class DataSourceRequestedEventArgs : EventArgs
    {
        /// <summary>
        /// 数据源
        /// </summary>
        public object DataSource { get; set; }

        /// <summary>
        /// 返回总记录数
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// 返回总页数
        /// </summary>
        public int TotalPage { get; set; }

        /// <summary>
        /// 是否取消数据源加载
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int Page { get; set; } 

        /// <summary>
        /// 每页面大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 用以搜索的关键字
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页面大小</param>
        /// <param name="keyword">用以搜索的关键字</param>
        public DataSourceRequestedEventArgs(int page, int pageSize, string keyword)
        {
            this.Page = page;
            this.PageSize = pageSize;
            this.Keyword = keyword;
            // Starts false, so a handler that sets nothing lets the returned fields be applied
            // instead of hiding the drop-down.
            this.Cancel = false;
        }
    }
}
