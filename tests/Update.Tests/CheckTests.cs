/*
 * Checks how the update window reacts to each answer from the update server, and how the remind
 * choice and the auto-update start behave. Each case writes the server's version document through
 * Harness, opens the window and reads the selected tab page and labels through reflection. The
 * installed version these tests expect is 1.0.0. Tests that change the saved config or the static
 * auto-update flag reset them in finally, because later tests share both.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using JaldeLia.Update.Common;
using JaldeLia.Update.Models;
using Xunit;

namespace JaldeLia.Update.Tests
{
    public class CheckTests
    {
        [Fact]
        public void CheckShowsTheNewerOptionalVersion()
        {
            Harness.Serve(UpdateStatus.Success, "1.0.1");
            using (var form = Harness.Open())
            {
                Assert.Equal("tpUpdateFalse", Harness.Page(form));
                Assert.Equal("软件升级", form.Text);
                Assert.Equal("v1.0.0", Harness.Get<Label>(form, "txtCurVersion1").Text);
                // The served FileSize is 1536 bytes, and 1536 / 1024 = 1.5 gives the 1.5KB after
                // the version.
                Assert.Equal("v1.0.1/1.5KB", Harness.Get<Label>(form, "txtNewVersion1").Text);
                Assert.Equal("修复已知问题", Harness.Get<Label>(form, "txtUpdateContent1").Text);
                Assert.False(Harness.Get<CheckBox>(form, "chkRemind").Checked);
            }
        }

        [Theory]
        [InlineData(UpdateStatus.Success, "1.0.1", true, "tpUpdateTrue", "txtNewVersion", "v1.0.1/1.5KB")]
        [InlineData(UpdateStatus.Success, "1.0.0", false, "tpShowVersionIsNew", "txtShowVersionHint", "您已经是最新版本了：1.0.0")]
        [InlineData(UpdateStatus.NoRefresh, "1.0.0", false, "tpShowVersionIsNew", "txtShowVersionHint", "您已经是最新版本了：v1.0.0")]
        [InlineData(UpdateStatus.Fail, "1.0.1", false, "tpShowVersionIsNew", "txtShowVersionHint", "服务维护中")]
        public void CheckShowsThePageForTheServersAnswer(UpdateStatus status, string version, bool mustUpdate, string page, string label, string text)
        {
            // Every row serves the same message, but only the Fail row shows it. An equal version
            // on Success shows the bare version, while NoRefresh shows it with a leading v.
            Harness.Serve(status, version, mustUpdate, message: "服务维护中");
            using (var form = Harness.Open())
            {
                Assert.Equal(page, Harness.Page(form));
                Assert.Equal(text, Harness.Get<Label>(form, label).Text);
            }
        }

        [Fact]
        public void CheckFailsWhenTheServerHasNoVersionDocument()
        {
            // Without version.xml the server answers the request with an error, which the window
            // reports with its generic failure text.
            File.Delete(Path.Combine(Harness.Www, "version.xml"));
            using (var form = Harness.Open())
            {
                Assert.Equal("获取更新失败，请稍后再试。", Harness.Get<Label>(form, "txtShowVersionHint").Text);
            }
        }

        [Fact]
        public void ByteSizesUseTheLargestWholeUnit()
        {
            Assert.Equal("1023B", HttpHelper.GetByteSizeStr(1023));
            // 5 * 1024 * 512 is 2621440 bytes. Two divisions by 1024 give 2.5, so the unit is MB.
            Assert.Equal("2.5MB", HttpHelper.GetByteSizeStr(5 * 1024 * 512));
            Assert.Equal("2048GB", HttpHelper.GetByteSizeStr(2048L * 1024 * 1024 * 1024));
        }

        [Fact]
        public void RemindChoiceIsSavedAndComesBackForThatVersionOnly()
        {
            Harness.Serve(UpdateStatus.Success, "1.0.1");
            try
            {
                var form = Harness.Open();
                // Ticking the box and cancelling saves the choice together with the offered
                // version. A newer version on the server then shows the box cleared again.
                Harness.Get<CheckBox>(form, "chkRemind").Checked = true;
                Harness.Click(form, "btnCancel");
                Assert.True(form.IsDisposed);
                var saved = File.ReadAllText(Path.Combine(Harness.Folder, "UpdateConfig.xml"));
                Assert.Contains("<IsRemine>true</IsRemine>", saved);
                Assert.Contains("<RemineVersion>1.0.1</RemineVersion>", saved);
                using (form = Harness.Open())
                {
                    Assert.True(Harness.Get<CheckBox>(form, "chkRemind").Checked);
                }
                Harness.Serve(UpdateStatus.Success, "1.0.2");
                using (form = Harness.Open())
                {
                    Assert.False(Harness.Get<CheckBox>(form, "chkRemind").Checked);
                }
            }
            finally
            {
                UpdateConfigInfo.Instance.SaveUpdateConfig(false, null);
            }
        }

        [Fact]
        public void AutoUpdateExitsWithoutAWindowWhenLatestOrMuted()
        {
            Harness.Serve(UpdateStatus.Success, "1.0.0");
            // Exit code 0 is expected both when the server offers nothing newer and when the
            // offered version is muted in the saved config.
            Assert.Equal(0, RunAutoUpdate());
            Harness.Serve(UpdateStatus.Success, "1.0.1");
            try
            {
                UpdateConfigInfo.Instance.SaveUpdateConfig(true, "1.0.1");
                Assert.Equal(0, RunAutoUpdate());
            }
            finally
            {
                UpdateConfigInfo.Instance.SaveUpdateConfig(false, null);
            }
        }

        private static int RunAutoUpdate()
        {
            // Update.exe runs as its own process with start argument 1 and reads the config
            // Harness saved in the same folder. A run still going after 30 seconds is killed and
            // fails the test.
            using (var process = Process.Start(new ProcessStartInfo("mono", "Update.exe 1") { WorkingDirectory = Harness.Folder, UseShellExecute = false }))
            {
                var exited = process.WaitForExit(30000);
                if (!exited)
                {
                    process.Kill();
                }
                Assert.True(exited);
                return process.ExitCode;
            }
        }

        [Fact]
        public void AutoUpdateShowsTheUpdatePageWhileTheWindowRuns()
        {
            Harness.Serve(UpdateStatus.Success, "1.0.1", mustUpdate: true);
            LocalSettings.IsAutoUpdate = true;
            try
            {
                var form = new MainForm(1);
                // Reading Handle creates the window without showing it, before the update info
                // arrives.
                var handle = form.Handle;
                var info = UpdateHelper.GetUpdateInfo();
                string page = null;
                var visible = false;
                var timer = new Timer { Interval = 200 };
                // After 200 ms the timer records the page and visibility, then closes the form.
                // For page to be set by the asserts below, ShowUpdateInfo must keep the window
                // running until this Close.
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    page = Harness.Page(form);
                    visible = form.Visible;
                    form.Close();
                };
                timer.Start();
                form.ShowUpdateInfo(info);
                Application.DoEvents();
                Assert.Equal("tpUpdateTrue", page);
                Assert.True(visible);
                Assert.True(form.IsDisposed);
            }
            finally
            {
                LocalSettings.IsAutoUpdate = false;
            }
        }
    }
}
