using JaldeLia.Update.Models;

namespace JaldeLia.Update.Common
{
    /// <summary>
    /// 本次运行的设置
    /// </summary>
    public static class LocalSettings
    {
        /// <summary>
        /// 服务端的最新版本
        /// </summary>
        public static UpdateVersion UpdateVersion { get; set; }

        /// <summary>
        /// 是否自动更新（启动参数 1 或 4）
        /// </summary>
        public static bool IsAutoUpdate { get; set; }
    }
}
