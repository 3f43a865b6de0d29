/*
 * Whole-number download percent; 0 when the server sends no length.
 */
using System;

namespace JaldeLia.Update.Models.Download
{
    public class DownloadProgressEventArgs : EventArgs
    {
        public int DownloadPercent { get; set; }
    }
}
