namespace ValteLin.Common
{
    /// <summary>
    /// 信息类型
    /// </summary>
    public enum MessageTypes
    {
        /// <summary>
        /// 成功信息
        /// </summary>
        Success,

        /// <summary>
        /// 错误信息
        /// </summary>
        Error
    }
}
