/*
 * Carries out WeChat QR sign-in in three dependent steps. GetOpenid trades the redirect's code for
 * an access_token and openid, and getUserName fetches the WeChat profile with those two.
 * ThirdLogin then posts that profile to the service and keeps the nickname and avatar on success.
 * Each step needs the output of the one before, so they must run in that order. GetUserInfo and
 * SuppressScriptErrors stand apart from the chain.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Controls;
using 配音神器.Api;
using 配音神器.Utils;

namespace 配音神器.Common
{
    /// <summary>
    /// 微信扫码登录与账号信息。微信接口的地址、AppId 与 Secret 来自设置
    /// </summary>
    public static class Login
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// 屏蔽浏览器的脚本错误提示
        /// </summary>
        public static void SuppressScriptErrors(WebBrowser webBrowser, bool hide)
        {
            // The ActiveX browser object sits in a private field, so it is reached by reflection;
            // if the field is not found or still holds null, the ?. checks make the call do
            // nothing.
            FieldInfo field = typeof(WebBrowser).GetField("_axIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);
            object browser = field?.GetValue(webBrowser);
            browser?.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, browser, new object[] { hide });
        }

        /// <summary>
        /// 用微信返回的 code 换取 access_token 与 openid
        /// </summary>
        public static async Task<JObject> GetOpenid(String code)
        {
            String url = UserInfo.GetSettingString("WeChatBaseUrl") + "/sns/oauth2/access_token?appid=" + UserInfo.GetSettingString("WeChatAppId") + "&secret=" + UserInfo.GetSettingString("WeChatSecret") + "&code=" + Uri.EscapeDataString(code) + "&grant_type=authorization_code";
            // GetStringAsync throws on a non-success HTTP status, while a WeChat error such as a
            // bad code still parses here, coming back as errcode and errmsg instead of a token.
            return JObject.Parse(await client.GetStringAsync(url));
        }

        /// <summary>
        /// 微信用户信息（JSON 文本）
        /// </summary>
        public static Task<String> getUserName(String openid, String access_token)
        {
            return client.GetStringAsync(UserInfo.GetSettingString("WeChatBaseUrl") + "/sns/userinfo?access_token=" + Uri.EscapeDataString(access_token) + "&openid=" + Uri.EscapeDataString(openid));
        }

        /// <summary>
        /// 以微信用户登录（字段与短信登录相同），并保存昵称和头像
        /// </summary>
        public static async Task<JObject> ThirdLogin(String userJson)
        {
            JObject user = JObject.Parse(userJson);
            // A missing unionid casts to null, which concatenation treats as "", so authname and
            // authpassword become just the suffix; with a unionid they stay the same on every
            // sign-in of that WeChat user.
            String unionid = (String)user["unionid"];
            JObject json = new JObject();
            json.Add("name", user["nickname"]);
            json.Add("authname", unionid + "winpysq");
            json.Add("sex", user["sex"]);
            json.Add("authtype", "WX");
            json.Add("telephone", "");
            json.Add("authpassword", unionid + "winpysq");
            json.Add("authunionid", unionid);
            JObject result = await RequestApi.thirdPartyLogin(json);
            // A reply without status throws here; on "0", a profile lacking nickname or headimgurl
            // also throws, after the service login has already succeeded.
            if ("0" == result["status"].ToString())
            {
                UserInfo.UpdateSettingString("userName", user["nickname"].ToString());
                UserInfo.UpdateSettingString("localUserImage", user["headimgurl"].ToString());
            }
            return result;
        }

        /// <summary>
        /// 当前登录账号的信息
        /// </summary>
        public static Task<JObject> GetUserInfo()
        {
            return RequestApi.getPaymentInfo(null);
        }
    }
}
