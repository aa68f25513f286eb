// The stand-in for the dubbing service's server, which can't be had here: a small ASP.NET Core program
// on 127.0.0.1 (port from --urls) that answers the client's requests from its own state in memory.
// One route takes every path and dispatches on the request's action. Billing and sign-in are not
// rebuilt: accounts stay unpaid. Options (command line or environment): AnchorDetailVersion and
// NewVersionCode ("x.y.z|n"), the gray control's answer, so a run can offer a newer version.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.WebUtilities;

StandIn.Create(args).Run();

public static class StandIn
{
    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        app.Map("/{**path}", (Func<HttpContext, Task<IResult>>)new Service(app.Configuration).Handle);
        return app;
    }
}

class Account
{
    public required string UserId, Telephone;
    public string Sid = "";
    public List<JsonObject> Works = new();
}

class Service(IConfiguration options)
{
    readonly JsonObject data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "products.json")))!.AsObject();
    readonly Dictionary<string, Account> accounts = new(); // by authunionid
    readonly Dictionary<string, string> tokens = new(); // WeChat access_token -> the code it was given for
    int nextId = 10000;

    public async Task<IResult> Handle(HttpContext context)
    {
        var request = context.Request;
        string path = request.Path.Value ?? "";
        string body = await new StreamReader(request.Body).ReadToEndAsync();
        lock (accounts)
        {
            if (path.EndsWith("/sns/oauth2/access_token")) return Results.Json(AccessToken(request.Query["code"]));
            if (path.EndsWith("/sns/userinfo")) return Results.Json(WeChatUser(request.Query["access_token"]));
            // The data host puts c, v and d in the query; the synthesis and works hosts put them in
            // the last path segment.
            var url = QueryHelpers.ParseQuery(request.QueryString.HasValue ? request.QueryString.Value : path[(path.LastIndexOf('/') + 1)..]);
            return Results.Json(Answer(body.Length > 0 ? JsonNode.Parse(body)!.AsObject() : new JsonObject(), url));
        }
    }

    JsonObject Answer(JsonObject body, Dictionary<string, Microsoft.Extensions.Primitives.StringValues> url)
    {
        string action = (string?)body["action"] ?? "";
        var param = body["param"] as JsonObject ?? new JsonObject();
        var me = accounts.Values.FirstOrDefault(account => account.UserId == (string?)body["userid"] && account.Sid == (string?)body["sid"]);
        switch (action)
        {
            case "GrayControlV2":
                return Ok(new() { ["AnchorDetailVersion"] = options["AnchorDetailVersion"] ?? "1", ["newversioncode"] = options["NewVersionCode"] ?? "1.1.6|0" });
            case "SendAuthCode":
                string telephone = (string?)param["telephone"] ?? "";
                if (telephone.Length != 11 || !telephone.All(char.IsAsciiDigit)) return Fail("手机号不正确");
                string authcode = Random.Shared.Next(1000, 10000).ToString();
                Console.WriteLine($"SMS to {telephone}: {authcode}"); // no SMS is sent: the code is shown here
                return Ok(new() { ["authcode"] = authcode });
            case "ThirdPartyLogin":
                return Login(param);
            case "GetPaymentInfo":
                return Signed(me, account => Ok(new()
                {
                    ["userid"] = account.UserId, ["vipendtime"] = "", ["vipStatus"] = "0", ["svipendtime"] = "", ["isinsvip"] = "0",
                    ["viptextnum"] = "0", ["freetextnum"] = "5000", ["viptextsize"] = "0", ["freetextsize"] = "300", ["upsvipmonths"] = "0",
                }));
            case "QueryProductInfo":
                return Ok(new() { ["data"] = data["products"]!.DeepClone() });
            case "QueryTextPackage":
                return Ok(new() { ["data"] = data["textPackages"]!.DeepClone() });
            case "CouponInfo":
                var coupon = data["coupon"]!;
                return Signed(me, account => Ok(new() { ["coupo"] = new JsonArray(new JsonObject { ["price"] = coupon["price"]!.DeepClone(), ["desc"] = coupon["desc"]!.DeepClone(), ["endtime"] = DateTime.Now.AddHours((double)coupon["hours"]!).ToString("yyyy-MM-dd HH:mm:ss") }) }));
            case "AliPayQRcode":
                string? alipay = NewOrder(me, param, "alipay");
                return alipay is null ? new JsonObject { ["code"] = "40004", ["msg"] = "没有账号或金额" } : new JsonObject { ["code"] = "10000", ["qr_code"] = alipay };
            case "WXPayWin":
                string? wechat = NewOrder(me, param, "wxpay");
                return wechat is null ? Fail("没有账号或金额") : Ok(new() { ["code_url"] = wechat });
            case "queryShareByUser":
                return Signed(me, account => Ok(new() { ["works"] = new JsonArray(account.Works.Select(work => work.DeepClone()).ToArray()) }));
            case "saveWork":
                return Signed(me, account =>
                {
                    var work = (JsonObject)param.DeepClone();
                    work["workid"] ??= (nextId++).ToString();
                    account.Works.RemoveAll(old => old["workid"]!.ToString() == work["workid"]!.ToString());
                    account.Works.Add(work);
                    return Ok(new() { ["workid"] = work["workid"]!.DeepClone() });
                });
            case "delWork":
                return Signed(me, account => account.Works.RemoveAll(old => old["workid"]!.ToString() == param["workid"]?.ToString()) > 0 ? Ok(new()) : Fail("没有这个作品"));
            default:
                return Ok(new() { ["action"] = action, ["c"] = url.GetValueOrDefault("c").ToString(), ["v"] = url.GetValueOrDefault("v").ToString(), ["d"] = url.GetValueOrDefault("d").ToString(), ["param"] = param.DeepClone() });
        }
    }

    // Finds or makes the account of authunionid, and signs it in with a new sid.
    JsonObject Login(JsonObject param)
    {
        string? missing = new[] { "authtype", "authunionid", "telephone" }.FirstOrDefault(key => param[key] is null);
        if (missing != null) return Fail("缺少 " + missing);
        string unionid = param["authunionid"]!.ToString();
        if (!accounts.TryGetValue(unionid, out var account))
        {
            accounts[unionid] = account = new Account { UserId = (nextId++).ToString(), Telephone = param["telephone"]!.ToString() };
        }
        account.Sid = Guid.NewGuid().ToString("N");
        return Ok(new() { ["userid"] = account.UserId, ["sid"] = account.Sid, ["telephone"] = account.Telephone });
    }

    // A payment text naming a new order, which stays unpaid: billing is not rebuilt.
    string? NewOrder(Account? me, JsonObject param, string way)
    {
        string fee = param["fee"]?.ToString() ?? "";
        return me is null || fee.Length == 0 ? null : $"{way}://order/{nextId++}?fee={Uri.EscapeDataString(fee)}&paid=0";
    }

    /// <summary>
    /// Unlike WeChat's access_token endpoint, this ignores appid, secret and grant_type and accepts
    /// the same code any number of times. It never expires the token despite expires_in 7200 and
    /// returns no refresh_token or scope; only an empty code gets errcode 40029.
    /// </summary>
    JsonObject AccessToken(string? code)
    {
        if (string.IsNullOrEmpty(code)) return new JsonObject { ["errcode"] = 40029, ["errmsg"] = "invalid code" };
        string token = Guid.NewGuid().ToString("N");
        tokens[token] = code;
        return new JsonObject { ["access_token"] = token, ["expires_in"] = 7200, ["openid"] = "o" + code };
    }

    /// <summary>
    /// Unlike WeChat's userinfo endpoint, the openid in the query is neither read nor matched. The
    /// profile is built from the code the token was issued for, so code "abc" gives openid "oabc"
    /// and unionid "uabc".
    /// </summary>
    JsonObject WeChatUser(string? token)
    {
        if (token is null || !tokens.TryGetValue(token, out var code)) return new JsonObject { ["errcode"] = 40001, ["errmsg"] = "invalid access_token" };
        return new JsonObject { ["openid"] = "o" + code, ["unionid"] = "u" + code, ["nickname"] = "微信用户" + code, ["sex"] = 1, ["headimgurl"] = "https://cdn.dubbing.example/dyapp/image/touxiang2.png" };
    }

    static JsonObject Signed(Account? me, Func<Account, JsonObject> answer) => me is null ? Fail("请先登录") : answer(me);

    static JsonObject Ok(JsonObject answer)
    {
        answer["status"] = "0";
        return answer;
    }

    static JsonObject Fail(string descinfo) => new() { ["status"] = "1", ["descinfo"] = descinfo };
}
