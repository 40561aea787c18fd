using System;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models
{
    /// <summary>
    /// One navigation entry: a title, the page type to open and its symbol.
    /// </summary>
    public class Scenario
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 页面类型
        /// </summary>
        public Type ClassType { get; set; }

        /// <summary>
        /// 符号
        /// </summary>
        public string Symbol { get; set; }
    }
}
