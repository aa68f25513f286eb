/*
 * Reads go through ConfigurationManager's cached appSettings; each write opens the exe's config
 * file, adds or updates the key, saves the changes and refreshes the section.
 */
using System;
using System.Configuration;

namespace 配音神器.Utils
{
    /// <summary>
    /// 程序的设置：存放在 App.config 的 appSettings 里，重启后仍在。键不区分大小写
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 读取设置，没有这个键时返回 ""
        /// </summary>
        public static String GetSettingString(String key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }

        /// <summary>
        /// 写入设置并保存到配置文件
        /// </summary>
        public static void UpdateSettingString(String key, String value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, GetSettingString would keep returning the value cached before
            // the save.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
