using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using JaldeLia.Update.Common;
using JaldeLia.Update.Common.Download;
using JaldeLia.Update.Models;
using JaldeLia.Update.Models.Download;
using Xunit;

namespace JaldeLia.Update.Tests
{
    public class UpdateNowTests
    {
        private static void Package(string name, params string[] files)
        {
            var path = Path.Combine(Harness.Www, name);
            // ZipFile.Open in Create mode fails on an existing file, so an earlier package with
            // the same name is removed first.
            File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                foreach (var file in files)
                {
                    using (var writer = new StreamWriter(zip.CreateEntry(file).Open()))
                    {
                        writer.Write(file);
                    }
                }
            }
        }

        private static Process StartClient()
        {
            var client = Process.Start(new ProcessStartInfo(Path.Combine(Harness.Folder, "TestClient.exe")) { UseShellExecute = false });
            // Waits until AppOpenClose.IsRun reports the client, so the updater later finds it
            // running.
            Harness.WaitFor(AppOpenClose.IsRun);
            return client;
        }

        [Fact]
        public void UpdateNowClosesTheClientDownloadsUnpacksAndRestartsIt()
        {
            Package("update1.zip", "pkg/a.txt", "pkg/b.txt");
            Harness.Serve(UpdateStatus.Success, "1.0.1", fileInfo: "update1.zip");
            var client = StartClient();
            try
            {
                var form = Harness.Open();
                var pages = new List<string>();
                // Each change of tab page is logged with the window title at that moment, which
                // gives the order of steps the update went through.
                Harness.Get<TabControl>(form, "tctMain").SelectedIndexChanged += (sender, e) => pages.Add(Harness.Page(form) + " " + form.Text);
                // Answers the one message box the update shows with OK; its title is checked
                // below.
                var boxes = Harness.Answer(DialogResult.OK);
                Harness.Click(form, "btnUpdate1");
                Harness.WaitFor(() => form.IsDisposed);
                Assert.Equal(new[] { "提示" }, boxes);
                Assert.True(client.HasExited);
                Assert.Equal(new[] { "tpDownloadFile 正在下载更新文件", "tpDesZipFile 正在更新" }, pages);
                Assert.Equal("总进度：100%", Harness.Get<Label>(form, "txtDownloadProcess").Text);
                // The bar's maximum is the number of entries in the package, two here. The hint
                // ends on the last entry unpacked, and the client runs again afterwards.
                Assert.Equal(2, Harness.Get<ProgressBar>(form, "proUpdate").Maximum);
                Assert.Equal("pkg/b.txt", Harness.Get<Label>(form, "txtUpdateHint").Text);
                Assert.Equal("pkg/a.txt", File.ReadAllText(Path.Combine(Harness.Folder, "pkg", "a.txt")));
                Assert.True(AppOpenClose.IsRun());
            }
            finally
            {
                AppOpenClose.Kill();
            }
        }

        [Fact]
        public void UpdateNowStopsWhenTheClientIsToStayOpen()
        {
            Harness.Serve(UpdateStatus.Success, "1.0.1", fileInfo: "absent.zip");
            var client = StartClient();
            try
            {
                var form = Harness.Open();
                // Cancelling the message box ends the update with the window closed and the client
                // still running.
                Harness.Answer(DialogResult.Cancel);
                Harness.Click(form, "btnUpdate1");
                Harness.WaitFor(() => form.IsDisposed);
                Assert.False(client.HasExited);
            }
            finally
            {
                AppOpenClose.Kill();
            }
        }

        [Fact]
        public void UpdateNowFailsOnAPackageThatIsNotAZipOrNotOnTheServer()
        {
            File.WriteAllText(Path.Combine(Harness.Www, "bad.zip"), "not a zip");
            Harness.Serve(UpdateStatus.Success, "1.0.1", fileInfo: "bad.zip");
            using (var form = Harness.Open())
            {
                Harness.Click(form, "btnUpdate1");
                // A served file that is not a zip ends on the error page, while a package missing
                // from the server ends with an error box that closes the window.
                Harness.WaitFor(() => Harness.Page(form) == "tpError");
            }
            Harness.Serve(UpdateStatus.Success, "1.0.1", fileInfo: "absent.zip");
            var missing = Harness.Open();
            var boxes = Harness.Answer(DialogResult.OK);
            Harness.Click(missing, "btnUpdate1");
            Harness.WaitFor(() => missing.IsDisposed);
            Assert.Equal(new[] { "错误" }, boxes);
        }

        [Fact]
        public void DownloadWaitsWhilePausedAndStopsWhenCancelled()
        {
            Package("pause.zip", "pkg/a.txt");
            var file = Path.GetTempFileName();
            // The flag is set before StartDownload, which has to return at once, so nothing may
            // complete while the test sleeps.
            var download = new HttpDownloadHelper { IsPauseDownload = true };
            DownloadCompletedEventArgs done = null;
            download.DownloadCompleted += (sender, e) => done = e;
            download.StartDownload(file, UpdateConfigInfo.Instance.FileAddress, UpdateConfigInfo.Instance.DownloadPort, "pause.zip");
            Thread.Sleep(500);
            Assert.Null(done);
            download.IsPauseDownload = false;
            Harness.WaitFor(() => done != null);
            Assert.Equal(DownloadStatus.Success, done.Status);
            // On success the completion event carries the target file path as its hint, and the
            // file holds the served bytes.
            Assert.Equal(file, done.Hint);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Harness.Www, "pause.zip")), File.ReadAllBytes(file));

            done = null;
            download.IsPauseDownload = true;
            download.StartDownload(file, UpdateConfigInfo.Instance.FileAddress, UpdateConfigInfo.Instance.DownloadPort, "pause.zip");
            Thread.Sleep(300);
            // Cancelling while paused also ends the wait, with CancelDownload as the status.
            download.IsCancelDownload = true;
            Harness.WaitFor(() => done != null);
            Assert.Equal(DownloadStatus.CancelDownload, done.Status);
        }

        [Fact]
        public void WriteCheckFailsWhereNoFileCanBeWritten()
        {
            Assert.True(UpdateHelper.CheckWriteFileAuthority(Harness.Folder));
            // A folder that does not exist counts as not writable.
            Assert.False(UpdateHelper.CheckWriteFileAuthority(Path.Combine(Harness.Folder, "absent")));
        }
    }
}
