/*
 * Base class for table models; each instance records the local clock's ticks at construction in
 * TickTime, tagged as field order 0.
 */
using System;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 表模型抽象类
    /// </summary>
    [Serializable]
    public class TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TableTemplate()
        {
            this.TickTime = DateTime.Now.Ticks;
        }

        [Field(Name = "标记时间", Order = 0)]
        public long TickTime { get; set; }
    }
}
