/*
 * Tests LuaComponent, which attaches an instance of a Lua class table to a GameObject and forwards
 * engine callbacks to it, along with the animator and sprite-animation paths that call into Lua.
 * In the shared HeroClass script, every callback appends its name to the global calls list. Each
 * test compares that list, joined by Calls, with the expected order. xUnit builds a new test
 * instance for every test, and so LuaTest makes a new LuaState each time, which means calls never
 * carries over between tests.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaComponentTests : LuaTest
{
    /// <summary>
    /// note appends ' without gameObject' when self.gameObject is nil, so a bare 'Awake' entry
    /// proves the field was set before the first callback. ActionOver is defined with a dot, so it
    /// is called without an instance. Other exists only to check that lookup is per class.
    /// </summary>
    const string HeroClass = @"
        calls = {}
        Hero = {}
        Hero.__index = Hero
        function Hero:new() return setmetatable({}, self) end
        local function note(self, name) calls[#calls + 1] = name .. (self.gameObject and '' or ' without gameObject') end
        for _, name in ipairs({ 'Awake', 'OnEnable', 'Start', 'OnDisable', 'OnDestroy', 'OnSpawn' }) do
            Hero[name] = function(self) note(self, name) end
        end
        function Hero:OnAnimationEvent(e) calls[#calls + 1] = 'event:' .. tostring(e == nil) end
        function Hero.ActionOver() calls[#calls + 1] = 'ActionOver' end
        Other = { new = function(cls) return setmetatable({}, cls) end }
        Other.__index = Other";

    /// <summary>
    /// This only works after HeroClass has run, because it joins the global calls table that the
    /// script creates.
    /// </summary>
    string Calls()
    {
        return (string)lua.GetFunction("table.concat").LazyCall(lua["calls"], ",")[0];
    }

    [Fact]
    public void AddedLuaClassGetsItsLifecycleAndIsFoundAgain()
    {
        lua.DoString(HeroClass);
        var go = new GameObject("hero");
        LuaTable hero = LuaComponent.Add(go, lua.GetTable("Hero"));
        Assert.NotNull(hero);
        Assert.Same(go, hero["gameObject"]);
        // Looking up with the same class returns the very table Add made; another class on the
        // same object gives null.
        Assert.Equal(hero, LuaComponent.Get(go, lua.GetTable("Hero")));
        Assert.Null(LuaComponent.Get(go, lua.GetTable("Other")));

        // Awake and OnEnable already ran inside Add; Start needs this frame.
        Engine.Frame();
        go.SendMessage("OnSpawn");

        // A copy has the component without its table: it is not found and is destroyed quietly.
        var errors = new List<string>();
        Application.LogCallback onError = (text, trace, type) => { if (type == LogType.Exception) errors.Add(text); };
        Application.logMessageReceived += onError;
        // The copy carries the component but not its Lua table, so it must not be found and must
        // not throw while being destroyed.
        GameObject copy = Object.Instantiate(go);
        Assert.Null(LuaComponent.Get(copy, lua.GetTable("Hero")));
        Object.Destroy(copy);
        // Deactivating before Destroy puts OnDisable ahead of OnDestroy in the list.
        go.SetActive(false);
        Object.Destroy(go);
        Engine.Frame();
        Application.logMessageReceived -= onError;
        Assert.Empty(errors);
        Assert.Equal("Awake,OnEnable,Start,OnSpawn,OnDisable,OnDestroy", Calls());
        // The calls table has no new function, and Add is expected to return null for it.
        Assert.Null(LuaComponent.Add(new GameObject("x"), lua.GetTable("calls")));
    }

    [Fact]
    public void AttackStateEndReachesLuaActionOver()
    {
        lua.DoString(HeroClass);
        var go = new GameObject("hero");
        var animator = go.AddComponent<Animator>();
        animator.behaviours.Add(ScriptableObject.CreateInstance<AnimatorStateCallBack>());
        LuaComponent.Add(go, lua.GetTable("Hero"));
        // The parameters are set first so the test can see that leaving the states resets attack
        // to 0 and hurt to false.
        animator.SetInteger("attack", 2);
        animator.SetBool("hurt", true);

        animator.EnterState("attack2", "attack");
        animator.EnterState("hurt");
        animator.ExitState("hurt");
        animator.ExitState("attack2", "attack");
        go.SendMessage("OnAnimationEvent", new AnimationEvent());

        Assert.Equal(0, animator.GetInteger("attack"));
        Assert.False(animator.GetBool("hurt"));
        // No frame has run, so there is no Start. ActionOver appears once even though two states
        // were entered and left.
        Assert.Equal("Awake,OnEnable,ActionOver,event:false", Calls());
    }

    [Fact]
    public void SliceAnimationFiresItsOneShotFrameEventOnceAndChainsTheNext()
    {
        lua.DoString("hits = 0 function OnHit() hits = hits + 1 end");
        var go = new GameObject("slime");
        var image = go.AddComponent<SpriteRenderer>();
        var anim = go.AddComponent<SliceAnimation>();
        var frames = new[] { new Sprite { name = "0" }, new Sprite { name = "1" }, new Sprite { name = "2" } };
        var idle = new Sprite { name = "idle" };
        anim.AnimationEditor.Add(new SliceAnimation.AnimationAssets { AniamtoinName = "attack", Loop = true, Speed = 0.1f, UISpriteList = frames });
        anim.AnimationEditor.Add(new SliceAnimation.AnimationAssets { AniamtoinName = "idle", Loop = false, Speed = 0.1f, UISpriteList = new[] { idle } });
        anim.rendering.update = true;
        go.transform.localPosition = new Vector3(0, 100, 0);
        // The one-shot event is tied to frame 1 of the looping attack clip.
        anim.SetAnimationEven("attack", false, 1, lua.GetFunction("OnHit"));

        // A full second of the looping clip is run, yet the count stays at one. Lua numbers come
        // back to C# as double.
        Engine.RunUntil(() => false, 1f);
        Assert.Equal(1.0, lua["hits"]);
        Assert.Equal("attack", anim.GetPlayAnimationName());
        // With rendering.update on, the sorting order is expected to follow the position; 540 is
        // the expected value for y = 100.
        Assert.Equal(540, image.sortingOrder);

        // The link to idle is set on the entry that is already playing. After the switch, the
        // one-shot event must not fire a second time.
        anim.AnimationEditor[0].nextAnimatoinName = "idle";
        Engine.RunUntil(() => anim.GetPlayAnimationName() == "idle", 1f);
        Engine.RunUntil(() => false, 0.5f);
        Assert.Same(idle, image.sprite);
        Assert.Equal(1.0, lua["hits"]);
    }
}
