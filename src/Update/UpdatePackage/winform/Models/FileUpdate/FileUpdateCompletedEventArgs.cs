/*
 * Outcome of one package extraction, raised once when it ends.
 */
using System;

namespace JaldeLia.Update.Models.FileUpdate
{
    public class FileUpdateCompletedEventArgs : EventArgs
    {
        public FileUpdateStatus FileUpdateStatus { get; set; }
    }
}
