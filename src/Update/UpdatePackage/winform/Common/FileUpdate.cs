/*
 * Extracts a zip package into the program's base directory on a background thread, overwriting
 * existing files. Progress events first carry -1 with the entry count, then, after each entry, its
 * 1-based index and path. One completion event with Success or Faild follows on the same worker
 * thread.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using JaldeLia.Update.Models.FileUpdate;

namespace JaldeLia.Update.Common
{
    /// <summary>
    /// 把更新包解压到程序目录
    /// </summary>
    public class FileUpdate
    {
        public event EventHandler<FileUpdateProgressChangedEventArgs> FileUpdateProgressChanged;
        public event EventHandler<FileUpdateCompletedEventArgs> FileUpdateCompleted;

        public void StartUpdate(string fileName)
        {
            new Thread(() => Update(fileName)) { IsBackground = true }.Start();
        }

        private void Update(string fileName)
        {
            var status = FileUpdateStatus.Success;
            try
            {
                var folder = AppDomain.CurrentDomain.BaseDirectory;
                using (var archive = ZipFile.OpenRead(fileName))
                {
                    OnProgressChanged(-1, archive.Entries.Count);
                    for (var i = 0; i < archive.Entries.Count; i++)
                    {
                        var entry = archive.Entries[i];
                        var path = Path.Combine(folder, entry.FullName);
                        // Folders are created first so entries in subfolders can be written. An
                        // entry with an empty Name, such as "bin/", is a folder entry; its folder
                        // is created and nothing is extracted.
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        if (entry.Name != String.Empty)
                        {
                            entry.ExtractToFile(path, true);
                        }
                        OnProgressChanged(i + 1, entry.FullName);
                    }
                }
            }
            catch (Exception)
            {
                // Any error stops at that entry, and files already extracted stay replaced.
                status = FileUpdateStatus.Faild;
            }
            FileUpdateCompleted?.Invoke(this, new FileUpdateCompletedEventArgs { FileUpdateStatus = status });
        }

        private void OnProgressChanged(int process, object argument)
        {
            FileUpdateProgressChanged?.Invoke(this, new FileUpdateProgressChangedEventArgs { Process = process, Argument = argument });
        }
    }
}
