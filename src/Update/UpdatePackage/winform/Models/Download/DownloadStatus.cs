/*
 * Outcome of a download, carried in DownloadCompletedEventArgs.Status.
 */
namespace JaldeLia.Update.Models.Download
{
    public enum DownloadStatus
    {
        Success,
        CancelDownload,
        Fail
    }
}
