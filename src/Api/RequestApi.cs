/*
 * Builds an endpoint URL for each remote operation and passes it, with an action name and the
 * caller's JObject, to one of the Request helpers. The helper's Task<JObject> is returned
 * unchanged. Every method is static and keeps no state. The only shared input is the APP settings,
 * read when each URL is built, so every request carries the timestamp, machine id and version that
 * APP holds at call time. BaseUrl_mainData paths, mostly with a fixed v=2.2, go to requestSynth,
 * and BaseUrl_data api.php queries carrying APP.Version go to request. Share, advertisement and
 * timestamp calls each use their own helper.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using 配音神器.Common;

namespace 配音神器.Api
{
    /// <summary>
    /// The class has no fields or instances; it only maps each operation to a numeric c code, an
    /// action name and one Request helper.
    /// </summary>
    public class RequestApi
    {
        /// <summary>
        /// 合成
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> Synth(JObject param)
        {
            // The c code selects the operation. The whole query is appended after /api/ as one
            // path segment with no question mark. For example, a TimeStamp of 12345 gives the tail
            // c=1014&v=2.2&t=12345&a=winpysq&d= followed by the machine id.
            String url = APP.BaseUrl_mainData + "/wintts/tts/api/c=1014&v=2.2&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            // The action name is passed apart from the URL, so one helper serves every mainData
            // operation. The task is returned without awaiting, so its result and any fault reach
            // the caller's await.
            return Request.requestSynth(url, "synthV2", param);
        }

        /// <summary>
        /// 合成附加音乐
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> SynthUrlApi(JObject param)
        {
            // Same URL shape as Synth; only the c code 1002 and the addMusic action differ.
            String url = APP.BaseUrl_mainData + "/wintts/tts/api/c=1002&v=2.2&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.requestSynth(url, "addMusic", param);
        }

        /// <summary>
        /// 按照停顿断句拆分文本
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> SplitText(JObject param)
        {
            // The version is fixed at 2.2 here, as in Synth, rather than read from APP.Version.
            String url = APP.BaseUrl_mainData + "/wintts/tts/api/c=1012&v=2.2&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.requestSynth(url, "splitText", param);

        }

        /// <summary>
        /// 生成歌词
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> GetLrc(JObject param)
        {
            // c=1013 paired with the createLrc action.
            String url = APP.BaseUrl_mainData + "/wintts/tts/api/c=1013&v=2.2&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.requestSynth(url, "createLrc", param);
        }

        /// <summary>
        /// 连接音频
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> ConnectAudio(JObject param)
        {
            // c=1017 paired with the connectAudio action.
            String url = APP.BaseUrl_mainData + "/wintts/tts/api/c=1017&v=2.2&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.requestSynth(url, "connectAudio", param);
        }



        /// <summary>
        /// 合成MP4
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> GenerateMp4(JObject param)
        {
            // c=1004 paired with the generateMp4 action.
            String url = APP.BaseUrl_mainData + "/wintts/tts/api/c=1004&v=2.2&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.requestSynth(url, "generateMp4", param);
        }



        /// <summary>
        /// 获取配音师类型数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> getAnchorType(JObject param)
        {
            // BaseUrl_data requests use a real query string on api.php and take v from
            // APP.Version, so these URLs follow the application version. They go through
            // Request.request rather than requestSynth.
            String url = APP.BaseUrl_data + "/api/api.php?c=1102&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            // The action name carries a V2 suffix that is independent of the numeric c code 1102.
            return Request.request(url, "GetAnchorTypeV2", param);
        }

        /// <summary>
        /// 获取配音师数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> getAnchorDatas(JObject param)
        {
            // c=1101, next to the 1102 anchor-type call above, with its own V2 action name.
            String url = APP.BaseUrl_data + "/api/api.php?c=1101&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "GetAnchorDetailV2", param);
        }


        /// <summary>
        /// 音乐试听列表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> queryOnlineMusicList(JObject param)
        {
            // c=1018 paired with QueryOnlineMusicList.
            String url = APP.BaseUrl_data + "/api/api.php?c=1018&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "QueryOnlineMusicList", param);
        }

        /// <summary>
        /// 获取样本数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> getTemplateDatas(JObject param)
        {
            // c=1025; GetTemplateTypes below uses the adjacent code 1026.
            String url = APP.BaseUrl_data + "/api/api.php?c=1025&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "GetTextSamples", param);
        }



        /// <summary>
        /// 上传file到oss
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> uploadFileToOss(JObject param)
        {
            // This is the only mainData URL that reads APP.Version instead of the fixed 2.2, yet
            // it still goes through requestSynth.
            String url = APP.BaseUrl_mainData + "/wintts/tts/api/c=1003&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.requestSynth(url, "uploadFileToOss", param);
        }



        /// <summary>
        /// 获取用户分享的作品列表（加载分享过来的作品列表）
        /// </summary>
        /// <returns></returns>
        public static Task<JObject> getUserWorks_new(JObject param)
        {
            // Share endpoints append the query directly after Share_mainData with a fixed v=3.2
            // and are sent through requestWorks.
            String url = APP.Share_mainData + "/c=1001&v=3.2&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.requestWorks(url, "queryShareByUser", param);
        }

        /// <summary>
        /// 管理分享出去的作品（新增、修改分享出去的作品）
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> managerUserWorks(JObject param)
        {
            // Unlike getUserWorks_new, this URL ends at a=winpysq and carries no d= machine id.
            String url = APP.Share_mainData + "/c=2001&v=3.2&t=" + APP.TimeStamp + "&a=winpysq";
            return Request.requestWorks(url, "saveWork", param);
        }

        /// <summary>
        /// 删除作品
        /// </summary>
        /// <returns></returns>
        public static Task<JObject> deleteWorks(JObject param)
        {
            // c=2003 with the delWork action, also built without the machine id.
            String url = APP.Share_mainData + "/c=2003&v=3.2&t=" + APP.TimeStamp + "&a=winpysq";
            return Request.requestWorks(url, "delWork", param);
        }




        /// <summary>
        /// 获取配音记录
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> getBills(JObject param)
        {
            // c=1030 paired with the GetBills action through Request.request.
            String url = APP.BaseUrl_data + "/api/api.php?c=1030&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "GetBills", param);
        }

        /// <summary>
        /// 开发票
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> SendInvoice(JObject param)
        {
            // c=1138 paired with SendInvoice.
            String url = APP.BaseUrl_data + "/api/api.php?c=1138&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "SendInvoice", param);
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> sendAuthCode(JObject param)
        {
            // c=1057 paired with SendAuthCode.
            String url = APP.BaseUrl_data + "/api/api.php?c=1057&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "SendAuthCode", param);
        }

        /// <summary>
        /// 第三方登录绑定手机号
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> thirdPartyLogin(JObject param)
        {
            // c=1096 paired with ThirdPartyLogin.
            String url = APP.BaseUrl_data + "/api/api.php?c=1096&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "ThirdPartyLogin", param);
        }

        /// <summary>
        /// 获取付费弹窗信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> getPaymentInfo(JObject param)
        {
            // c=1042 paired with GetPaymentInfo.
            String url = APP.BaseUrl_data + "/api/api.php?c=1042&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;

            return Request.request(url, "GetPaymentInfo", param);
        }

        /// <summary>
        /// 微信支付
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> getWXPayBarcode(JObject param)
        {
            // c=1157 with the WXPayWin action; the Alipay call below uses the neighbouring code
            // 1156.
            String url = APP.BaseUrl_data + "/api/api.php?c=1157&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "WXPayWin", param);
        }

        /// <summary>
        /// 支付宝支付
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> aliPayQRcode(JObject param)
        {
            // c=1156 paired with AliPayQRcode.
            String url = APP.BaseUrl_data + "/api/api.php?c=1156&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "AliPayQRcode", param);
        }


        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> queryProductInfo(JObject param)
        {
            // c=1041 paired with QueryProductInfo.
            String url = APP.BaseUrl_data + "/api/api.php?c=1041&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "QueryProductInfo", param);
        }

        /// <summary>
        /// 获取文字包信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> queryTextPackage(JObject param)
        {
            // c=1124 paired with QueryTextPackage.
            String url = APP.BaseUrl_data + "/api/api.php?c=1124&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "QueryTextPackage", param);
        }

        /// <summary>
        /// 优惠券数量
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> getCouponInfo(JObject param)
        {
            // c=1080 paired with the CouponInfo action.
            String url = APP.BaseUrl_data + "/api/api.php?c=1080&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "CouponInfo", param);
        }
        /// <summary>
        /// 视频解析
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Task<JObject> VideoParse(JObject param)
        {
            // VideoParse and videoParse further down build the same c=1108 URL and send the same
            // action. They differ only in the case of the method name, which C# treats as two
            // separate methods.
            String url = APP.BaseUrl_data + "/api/api.php?c=1108&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "VideoParse", param);
        }
        /// <summary>
        /// Fetches sample categories through c=1026 and the GetTextSampleType action.
        /// </summary>
        public static Task<JObject> GetTemplateTypes(JObject param)
        {
            String url = APP.BaseUrl_data + "/api/api.php?c=1026&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "GetTextSampleType", param);
        }
        /// <summary>
        /// Sends the GrayControlV2 action under c=1076 through Request.request.
        /// </summary>
        public static Task<JObject> GrayControl(JObject param)
        {
            String url = APP.BaseUrl_data + "/api/api.php?c=1076&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "GrayControlV2", param);
        }
        /*
        * 获取广告数据
        */
        public static Task<JObject> Advertisement(JObject param)
        {
            // No URL is assembled here. The advertisement base address is passed as is, with no c
            // code, timestamp or machine id, to a dedicated helper.
            return Request.requestAdvertisement(APP.BaseUrl_advertisement, "Advertisement", param);
        }

        /*
         * 时间戳
         */
        public static Task<JObject> GetTimestamp(JObject param)
        {
            // Built like the other api.php calls but routed to requestTimeStamp, a helper separate
            // from Request.request.
            String url = APP.BaseUrl_data + "/api/api.php?c=1114&v=" + APP.Version + "&t=" + APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.requestTimeStamp(url, "GetTimestamp", param);
        }

        //小工具
        public static Task<JObject> SmallTools(JObject param)
        {
            // Common.APP resolves through the imported 配音神器.Common namespace to the same APP class
            // as the unqualified APP.MachineId in this line.
            string url = Common.APP.BaseUrl_mainData + "/wintts/tts/api/c=1005&v=2.2&t=" + Common.APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.requestSynth(url, "smallTools", param);
        }
        //MD5修改
        public static Task<JObject> Md5modify(JObject param)
        {
            // c=1010 with the md5modify action on the mainData path at the fixed v=2.2.
            string url = Common.APP.BaseUrl_mainData + "/wintts/tts/api/c=1010&v=2.2&t=" + Common.APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.requestSynth(url, "md5modify", param);
        }

        //视频解析
        public static Task<JObject> videoParse(JObject param)
        {
            // Same URL and action as VideoParse above.
            string url = Common.APP.BaseUrl_data + "/api/api.php?c=1108&v=" + Common.APP.Version + "&t=" + Common.APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "VideoParse", param);
        }

        /// <summary>
        /// Requests anchor detail through c=1084 and the GetRealAnchorDetail action.
        /// </summary>
        public static Task<JObject> GetRealAnchorDetail(JObject param)
        {
            string url = Common.APP.BaseUrl_data + "/api/api.php?c=1084&v=" + Common.APP.Version + "&t=" + Common.APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "GetRealAnchorDetail", param);
        }
        /// <summary>
        /// Places an order through c=1087 with the WXRealVoiceOrder action; its result is returned
        /// to the caller as the raw JObject task.
        /// </summary>
        public static Task<JObject> WXRealVoiceOrder(JObject param)
        {
            string url = Common.APP.BaseUrl_data + "/api/api.php?c=1087&v=" + Common.APP.Version + "&t=" + Common.APP.TimeStamp + "&a=winpysq&d=" + APP.MachineId;
            return Request.request(url, "WXRealVoiceOrder", param);
        }
    }
}
