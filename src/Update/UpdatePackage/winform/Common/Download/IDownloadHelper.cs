/*
 * Contract for an asynchronous package download that reports through its two events. StartDownload
 * takes the local target path and the server address, port and file path, and the flags pause or
 * cancel it.
 */
using System;
using JaldeLia.Update.Models.Download;

namespace JaldeLia.Update.Common.Download
{
    /// <summary>
    /// 更新包下载方式
    /// </summary>
    public interface IDownloadHelper
    {
        event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;
        event EventHandler<DownloadProgressEventArgs> DownloadProgress;

        /// <summary>
        /// 暂停下载
        /// </summary>
        bool IsPauseDownload { get; set; }

        /// <summary>
        /// 取消下载
        /// </summary>
        bool IsCancelDownload { get; set; }

        void StartDownload(string filePath, string address, int port, string fileInfo);
    }
}
