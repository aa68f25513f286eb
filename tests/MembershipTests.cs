/*
 * Checks the product lists that VipView reads, and that asking for payment codes leaves an account
 * unpaid. The first test waits until VipViewModel holds as many character packs as
 * queryTextPackage reports, then checks indexes, product types and price text. The second signs in
 * its own phone number and requests an Alipay and a WeChat code for the same order.
 */
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;
using 配音神器.Api;
using 配音神器.Common;

namespace 配音神器.Tests
{
    [Collection("stand-in")]
    public class MembershipTests
    {
        [Fact]
        public async Task ProductListsHaveTheIndexesAndPricesThatVipViewReads()
        {
            int packages = (await RequestApi.queryTextPackage(null))["data"].Count();
            VipViewModel model = new VipViewModel();
            // Polls up to 100 times at 50 ms each, about five seconds, and stops once the pack
            // count reaches the server's. If it never does, the loop simply ends and the index
            // check below fails.
            for (int i = 0; i < 100 && model.CharacterPackInfoModels.Count < packages; i++)
            {
                await Task.Delay(50);
            }
            // Vip items take indexes 0 to 2 and svip items go on from 3 to 6, so the seven
            // membership items share one numbering.
            Assert.Equal(new[] { 0, 1, 2 }, model.VipInfoModels.Select(item => item.index));
            Assert.Equal(new[] { 3, 4, 5, 6 }, model.SVipInfoModels.Select(item => item.index));
            // The last svip entry is the upgrade item, with productType "4", while every character
            // pack uses "5".
            Assert.Equal(("升级svip", "4"), (model.SVipInfoModels.Last().title, model.SVipInfoModels.Last().productType));
            Assert.Equal(Enumerable.Range(0, packages), model.CharacterPackInfoModels.Select(item => item.index));
            Assert.All(model.CharacterPackInfoModels, item => Assert.Equal("5", item.productType));
            // VipView reads the number after '价' and before the decimals.
            Assert.All(model.VipInfoModels.Concat(model.SVipInfoModels).Concat(model.CharacterPackInfoModels), item => int.Parse(item.price.Split('.')[0].Split('价')[1]));
        }

        [Fact]
        public async Task PaymentCodesLeaveTheAccountUnpaid()
        {
            // Signs in a phone number that no other test uses, so the unpaid check below concerns
            // this account alone.
            await StandInServer.SignIn("13900000003");
            JObject alipay = await RequestApi.aliPayQRcode(Order("支付宝支付"));
            // Alipay succeeds with code "10000" and a non-empty qr_code, while WeChat succeeds
            // with status "0" and a code_url.
            Assert.Equal("10000", alipay["code"].ToString());
            Assert.NotEqual("", alipay["qr_code"].ToString());
            JObject wechat = await RequestApi.getWXPayBarcode(Order(null));
            Assert.Equal("0", wechat["status"].ToString());
            Assert.NotEqual("", wechat["code_url"].ToString());
            JObject account = await RequestApi.getPaymentInfo(null);
            // Only asking for the codes, with nothing paid, must leave vipStatus and isinsvip at
            // "0".
            Assert.Equal(("0", "0"), (account["vipStatus"].ToString(), account["isinsvip"].ToString()));
        }

        // The order that VipView.ClickPay sends for the 12-month vip, with its 10 coupon off.
        private static JObject Order(string way)
        {
            JObject data = new JObject();
            data.Add("fee", "88");
            data.Add("originPrice", "原价360.00");
            data.Add("neednotifyadd", 1);
            data.Add("type", "2");
            data.Add("productName", "vip_year");
            data.Add("quantity", "1");
            // The Alipay order carries the payment way as both descinfo and subject, while the
            // WeChat order, built with null, carries neither.
            if (way != null)
            {
                data.Add("descinfo", way);
                data.Add("subject", way);
            }
            return data;
        }
    }
}
