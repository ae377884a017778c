/*
 * Drives SdkMgr through QuickSDK's static settings (Config, User, PaySucceeds, HasExitDialog) and
 * checks what reaches Lua and what is logged. Events returns the Lua-side event record as a
 * comma-joined string. StartWithSdk waits for the init answer and then empties that record, so
 * each test sees only its own events. Role and Order are the JSON texts SdkMgr parses for role
 * reports and payments.
 */
using System.Collections.Generic;
using quicksdk;
using UnityEngine;
using Xunit;

public class SdkTests : GameTest
{
    /// <summary>
    /// A format string: {0} is the sceneId, and the literal braces are doubled for string.Format.
    /// </summary>
    const string Role = "{{\"sceneId\":\"{0}\",\"currency\":\"10\",\"roleId\":\"r1\",\"level\":\"3\",\"roleName\":\"Ann\",\"serverId\":\"s1\",\"serverName\":\"One\",\"vip\":\"0\"}}";
    const string Order = "{\"currency\":\"10\",\"roleId\":\"r1\",\"level\":\"3\",\"roleName\":\"Ann\",\"serverId\":\"s1\",\"serverName\":\"One\",\"vip\":\"0\","
        + "\"billno\":\"B7\",\"extraInfo\":{\"goods_id\":\"g1\"},\"productInfo\":{\"des\":\"60 gems\",\"price\":6}}";

    public SdkTests()
    {
        // GetChannelID returns this value once the SDK has initialised.
        QuickSDK.Config["cid"] = "77";
    }

    void StartWithSdk()
    {
        StartLua();
        Assert.True(Engine.RunUntil(() => Events().Contains("OnInitSucceed")));
        Assert.True(SdkMgr.IsInit);
        lua.DoString("events = {}");
    }

    [Fact]
    public void InitAnswerReachesLuaAndLoginLogoutCarryTheUser()
    {
        StartLua();
        Assert.True(Engine.RunUntil(() => Events().Contains("OnInitSucceed")));
        // The record starts with Main, then the SDK's init success carrying its JSON payload.
        Assert.Equal("Main,OnInitSucceed {\"functionName\":\"OnInitSucceed\"}", Events());
        lua.DoString("events = {}");

        // With no QuickSDK.User set, login fails with "no user". Once a user is set, login from
        // Lua succeeds, and logout reports the same user fields.
        SdkMgr.Login();
        Engine.RunUntil(() => Events() != "");
        QuickSDK.User = new UserInfo { uid = "u1", userName = "Ann", token = "t" };
        lua.DoString("SdkMgr.Login()");
        SdkMgr.LoginOut();
        Engine.RunUntil(() => Events().Contains("OnLogoutSucceed"));
        Assert.Equal("OnLoginFailed {\"functionName\":\"OnLoginFailed\",\"message\":\"login failed: no user\"},"
            + "OnLoginSucceed {\"functionName\":\"OnLoginSucceed\",\"userId\":\"u1\",\"userName\":\"Ann\",\"token\":\"t\"},"
            + "OnLogoutSucceed {\"functionName\":\"OnLogoutSucceed\",\"userId\":\"u1\",\"userName\":\"Ann\",\"token\":\"t\"}", Events());
        Assert.Equal("77", SdkMgr.GetChannelID());
    }

    [Fact]
    public void PayAnswersUnpaidUnlessTheTestSetsItPaid()
    {
        StartWithSdk();
        SdkMgr.Pay(Order);
        // PaySucceeds is false here, so a failed payment only logs and sends no event. The logged
        // extraParam merges the order's extraInfo with role_id and sid taken from roleId and
        // serverId. cpOrderId is the billno.
        Engine.RunUntil(() => logs.Contains("onPayFailed//////orderId///////"));
        Assert.Contains("orderId: , cpOrderId: B7 ,extraParam{\"goods_id\":\"g1\",\"role_id\":\"r1\",\"sid\":\"s1\"}", logs);
        Assert.Contains("quicksdk pay 60 gems x1 for 6, order B7: role r1 (Ann) level 3 on server s1 One", logs);
        Assert.Equal("", Events());

        // After PaySucceeds is set, the success event reaches Lua with an empty OrderID and
        // cpOrderId B7.
        QuickSDK.PaySucceeds = true;
        SdkMgr.Pay(Order);
        Assert.True(Engine.RunUntil(() => Events() != ""));
        Assert.StartsWith("OnBuyProductSucceed {\"functionName\":\"OnBuyProductSucceed\",\"OrderID\":\"\",\"cpOrderId\":\"B7\"", Events());
    }

    [Fact]
    public void PlayerInfoGoesToTheSdkCallOfItsScene()
    {
        StartWithSdk();
        // Each sceneId picks an SDK call: createRole to createRole, enterServer to enterGame,
        // levelUp to updateRole. Any other scene logs the upload-failure line instead. All four
        // are logged within the calls, with no frame run.
        SdkMgr.UpdatePlayerInfo(string.Format(Role, "createRole"));
        SdkMgr.UpdatePlayerInfo(string.Format(Role, "enterServer"));
        SdkMgr.UpdatePlayerInfo(string.Format(Role, "levelUp"));
        SdkMgr.UpdatePlayerInfo(string.Format(Role, "other"));
        var reports = logs.FindAll(l => l.StartsWith("quicksdk") || l.Contains("角色信息上传失败"));
        Assert.Equal(new[] {
            "quicksdk createRole role r1 (Ann) level 3 on server s1 One",
            "quicksdk enterGame role r1 (Ann) level 3 on server s1 One",
            "quicksdk updateRole role r1 (Ann) level 3 on server s1 One",
            "//////////////////////////角色信息上传失败" }, reports);
    }

    [Fact]
    public void EscapeExitsThroughTheChannelOrTheGame()
    {
        StartWithSdk();
        // Without an exit dialog, Escape sends ExitClick to Lua; with HasExitDialog, the same key
        // ends in a quit request.
        Input.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.Equal("ExitClick", Events());

        QuickSDK.HasExitDialog = true;
        Input.PressKey(KeyCode.Escape);
        Assert.True(Engine.RunUntil(() => Engine.QuitRequested));
    }

    [Fact]
    public void NoSdkConfigLeavesTheSdkUninitialised()
    {
        // The config text sets IsPackageAll and CUR_PLATFORM. With that platform the SDK never
        // initialises, login and pay send nothing to Lua, the channel id is empty and no
        // SDKInterface object exists.
        WriteFile("Resources/SDK/sdkConfig.txt", "true test_NoSDK");
        StartLua();
        Engine.RunUntil(() => false, 0.5f);
        Assert.False(SdkMgr.IsInit);
        Assert.True(SdkMgr.IsPackageAll);
        Assert.Equal("test_NoSDK", SdkMgr.CUR_PLATFORM);
        SdkMgr.Login();
        SdkMgr.Pay(Order);
        Assert.Equal(string.Empty, SdkMgr.GetChannelID());
        Engine.RunUntil(() => false, 0.5f);
        Assert.Equal("Main", Events());
        Assert.Null(GameObject.Find("SDKInterface"));
    }

    [Fact]
    public void ApplePurchaseReachesLua()
    {
        StartWithSdk();
        // CanMakePay is false here. BuyProductSuccess forwards its payload unchanged to Lua as
        // OnAppleBuyProductSucceed, within the SendMessage call.
        lua.DoString("Singleton_AppStoreHelper.Instance:Init() canPay = Singleton_AppStoreHelper.Instance:CanMakePay()");
        Assert.Equal(false, lua["canPay"]);
        AppStoreHelper.Instance.SendMessage("BuyProductSuccess", "{\"receipt\":1}");
        Assert.Equal("OnAppleBuyProductSucceed {\"receipt\":1}", Events());
    }
}
