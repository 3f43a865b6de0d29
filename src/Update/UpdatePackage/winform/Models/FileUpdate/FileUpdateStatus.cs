/*
 * Extraction outcome: every entry written, or stopped by an error.
 */
namespace JaldeLia.Update.Models.FileUpdate
{
    public enum FileUpdateStatus
    {
        Success,
        Faild
    }
}
