/*
 * Downloads a file over HTTP on a background thread, streaming the response into the target file
 * in 8 KB chunks. Progress is raised only when the whole-number percentage changes.
 * DownloadCompleted is raised once at the end with Success, CancelDownload or Fail. The worker
 * reads the pause and cancel flags between chunks, so callers can set them from another thread.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using JaldeLia.Update.Models.Download;

namespace JaldeLia.Update.Common.Download
{
    /// <summary>
    /// Http 方式下载
    /// </summary>
    public class HttpDownloadHelper : IDownloadHelper
    {
        public event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;
        public event EventHandler<DownloadProgressEventArgs> DownloadProgress;

        public bool IsPauseDownload { get; set; }
        public bool IsCancelDownload { get; set; }

        public void StartDownload(string filePath, string address, int port, string fileInfo)
        {
            var url = HttpHelper.GetUrl(address, port, fileInfo);
            // Returns at once. The download and both events run on the new thread, so UI handlers
            // must marshal back to their own thread.
            new Thread(() => Download(filePath, url)) { IsBackground = true }.Start();
        }

        private void Download(string filePath, string url)
        {
            var result = new DownloadCompletedEventArgs { Status = DownloadStatus.Success, Hint = filePath };
            try
            {
                using (var response = WebRequest.Create(url).GetResponse())
                using (var input = response.GetResponseStream())
                using (var output = File.Create(filePath))
                {
                    var buffer = new byte[8192];
                    long done = 0;
                    var percent = -1;
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Pausing keeps the chunk just read in memory and polls every 100 ms;
                        // cancel also ends a pause.
                        while (IsPauseDownload && !IsCancelDownload)
                        {
                            Thread.Sleep(100);
                        }
                        if (IsCancelDownload)
                        {
                            result.Status = DownloadStatus.CancelDownload;
                            break;
                        }
                        output.Write(buffer, 0, read);
                        done += read;
                        // Example: 4096 of 8192 bytes gives 50. When Content-Length is unknown
                        // (-1), the percent stays 0.
                        var current = response.ContentLength > 0 ? (int)(done * 100 / response.ContentLength) : 0;
                        if (current != percent)
                        {
                            percent = current;
                            DownloadProgress?.Invoke(this, new DownloadProgressEventArgs { DownloadPercent = percent });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result.Status = DownloadStatus.Fail;
                result.Hint = ex.Message;
            }
            DownloadCompleted?.Invoke(this, result);
        }
    }
}
