/*
 * Implements the platform calls on QuickSDK: init, login and logout go straight to the SDK, while
 * pay and role updates first parse the game's JSON into SDK order and role objects. The
 * constructor attaches a QuickSDKHandle to the PlatformMgr object to receive SDK callbacks. A
 * static scene id, read from the JSON of each role update, picks which SDK role call is made.
 */
using System;
using System.Collections.Generic;
using MiniJSON;
using quicksdk;
using UnityEngine;

public class QuickPlatform : Platform {
    /// <summary>
    /// Static, so the last scene id read is shared by every instance and kept between calls; while
    /// it is empty, role updates fall to the default branch.
    /// </summary>
    static string sceneID = "";

    public QuickPlatform()
    {
        Debug.Log("AddComponent QickSDKHandle");

        Singleton<PlatformMgr>.Instance.gameObject.AddComponent<QuickSDKHandle>();
    }
    #region 平台接口实现 ----------------------------------------------------------

    public override void Init(string param) {
        QuickSDK.getInstance().init();
    }

    public override void Login(string param) {
        QuickSDK.getInstance().login();
    }

    public override void LoginOut(string param) {
        QuickSDK.getInstance().logout();
    }

    public override void Exit(string param) {
        // Channels with their own exit dialog use the SDK exit; otherwise the Lua
        // GameMgr.ExitClick takes over.
        if (QuickSDK.getInstance().isChannelHasExitDialog()) {
            QuickSDK.getInstance().exit();
        }
        else {
            LuaMgr.Instance.CallLuaFuncSaved("GameMgr", "ExitClick");
        }
    }

    /// <summary>
    /// 发起支付
    /// </summary>
    public override void Pay(string param) {
        QuickSDK.getInstance().pay(GetOrderInfo(param), GetRoleInfo(param, 2));
    }

    public override void GetChannel(object param) {
        // The caller's dictionary is the output: param must be a Dictionary<string, string>, and
        // cid is written into it.
        Dictionary<string, string> dic = param as Dictionary<string, string>;

        /// <summary> 
        /// 获取渠道 
        /// </summary> 

        string cid = QuickSDK.getInstance().getConfigValue("cid");

        /// <summary> 
        /// 获取渠道类型：1:WebSDK 2:TCPSDK 3:SmsSDK 其他:UnDefine 
        /// </summary> 

        int channelType = QuickSDK.getInstance().channelType();

        /// <summary> 
        /// 获取渠道名称 
        /// </summary> 
        string channelName = QuickSDK.getInstance().channelName();

        Debug.Log(string.Format("cid:{0}///channelType:{1}///channelName{2}", cid, channelType, channelName));


        // Only cid goes back to the caller; channel type and name are just logged.
        dic["cid"] = cid;
    }

    /// <summary>
    /// 更新角色数据
    /// </summary>
    /// <param name="param"></param>
    public override void UpdatePlayerInfo(string param) {
        GameRoleInfo info = GetRoleInfo(param, 1);
        switch (sceneID) {
            case "createRole":
                Debug.Log("//////////////////////////createRole");
                QuickSDK.getInstance().createRole(info);
                break;
            case "enterServer":
                Debug.Log("//////////////////////////enterServer");
                QuickSDK.getInstance().enterGame(info);
                break;
            case "levelUp":
                Debug.Log("//////////////////////////levelUp");
                QuickSDK.getInstance().updateRole(info);
                break;
            default:
                Debug.Log("//////////////////////////角色信息上传失败");
                break;
        }
    }
    #endregion

    #region 数据处理 ----------------------------------------------------------

    /// <summary>
    /// 解析角色信息
    /// param:传入数据
    /// type:用于区分场景类型
    /// </summary>
    GameRoleInfo GetRoleInfo(string str, int type)
    {
        Dictionary<string, object> dic = MiniJSON.Json.Deserialize(str) as Dictionary<string, object>;
        GameRoleInfo gameRole = new GameRoleInfo();
        // Only type 1, used by UpdatePlayerInfo, stores sceneId; Pay passes 2, so paying never
        // changes the scene.
        if (type == 1) {
            sceneID = (string)dic["sceneId"];
        }
        // Each field is cast straight to string, so the JSON must hold these keys with string
        // values; a number would not cast.
        gameRole.gameRoleBalance = (string)dic["currency"];
        gameRole.gameRoleID = (string)dic["roleId"];
        gameRole.gameRoleLevel = (string)dic["level"];
        gameRole.gameRoleName = (string)dic["roleName"];
        gameRole.partyName = "";
        gameRole.serverID = (string)dic["serverId"];
        gameRole.serverName = (string)dic["serverName"];
        gameRole.vipLevel = (string)dic["vip"];
        return gameRole;
    }

    /// <summary>
    /// 解析支付数据
    /// </summary>
    OrderInfo GetOrderInfo(string str) {
        Dictionary<string, object> dic = MiniJSON.Json.Deserialize(str) as Dictionary<string, object>;
        // The serialize-then-parse round trip gives fresh dictionaries for the nested extraInfo
        // and productInfo objects.
        Dictionary<string, object> extrainfo = MiniJSON.Json.Deserialize(MiniJSON.Json.Serialize(dic["extraInfo"])) as Dictionary<string, object>;
        Dictionary<string, object> productinfo = MiniJSON.Json.Deserialize(MiniJSON.Json.Serialize(dic["productInfo"])) as Dictionary<string, object>;

        Debug.Log(dic["roleId"]);
        Debug.Log(dic["serverId"]);
        // role_id and sid join extraInfo before it becomes extrasParams; Add needs these keys to
        // be absent from it.
        extrainfo.Add("role_id", dic["roleId"]);
        extrainfo.Add("sid", dic["serverId"]);

        OrderInfo orderInfo = new OrderInfo() { extrasParams = Json.Serialize(extrainfo) };
        Debug.Log((string)productinfo["des"]);
        Debug.Log(Convert.ToInt32(productinfo["price"]));
        Debug.Log(Json.Serialize(extrainfo));
        orderInfo.goodsID = extrainfo["goods_id"].ToString();
        orderInfo.goodsName = (string)productinfo["des"];
        orderInfo.cpOrderID = dic["billno"].ToString();
        // Convert.ToInt32 rounds half to even, so a price of 6.5 gives 6 and 7.5 gives 8.
        orderInfo.amount = Convert.ToInt32(productinfo["price"]);     //渠道方面不支持非整数
        orderInfo.count = 1;

        return orderInfo;
    }
    #endregion
}
