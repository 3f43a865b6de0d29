/*
 * Starts the updater, with the first argument picking the mode. In modes 1 and 4, the check runs
 * on the main thread and its result goes to MainForm without Application.Run. Otherwise the form
 * is shown and the check runs on a worker thread once the form appears.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using JaldeLia.Update.Common;

namespace JaldeLia.Update
{
    internal static class Program
    {
        /// <summary>
        /// 参数：0 手动检测更新（默认），1 自动更新，4 自动更新且窗口最小化
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // A non-numeric argument throws FormatException here.
            var type = args.Length > 0 ? int.Parse(args[0]) : 0;
            Application.EnableVisualStyles();
            var form = new MainForm(type);
            if (type == 1 || type == 4)
            {
                //先检测，需要更新时窗体自己运行
                LocalSettings.IsAutoUpdate = true;
                //只创建窗口句柄，不显示窗口
                var handle = form.Handle;
                form.ShowUpdateInfo(UpdateHelper.GetUpdateInfo());
                Application.DoEvents();
                return;
            }
            form.Shown += (sender, e) => Task.Run(() => form.ShowUpdateInfo(UpdateHelper.GetUpdateInfo()));
            Application.Run(form);
        }
    }
}
