using System;
using System.Security.Cryptography;
using System.Text;
using 配音神器.Utils;

namespace 配音神器.Common
{
    /// <summary>
    /// 程序的全局数据：服务地址来自设置（App.config 的同名键）
    /// </summary>
    public class APP
    {
        /// <summary>
        /// 数据服务
        /// </summary>
        public static String BaseUrl_data => UserInfo.GetSettingString("BaseUrl_data");

        /// <summary>
        /// 合成服务
        /// </summary>
        public static String BaseUrl_mainData => UserInfo.GetSettingString("BaseUrl_mainData");

        /// <summary>
        /// 作品服务
        /// </summary>
        public static String Share_mainData => UserInfo.GetSettingString("Share_mainData");

        /// <summary>
        /// 广告
        /// </summary>
        public static String BaseUrl_advertisement => UserInfo.GetSettingString("BaseUrl_advertisement");

        /// <summary>
        /// 当前的 Unix 时间戳（秒），每次读取都重新计算
        /// </summary>
        public static String TimeStamp => DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();

        /// <summary>
        /// 本机的标识：计算机名的 MD5
        /// </summary>
        public static String MachineId { get; } = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName))).Replace("-", "");

        /// <summary>
        /// 客户端版本
        /// </summary>
        public static String Version = "1.1.6";

        /// <summary>
        /// 登录后的用户 id
        /// </summary>
        public static String UserId { get; set; }
    }
}
