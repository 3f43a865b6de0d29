/*
 * Builds a list of installed browsers from the machine-wide StartMenuInternet registry key. Each
 * subkey's open command gives the program path, and its default value, or else the subkey name,
 * gives the display name. Subkeys without a command are skipped. A Microsoft Edge entry with exec
 * "edge" is appended when its system app file exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace JaldeLia.Update.Common
{
    /// <summary>
    /// 已安装的浏览器
    /// </summary>
    public class Browser
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string name;

        /// <summary>
        /// 程序路径，旧版 Edge 为 "edge"
        /// </summary>
        public string exec;
    }

    /// <summary>
    /// 从注册表查找已安装的浏览器
    /// </summary>
    public static class BrowserFinder
    {
        public static List<Browser> find()
        {
            var browsers = new List<Browser>();
            using (var clients = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet"))
            {
                // A missing key gives an empty loop instead of a null reference.
                foreach (var keyName in clients == null ? new string[0] : clients.GetSubKeyNames())
                {
                    using (var key = clients.OpenSubKey(keyName))
                    using (var command = key.OpenSubKey(@"shell\open\command"))
                    {
                        var exec = command == null ? null : command.GetValue(null) as string;
                        // Only non-empty commands are added. A quoted value such as "C:\B\b.exe"
                        // -x is cut to C:\B\b.exe, while an unquoted value is kept whole,
                        // arguments included.
                        if (!String.IsNullOrEmpty(exec))
                        {
                            //去掉引号和参数
                            exec = exec.StartsWith("\"") ? exec.Substring(1, exec.IndexOf('"', 1) - 1) : exec;
                            browsers.Add(new Browser { name = key.GetValue(null) as string ?? keyName, exec = exec });
                        }
                    }
                }
            }
            //旧版 Edge 不在上面的列表里
            var edge = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"SystemApps\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\MicrosoftEdge.exe");
            if (File.Exists(edge))
            {
                browsers.Add(new Browser { name = "Microsoft Edge", exec = "edge" });
            }
            return browsers;
        }
    }
}
