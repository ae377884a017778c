using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ResMgrTests : GameTest
{
    public ResMgrTests()
    {
        WriteFile("StreamingAssets/Android/prefabs/hp.txt", "100");
        WriteFile("StreamingAssets/Android/prefabs/Hero.prefab", "Hero\nHero/Body: UnityEngine.SpriteRenderer\n");
        WriteFile("StreamingAssets/Android/prefabs/icons.png", "");
        WriteFile("StreamingAssets/Android/prefabs/icons/a.png", "");
        WriteFile("StreamingAssets/Android/prefabs/icons/b.png", "");
        StartLua();
        lua.DoString("loaded = {} function onLoad(obj) loaded[#loaded + 1] = obj end");
    }

    object Loaded(int i) { return lua.GetFunction("rawget").LazyCall(lua["loaded"], i)[0]; }

    [Fact]
    public void CacheLoadServesWaitingRequestsFromOneBundleLoadAndReportsAMissingAsset()
    {
        ResMgr.Instance.CacheLoad("Prefabs", "hp", typeof(TextAsset), lua.GetFunction("onLoad"));
        ResMgr.Instance.CacheLoad("prefabs", "hp", typeof(TextAsset), lua.GetFunction("onLoad"));
        ResMgr.Instance.CacheLoad("prefabs", "none", typeof(TextAsset), lua.GetFunction("onLoad"));
        Assert.Null(Loaded(1));
        Assert.True(Engine.RunUntil(() => Loaded(2) != null && logs.Contains("asset is null :none")));
        Assert.Equal("100", ((TextAsset)Loaded(1)).text);
        Assert.Same(Loaded(1), Loaded(2));

        ResMgr.Instance.CacheLoad("prefabs", "hp", typeof(TextAsset), lua.GetFunction("onLoad"));
        Assert.Same(Loaded(1), Loaded(3));
        Assert.Null(Loaded(4));
    }

    [Fact]
    public void LoadGivesTheAssetThroughItsCallbackAndLogsAWrongBundle()
    {
        ResMgr.Instance.Load("Prefabs", "Hero", lua.GetFunction("onLoad"));
        Assert.True(Engine.RunUntil(() => Loaded(1) != null));
        var hero = (GameObject)Loaded(1);
        Assert.Equal("Hero", hero.name);
        Assert.NotNull(hero.transform.Find("Body").GetComponent<SpriteRenderer>());

        ResMgr.Instance.Load("weapons", "Sword", lua.GetFunction("onLoad"));
        Engine.Frame();
        Assert.Contains("资源错误1：Sword ab:weapons", logs);
    }

    [Fact]
    public void LoadSubsGivesTheSubAssets()
    {
        lua.DoString("function onSubs(list) subs = list end");
        ResMgr.Instance.LoadSubs("prefabs", "icons", typeof(Sprite), lua.GetFunction("onSubs"));
        Assert.True(Engine.RunUntil(() => lua["subs"] != null));
        Assert.Equal(new[] { "a", "b" }, System.Array.ConvertAll((Object[])lua["subs"], o => o.name));

        lua.DoString("subs = nil");
        ResMgr.Instance.LoadSubs("prefabs", "icons", typeof(Sprite), lua.GetFunction("onSubs"));
        Assert.Equal(new[] { "a", "b" }, System.Array.ConvertAll((Object[])lua["subs"], o => o.name));
    }

    [Fact]
    public void LuaLoadsABundleThroughTheWrapWithADelegate()
    {
        lua["res"] = ResMgr.Instance;
        lua.DoString("res:LoadAssetBundleAsync('prefabs', function(ab) bundle = ab end) ok, err = pcall(res.LoadAssetBundleAsync, res)");
        Assert.True(Engine.RunUntil(() => lua["bundle"] != null));
        Assert.Equal("prefabs", ((AssetBundle)lua["bundle"]).name);
        Assert.Equal("invalid arguments to method: ResMgr.LoadAssetBundleAsync", lua["err"]);
    }
}
