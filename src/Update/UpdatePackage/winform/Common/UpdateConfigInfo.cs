/*
 * Holds the updater's settings, read from UpdateConfig.xml in the base directory with
 * XmlSerializer and cached in a static field. The first access to Instance loads the file, and
 * later accesses return that same object, so later changes to the file are not seen.
 * SaveUpdateConfig sets the two reminder fields and writes the whole object back to the file.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace JaldeLia.Update.Common
{
    /// <summary>
    /// 更新配置，保存在程序目录的 UpdateConfig.xml
    /// </summary>
    [XmlRoot("UpdateConfig")]
    public class UpdateConfigInfo
    {
        private static readonly string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateConfig.xml");
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(UpdateConfigInfo));
        private static UpdateConfigInfo instance;

        public static UpdateConfigInfo Instance
        {
            get
            {
                // A missing or unreadable file throws here on every access until a load succeeds,
                // because instance stays null.
                if (instance == null)
                {
                    using (var stream = File.OpenRead(ConfigFile))
                    {
                        instance = (UpdateConfigInfo)Serializer.Deserialize(stream);
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 已安装的版本
        /// </summary>
        public string ShowVersion { get; set; }

        /// <summary>
        /// 更新服务器地址
        /// </summary>
        public string FileAddress { get; set; }

        /// <summary>
        /// Port passed with FileAddress to HttpHelper.GetUrl when fetching the version file.
        /// </summary>
        public int DownloadPort { get; set; }

        /// <summary>
        /// 已在本机的更新包，有则不再下载
        /// </summary>
        public string UpdateFilePath { get; set; }

        /// <summary>
        /// 是否不再提醒
        /// </summary>
        public bool IsRemine { get; set; }

        /// <summary>
        /// 不再提醒的版本
        /// </summary>
        public string RemineVersion { get; set; }

        /// <summary>
        /// 官网地址，为空时用默认地址
        /// </summary>
        public string weijiangshiUrl { get; set; }

        /// <summary>
        /// 客户端程序的文件名
        /// </summary>
        public string ClientName { get; set; }

        /// <summary>
        /// 保存不再提醒的选择
        /// </summary>
        public void SaveUpdateConfig(bool isRemine, string remineVersion)
        {
            IsRemine = isRemine;
            RemineVersion = remineVersion;
            // File.Create truncates the file, so every property is written again, not only the
            // reminder fields.
            using (var stream = File.Create(ConfigFile))
            {
                Serializer.Serialize(stream, this);
            }
        }
    }
}
