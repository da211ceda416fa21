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
        Error,

        /// <summary>
        /// 警告信息
        /// </summary>
        Exclamation,

        /// <summary>
        /// 提示信息
        /// </summary>
        AlertMessage,

        /// <summary>
        /// 操作成功信息
        /// </summary>
        SuccessMessage
    }
}
