using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json.Linq;
using Xunit;
using 配音神器.Api;
using 配音神器.Common;
using 配音神器.Utils;

namespace 配音神器.Tests
{
    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandInServer>
    {
    }

    /// <summary>
    /// Starts the stand-in server on the host that the tests' App.config names. The tests share the
    /// program's settings, so they all run in this one collection, one after another.
    /// </summary>
    public class StandInServer : IAsyncLifetime
    {
        private WebApplication app;

        public async Task InitializeAsync()
        {
            app = StandIn.Create(new[] { "--urls", APP.BaseUrl_data });
            await app.StartAsync();
        }

        public Task DisposeAsync()
        {
            return app.StopAsync();
        }

        /// <summary>
        /// The fields that LoginView.clickMobileLogin sends.
        /// </summary>
        public static JObject SmsLogin(string phone)
        {
            return new JObject
            {
                { "name", phone }, { "authname", phone + "winpysq" }, { "sex", 0 }, { "authtype", "SMS" },
                { "telephone", phone }, { "authpassword", phone + "winpysq" }, { "authunionid", phone },
            };
        }

        /// <summary>
        /// Signs in by SMS and stores the account as LoginView does.
        /// </summary>
        public static async Task<JObject> SignIn(string phone)
        {
            JObject response = await RequestApi.thirdPartyLogin(SmsLogin(phone));
            UserInfo.UpdateSettingString("sid", response["sid"].ToString());
            UserInfo.UpdateSettingString("userId", response["userid"].ToString());
            return response;
        }
    }
}
