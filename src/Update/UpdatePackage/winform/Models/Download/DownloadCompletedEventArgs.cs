/*
 * Result of one download run, raised once when that download ends.
 */
using System;

namespace JaldeLia.Update.Models.Download
{
    public class DownloadCompletedEventArgs : EventArgs
    {
        public DownloadStatus Status { get; set; }

        /// <summary>
        /// 成功时为下载的文件路径，失败时为错误信息
        /// </summary>
        public string Hint { get; set; }
    }
}
