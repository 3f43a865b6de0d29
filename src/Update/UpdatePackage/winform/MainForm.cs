/*
 * Drives an updater window through tab pages used as steps: checking for a version, reporting that
 * it is current, offering a forced or optional update, downloading the package, unpacking it, and
 * showing a failure page. Version results arrive through ShowUpdateInfo, which stores the server
 * version in LocalSettings.UpdateVersion and then picks a page. StartUpdate checks write access
 * and asks to close the running client, then either downloads the package or applies one already
 * present. Download and unpack helpers report through events, and each handler re-posts to the UI
 * thread with BeginInvoke before touching controls. A successful unpack relaunches the client and
 * closes this form; the failure page offers a site link opened in a browser chosen from those
 * found installed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using YnWinformUi;
using YnWinformUi.Forms;
using YnWinformUi.Controls;
using JaldeLia.Update.Common;
using JaldeLia.Update.Common.Download;
using JaldeLia.Update.Models;
using JaldeLia.Update.Models.Download;
using YnWinformUi.Components;
using JaldeLia.Update.Models.FileUpdate;
using JaldeLia.Update.Properties;

namespace JaldeLia.Update
{
    /// <summary>
    /// 功能：升级
    /// </summary>
    public class MainForm : MetroForm
    {
        /// <summary>
        /// 1：手动更新，0：自动更新
        /// </summary>
        private readonly int type;
        /// <summary>
        /// 下载方式
        /// </summary>
        private IDownloadHelper download;

        /// <summary>
        /// Browser chosen by openWebbrower; empty means none chosen yet, and each preference pass
        /// there runs only while it is still empty. The value "edge" is launched differently in
        /// open_url.
        /// </summary>
        private string browseapp = "";
        private string browsName = "";
        private IContainer components;
        private MetroStyleManager metroStyleManager;
        private MetroTabControl tctMain;
        private MetroTabPage tpGetVersion;
        private MetroTabPage tpShowVersionIsNew;
        private MetroLabel txtShowVersionHint;
        private MetroTabPage tpUpdateTrue;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;
        private MetroLabel txtCurVersion;
        private MetroLabel metroLabel3;
        private MetroLabel txtNewVersion;
        private MetroLabel metroLabel5;
        private MetroLabel txtUpdateContent;
        private MetroTabPage tpUpdateFalse;
        private MetroLabel txtNewVersion1;
        private MetroLabel txtCurVersion1;
        private MetroLabel txtUpdateContent1;
        private MetroLabel metroLabel9;
        private MetroLabel metroLabel10;
        private MetroLabel metroLabel11;
        private MetroLabel metroLabel12;
        private MetroButton btnCancelShowVersionIsNew;
        private MetroLabel metroLabel13;
        private MetroProgressBar progressBar1;
        private MetroButton btnCancelGetVersion;
        private MetroButton btnClose;
        private MetroButton btnUpdate;
        private MetroTabPage tpDownloadFile;
        private MetroTabPage tpDesZipFile;
        private MetroButton btnCancelDownload;
        private MetroProgressBar proDownload;
        private MetroLabel txtDownloadProcess;
        private MetroProgressBar proUpdate;
        private MetroLabel txtUpdateHint;
        private MetroLabel metroLabel17;
        private MetroLabel metroLabel16;
        private MetroCheckBox chkRemind;
        private MetroButton btnUpdate1;
        private MetroButton btnCancel;
        private MetroTabPage tpError;
        private MetroLabel metroLabel4;
        private MetroLabel metroLabel6;
        private LinkLabel linkLabel2;





        /// <summary>
        /// 公有构造器
        /// </summary>
        /// <param name="type"> 1：手动更新，0：自动更新</param>
        public MainForm(int type)
        {
            // Stored before InitializeComponent because MainForm_Load reads it to choose the first
            // page and whether the window starts hidden.
            this.type = type;
            InitializeComponent();
        }


        private void MainForm_Load(object sender, EventArgs e)
        {
            // Flat buttons, fixed sizing and a one-pixel item height collapse the tab strip, so
            // pages change only when code sets SelectedTab.
            tctMain.Appearance = TabAppearance.FlatButtons;
            tctMain.SizeMode = TabSizeMode.Fixed;
            tctMain.ItemSize = new Size(0, 1);

            foreach (TabPage page in tctMain.TabPages)
            {
                // Captions are cleared so nothing shows in the collapsed strip;
                // tctMain_SelectedIndexChanged sets the window title instead.
                page.Text = String.Empty;
            }

            // Mode 0 starts on the checking page and waits for ShowUpdateInfo. Any other value
            // goes straight to an offer page built from LocalSettings.UpdateVersion, which must
            // already be set.
            if (type == 0)
            {
                tctMain.SelectedTab = tpGetVersion;
            }
            else if (LocalSettings.UpdateVersion.IsMustUpdate)
            {
                //强制更新
                SetUpdateTrueShow();
            }
            else
            {
                //普通更新
                SetUpdateFalseShow();
            }

            // Mode 4 keeps the form minimized, invisible and off the taskbar; SetFormVisible(true)
            // in ShowVersionForm can bring it back later.
            if (type == 4)
            {
                this.ShowInTaskbar = false;
                this.WindowState = FormWindowState.Minimized;
                this.Visible = false;
                this.Shadow = false;
            }
            else
            {
                this.ShowInTaskbar = true;
                this.WindowState = FormWindowState.Normal;
                this.Visible = true;
                this.Shadow = true;
            }
            this.TopMost = true;

        }



        /// <summary>
        /// 强制更新时显示
        /// </summary>
        private void SetUpdateTrueShow()
        {
            // Reads LocalSettings.UpdateVersion, so it must be set before this runs; the current
            // version comes from UpdateConfigInfo.
            tctMain.SelectedTab = tpUpdateTrue;
            //更新内容
            txtUpdateContent.Text = LocalSettings.UpdateVersion.Desc;
            //当前版本及大小
            txtCurVersion.Text = UpdateHelper.GetShowVersion(UpdateConfigInfo.Instance.ShowVersion);
            //新版本大小
            txtNewVersion.Text = GetNewVersionInfo();
        }

        /// <summary>
        /// 普通更新时显示
        /// </summary>
        private void SetUpdateFalseShow()
        {
            // Fills the same three values as SetUpdateTrueShow, but on the optional page, whose
            // labels end in 1.
            tctMain.SelectedTab = tpUpdateFalse;
            //更新内容
            txtUpdateContent1.Text = LocalSettings.UpdateVersion.Desc;
            //当前版本及大小
            txtCurVersion1.Text = UpdateHelper.GetShowVersion(UpdateConfigInfo.Instance.ShowVersion);
            //新版本大小
            txtNewVersion1.Text = GetNewVersionInfo();
        }


        /// <summary>
        /// 获取最新版本号和大小
        /// </summary>
        /// <returns></returns>
        private string GetNewVersionInfo()
        {
            // Joins the formatted server version and the package size text with a slash. If the
            // helpers return v0.0.2 and 12MB, the label reads v0.0.2/12MB.
            return String.Format("{0}/{1}", UpdateHelper.GetShowVersion(LocalSettings.UpdateVersion.ShowVersion), HttpHelper.GetByteSizeStr(LocalSettings.UpdateVersion.FileSize));
        }

        /// <summary>
        /// 展示更新信息
        /// </summary>
        /// <param name="updateInfo"></param>
        internal void ShowUpdateInfo(UpdateInfo updateInfo)
        {
            // A null result counts as a failed check and shows the same message as a success that
            // carries no version data.
            if (updateInfo != null)
            {
                switch (updateInfo.UpdateStatus)
                {
                    case UpdateStatus.Success:
                        if (updateInfo.VersionInfo != null)
                        {
                            // Equal display versions mean there is nothing to install. This branch
                            // shows the raw version, while the NoRefresh case formats it through
                            // GetShowVersion.
                            if (updateInfo.VersionInfo.ShowVersion == UpdateConfigInfo.Instance.ShowVersion)
                            {
                                ShowVersionIsNewStatus(String.Format("您已经是最新版本了：{0}",
                                                                    UpdateConfigInfo.Instance.ShowVersion));
                                return;
                            }


                            // Stored before the page is chosen because SetUpdateTrueShow,
                            // SetUpdateFalseShow, StartUpdate and btnCancel_Click all read
                            // LocalSettings.UpdateVersion.
                            LocalSettings.UpdateVersion = updateInfo.VersionInfo;

                            // 显示更新窗体
                            BeginInvoke(new Action<UpdateInfo>(ShowVersionForm), updateInfo);
                        }
                        else
                        {
                            ShowVersionIsNewStatus("获取更新失败，请稍后再试。");
                        }
                        break;
                    case UpdateStatus.NoRefresh:
                        ShowVersionIsNewStatus(String.Format("您已经是最新版本了：{0}", UpdateHelper.GetShowVersion(UpdateConfigInfo.Instance.ShowVersion)));
                        break;
                    default:
                        // Any other status shows the message text from the result unchanged.
                        ShowVersionIsNewStatus(updateInfo.Message);
                        break;
                }
            }
            else
            {
                ShowVersionIsNewStatus("获取更新失败，请稍后再试。");
            }
        }



        /// <summary>
        /// 显示更新信息
        /// </summary>
        /// <param name="info"></param>
        private void ShowVersionForm(UpdateInfo info)
        {
            //自动更新
            if (LocalSettings.IsAutoUpdate)
            {
                //强制更新
                if (info.VersionInfo.IsMustUpdate)
                {
                    // In auto mode, a mandatory update makes the window visible, shows the forced
                    // page and enters Application.Run with this form.
                    SetFormVisible(true);
                    SetUpdateTrueShow();
                    Application.Run(this);
                }
                else
                {
                    //普通更新，如果处于不再提醒状态且提醒版本还是服务端的则退出
                    if (UpdateConfigInfo.Instance.IsRemine && UpdateConfigInfo.Instance.RemineVersion == info.VersionInfo.ShowVersion)
                    {
                        // If the user already muted this exact server version (IsRemine set and
                        // RemineVersion equal to it), the process exits with code 0 and shows
                        // nothing.
                        Environment.Exit(0);
                    }
                    else
                    {
                        // Otherwise the optional page is shown with the mute box cleared.
                        SetFormVisible(true);
                        SetUpdateFalseShow();
                        chkRemind.Checked = false;
                        Application.Run(this);
                    }
                }
            }
            else
            {
                //手动更新
                if (info.VersionInfo.IsMustUpdate)
                {
                    //强制更新
                    SetUpdateTrueShow();
                }
                else
                {
                    //普通更新
                    SetUpdateFalseShow();

                    //判断是否之前选择了不再提醒
                    if (info.VersionInfo.ShowVersion == UpdateConfigInfo.Instance.RemineVersion)
                    {
                        // In manual mode the mute box is restored only when the stored muted
                        // version matches this server version; a different version always starts
                        // unchecked.
                        chkRemind.Checked = UpdateConfigInfo.Instance.IsRemine;
                    }
                    else
                    {
                        chkRemind.Checked = false;
                    }
                }

            }
        }


        /// <summary>
        /// 显示最新信息
        /// </summary>
        private void ShowVersionIsNewStatus(string text)
        {
            // Posted with BeginInvoke so any thread can report a status; TargetText then runs on
            // the UI thread.
            BeginInvoke(new Action<string>(TargetText), text);
        }
        private void TargetText(string text)
        {
            // In auto mode nothing is shown to the user. Any status, whether up to date or failed,
            // ends the process with exit code 0.
            if (LocalSettings.IsAutoUpdate)
            {
                Environment.Exit(0);

            }
            else
            {
                txtShowVersionHint.Text = text;
                tctMain.SelectedTab = tpShowVersionIsNew;
            }
        }


        /// <summary>
        /// 窗体显示隐藏
        /// </summary>
        /// <param name="isVisible"></param>
        private void SetFormVisible(bool isVisible)
        {
            // Hiding also removes the taskbar entry; showing restores it, and Activate brings the
            // window to the front.
            if (!isVisible)
            {
                //任务栏里去掉
                ShowInTaskbar = false;
                //隐藏窗口
                Visible = false;
            }
            else
            {
                //任务栏里显示
                ShowInTaskbar = true;
                //显示窗口
                Visible = true;
                //定位到窗口
                Activate();
            }
        }

        private void btnCancelShowVersionIsNew_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// 点击更新按钮
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            StartUpdate();
        }

        private void btnUpdate1_Click(object sender, EventArgs e)
        {
            StartUpdate();
            return;
        }
        /// <summary>
        /// 开始更新
        /// </summary>
        private void StartUpdate()
        {
            // Write access to the program directory is checked first. On failure a message is
            // shown and the form closes, so no download or unpack starts.
            var result = UpdateHelper.CheckWriteFileAuthority(AppDomain.CurrentDomain.BaseDirectory);
            //判断当前用户写文件权限是否不足,以及配置文件的权限是否不足
            if (!result)
            {
                ShowMessage("当前用户写文件夹权限不够,请联系管理员！", "提示", MessageBoxButtons.OK);
                Close();
                return;
            }
            //获取用户安装路径
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // A second check covers the common application-data folder, and the message includes
            // its path so an administrator can grant access.
            result = UpdateHelper.CheckWriteFileAuthority(folder);
            //判断当前用户写文件权限是否不足,以及配置文件的权限是否不足
            if (!result)
            {
                ShowMessage("当前用户写文件权限不够,请联系管理员！文件夹位置：" + folder, "提示", MessageBoxButtons.OK);
                Close();
                return;
            }
            //更新程序启动
            if (!UpdateCheck())
            {
                // UpdateCheck returns false when the user declines closing the running client or
                // the kill fails, and the update stops here.
                Close();
                return;
            }

            //没有更新包时先下载，下载完成后再更新
            if (!System.IO.File.Exists(UpdateConfigInfo.Instance.UpdateFilePath))
            {
                // With no package at UpdateFilePath, the download page is shown and
                // DownloadCompleted continues with FileUpdateNow. An existing package skips the
                // download.
                tctMain.SelectedTab = tpDownloadFile;
                DownloadUpdateFile(LocalSettings.UpdateVersion);
                return;
            }
            //开始更新
            FileUpdateNow(UpdateConfigInfo.Instance.UpdateFilePath);
        }


        /// <summary>
        /// 更新之前相关准备验证
        /// </summary>
        /// <returns></returns>
        private bool UpdateCheck()
        {
            #region 是否要杀死当前客户端

            // The update continues only if no client is running, or if the user confirms and
            // AppOpenClose.Kill returns true.
            if (AppOpenClose.IsRun())
            {
                var dr = ShowMessage("当前有程序正在运行，是否强制关闭？\r\n取消关闭将停止更新。", "提示", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    return AppOpenClose.Kill();
                }
                else
                {
                    return false;
                }
            }

            #endregion

            return true;
        }



        /// <summary>
        /// 下载更新文件
        /// </summary>
        private void DownloadUpdateFile(UpdateVersion version)
        {
            //Http方式下载
            download = new HttpDownloadHelper();

            // Handlers are attached before StartDownload so no event is missed. Each call creates
            // a new helper and replaces the field that btnCancelDownload_Click uses.
            download.DownloadCompleted += HttpDownloadOnDownloadCompleted;
            download.DownloadProgress += HttpDownloadOnDownloadProgress;

            // The target path is built from the program directory and the version's file name; the
            // server address and port come from UpdateConfigInfo.
            var downloadFilePath = UpdateHelper.GetUpdateFullFileName(AppDomain.CurrentDomain.BaseDirectory, version.FileName);

            download.StartDownload(downloadFilePath, UpdateConfigInfo.Instance.FileAddress, UpdateConfigInfo.Instance.DownloadPort, version.FileInfo);
        }

        private void HttpDownloadOnDownloadProgress(object sender, DownloadProgressEventArgs e)
        {
            // Only the percent crosses to the UI thread.
            BeginInvoke(new Action<int>(DownloadProgress), e.DownloadPercent);
        }

        /// <summary>
        /// 下载进度
        /// </summary>
        /// <param name="percent"></param>
        void DownloadProgress(int percent)
        {
            // The percent is assigned straight to the bar, so it must lie within the bar's range.
            // For example, 42 fills the bar to 42 and sets the label to 总进度：42%.
            proDownload.Value = percent;
            txtDownloadProcess.Text = String.Format("总进度：{0}%", percent);
        }

        private void HttpDownloadOnDownloadCompleted(object sender, DownloadCompletedEventArgs e)
        {
            BeginInvoke(new Action<DownloadCompletedEventArgs>(DownloadCompleted), e);
        }




        /// <summary>
        /// 下载完成
        /// </summary>
        /// <param name="e"></param>
        void DownloadCompleted(DownloadCompletedEventArgs e)
        {
            // Success passes e.Hint to FileUpdateNow as the package path. A user cancel closes
            // quietly, and any other status shows an error before closing.
            switch (e.Status)
            {
                case DownloadStatus.Success:
                    FileUpdateNow(e.Hint);
                    break;
                case DownloadStatus.CancelDownload:
                    AppClose();
                    break;
                default:
                    ShowMessage("下载更新文件失败，请重试。", "错误", MessageBoxButtons.OK);
                    AppClose();
                    break;

            }
        }



        /// <summary>
        /// 文件解压
        /// </summary>
        /// <param name="fileName"></param>
        private void FileUpdateNow(string fileName)
        {
            //展示解压SHOW
            tctMain.SelectedTab = tpDesZipFile;
            //解压文件
            var fileUpdate = new FileUpdate();

            // Events are wired before StartUpdate; each call creates a new FileUpdate.
            fileUpdate.FileUpdateProgressChanged += fileUpdate_FileUpdateProgressChanged;
            fileUpdate.FileUpdateCompleted += fileUpdate_FileUpdateCompleted;

            fileUpdate.StartUpdate(fileName);
        }

        private void fileUpdate_FileUpdateCompleted(object sender, FileUpdateCompletedEventArgs e)
        {
            BeginInvoke(new Action<FileUpdateCompletedEventArgs>(FileUpdateCompleted), e);
        }



        /// <summary>
        /// 解压完成
        /// </summary>
        /// <param name="e"></param>
        void FileUpdateCompleted(FileUpdateCompletedEventArgs e)
        {
            // Only Success and Faild are handled; any other status leaves the current page as it
            // is.
            switch (e.FileUpdateStatus)
            {
                // Success relaunches the client through AppOpenClose.Run before closing the
                // updater. Faild switches to the error page, which stays open.
                case FileUpdateStatus.Success:
                    //启动更新后的程序
                    AppOpenClose.Run();
                    //退出更新程序
                    Close();
                    break;
                case FileUpdateStatus.Faild:
                    tctMain.SelectedTab = tpError;
                    break;
            }
        }

        private void fileUpdate_FileUpdateProgressChanged(object sender, FileUpdateProgressChangedEventArgs e)
        {
            BeginInvoke(new Action<FileUpdateProgressChangedEventArgs>(FileUpdateProgressChanged), e);
        }




        /// <summary>
        /// 解压进度变更
        /// </summary>
        void FileUpdateProgressChanged(FileUpdateProgressChangedEventArgs e)
        {
            // A Process of -1 is a setup event whose Argument holds the total as a boxed int.
            // Other events carry the current step in Process and a status string in Argument. For
            // example, a -1 event with 120 sets Maximum to 120, and a later Process of 30 fills a
            // quarter of the bar.
            if (e.Process == -1)
            {
                //最大值
                proUpdate.Maximum = (int)e.Argument;
            }
            else
            {
                proUpdate.Value = e.Process;
                // The as-cast yields null when Argument is not a string.
                txtUpdateHint.Text = e.Argument as string;
            }
        }



        /// <summary>
        /// 退出程序
        /// </summary>
        void AppClose()
        {
            Close();
        }




        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="title"></param>
        private DialogResult ShowMessage(string caption, string title, MessageBoxButtons buttons = MessageBoxButtons.OKCancel)
        {
            // caption is the message body and title is the window caption. buttons defaults to
            // OKCancel, and UpdateCheck and btnCancelDownload_Click test the returned
            // DialogResult.
            return MessageBox.Show(caption, title, buttons);
        }




        private void btnCancel_Click(object sender, EventArgs e)
        {

            // A ticked box saves the mute flag with the server's display version, which
            // ShowVersionForm compares on later runs. An unticked box saves nothing here.
            if (chkRemind.Checked)
            {
                UpdateConfigInfo.Instance.SaveUpdateConfig(true, LocalSettings.UpdateVersion.ShowVersion);
            }

            Close();
        }

        private void tctMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unpack and download pages get their own titles and the other pages share one. The
            // error page matches no branch, so it keeps the previous title.
            if (tctMain.SelectedTab == tpDesZipFile)
            {
                this.Text = "正在更新";
            }
            else if (tctMain.SelectedTab == tpDownloadFile)
            {
                this.Text = "正在下载更新文件";
            }
            else if (tctMain.SelectedTab == tpGetVersion)
            {
                this.Text = "软件升级";
            }
            else if (tctMain.SelectedTab == tpShowVersionIsNew)
            {
                this.Text = "软件升级";
            }
            else if (tctMain.SelectedTab == tpUpdateFalse)
            {
                this.Text = "软件升级";
            }
            else if (tctMain.SelectedTab == tpUpdateTrue)
            {
                this.Text = "软件升级";
            }

        }

        private void btnCancelGetVersion_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancelDownload_Click(object sender, EventArgs e)
        {
            // Clicking before any download has started does nothing.
            if (download == null)
            {
                return;
            }

            // The download is paused while the confirm dialog is open. OK sets the cancel flag,
            // and DownloadCompleted closes the form when CancelDownload is reported; choosing
            // Cancel resumes the download.
            download.IsPauseDownload = true;

            var dr = ShowMessage("取消下载将停止当前更新，\r\n你确定要停止更新吗？", "提醒", MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                if (download != null)
                {
                    download.IsCancelDownload = true;
                }


            }
            else
            {
                download.IsPauseDownload = false;
            }
        }
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A configured address from UpdateConfigInfo is opened; a null or empty one falls
                // back to the built-in site address. If opening throws, the empty catch skips
                // Close and the form stays open.
                string url = UpdateConfigInfo.Instance.weijiangshiUrl;
                if (string.IsNullOrEmpty(url))
                {
                    openWebbrower("http://www.vendor.example/column/47-1.html");
                }
                else
                {
                    openWebbrower(url);
                }
                Close();
            }
            catch { }

        }
        void getBrowser()
        {
            try
            {
                // The list from BrowserFinder.find replaces this one. If find throws, browsers
                // keeps the empty list created just before.
                browsers = new List<Browser>();
                browsers = BrowserFinder.find();
            }
            catch { }
        }
        void open_url(string siteUrl)
        {
            try
            {
                // The value "edge" is launched as a protocol-prefixed URI with spaces and double
                // quotes percent-encoded, so a b"c becomes a%20b%22c. Any other value is run as an
                // executable with the URL quoted and inner quotes encoded. Launch errors are
                // swallowed.
                if (browseapp == "edge")
                {
                    Process.Start("microsoft-edge:" + siteUrl.Replace(" ", "%20").Replace("\"", "%22"));
                }
                else
                {
                    Process.Start(browseapp, "\"" + siteUrl.Replace("\"", "%22") + "\"");
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Filled by getBrowser and null until its first call.
        /// </summary>
        List<Browser> browsers;
        public void openWebbrower(string url)
        {
            try
            {
                // The passes match name substrings in a fixed order of preference. Within a pass
                // the last matching entry wins, because the loop keeps overwriting. Later passes
                // run only while browseapp is empty, and the fourth pass also accepts an entry
                // whose exec is "edge". If nothing matches, the first listed browser is used.
                // Because browseapp is a field, a later call keeps the earlier choice unless the
                // first pass matches again.
                getBrowser();
                if (browsers.Count > 0)
                {
                    foreach (Browser data in browsers)
                    {

                        if (data.name.Contains("360"))
                        {
                            browsName = data.name;
                            browseapp = data.exec;
                        }
                    }
                    if (browseapp == "")
                    {
                        foreach (Browser data in browsers)
                        {

                            if (data.name.Contains("Google"))
                            {
                                browsName = data.name;
                                browseapp = data.exec;
                            }

                        }
                    }
                    if (browseapp == "")
                    {
                        foreach (Browser data in browsers)
                        {

                            if (data.name.Contains("Mozilla"))
                            {
                                browsName = data.name;
                                browseapp = data.exec;
                            }

                        }
                    }
                    if (browseapp == "")
                    {
                        foreach (Browser data in browsers)
                        {

                            if (data.name.Contains("Internet") || data.exec == "edge")
                            {
                                browsName = data.name;
                                browseapp = data.exec;
                            }

                        }
                    }
                    if (browseapp == "")
                    {
                        browsName = browsers[0].name;
                        browseapp = browsers[0].exec;
                    }
                    open_url(url);
                }
                else
                {
                    // With no browsers found, the URL goes to the shell's default handler.
                    Process.Start(new ProcessStartInfo(url));
                }
            }
            catch (Exception)
            {
                // Any failure falls back to the same shell launch. It is not caught here, so its
                // exception reaches the catch in linkLabel2_LinkClicked.
                Process.Start(new ProcessStartInfo(url));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds seven pages inside tctMain. SelectedIndex 6 makes the error page current until
        /// MainForm_Load or ShowUpdateInfo picks the real page.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
            metroStyleManager = new MetroStyleManager();
            tctMain = new MetroTabControl();
            tpUpdateFalse = new MetroTabPage();
            txtNewVersion1 = new MetroLabel();
            txtCurVersion1 = new MetroLabel();
            txtUpdateContent1 = new MetroLabel();
            metroLabel9 = new MetroLabel();
            metroLabel10 = new MetroLabel();
            metroLabel11 = new MetroLabel();
            metroLabel12 = new MetroLabel();
            chkRemind = new MetroCheckBox();
            btnUpdate1 = new MetroButton();
            btnCancel = new MetroButton();
            tpUpdateTrue = new MetroTabPage();
            btnUpdate = new MetroButton();
            btnClose = new MetroButton();
            txtNewVersion = new MetroLabel();
            txtCurVersion = new MetroLabel();
            txtUpdateContent = new MetroLabel();
            metroLabel5 = new MetroLabel();
            metroLabel3 = new MetroLabel();
            metroLabel2 = new MetroLabel();
            metroLabel1 = new MetroLabel();
            tpShowVersionIsNew = new MetroTabPage();
            btnCancelShowVersionIsNew = new MetroButton();
            txtShowVersionHint = new MetroLabel();
            tpGetVersion = new MetroTabPage();
            btnCancelGetVersion = new MetroButton();
            progressBar1 = new MetroProgressBar();
            metroLabel13 = new MetroLabel();
            tpDownloadFile = new MetroTabPage();
            btnCancelDownload = new MetroButton();
            proDownload = new MetroProgressBar();
            txtDownloadProcess = new MetroLabel();
            tpDesZipFile = new MetroTabPage();
            metroLabel17 = new MetroLabel();
            metroLabel16 = new MetroLabel();
            txtUpdateHint = new MetroLabel();
            proUpdate = new MetroProgressBar();
            tpError = new MetroTabPage();
            metroLabel4 = new MetroLabel();
            metroLabel6 = new MetroLabel();
            linkLabel2 = new LinkLabel();
            tctMain.SuspendLayout();
            tpUpdateFalse.SuspendLayout();
            tpUpdateTrue.SuspendLayout();
            tpShowVersionIsNew.SuspendLayout();
            tpGetVersion.SuspendLayout();
            tpDownloadFile.SuspendLayout();
            tpDesZipFile.SuspendLayout();
            tpError.SuspendLayout();
            SuspendLayout();
            // 
            // metroStyleManager
            // 
            metroStyleManager.OwnerForm = this;
            metroStyleManager.Style = MetroColorStyle.Teal;
            metroStyleManager.Theme = MetroThemeStyle.Light;
            // 
            // tctMain
            // 
            tctMain.Controls.Add(tpUpdateFalse);
            tctMain.Controls.Add(tpUpdateTrue);
            tctMain.Controls.Add(tpShowVersionIsNew);
            tctMain.Controls.Add(tpGetVersion);
            tctMain.Controls.Add(tpDownloadFile);
            tctMain.Controls.Add(tpDesZipFile);
            tctMain.Controls.Add(tpError);
            tctMain.CustomBackground = false;
            tctMain.Dock = DockStyle.Top;
            tctMain.FontSize = MetroTabControlSize.Tall;
            tctMain.FontWeight = MetroTabControlWeight.Regular;
            tctMain.Location = new Point(23, 85);
            tctMain.Margin = new Padding(3, 4, 3, 4);
            tctMain.Name = "tctMain";
            tctMain.SelectedIndex = 6;
            tctMain.Size = new Size(515, 338);
            tctMain.Style = MetroColorStyle.Teal;
            tctMain.StyleManager = metroStyleManager;
            tctMain.TabIndex = 0;
            tctMain.TextAlign = ContentAlignment.MiddleLeft;
            tctMain.Theme = MetroThemeStyle.Light;
            tctMain.UseStyleColors = false;
            tctMain.SelectedIndexChanged += tctMain_SelectedIndexChanged;
            // 
            // tpUpdateFalse
            // 
            tpUpdateFalse.Controls.Add(txtNewVersion1);
            tpUpdateFalse.Controls.Add(txtCurVersion1);
            tpUpdateFalse.Controls.Add(txtUpdateContent1);
            tpUpdateFalse.Controls.Add(metroLabel9);
            tpUpdateFalse.Controls.Add(metroLabel10);
            tpUpdateFalse.Controls.Add(metroLabel11);
            tpUpdateFalse.Controls.Add(metroLabel12);
            tpUpdateFalse.Controls.Add(chkRemind);
            tpUpdateFalse.Controls.Add(btnUpdate1);
            tpUpdateFalse.Controls.Add(btnCancel);
            tpUpdateFalse.CustomBackground = false;
            tpUpdateFalse.HorizontalScrollbar = false;
            tpUpdateFalse.HorizontalScrollbarBarColor = true;
            tpUpdateFalse.HorizontalScrollbarHighlightOnWheel = false;
            tpUpdateFalse.HorizontalScrollbarSize = 14;
            tpUpdateFalse.Location = new Point(4, 36);
            tpUpdateFalse.Margin = new Padding(3, 4, 3, 4);
            tpUpdateFalse.Name = "tpUpdateFalse";
            tpUpdateFalse.Size = new Size(507, 298);
            tpUpdateFalse.Style = MetroColorStyle.Teal;
            tpUpdateFalse.StyleManager = metroStyleManager;
            tpUpdateFalse.TabIndex = 3;
            tpUpdateFalse.Text = "非强制更新";
            tpUpdateFalse.Theme = MetroThemeStyle.Light;
            tpUpdateFalse.VerticalScrollbar = false;
            tpUpdateFalse.VerticalScrollbarBarColor = true;
            tpUpdateFalse.VerticalScrollbarHighlightOnWheel = false;
            tpUpdateFalse.VerticalScrollbarSize = 12;
            // 
            // txtNewVersion1
            // 
            txtNewVersion1.CustomBackground = false;
            txtNewVersion1.FontSize = MetroLabelSize.Medium;
            txtNewVersion1.FontWeight = MetroLabelWeight.Regular;
            txtNewVersion1.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            txtNewVersion1.Location = new Point(103, 75);
            txtNewVersion1.Name = "txtNewVersion1";
            txtNewVersion1.Size = new Size(373, 28);
            txtNewVersion1.Style = MetroColorStyle.Teal;
            txtNewVersion1.StyleManager = metroStyleManager;
            txtNewVersion1.TabIndex = 4;
            txtNewVersion1.Text = "v0.0.2";
            txtNewVersion1.Theme = MetroThemeStyle.Light;
            txtNewVersion1.UseStyleColors = false;
            // 
            // txtCurVersion1
            // 
            txtCurVersion1.CustomBackground = false;
            txtCurVersion1.FontSize = MetroLabelSize.Medium;
            txtCurVersion1.FontWeight = MetroLabelWeight.Regular;
            txtCurVersion1.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            txtCurVersion1.Location = new Point(103, 42);
            txtCurVersion1.Name = "txtCurVersion1";
            txtCurVersion1.Size = new Size(373, 28);
            txtCurVersion1.Style = MetroColorStyle.Teal;
            txtCurVersion1.StyleManager = metroStyleManager;
            txtCurVersion1.TabIndex = 5;
            txtCurVersion1.Text = "v0.0.1";
            txtCurVersion1.Theme = MetroThemeStyle.Light;
            txtCurVersion1.UseStyleColors = false;
            // 
            // txtUpdateContent1
            // 
            txtUpdateContent1.CustomBackground = false;
            txtUpdateContent1.FontSize = MetroLabelSize.Medium;
            txtUpdateContent1.FontWeight = MetroLabelWeight.Regular;
            txtUpdateContent1.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            txtUpdateContent1.Location = new Point(103, 110);
            txtUpdateContent1.Name = "txtUpdateContent1";
            txtUpdateContent1.Size = new Size(401, 120);
            txtUpdateContent1.Style = MetroColorStyle.Teal;
            txtUpdateContent1.StyleManager = metroStyleManager;
            txtUpdateContent1.TabIndex = 6;
            txtUpdateContent1.Text = "更新内容显示区";
            txtUpdateContent1.Theme = MetroThemeStyle.Light;
            txtUpdateContent1.UseStyleColors = false;
            // 
            // metroLabel9
            // 
            metroLabel9.CustomBackground = false;
            metroLabel9.FontSize = MetroLabelSize.Medium;
            metroLabel9.FontWeight = MetroLabelWeight.Regular;
            metroLabel9.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel9.Location = new Point(-3, 110);
            metroLabel9.Name = "metroLabel9";
            metroLabel9.Size = new Size(80, 28);
            metroLabel9.Style = MetroColorStyle.Teal;
            metroLabel9.StyleManager = metroStyleManager;
            metroLabel9.TabIndex = 7;
            metroLabel9.Text = "更新内容：";
            metroLabel9.Theme = MetroThemeStyle.Light;
            metroLabel9.UseStyleColors = false;
            // 
            // metroLabel10
            // 
            metroLabel10.CustomBackground = false;
            metroLabel10.FontSize = MetroLabelSize.Medium;
            metroLabel10.FontWeight = MetroLabelWeight.Regular;
            metroLabel10.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel10.Location = new Point(-2, 75);
            metroLabel10.Name = "metroLabel10";
            metroLabel10.Size = new Size(80, 28);
            metroLabel10.Style = MetroColorStyle.Teal;
            metroLabel10.StyleManager = metroStyleManager;
            metroLabel10.TabIndex = 8;
            metroLabel10.Text = "最新版本：";
            metroLabel10.Theme = MetroThemeStyle.Light;
            metroLabel10.UseStyleColors = false;
            // 
            // metroLabel11
            // 
            metroLabel11.CustomBackground = false;
            metroLabel11.FontSize = MetroLabelSize.Medium;
            metroLabel11.FontWeight = MetroLabelWeight.Regular;
            metroLabel11.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel11.Location = new Point(-2, 42);
            metroLabel11.Name = "metroLabel11";
            metroLabel11.Size = new Size(80, 28);
            metroLabel11.Style = MetroColorStyle.Teal;
            metroLabel11.StyleManager = metroStyleManager;
            metroLabel11.TabIndex = 9;
            metroLabel11.Text = "当前版本：";
            metroLabel11.Theme = MetroThemeStyle.Light;
            metroLabel11.UseStyleColors = false;
            // 
            // metroLabel12
            // 
            metroLabel12.CustomBackground = false;
            metroLabel12.FontSize = MetroLabelSize.Medium;
            metroLabel12.FontWeight = MetroLabelWeight.Regular;
            metroLabel12.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel12.Location = new Point(-2, 15);
            metroLabel12.Name = "metroLabel12";
            metroLabel12.Size = new Size(478, 23);
            metroLabel12.Style = MetroColorStyle.Teal;
            metroLabel12.StyleManager = metroStyleManager;
            metroLabel12.TabIndex = 10;
            metroLabel12.Text = "为了让您更好的使用微讲师，我们优化软件到最新版本，是否立即更新？";
            metroLabel12.Theme = MetroThemeStyle.Light;
            metroLabel12.UseStyleColors = false;
            // 
            // chkRemind
            // 
            chkRemind.AutoSize = true;
            chkRemind.CustomBackground = false;
            chkRemind.FontSize = MetroLinkSize.Medium;
            chkRemind.FontWeight = MetroLinkWeight.Regular;
            chkRemind.Location = new Point(5, 268);
            chkRemind.Margin = new Padding(3, 4, 3, 4);
            chkRemind.Name = "chkRemind";
            chkRemind.Size = new Size(120, 17);
            chkRemind.Style = MetroColorStyle.Teal;
            chkRemind.StyleManager = metroStyleManager;
            chkRemind.TabIndex = 13;
            chkRemind.Text = "不在提醒本次更新";
            chkRemind.Theme = MetroThemeStyle.Light;
            chkRemind.UseStyleColors = false;
            // 
            // btnUpdate1
            // 
            btnUpdate1.Highlight = true;
            btnUpdate1.Location = new Point(279, 251);
            btnUpdate1.Margin = new Padding(3, 4, 3, 4);
            btnUpdate1.Name = "btnUpdate1";
            btnUpdate1.Size = new Size(89, 37);
            btnUpdate1.Style = MetroColorStyle.Teal;
            btnUpdate1.StyleManager = metroStyleManager;
            btnUpdate1.TabIndex = 12;
            btnUpdate1.Text = "立即更新";
            btnUpdate1.Theme = MetroThemeStyle.Light;
            btnUpdate1.Click += btnUpdate1_Click;
            // 
            // btnCancel
            // 
            btnCancel.Highlight = true;
            btnCancel.Location = new Point(387, 251);
            btnCancel.Margin = new Padding(3, 4, 3, 4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(89, 37);
            btnCancel.Style = MetroColorStyle.Teal;
            btnCancel.StyleManager = metroStyleManager;
            btnCancel.TabIndex = 11;
            btnCancel.Text = "暂不更新";
            btnCancel.Theme = MetroThemeStyle.Light;
            btnCancel.Click += btnCancel_Click;
            // 
            // tpUpdateTrue
            // 
            tpUpdateTrue.Controls.Add(btnUpdate);
            tpUpdateTrue.Controls.Add(btnClose);
            tpUpdateTrue.Controls.Add(txtNewVersion);
            tpUpdateTrue.Controls.Add(txtCurVersion);
            tpUpdateTrue.Controls.Add(txtUpdateContent);
            tpUpdateTrue.Controls.Add(metroLabel5);
            tpUpdateTrue.Controls.Add(metroLabel3);
            tpUpdateTrue.Controls.Add(metroLabel2);
            tpUpdateTrue.Controls.Add(metroLabel1);
            tpUpdateTrue.CustomBackground = false;
            tpUpdateTrue.HorizontalScrollbar = false;
            tpUpdateTrue.HorizontalScrollbarBarColor = true;
            tpUpdateTrue.HorizontalScrollbarHighlightOnWheel = false;
            tpUpdateTrue.HorizontalScrollbarSize = 14;
            tpUpdateTrue.Location = new Point(4, 36);
            tpUpdateTrue.Margin = new Padding(3, 4, 3, 4);
            tpUpdateTrue.Name = "tpUpdateTrue";
            tpUpdateTrue.Size = new Size(507, 298);
            tpUpdateTrue.Style = MetroColorStyle.Teal;
            tpUpdateTrue.StyleManager = metroStyleManager;
            tpUpdateTrue.TabIndex = 2;
            tpUpdateTrue.Text = "强制更新";
            tpUpdateTrue.Theme = MetroThemeStyle.Light;
            tpUpdateTrue.VerticalScrollbar = false;
            tpUpdateTrue.VerticalScrollbarBarColor = true;
            tpUpdateTrue.VerticalScrollbarHighlightOnWheel = false;
            tpUpdateTrue.VerticalScrollbarSize = 12;
            // 
            // btnUpdate
            // 
            btnUpdate.Highlight = true;
            btnUpdate.Location = new Point(279, 251);
            btnUpdate.Margin = new Padding(3, 4, 3, 4);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(89, 37);
            btnUpdate.Style = MetroColorStyle.Teal;
            btnUpdate.StyleManager = metroStyleManager;
            btnUpdate.TabIndex = 9;
            btnUpdate.Text = "立即更新";
            btnUpdate.Theme = MetroThemeStyle.Light;
            btnUpdate.Click += btnUpdate_Click;
            // 
            // btnClose
            // 
            btnClose.Highlight = true;
            btnClose.Location = new Point(387, 251);
            btnClose.Margin = new Padding(3, 4, 3, 4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(89, 37);
            btnClose.Style = MetroColorStyle.Teal;
            btnClose.StyleManager = metroStyleManager;
            btnClose.TabIndex = 8;
            btnClose.Text = "暂不更新";
            btnClose.Theme = MetroThemeStyle.Light;
            btnClose.Click += btnClose_Click;
            // 
            // txtNewVersion
            // 
            txtNewVersion.CustomBackground = false;
            txtNewVersion.FontSize = MetroLabelSize.Medium;
            txtNewVersion.FontWeight = MetroLabelWeight.Regular;
            txtNewVersion.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            txtNewVersion.Location = new Point(103, 75);
            txtNewVersion.Name = "txtNewVersion";
            txtNewVersion.Size = new Size(212, 28);
            txtNewVersion.Style = MetroColorStyle.Teal;
            txtNewVersion.StyleManager = metroStyleManager;
            txtNewVersion.TabIndex = 3;
            txtNewVersion.Text = "v0.0.2";
            txtNewVersion.Theme = MetroThemeStyle.Light;
            txtNewVersion.UseStyleColors = false;
            // 
            // txtCurVersion
            // 
            txtCurVersion.CustomBackground = false;
            txtCurVersion.FontSize = MetroLabelSize.Medium;
            txtCurVersion.FontWeight = MetroLabelWeight.Regular;
            txtCurVersion.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            txtCurVersion.Location = new Point(103, 42);
            txtCurVersion.Name = "txtCurVersion";
            txtCurVersion.Size = new Size(212, 28);
            txtCurVersion.Style = MetroColorStyle.Teal;
            txtCurVersion.StyleManager = metroStyleManager;
            txtCurVersion.TabIndex = 3;
            txtCurVersion.Text = "v0.0.1";
            txtCurVersion.Theme = MetroThemeStyle.Light;
            txtCurVersion.UseStyleColors = false;
            // 
            // txtUpdateContent
            // 
            txtUpdateContent.CustomBackground = false;
            txtUpdateContent.FontSize = MetroLabelSize.Medium;
            txtUpdateContent.FontWeight = MetroLabelWeight.Regular;
            txtUpdateContent.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            txtUpdateContent.Location = new Point(103, 110);
            txtUpdateContent.Name = "txtUpdateContent";
            txtUpdateContent.Size = new Size(371, 120);
            txtUpdateContent.Style = MetroColorStyle.Teal;
            txtUpdateContent.StyleManager = metroStyleManager;
            txtUpdateContent.TabIndex = 3;
            txtUpdateContent.Theme = MetroThemeStyle.Light;
            txtUpdateContent.UseStyleColors = false;
            // 
            // metroLabel5
            // 
            metroLabel5.CustomBackground = false;
            metroLabel5.FontSize = MetroLabelSize.Medium;
            metroLabel5.FontWeight = MetroLabelWeight.Regular;
            metroLabel5.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel5.Location = new Point(-3, 110);
            metroLabel5.Name = "metroLabel5";
            metroLabel5.Size = new Size(80, 28);
            metroLabel5.Style = MetroColorStyle.Teal;
            metroLabel5.StyleManager = metroStyleManager;
            metroLabel5.TabIndex = 3;
            metroLabel5.Text = "更新内容：";
            metroLabel5.Theme = MetroThemeStyle.Light;
            metroLabel5.UseStyleColors = false;
            // 
            // metroLabel3
            // 
            metroLabel3.CustomBackground = false;
            metroLabel3.FontSize = MetroLabelSize.Medium;
            metroLabel3.FontWeight = MetroLabelWeight.Regular;
            metroLabel3.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel3.Location = new Point(-2, 75);
            metroLabel3.Name = "metroLabel3";
            metroLabel3.Size = new Size(80, 28);
            metroLabel3.Style = MetroColorStyle.Teal;
            metroLabel3.StyleManager = metroStyleManager;
            metroLabel3.TabIndex = 3;
            metroLabel3.Text = "最新版本：";
            metroLabel3.Theme = MetroThemeStyle.Light;
            metroLabel3.UseStyleColors = false;
            // 
            // metroLabel2
            // 
            metroLabel2.CustomBackground = false;
            metroLabel2.FontSize = MetroLabelSize.Medium;
            metroLabel2.FontWeight = MetroLabelWeight.Regular;
            metroLabel2.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel2.Location = new Point(-2, 42);
            metroLabel2.Name = "metroLabel2";
            metroLabel2.Size = new Size(80, 28);
            metroLabel2.Style = MetroColorStyle.Teal;
            metroLabel2.StyleManager = metroStyleManager;
            metroLabel2.TabIndex = 3;
            metroLabel2.Text = "当前版本：";
            metroLabel2.Theme = MetroThemeStyle.Light;
            metroLabel2.UseStyleColors = false;
            // 
            // metroLabel1
            // 
            metroLabel1.CustomBackground = false;
            metroLabel1.FontSize = MetroLabelSize.Medium;
            metroLabel1.FontWeight = MetroLabelWeight.Regular;
            metroLabel1.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel1.Location = new Point(-2, 15);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new Size(476, 34);
            metroLabel1.Style = MetroColorStyle.Teal;
            metroLabel1.StyleManager = metroStyleManager;
            metroLabel1.TabIndex = 3;
            metroLabel1.Text = "为了让您更好的使用微讲师，我们优化软件到最新版本，是否立即更新？";
            metroLabel1.Theme = MetroThemeStyle.Light;
            metroLabel1.UseStyleColors = false;
            // 
            // tpShowVersionIsNew
            // 
            tpShowVersionIsNew.Controls.Add(btnCancelShowVersionIsNew);
            tpShowVersionIsNew.Controls.Add(txtShowVersionHint);
            tpShowVersionIsNew.CustomBackground = false;
            tpShowVersionIsNew.HorizontalScrollbar = false;
            tpShowVersionIsNew.HorizontalScrollbarBarColor = true;
            tpShowVersionIsNew.HorizontalScrollbarHighlightOnWheel = false;
            tpShowVersionIsNew.HorizontalScrollbarSize = 14;
            tpShowVersionIsNew.Location = new Point(4, 36);
            tpShowVersionIsNew.Margin = new Padding(3, 4, 3, 4);
            tpShowVersionIsNew.Name = "tpShowVersionIsNew";
            tpShowVersionIsNew.Size = new Size(507, 298);
            tpShowVersionIsNew.Style = MetroColorStyle.Teal;
            tpShowVersionIsNew.StyleManager = metroStyleManager;
            tpShowVersionIsNew.TabIndex = 1;
            tpShowVersionIsNew.Text = "最新版";
            tpShowVersionIsNew.Theme = MetroThemeStyle.Light;
            tpShowVersionIsNew.VerticalScrollbar = false;
            tpShowVersionIsNew.VerticalScrollbarBarColor = true;
            tpShowVersionIsNew.VerticalScrollbarHighlightOnWheel = false;
            tpShowVersionIsNew.VerticalScrollbarSize = 12;
            // 
            // btnCancelShowVersionIsNew
            // 
            btnCancelShowVersionIsNew.Highlight = true;
            btnCancelShowVersionIsNew.Location = new Point(387, 251);
            btnCancelShowVersionIsNew.Margin = new Padding(3, 4, 3, 4);
            btnCancelShowVersionIsNew.Name = "btnCancelShowVersionIsNew";
            btnCancelShowVersionIsNew.Size = new Size(89, 37);
            btnCancelShowVersionIsNew.Style = MetroColorStyle.Teal;
            btnCancelShowVersionIsNew.StyleManager = metroStyleManager;
            btnCancelShowVersionIsNew.TabIndex = 7;
            btnCancelShowVersionIsNew.Text = "确 定";
            btnCancelShowVersionIsNew.Theme = MetroThemeStyle.Light;
            btnCancelShowVersionIsNew.Click += btnCancelShowVersionIsNew_Click;
            // 
            // txtShowVersionHint
            // 
            txtShowVersionHint.AutoSize = true;
            txtShowVersionHint.CustomBackground = false;
            txtShowVersionHint.FontSize = MetroLabelSize.Tall;
            txtShowVersionHint.FontWeight = MetroLabelWeight.Regular;
            txtShowVersionHint.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            txtShowVersionHint.Location = new Point(79, 102);
            txtShowVersionHint.Name = "txtShowVersionHint";
            txtShowVersionHint.Size = new Size(190, 24);
            txtShowVersionHint.Style = MetroColorStyle.Teal;
            txtShowVersionHint.StyleManager = metroStyleManager;
            txtShowVersionHint.TabIndex = 2;
            txtShowVersionHint.Text = "您已经是最新版本了。";
            txtShowVersionHint.Theme = MetroThemeStyle.Light;
            txtShowVersionHint.UseStyleColors = false;
            // 
            // tpGetVersion
            // 
            tpGetVersion.Controls.Add(btnCancelGetVersion);
            tpGetVersion.Controls.Add(progressBar1);
            tpGetVersion.Controls.Add(metroLabel13);
            tpGetVersion.CustomBackground = false;
            tpGetVersion.HorizontalScrollbar = false;
            tpGetVersion.HorizontalScrollbarBarColor = true;
            tpGetVersion.HorizontalScrollbarHighlightOnWheel = false;
            tpGetVersion.HorizontalScrollbarSize = 14;
            tpGetVersion.Location = new Point(4, 36);
            tpGetVersion.Margin = new Padding(3, 4, 3, 4);
            tpGetVersion.Name = "tpGetVersion";
            tpGetVersion.Size = new Size(507, 298);
            tpGetVersion.Style = MetroColorStyle.Teal;
            tpGetVersion.StyleManager = metroStyleManager;
            tpGetVersion.TabIndex = 0;
            tpGetVersion.Text = "正在检测版本";
            tpGetVersion.Theme = MetroThemeStyle.Light;
            tpGetVersion.VerticalScrollbar = false;
            tpGetVersion.VerticalScrollbarBarColor = true;
            tpGetVersion.VerticalScrollbarHighlightOnWheel = false;
            tpGetVersion.VerticalScrollbarSize = 12;
            // 
            // btnCancelGetVersion
            // 
            btnCancelGetVersion.Highlight = true;
            btnCancelGetVersion.Location = new Point(387, 251);
            btnCancelGetVersion.Margin = new Padding(3, 4, 3, 4);
            btnCancelGetVersion.Name = "btnCancelGetVersion";
            btnCancelGetVersion.Size = new Size(89, 37);
            btnCancelGetVersion.Style = MetroColorStyle.Teal;
            btnCancelGetVersion.StyleManager = metroStyleManager;
            btnCancelGetVersion.TabIndex = 8;
            btnCancelGetVersion.Text = "取 消";
            btnCancelGetVersion.Theme = MetroThemeStyle.Light;
            btnCancelGetVersion.Click += btnCancelGetVersion_Click;
            // 
            // progressBar1
            // 
            progressBar1.FontSize = MetroProgressBarSize.Taller;
            progressBar1.FontWeight = MetroProgressBarWeight.Regular;
            progressBar1.HideProgressText = true;
            progressBar1.Location = new Point(28, 139);
            progressBar1.Margin = new Padding(3, 4, 3, 4);
            progressBar1.Name = "progressBar1";
            progressBar1.ProgressBarStyle = ProgressBarStyle.Continuous;
            progressBar1.Size = new Size(434, 33);
            progressBar1.Style = MetroColorStyle.Teal;
            progressBar1.StyleManager = metroStyleManager;
            progressBar1.TabIndex = 4;
            progressBar1.TextAlign = ContentAlignment.MiddleRight;
            progressBar1.Theme = MetroThemeStyle.Light;
            // 
            // metroLabel13
            // 
            metroLabel13.AutoSize = true;
            metroLabel13.CustomBackground = false;
            metroLabel13.FontSize = MetroLabelSize.Taller;
            metroLabel13.FontWeight = MetroLabelWeight.Regular;
            metroLabel13.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel13.Location = new Point(195, 97);
            metroLabel13.Name = "metroLabel13";
            metroLabel13.Size = new Size(102, 20);
            metroLabel13.Style = MetroColorStyle.Teal;
            metroLabel13.StyleManager = metroStyleManager;
            metroLabel13.TabIndex = 3;
            metroLabel13.Text = "正在检测版本...";
            metroLabel13.Theme = MetroThemeStyle.Light;
            metroLabel13.UseStyleColors = false;
            // 
            // tpDownloadFile
            // 
            tpDownloadFile.Controls.Add(btnCancelDownload);
            tpDownloadFile.Controls.Add(proDownload);
            tpDownloadFile.Controls.Add(txtDownloadProcess);
            tpDownloadFile.CustomBackground = false;
            tpDownloadFile.HorizontalScrollbar = false;
            tpDownloadFile.HorizontalScrollbarBarColor = true;
            tpDownloadFile.HorizontalScrollbarHighlightOnWheel = false;
            tpDownloadFile.HorizontalScrollbarSize = 14;
            tpDownloadFile.Location = new Point(4, 36);
            tpDownloadFile.Margin = new Padding(3, 4, 3, 4);
            tpDownloadFile.Name = "tpDownloadFile";
            tpDownloadFile.Size = new Size(507, 298);
            tpDownloadFile.Style = MetroColorStyle.Teal;
            tpDownloadFile.StyleManager = metroStyleManager;
            tpDownloadFile.TabIndex = 4;
            tpDownloadFile.Text = "下载";
            tpDownloadFile.Theme = MetroThemeStyle.Light;
            tpDownloadFile.VerticalScrollbar = false;
            tpDownloadFile.VerticalScrollbarBarColor = true;
            tpDownloadFile.VerticalScrollbarHighlightOnWheel = false;
            tpDownloadFile.VerticalScrollbarSize = 12;
            // 
            // btnCancelDownload
            // 
            btnCancelDownload.Highlight = true;
            btnCancelDownload.Location = new Point(387, 251);
            btnCancelDownload.Margin = new Padding(3, 4, 3, 4);
            btnCancelDownload.Name = "btnCancelDownload";
            btnCancelDownload.Size = new Size(89, 37);
            btnCancelDownload.Style = MetroColorStyle.Teal;
            btnCancelDownload.StyleManager = metroStyleManager;
            btnCancelDownload.TabIndex = 11;
            btnCancelDownload.Text = "取消下载";
            btnCancelDownload.Theme = MetroThemeStyle.Light;
            btnCancelDownload.Click += btnCancelDownload_Click;
            // 
            // proDownload
            // 
            proDownload.FontSize = MetroProgressBarSize.Taller;
            proDownload.FontWeight = MetroProgressBarWeight.Regular;
            proDownload.HideProgressText = true;
            proDownload.Location = new Point(28, 139);
            proDownload.Margin = new Padding(3, 4, 3, 4);
            proDownload.Name = "proDownload";
            proDownload.ProgressBarStyle = ProgressBarStyle.Continuous;
            proDownload.Size = new Size(434, 33);
            proDownload.Style = MetroColorStyle.Teal;
            proDownload.StyleManager = metroStyleManager;
            proDownload.TabIndex = 10;
            proDownload.TextAlign = ContentAlignment.MiddleRight;
            proDownload.Theme = MetroThemeStyle.Light;
            // 
            // txtDownloadProcess
            // 
            txtDownloadProcess.AutoSize = true;
            txtDownloadProcess.CustomBackground = false;
            txtDownloadProcess.FontSize = MetroLabelSize.Taller;
            txtDownloadProcess.FontWeight = MetroLabelWeight.Regular;
            txtDownloadProcess.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            txtDownloadProcess.Location = new Point(26, 101);
            txtDownloadProcess.Name = "txtDownloadProcess";
            txtDownloadProcess.Size = new Size(71, 20);
            txtDownloadProcess.Style = MetroColorStyle.Teal;
            txtDownloadProcess.StyleManager = metroStyleManager;
            txtDownloadProcess.TabIndex = 9;
            txtDownloadProcess.Text = "总进度0%";
            txtDownloadProcess.Theme = MetroThemeStyle.Light;
            txtDownloadProcess.UseStyleColors = false;
            // 
            // tpDesZipFile
            // 
            tpDesZipFile.Controls.Add(metroLabel17);
            tpDesZipFile.Controls.Add(metroLabel16);
            tpDesZipFile.Controls.Add(txtUpdateHint);
            tpDesZipFile.Controls.Add(proUpdate);
            tpDesZipFile.CustomBackground = false;
            tpDesZipFile.HorizontalScrollbar = false;
            tpDesZipFile.HorizontalScrollbarBarColor = true;
            tpDesZipFile.HorizontalScrollbarHighlightOnWheel = false;
            tpDesZipFile.HorizontalScrollbarSize = 14;
            tpDesZipFile.Location = new Point(4, 36);
            tpDesZipFile.Margin = new Padding(3, 4, 3, 4);
            tpDesZipFile.Name = "tpDesZipFile";
            tpDesZipFile.Size = new Size(507, 298);
            tpDesZipFile.Style = MetroColorStyle.Teal;
            tpDesZipFile.StyleManager = metroStyleManager;
            tpDesZipFile.TabIndex = 5;
            tpDesZipFile.Text = "解压";
            tpDesZipFile.Theme = MetroThemeStyle.Light;
            tpDesZipFile.VerticalScrollbar = false;
            tpDesZipFile.VerticalScrollbarBarColor = true;
            tpDesZipFile.VerticalScrollbarHighlightOnWheel = false;
            tpDesZipFile.VerticalScrollbarSize = 12;
            // 
            // metroLabel17
            // 
            metroLabel17.AutoSize = true;
            metroLabel17.CustomBackground = false;
            metroLabel17.FontSize = MetroLabelSize.Medium;
            metroLabel17.FontWeight = MetroLabelWeight.Regular;
            metroLabel17.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel17.Location = new Point(28, 30);
            metroLabel17.Name = "metroLabel17";
            metroLabel17.Size = new Size(128, 17);
            metroLabel17.Style = MetroColorStyle.Teal;
            metroLabel17.StyleManager = metroStyleManager;
            metroLabel17.TabIndex = 12;
            metroLabel17.Text = "正在更新中，请稍等....";
            metroLabel17.Theme = MetroThemeStyle.Light;
            metroLabel17.UseStyleColors = false;
            // 
            // metroLabel16
            // 
            metroLabel16.AutoSize = true;
            metroLabel16.CustomBackground = false;
            metroLabel16.FontSize = MetroLabelSize.Medium;
            metroLabel16.FontWeight = MetroLabelWeight.Regular;
            metroLabel16.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel16.Location = new Point(28, 65);
            metroLabel16.Name = "metroLabel16";
            metroLabel16.Size = new Size(260, 17);
            metroLabel16.Style = MetroColorStyle.Teal;
            metroLabel16.StyleManager = metroStyleManager;
            metroLabel16.TabIndex = 12;
            metroLabel16.Text = "更新过程中不能中途退出，否则可能损坏文件。";
            metroLabel16.Theme = MetroThemeStyle.Light;
            metroLabel16.UseStyleColors = false;
            // 
            // txtUpdateHint
            // 
            txtUpdateHint.AutoSize = true;
            txtUpdateHint.CustomBackground = false;
            txtUpdateHint.FontSize = MetroLabelSize.Medium;
            txtUpdateHint.FontWeight = MetroLabelWeight.Regular;
            txtUpdateHint.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            txtUpdateHint.Location = new Point(28, 99);
            txtUpdateHint.Name = "txtUpdateHint";
            txtUpdateHint.Size = new Size(56, 17);
            txtUpdateHint.Style = MetroColorStyle.Teal;
            txtUpdateHint.StyleManager = metroStyleManager;
            txtUpdateHint.TabIndex = 12;
            txtUpdateHint.Text = "更新说明";
            txtUpdateHint.Theme = MetroThemeStyle.Light;
            txtUpdateHint.UseStyleColors = false;
            // 
            // proUpdate
            // 
            proUpdate.FontSize = MetroProgressBarSize.Taller;
            proUpdate.FontWeight = MetroProgressBarWeight.Regular;
            proUpdate.HideProgressText = true;
            proUpdate.Location = new Point(28, 139);
            proUpdate.Margin = new Padding(3, 4, 3, 4);
            proUpdate.Name = "proUpdate";
            proUpdate.ProgressBarStyle = ProgressBarStyle.Continuous;
            proUpdate.Size = new Size(434, 33);
            proUpdate.Style = MetroColorStyle.Teal;
            proUpdate.StyleManager = metroStyleManager;
            proUpdate.TabIndex = 11;
            proUpdate.TextAlign = ContentAlignment.MiddleRight;
            proUpdate.Theme = MetroThemeStyle.Light;
            // 
            // tpError
            // 
            tpError.Controls.Add(metroLabel4);
            tpError.Controls.Add(metroLabel6);
            tpError.Controls.Add(linkLabel2);
            tpError.CustomBackground = false;
            tpError.HorizontalScrollbar = false;
            tpError.HorizontalScrollbarBarColor = true;
            tpError.HorizontalScrollbarHighlightOnWheel = false;
            tpError.HorizontalScrollbarSize = 10;
            tpError.Location = new Point(4, 36);
            tpError.Name = "tpError";
            tpError.Size = new Size(507, 298);
            tpError.Style = MetroColorStyle.Yellow;
            tpError.StyleManager = null;
            tpError.TabIndex = 6;
            tpError.Text = "更新失败提示";
            tpError.Theme = MetroThemeStyle.Light;
            tpError.VerticalScrollbar = false;
            tpError.VerticalScrollbarBarColor = true;
            tpError.VerticalScrollbarHighlightOnWheel = false;
            tpError.VerticalScrollbarSize = 10;
            // 
            // metroLabel4
            // 
            metroLabel4.AutoSize = true;
            metroLabel4.CustomBackground = false;
            metroLabel4.FontSize = MetroLabelSize.Taller;
            metroLabel4.FontWeight = MetroLabelWeight.Regular;
            metroLabel4.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel4.Location = new Point(3, 140);
            metroLabel4.Name = "metroLabel4";
            metroLabel4.Size = new Size(93, 20);
            metroLabel4.Style = MetroColorStyle.Yellow;
            metroLabel4.StyleManager = null;
            metroLabel4.TabIndex = 6;
            metroLabel4.Text = "微讲师官网：";
            metroLabel4.Theme = MetroThemeStyle.Light;
            metroLabel4.UseStyleColors = false;
            // 
            // metroLabel6
            // 
            metroLabel6.AutoSize = true;
            metroLabel6.CustomBackground = false;
            metroLabel6.FontSize = MetroLabelSize.Taller;
            metroLabel6.FontWeight = MetroLabelWeight.Regular;
            metroLabel6.LabelMode = YnWinformUi.Controls.MetroLabelMode.Default;
            metroLabel6.Location = new Point(3, 81);
            metroLabel6.Name = "metroLabel6";
            metroLabel6.Size = new Size(499, 20);
            metroLabel6.Style = MetroColorStyle.Yellow;
            metroLabel6.StyleManager = null;
            metroLabel6.TabIndex = 5;
            metroLabel6.Text = "更新失败，请卸载当前版本后，到微讲师官网下载最新版本的安装包重新安装。";
            metroLabel6.Theme = MetroThemeStyle.Light;
            metroLabel6.UseStyleColors = false;
            // 
            // linkLabel2
            // 
            linkLabel2.AutoSize = true;
            linkLabel2.BackColor = Color.Transparent;
            linkLabel2.Cursor = Cursors.Hand;
            linkLabel2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            linkLabel2.LinkColor = Color.LimeGreen;
            linkLabel2.Location = new Point(103, 139);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new Size(139, 24);
            linkLabel2.TabIndex = 4;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "www.vendor.example";
            linkLabel2.UseCompatibleTextRendering = true;
            linkLabel2.LinkClicked += linkLabel2_LinkClicked;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Resources.recstartmask;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(561, 445);
            Controls.Add(tctMain);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            Location = new Point(0, 0);
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            Name = "MainForm";
            Padding = new Padding(23, 85, 23, 28);
            Resizable = false;
            ShowIcon = false;
            Style = MetroColorStyle.Teal;
            StyleManager = metroStyleManager;
            Text = "软件升级";
            Load += MainForm_Load;
            tctMain.ResumeLayout(false);
            tpUpdateFalse.ResumeLayout(false);
            tpUpdateFalse.PerformLayout();
            tpUpdateTrue.ResumeLayout(false);
            tpShowVersionIsNew.ResumeLayout(false);
            tpShowVersionIsNew.PerformLayout();
            tpGetVersion.ResumeLayout(false);
            tpGetVersion.PerformLayout();
            tpDownloadFile.ResumeLayout(false);
            tpDownloadFile.PerformLayout();
            tpDesZipFile.ResumeLayout(false);
            tpDesZipFile.PerformLayout();
            tpError.ResumeLayout(false);
            tpError.PerformLayout();
            ResumeLayout(false);

        }
    }
}
