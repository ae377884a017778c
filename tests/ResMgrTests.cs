/*
 * Tests ResMgr's asset loading against bundle folders written under StreamingAssets/Android, with
 * each result collected by a Lua callback. The constructor writes a "prefabs" bundle holding a
 * text asset, a prefab and a sprite sheet with two sub-images. It then starts Lua and defines
 * onLoad, which appends each delivered object to the global table loaded. Each test issues
 * requests from C# or Lua and advances the engine with Engine.Frame or RunUntil. It then checks
 * the loaded table through Loaded and the captured logs.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ResMgrTests : GameTest
{
    public ResMgrTests()
    {
        // The folder name is lowercase, but the first test asks for bundle "Prefabs" and is still
        // served from it, so bundle names match regardless of case.
        WriteFile("StreamingAssets/Android/prefabs/hp.txt", "100");
        WriteFile("StreamingAssets/Android/prefabs/Hero.prefab", "Hero\nHero/Body: UnityEngine.SpriteRenderer\n");
        // icons.png and the icons folder together form the sheet whose sub-assets LoadSubs
        // returns, a then b.
        WriteFile("StreamingAssets/Android/prefabs/icons.png", "");
        WriteFile("StreamingAssets/Android/prefabs/icons/a.png", "");
        WriteFile("StreamingAssets/Android/prefabs/icons/b.png", "");
        StartLua();
        lua.DoString("loaded = {} function onLoad(obj) loaded[#loaded + 1] = obj end");
    }

    /// <summary>
    /// rawget reads slot i without metamethods, and LazyCall returns an array whose first entry is
    /// the value, so an unfilled slot comes back as null.
    /// </summary>
    object Loaded(int i) { return lua.GetFunction("rawget").LazyCall(lua["loaded"], i)[0]; }

    [Fact]
    public void CacheLoadServesWaitingRequestsFromOneBundleLoadAndReportsAMissingAsset()
    {
        ResMgr.Instance.CacheLoad("Prefabs", "hp", typeof(TextAsset), lua.GetFunction("onLoad"));
        ResMgr.Instance.CacheLoad("prefabs", "hp", typeof(TextAsset), lua.GetFunction("onLoad"));
        ResMgr.Instance.CacheLoad("prefabs", "none", typeof(TextAsset), lua.GetFunction("onLoad"));
        // No callback runs inside CacheLoad while the bundle is still loading.
        Assert.Null(Loaded(1));
        // Both hp requests, differing only in the case of the bundle name, share one bundle load.
        // The missing asset "none" produces a log line and no callback.
        Assert.True(Engine.RunUntil(() => Loaded(2) != null && logs.Contains("asset is null :none")));
        Assert.Equal("100", ((TextAsset)Loaded(1)).text);
        Assert.Same(Loaded(1), Loaded(2));

        // The bundle is now cached, so this request is answered inside the call, with no frame in
        // between. Slot 4 staying empty shows the "none" request never called back.
        ResMgr.Instance.CacheLoad("prefabs", "hp", typeof(TextAsset), lua.GetFunction("onLoad"));
        Assert.Same(Loaded(1), Loaded(3));
        Assert.Null(Loaded(4));

        // A bundle that does not load leaves nothing behind, and a later request tries it again.
        ResMgr.Instance.CacheLoad("weapons", "Sword", typeof(TextAsset), lua.GetFunction("onLoad"));
        Engine.Frame();
        ResMgr.Instance.CacheLoad("weapons", "Sword", typeof(TextAsset), lua.GetFunction("onLoad"));
        ResMgr.Instance.LoadSubs("weapons", "icons", typeof(Sprite), lua.GetFunction("onLoad"));
        Engine.Frame();
        // One log line per attempt: two CacheLoad calls and one LoadSubs on the unloadable bundle
        // make three, so each later request retries the load.
        Assert.Equal(3, logs.FindAll(l => l == "请核查资源列表是否正确 request is null：weapons").Count);
        Assert.DoesNotContain(logs, l => l.Contains("Exception"));
    }

    [Fact]
    public void LoadGivesTheAssetThroughItsCallbackAndLogsAWrongBundle()
    {
        // Load takes no type argument. The prefab text names root Hero with a child Body carrying
        // a SpriteRenderer, which the next asserts check.
        ResMgr.Instance.Load("Prefabs", "Hero", lua.GetFunction("onLoad"));
        Assert.True(Engine.RunUntil(() => Loaded(1) != null));
        var hero = (GameObject)Loaded(1);
        Assert.Equal("Hero", hero.name);
        Assert.NotNull(hero.transform.Find("Body").GetComponent<SpriteRenderer>());

        ResMgr.Instance.Load("weapons", "Sword", lua.GetFunction("onLoad"));
        Engine.Frame();
        // Load reports an unloadable bundle with a different log line, naming both the asset and
        // the bundle.
        Assert.Contains("资源错误1：Sword ab:weapons", logs);
    }

    [Fact]
    public void LuaTakesTheInstanceAndNamesTypesWithTypeof()
    {
        // The Lua script checks several things. The first LoadSubs runs inside the bundle-loaded
        // callback and the second is issued before the bundle exists; both must yield the same
        // sprites. The global typeof resolves type names, and pcall captures its error for an
        // unknown name.
        lua.DoString(@"local res = ResMgr.Instance
            res:LoadObj('prefabs', 'Hero', typeof('UnityEngine.GameObject'), onLoad)
            res:CacheLoad('prefabs', 'hp', typeof('UnityEngine.TextAsset'), onLoad)
            res:LoadAssetBundleAsync('prefabs', function()
                res:LoadSubs('prefabs', 'icons', typeof('UnityEngine.Sprite'), function(list) subs = list end)
            end)
            res:LoadSubs('prefabs', 'icons', typeof('UnityEngine.Sprite'), function(list) fresh = list end)
            resType = typeof(ResMgr)
            ok, err = pcall(typeof, 'No.Such')");
        Assert.Equal(typeof(ResMgr), lua["resType"]);
        Assert.Equal("typeof: no type No.Such", lua["err"]);
        // Slot 1 is filled by LoadObj and slot 2 by CacheLoad, in call order.
        Assert.True(Engine.RunUntil(() => Loaded(2) != null && lua["subs"] != null && lua["fresh"] != null));
        Assert.Equal("Hero", ((GameObject)Loaded(1)).name);
        Assert.Equal("100", ((TextAsset)Loaded(2)).text);
        // Both sub-asset lists, the one requested after the bundle loaded and the one requested
        // before, hold sprites a then b.
        foreach (var list in new[] { (Object[])lua["subs"], (Object[])lua["fresh"] })
        {
            Assert.Equal(new[] { "a", "b" }, System.Array.ConvertAll(list, o => o.name));
            Assert.All(list, o => Assert.IsType<Sprite>(o));
        }
    }

    [Fact]
    public void LuaLoadsABundleThroughTheWrapWithADelegate()
    {
        lua["res"] = ResMgr.Instance;
        // The second call passes neither a bundle name nor a callback; pcall catches the wrap's
        // argument check and keeps its message in err.
        lua.DoString("res:LoadAssetBundleAsync('prefabs', function(ab) bundle = ab end) ok, err = pcall(res.LoadAssetBundleAsync, res)");
        Assert.True(Engine.RunUntil(() => lua["bundle"] != null));
        // The callback receives the AssetBundle itself, named after the requested bundle.
        Assert.Equal("prefabs", ((AssetBundle)lua["bundle"]).name);
        Assert.Equal("invalid arguments to method: ResMgr.LoadAssetBundleAsync", lua["err"]);
    }
}
