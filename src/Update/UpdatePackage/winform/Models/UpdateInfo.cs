namespace JaldeLia.Update.Models
{
    /// <summary>
    /// 服务端返回的版本检测结果
    /// </summary>
    public class UpdateInfo
    {
        public UpdateStatus UpdateStatus { get; set; }

        /// <summary>
        /// 最新版本信息
        /// </summary>
        public UpdateVersion VersionInfo { get; set; }

        /// <summary>
        /// 失败时显示的信息
        /// </summary>
        public string Message { get; set; }
    }
}
