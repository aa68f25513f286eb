/*
 * Checks the SMS sign-in path against StandInServer. It requests an auth code, then signs in
 * through StandInServer.SignIn, which stores the returned sid and userid in the settings. Last, it
 * reads the payment info and expects an account that is not a member.
 */
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;
using 配音神器.Api;

namespace 配音神器.Tests
{
    [Collection("stand-in")]
    public class LoginTests
    {
        [Fact]
        public async Task SmsLoginSignsInAnAccountThatIsNotAMember()
        {
            JObject code = await RequestApi.sendAuthCode(new JObject { { "telephone", "13800000000" } });
            // The auth code must be exactly four digits, as in "0427".
            Assert.Matches(@"^\d{4}$", code["authcode"].ToString());
            JObject login = await StandInServer.SignIn("13800000000");
            Assert.Equal("0", login["status"].ToString());
            Assert.NotEqual("", login["sid"].ToString());
            JObject account = await RequestApi.getPaymentInfo(null);
            // The account's userid must equal the one the sign-in returned, and both membership
            // flags must read "0".
            Assert.Equal(("0", login["userid"].ToString(), "0", "0"), (account["status"].ToString(), account["userid"].ToString(), account["vipStatus"].ToString(), account["isinsvip"].ToString()));
        }
    }
}
