namespace Com.QUAVAREL.QUARONIA.WinAPP.Models
{
    /// <summary>
    /// Wraps a repository result. Callers should read Data only when IsSuccess is true.
    /// </summary>
    public class Response<T>
    {
        /// <summary>
        /// 操作结果
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 返回结果集
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// A second error text field alongside ErrorMessage; callers may read either one.
        /// </summary>
        public string ErrorMsg { get; set; }
    }
}
