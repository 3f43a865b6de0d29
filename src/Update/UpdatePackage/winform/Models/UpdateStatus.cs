namespace JaldeLia.Update.Models
{
    /// <summary>
    /// 版本检测状态
    /// </summary>
    public enum UpdateStatus
    {
        Success,
        /// <summary>
        /// 无需更新
        /// </summary>
        NoRefresh,
        Fail
    }
}
