/*
 * Sends every service call as a JSON POST whose body wraps the action, the signed-in userid and
 * sid from settings, and the caller's param; the five public entry points differ only in name and
 * forward to Send unchanged. The reply is parsed and returned without checking the HTTP status or
 * the status field, so each caller tests status itself.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using 配音神器.Utils;

namespace 配音神器.Common
{
    /// <summary>
    /// 向服务发送请求：每个接口一个入口，都经同一个发送方法
    /// </summary>
    public class Request
    {
        /// <summary>
        /// One client serves all calls, so connections are reused.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// 数据服务
        /// </summary>
        public static Task<JObject> request(String url, String action, JObject param)
        {
            return Send(url, action, param);
        }

        /// <summary>
        /// 合成服务
        /// </summary>
        public static Task<JObject> requestSynth(String url, String action, JObject param)
        {
            return Send(url, action, param);
        }

        /// <summary>
        /// 作品服务
        /// </summary>
        public static Task<JObject> requestWorks(String url, String action, JObject param)
        {
            return Send(url, action, param);
        }

        /// <summary>
        /// 广告
        /// </summary>
        public static Task<JObject> requestAdvertisement(String url, String action, JObject param)
        {
            return Send(url, action, param);
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        public static Task<JObject> requestTimeStamp(String url, String action, JObject param)
        {
            return Send(url, action, param);
        }

        /// <summary>
        /// POST action、当前登录账号的 userid 与 sid、以及参数（JSON），返回解析后的回复
        /// </summary>
        private static async Task<JObject> Send(String url, String action, JObject param)
        {
            JObject body = new JObject();
            body.Add("action", action);
            // Both are read at send time: before sign-in they are "" from GetSettingString, and a
            // request right after sign-in carries the new pair.
            body.Add("userid", UserInfo.GetSettingString("userid"));
            body.Add("sid", UserInfo.GetSettingString("sid"));
            body.Add("param", param);
            HttpResponseMessage response = await client.PostAsync(url, new StringContent(body.ToString(), Encoding.UTF8, "application/json")).ConfigureAwait(false);
            // A non-JSON reply makes JObject.Parse throw, and the exception reaches the caller at
            // its await.
            return JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        }
    }
}
