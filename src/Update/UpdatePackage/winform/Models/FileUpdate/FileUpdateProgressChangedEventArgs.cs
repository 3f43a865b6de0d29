using System;

namespace JaldeLia.Update.Models.FileUpdate
{
    public class FileUpdateProgressChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 已更新的文件数，-1 时 Argument 为文件总数
        /// </summary>
        public int Process { get; set; }

        public object Argument { get; set; }
    }
}
