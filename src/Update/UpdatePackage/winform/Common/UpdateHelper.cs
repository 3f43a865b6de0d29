/*
 * Static helpers for the update flow. They fetch and parse the server's version.xml using the
 * address and port in UpdateConfigInfo, format version labels, test write access to a folder and
 * build the package's local path.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using JaldeLia.Update.Models;

namespace JaldeLia.Update.Common
{
    public static class UpdateHelper
    {
        /// <summary>
        /// 服务端的版本文档
        /// </summary>
        private const string VersionFile = "version.xml";

        /// <summary>
        /// 从更新服务器获取最新版本，服务器连不上或文档读不了时返回 null
        /// </summary>
        public static UpdateInfo GetUpdateInfo()
        {
            try
            {
                var config = UpdateConfigInfo.Instance;
                using (var client = new WebClient())
                using (var stream = new MemoryStream(client.DownloadData(HttpHelper.GetUrl(config.FileAddress, config.DownloadPort, VersionFile))))
                {
                    // The response is buffered in memory, then read as UpdateInfo; any network,
                    // parse or config error gives null.
                    return (UpdateInfo)new XmlSerializer(typeof(UpdateInfo)).Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 界面显示的版本号
        /// </summary>
        public static string GetShowVersion(string version)
        {
            // Example: "1.2.0" becomes "v1.2.0", and null gives just "v".
            return "v" + version;
        }

        /// <summary>
        /// 当前用户能否在文件夹里写文件
        /// </summary>
        public static bool CheckWriteFileAuthority(string folder)
        {
            try
            {
                // Writes, then deletes, an empty file with a unique name, so the test is a real
                // write. Any failure, from permissions to a missing folder, gives false.
                var file = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".tmp");
                File.WriteAllText(file, String.Empty);
                File.Delete(file);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 下载的更新包保存位置
        /// </summary>
        public static string GetUpdateFullFileName(string folder, string fileName)
        {
            return Path.Combine(folder, fileName);
        }
    }
}
