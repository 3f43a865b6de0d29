/*
 * Finds, stops and starts the client program named by UpdateConfigInfo.Instance.ClientName.
 * Processes are matched by that file name without its extension ("Client.exe" matches "Client"),
 * and Run starts the file from the updater's base directory.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace JaldeLia.Update.Common
{
    /// <summary>
    /// 客户端程序的检测、关闭和启动
    /// </summary>
    public static class AppOpenClose
    {
        private static string ProcessName
        {
            get { return Path.GetFileNameWithoutExtension(UpdateConfigInfo.Instance.ClientName); }
        }

        public static bool IsRun()
        {
            return Process.GetProcessesByName(ProcessName).Length > 0;
        }

        /// <summary>
        /// 关闭客户端，关闭了返回 true
        /// </summary>
        public static bool Kill()
        {
            try
            {
                foreach (var process in Process.GetProcessesByName(ProcessName))
                {
                    process.Kill();
                    process.WaitForExit();
                }
                // Checks again once every kill has finished, so a client started meanwhile still
                // gives false; any exception also gives false.
                return !IsRun();
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void Run()
        {
            Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UpdateConfigInfo.Instance.ClientName));
        }
    }
}
