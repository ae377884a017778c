/*
 * Static entry points turn each game request into a named SDK command and pass it through
 * CallSDKInterface to PlatformMgr.CallSDK. A single instance lives on a persistent GameObject
 * named "SDKInterface", which Create builds; Instance stays null until Create runs. Incoming text
 * reaches OnMessage, is parsed as JSON, and its functionName picks the function called in the Lua
 * table "Login.SdkInterface".
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;


public class SDKInterface : MonoBehaviour
{

    private static SDKInterface instance = null;

    public static SDKInterface Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Runs only once, since later calls see a non-null Instance; DontDestroyOnLoad keeps the
    /// object across scene loads.
    /// </summary>
    public static void Create()
    {
        if (Instance == null)
        {
            GameObject go = new GameObject("SDKInterface");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<SDKInterface>();
        }
    }

    public static void Init()
    {
        CallSDKInterface("InitSDK");
    }

    public static void Login(string platform = null)
    {
        CallSDKInterface("Login" , platform);
    }

    public static void LoginOut()
    {
        CallSDKInterface("Logout");
    }

    public static void ShowCenter()
    {
        CallSDKInterface("ShowCenter");
    }

    public static void Exit()
    {
        CallSDKInterface("OnGameQuit");
    }

    public static void ShieldPush(bool isShield)
    {
        CallSDKInterface("ShieldPush", isShield.ToString());
    }

    public static void Pay(string param)
    {
        CallSDKInterface("Pay", param);
    }

    /// <summary>
    /// Holds the id last passed to onBeginSpeaking.
    /// </summary>
    static int index;
    public static string GetChannel()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        // The dictionary goes to the platform layer as the parameter, and the result is read back
        // from it afterwards.
        CallSDKInterface("GetChannelID",dict);
        // If no "cid" entry was added, the indexer throws KeyNotFoundException.
        return dict["cid"];
    }

    public static void PopupDialog(string title, string content)
    {
        // Title and content are joined by one space, so "Notice" and "Done" become "Notice Done".
        CallSDKInterface("PopupDialog", title + " " + content);
    }

    public static void copyToClipboard(string text)
    {
        CallSDKInterface("setClipboard", text);
    }

    public static void onBeginSpeaking(int id)
    {
        index = id;
        CallSDKInterface("onBeginSpeaking");
    }

    public static void onStopSpeaking()
    {
        CallSDKInterface("onStopSpeaking");
    }

    public static void CreateRole(string str)
    {
        CallSDKInterface("CreateRole", str);
    }

    public static void UpdatePlayerInfo(string str)
    {
        CallSDKInterface("SubmitUserInfo", str);
    }

    public static void UpdateLevel(int level)
    {
        // Unlike the other calls, the level is passed as a boxed int rather than a string.
        CallSDKInterface("UpdateLevel", level);
    }


    /// <summary>
    /// Every command goes through here; param is null for commands that take no argument.
    /// </summary>
    static void CallSDKInterface(string methodName, object param = null)
    {
        Debug.Log("SDKInterface.CallSDKInterface:"+methodName);
        Singleton<PlatformMgr>.Instance.CallSDK(methodName, param);
    }

    public string message = "";

    public void OnMessage(string msg)
    {
        
        // Empty or null messages are logged and dropped before any JSON parsing.
        if (string.IsNullOrEmpty(msg))
        {

            Debug.Log("OnMessage: msg is null or empty!");
            return;
        }
        Debug.Log("收到消息:" + msg);
        HandleMessage(msg);
    }

    public static void HandleMessage(string msg)
    {
        // A message that is not a JSON object gives null here, and the next line then throws; the
        // Lua function receives the raw msg text, not this dictionary.
        var result = Json.Deserialize(msg) as Dictionary<string, object>;
        string funName = result["functionName"].ToString();
        Singleton<LuaMgr>.Instance.CallLuaFuncSaved("Login.SdkInterface", funName, msg);
    }

    /// <summary>
    /// Skips parsing: the caller names the Lua function and supplies its string arguments directly.
    /// </summary>
    public static void HandleMessage(string funName, params string[] msg)
    {
        Singleton<LuaMgr>.Instance.CallLuaFuncSaved("Login.SdkInterface", funName, msg);
    }

    public static void Print(string msg)
    {

    }
}
