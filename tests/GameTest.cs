using System;
using System.IO;
using System.Linq;
using System.Reflection;
using AssetBundles;
using LuaInterface;
using quicksdk;
using UnityEngine;

/// <summary>A new start of the player on a test resource package: the engine's settings point at a
/// temporary folder with Resources (sdkConfig) and StreamingAssets (the manifest and a Lua bundle).</summary>
public abstract class GameTest : EngineTest, IDisposable
{
    protected readonly string root = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
    protected string Package { get { return Path.Combine(root, "StreamingAssets"); } }
    protected LuaState lua;
    /// <summary>What was logged during the test.</summary>
    protected readonly System.Collections.Generic.List<string> logs = new System.Collections.Generic.List<string>();

    protected const string GameLua = @"
require 'Login.SdkInterface'
events = {}
function log(s) events[#events + 1] = tostring(s) end
GameMgr = {}
function GameMgr.OnApplicationPause(pause) log('pause ' .. tostring(pause)) end
function GameMgr.ExitClick() log('ExitClick') end
function GameMgr.Add(a, b) return a + b end
function OnLevelWasLoaded(index) log('level ' .. index) end
function Main() log('Main') SdkMgr.SDKInit() end";

    // Records every SDK answer as 'name message'.
    protected const string SdkInterfaceLua = @"
Login = Login or {}
Login.SdkInterface = setmetatable({}, { __index = function(t, name)
    return function(msg) log(name .. ' ' .. tostring(msg)) end
end })";

    protected GameTest()
    {
        // Static state starts as in a new process.
        foreach (var type in new[] { typeof(AssetBundleManager), typeof(SdkMgr), typeof(QuickPlatform), typeof(AutoUpdate),
            typeof(LuaFileUtils), typeof(QuickSDK), typeof(UnityEngine.SceneManagement.SceneManager),
            typeof(HedgehogTeam.EasyTouch.EasyTouch) })
        {
            foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral))
                f.SetValue(null, null);
            if (type.TypeInitializer != null) type.TypeInitializer.Invoke(null, null);
        }
        Application.logMessageReceived += OnLog;
        Application.platform = RuntimePlatform.Android;
        // As in one process, the data path stays the same (UrlConfig keeps the first one it sees).
        Application.dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        Application.streamingAssetsPath = Package;
        Application.persistentDataPath = Path.Combine(root, "Persistent");
        Resources.Folder = Path.Combine(root, "Resources");
        PlayerPrefs.FilePath = Path.Combine(root, "prefs.txt");
        WriteFile("Resources/SDK/sdkConfig.txt", "false android_quickgame");
        WriteFile("StreamingAssets/Android/Android/AssetBundleManifest", "lua.unity3d 1a2b\nprefabs 3c4d\n");
        WriteFile("StreamingAssets/Android/lua.unity3d/Game.lua", GameLua);
        WriteFile("StreamingAssets/Android/lua.unity3d/Login/SdkInterface.lua", SdkInterfaceLua);
    }

    protected void WriteFile(string path, string content)
    {
        path = Path.Combine(root, path);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, content);
    }

    /// <summary>Starts LuaMgr on the local package, as the game scene does, and waits for Main.</summary>
    protected LuaMgr StartLua()
    {
        AssetBundleManager.SetSourceAssetBundleURL("file://" + Package + "/");
        var mgr = new GameObject("GameScene").AddComponent<LuaMgr>();
        Engine.RunUntil(() => mgr.Lua != null && Events(mgr.Lua).StartsWith("Main"));
        lua = mgr.Lua;
        return mgr;
    }

    /// <summary>What the scripts logged, in order.</summary>
    protected string Events(LuaState state = null)
    {
        state = state ?? lua;
        return state["events"] == null ? "" : (string)state.GetFunction("table.concat").LazyCall(state["events"], ",")[0];
    }

    void OnLog(string text, string trace, LogType type) { logs.Add(text); }

    public virtual void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        if (lua != null) lua.Dispose();
        Directory.Delete(root, true);
    }
}
