/*
 * A guarded front end to SDKInterface, set up by SDKInit from the text asset "SDK/sdkConfig". That
 * asset holds space-separated fields: first whether the build is a full package, then the platform
 * name. Unless the platform contains "nosdk", SDKInit creates and initialises SDKInterface and
 * marks the manager initialised. Login, LoginOut, Exit, Pay, UpdatePlayerInfo, GetChannelID and
 * GetInterfaceObj do nothing, or return empty or null, until then, so SDKInit must run first. It
 * also offers small helpers for integer checking and MD5 hex hashing.
 */
using UnityEngine;
using MiniJSON;
using System;
using System.Text;
using System.Security.Cryptography;


public class SdkMgr : Singleton<SdkMgr>
{

    static string _CUR_PLATFORM;
    public static string CUR_PLATFORM
    {
        get { return _CUR_PLATFORM; }
        set { _CUR_PLATFORM = value; }
    }

    static bool isInit = false;
    public static bool IsInit
    {
        get {  return isInit; }
    }

    static bool isPackageAll = false;

    /// <summary>
    /// 整包（资源都在APK或IPA内，不支持热更新）
    /// </summary>
    public static bool IsPackageAll
    {
        get { return SdkMgr.isPackageAll; }
        set { SdkMgr.isPackageAll = value; }
    }

    #region 初始化

    /// <summary>
    /// 初始化SDK
    /// </summary>
    public static void SDKInit()
    {
        // Repeat calls return at once once initialisation has finished.
        if (isInit == true)
            return;
        TextAsset ta = Resources.Load<TextAsset>("SDK/sdkConfig");
        if (ta == null || ta.text == null)
        {
            MonoBehaviour.print("未读取到sdkConfig配置文件");
            return;
        }
        else
        {
            MonoBehaviour.print("sdkConfig: " + ta.text);
        }

        // For example, "true android" gives IsPackageAll true and CUR_PLATFORM "android"; a first
        // field that is not a boolean throws, and so does a config with fewer than two fields.
        string[] temp = ta.text.Split(' ');
        SdkMgr.IsPackageAll = Boolean.Parse(temp[0]);
        SdkMgr.CUR_PLATFORM = temp[1];
        // The match ignores case; returning here leaves isInit false, so every guarded call below
        // stays a no-op.
        if (CUR_PLATFORM.ToLower().Contains("nosdk"))
        {
            return;
        }
        SDKInterface.Create();
        SDKInterface.Init();

        // Set only after Create and Init, so a failure in either leaves the manager uninitialised.
        isInit = true;
    }
    #endregion

    #region 账号更新
    /// <summary>
    /// 调用SDK账号登录并进行账号验证
    /// </summary>
    public static void Login(string platform = null)
    {
        if (isInit == false)
            return;
        SDKInterface.Login(platform);
    }

    /// <summary>
    /// 账号登出
    /// </summary>
    public static void LoginOut()
    {
        if (isInit == false)
            return;
        SDKInterface.LoginOut();
    }

    /// <summary>
    /// 退出游戏，清理资源。
    /// </summary>
    public static void Exit()
    {
        if (isInit == false)
            return;
        SDKInterface.Exit();
    }
    #endregion

    #region 支付
    public static void Pay(string str)
    {
        if (isInit == false)
        {
            return;
        }
        SDKInterface.Pay(str);
    }
    #endregion

    #region 渠道信息

    /// <summary>
    /// 提交角色选择信息
    /// </summary>
    /// <param name="str">角色信息字符串</param>
    public static void UpdatePlayerInfo(string str)
    {
        if (isInit == false)
        {
            return;
        }
        SDKInterface.UpdatePlayerInfo(str);
    }
    /// <summary>
    /// 获取渠道信息
    /// </summary>
    /// <returns></returns>
    public static string GetChannelID()
    {
        if (isInit == false)
            return string.Empty;
        // Throws if the platform layer does not fill in a "cid" entry.
        return SDKInterface.GetChannel();
    }
    #endregion
    #region 其他
    public static void ShowCenter()
    {
    }

    public static void ShieldPush(bool isShield)
    {
    }

    public static void PopupDialog(string title, string content)
    {
    }

    public static void copyToClipboard(string text)
    {
    }

    public static void onBeginSpeaking(int id)
    {
    }

    public static void onStopSpeaking()
    {
    }

    public static void CreateRole(string str)
    {
    }

    public static void UpdateLevel(int level)
    {
    }

    public static void SetSystemValue(string parameterName, string value)
    {
    }

    public static bool CheckInt(string value)
    {
        int inval = 0;
        // TryParse sets inval to 0 on failure, so unparsable text and "0" give the same result.
        int.TryParse(value, out inval);
        // Only a nonzero integer counts: "12" and "-3" give true, while "0", "abc" and null give
        // false.
        if (inval != 0)
            return true;

        return false;
    }

    public static UnityEngine.Object GetInterfaceObj()
    {
        if (isInit == false)
            return null;
        // SDKInterface.Instance is set by Create during SDKInit, so it is available once isInit is
        // true.
        return SDKInterface.Instance.gameObject;
    }

    public static string convertToMd5(string sourceStr)
    {
        MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
        // Encoding.Default depends on the platform, so non-ASCII input can hash differently on
        // different devices.
        byte[] inputBytes = Encoding.Default.GetBytes(sourceStr);
        byte[] hash = provider.ComputeHash(inputBytes);
        // Gives 32 lowercase hex characters with the dashes from BitConverter removed.
        return BitConverter.ToString(hash).Replace("-", "").ToLower();
    }
    #endregion
}
