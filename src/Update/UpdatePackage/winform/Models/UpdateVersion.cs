namespace JaldeLia.Update.Models
{
    /// <summary>
    /// 版本信息
    /// </summary>
    public class UpdateVersion
    {
        public string ShowVersion { get; set; }

        /// <summary>
        /// 更新内容
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 更新包大小（字节）
        /// </summary>
        public long FileSize { get; set; }

        /// <summary>
        /// 是否强制更新
        /// </summary>
        public bool IsMustUpdate { get; set; }

        /// <summary>
        /// 下载后保存的文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 更新包在服务端的路径
        /// </summary>
        public string FileInfo { get; set; }
    }
}
