/*
 * Singleton that forwards SDK requests to the platform created in Awake from SdkMgr.CUR_PLATFORM;
 * CallSDK dispatches by method name through SendMessage, and each wrapper logs its name and calls
 * the matching Platform method.
 */
using MiniJSON;
using UnityEngine;

public class PlatformMgr : Singleton<PlatformMgr> {
    private Platform plat;

    // The platform adds its listener to this object, which the engine allows from Awake on.
    void Awake() {
        plat = PlatformFactory.CreatePlatform(SdkMgr.CUR_PLATFORM);
    }

    public void CallSDK(string methodName, object param) {
        print(SdkMgr.CUR_PLATFORM);
        if (param == null) {
            // A null param is sent as an empty string, so a string-taking target still gets a
            // value.
            this.SendMessage(methodName, "");
        }
        else {
            this.SendMessage(methodName, param);
        }
    }
    public void InitSDK(string param) {
        print("InitSDK");
        // plat is set only in Awake, so these wrappers need Awake to have run first.
        plat.Init(param);
    }

    public void Login(string param) {
        print("Login");
        plat.Login(param);
    }

    public void Logout(string param) {
        print("Logout");
        plat.LoginOut(param);
    }

    public void OnGameQuit(string param) {
        print("OnGameQuit");
        plat.Exit(param);
    }

    /// <summary>
    /// 更新角色数据
    /// </summary>
    /// <param name="param"></param>
    public void SubmitUserInfo(string param) {
        print("SubmitUserInfo");
        plat.UpdatePlayerInfo(param);
    }

    /// <summary>
    /// 获取Channel渠道
    /// </summary>
    public void GetChannelID(object param) {
        print("GetChannelID");
        plat.GetChannel(param);
    }

    public void Pay(string param) {
        print("Pay");
        plat.Pay(param);
    }

}
