/*
 * Checks RequestApi calls and UserInfo settings against StandInServer. One test reads the
 * gray-control versions, and another checks the action, command code, version and device fields
 * that each call sends and the server echoes back. A work saved through managerUserWorks must
 * appear in getUserWorks_new until deleteWorks removes it. The last test checks that a setting
 * written under one key case is read under another, from the saved configuration file too.
 */
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;
using 配音神器.Api;
using 配音神器.Common;
using 配音神器.Utils;

namespace 配音神器.Tests
{
    [Collection("stand-in")]
    public class RequestApiTests
    {
        [Fact]
        public async Task GrayControlGivesTheAnchorVersionAndTheNewVersionCode()
        {
            JObject result = await RequestApi.GrayControl(null);
            Assert.Equal("0", result["status"].ToString());
            Assert.NotEqual("", result["AnchorDetailVersion"].ToString());
            // The version code is three dotted numbers, a bar, then one more number, such as
            // "2.3.1|231".
            Assert.Matches(@"^\d+\.\d+\.\d+\|\d+$", result["newversioncode"].ToString());
        }

        [Fact]
        public async Task CallsReachTheServerWithTheirOwnActionCommandAndVersion()
        {
            JObject synth = await RequestApi.Synth(new JObject { { "text", "你好" } });
            // Synth sends action synthV2, command 1014 and a fixed version "2.2", and its param
            // comes back intact. getAnchorDatas instead sends APP.Version as v and APP.MachineId
            // as d.
            Assert.Equal(("synthV2", "1014", "2.2", "你好"), (synth["action"].ToString(), synth["c"].ToString(), synth["v"].ToString(), synth["param"]["text"].ToString()));
            JObject anchors = await RequestApi.getAnchorDatas(null);
            Assert.Equal(("GetAnchorDetailV2", "1101", APP.Version, APP.MachineId), (anchors["action"].ToString(), anchors["c"].ToString(), anchors["v"].ToString(), anchors["d"].ToString()));
            Assert.Equal("Advertisement", (await RequestApi.Advertisement(null))["action"].ToString());
            Assert.Equal("GetTimestamp", (await RequestApi.GetTimestamp(null))["action"].ToString());
        }

        [Fact]
        public async Task SavedWorkIsListedUntilItIsDeleted()
        {
            // Signs in a phone number that no other test uses, so the work list belongs to this
            // account alone.
            await StandInServer.SignIn("13900000001");
            JObject saved = await RequestApi.managerUserWorks(new JObject { { "title", "第一个作品" }, { "text", "大家好" } });
            Assert.Equal("0", saved["status"].ToString());
            Assert.Contains("第一个作品", Titles(await RequestApi.getUserWorks_new(null)));
            // The workid from the save response is passed back unchanged to pick the work to
            // delete.
            JObject deleted = await RequestApi.deleteWorks(new JObject { { "workid", saved["workid"] } });
            Assert.Equal("0", deleted["status"].ToString());
            Assert.DoesNotContain("第一个作品", Titles(await RequestApi.getUserWorks_new(null)));
        }

        [Fact]
        public void SettingWrittenAsUserIdReadsAsUseridAndOutlivesAReload()
        {
            UserInfo.UpdateSettingString("userId", "42");
            // The value was written as "userId" and is read as "userid", so keys are expected to
            // match regardless of case. OpenExeConfiguration reads the file afresh, which shows
            // the value was saved and not only held in memory.
            Assert.Equal("42", UserInfo.GetSettingString("userid"));
            Assert.Equal("42", ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["userid"].Value);
            // A key that was never written reads as an empty string, not null.
            Assert.Equal("", UserInfo.GetSettingString("never written"));
        }

        // As Works.SelecteWorks lists them.
        private static string[] Titles(JObject result)
        {
            // One title per work, in the order of the works array.
            return result["works"].Select(work => work["title"].ToString()).ToArray();
        }
    }
}
