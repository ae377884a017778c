/*
 * Tests LuaMgr as the game scene uses it: starting from the package, calling Lua functions by
 * table and name in several forms, the cache used by saved calls, forwarding of application and
 * scene events, and Lua scripts run by animator states. Scripts that are not in the bundle are
 * written under Application.dataPath. GameTest keeps that path the same for the whole process and
 * does not delete it, so those files outlive a test and their names must not clash.
 */
using System.IO;
using AssetBundles;
using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaMgrTests : GameTest
{
    const string ToolsLua = @"
function Echo(args) log('echo ' .. args.Length .. ' ' .. args[0]) end
function Pair(a, b) return a, b end";

    /// <summary>A script in the search path LuaMgr adds, where scripts are found once the bundles are unloaded.</summary>
    static void WriteScript(string name, string code)
    {
        // This is under the fixed data path, not the temporary root, so Dispose does not remove
        // it.
        string path = Path.Combine(Application.dataPath, "LuaFramework/ToLua/Lua/protobuf", name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, code);
    }

    [Fact]
    public void StartsFromThePackageRunsMainAndReachesLuaFunctions()
    {
        bool intoLogin = false;
        EventDispatcher.Instance.AddListener("GameIntoLogin", o => intoLogin = true);
        WriteScript("Tools.lua", ToolsLua);
        LuaMgr mgr = StartLua();
        Assert.True(intoLogin);
        Assert.True(AssetBundleManager.IsInit);
        // Game exists only in the lua bundle, so loading it again after start is expected to fail.
        Assert.Throws<LuaException>(() => mgr.DoFile("Game"));

        mgr.CallLuaFunc("GameMgr", "OnApplicationPause", true);
        // Results come back as an object array, with Lua numbers as double: 2 + 3 gives 5.0.
        Assert.Equal(new object[] { 5.0 }, mgr.CallLuaFuncOld("GameMgr", "Add", 2, 3));
        // A missing function returns null instead of throwing, and a missing table below is
        // ignored the same way.
        Assert.Null(mgr.CallLuaFuncOld("GameMgr", "Missing"));
        mgr.CallLuaFunc("Nobody", "Calls");

        // Tools is found in the search path. The strings arrive as a C# array, so args.Length is 2
        // and args[0] is 'a'.
        mgr.DoLuaFunc("Tools", "Echo", "a", "b");
        // _G names the global table, and both of Pair's results are returned.
        Assert.Equal(new object[] { "x", 2.0 }, mgr.CallLuaFuncOld("_G", "Pair", "x", 2));
        Assert.Equal("Main,pause true,echo 2 a", Events());
    }

    [Fact]
    public void SavedCallsKeepTheFunctionFirstFound()
    {
        LuaMgr mgr = StartLua();
        lua.DoString("function GameMgr.Tick(n) log('old ' .. n) end");
        // The first saved call caches GameMgr.Tick, so the redefinition below is not seen by later
        // saved calls.
        mgr.CallLuaFuncSaved("GameMgr", "Tick", 1);
        lua.DoString("function GameMgr.Tick(n) log('new ' .. n) end");
        mgr.CallLuaFuncSaved("GameMgr", "Tick", 2);
        // The plain call looks the function up again and reaches the new one.
        mgr.CallLuaFunc("GameMgr", "Tick", 3);
        Assert.Equal(new object[] { 9.0 }, mgr.CallLuaFuncSavedOld("GameMgr", "Add", 4, 5));
        // A missing function is not cached as missing; the saved call after Later is defined finds
        // it.
        mgr.CallLuaFuncSaved("GameMgr", "Later");
        lua.DoString("function GameMgr.Later() log('later') end");
        mgr.CallLuaFuncSaved("GameMgr", "Later");
        Assert.Equal("Main,old 1,old 2,new 3,later", Events());
    }

    [Fact]
    public void ApplicationEventsAndSceneLoadsReachLua()
    {
        StartLua();
        Engine.RunUntil(() => Events().Contains("OnInitSucceed"));
        lua.DoString("events = {}");
        Engine.SendToAll("OnApplicationPause", false);
        Engine.SendToAll("OnApplicationFocus", true);
        // Login is registered first, and the expected 'level 1' is Battle's index after it.
        UnityEngine.SceneManagement.SceneManager.RegisterScene("Login", () => { });
        UnityEngine.SceneManagement.SceneManager.RegisterScene("Battle", () => new GameObject("Map"));
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Battle");
        Engine.Frame();
        // Focus is sent as well, but Game.lua only defines OnApplicationPause, so there is no
        // focus entry.
        Assert.Equal("pause false,level 1", Events());
        Assert.NotNull(GameObject.Find("Map"));
        // The LuaMgr object is expected to be gone once the new scene has loaded.
        Assert.Null(GameObject.Find("GameScene"));
    }

    [Fact]
    public void StateMachineBehaviourRunsItsScriptWithTheInjectedValues()
    {
        WriteScript("Hero/AttackState.lua", @"
local State = {}
function State:OnStateEnter(animator, info, layer) log('enter ' .. self.skill .. ' ' .. layer) end
function State:OnStateUpdate() log('update ' .. self.skill) end
return State");
        StartLua();
        Engine.RunUntil(() => Events().Contains("OnInitSucceed"));
        lua.DoString("events = {}");
        var behaviour = ScriptableObject.CreateInstance<LuaStateMachineBehaviour>();
        behaviour.script = "Hero.AttackState";
        behaviour.injections.stringList.Add("fire");
        // This points skill at the first entry of stringList, which makes self.skill 'fire'.
        behaviour.injections.itemList.Add(new TypeItem { name = "skill", typeIndex = 1, index = 0 });
        var animator = new GameObject("hero").AddComponent<Animator>();
        animator.behaviours.Add(behaviour);

        animator.EnterState("attack");
        // Two frames give two update entries. Leaving the state logs nothing because the script
        // has no exit function, and entering again reuses the same injected value.
        Engine.Frame();
        Engine.Frame();
        animator.ExitState("attack");
        Engine.Frame();
        animator.EnterState("attack");
        Assert.Equal("enter fire 0,update fire,update fire,enter fire 0", Events());
    }
}
