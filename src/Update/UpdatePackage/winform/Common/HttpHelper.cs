/*
 * Builds HTTPS addresses on the update server and turns byte counts into short size text.
 */
using System;

namespace JaldeLia.Update.Common
{
    public static class HttpHelper
    {
        private static readonly string[] Units = { "B", "KB", "MB", "GB" };

        /// <summary>
        /// 更新服务器上文件的地址
        /// </summary>
        public static string GetUrl(string address, int port, string path)
        {
            return String.Format("https://{0}:{1}/{2}", address, port, path);
        }

        /// <summary>
        /// 字节数转为 B/KB/MB/GB 文本
        /// </summary>
        public static string GetByteSizeStr(long size)
        {
            double value = size;
            var unit = 0;
            // Stops at GB, so 2048 GB stays "2048GB"; 1536 bytes gives 1.5 and "1.5KB", since 0.##
            // keeps up to two decimals.
            while (value >= 1024 && unit < Units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return String.Format("{0:0.##}{1}", value, Units[unit]);
        }
    }
}
