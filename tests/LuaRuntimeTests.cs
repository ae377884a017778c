/*
 * Checks the generated bindings and the Lua state's own services without a game start. It covers
 * calling wrapped statics, constants and read-only properties, array fields with element type
 * checks, enums under their namespace, how binding errors surface as Lua errors, Lua functions as
 * C# delegates, and finding scripts with require and DoFile in the test's own scripts folder.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaRuntimeTests : LuaTest
{
    [Fact]
    public void ScriptCallsAWrappedStaticAndGetsTheObjectBack()
    {
        var root = new GameObject("Root");
        var label = new GameObject("label");
        label.transform.SetParent(new GameObject("Panel").transform);
        label.transform.parent.SetParent(root.transform);
        lua["root"] = root.transform;
        // FindName searches below root, here two levels down through Panel, and returns nil when
        // nothing matches.
        lua.DoString("found = GameObjectUtil.FindName(root, 'label') missing = GameObjectUtil.FindName(root, 'none') sep = GameObjectUtil.DIR_SEP");
        Assert.Same(label.transform, lua["found"]);
        Assert.Null(lua["missing"]);
        Assert.Equal("/", lua["sep"]);

        // The write must fail, yet reading the same property from Lua still works below.
        var error = Assert.Throws<LuaException>(() => lua.DoString("SdkMgr.IsInit = not SdkMgr.IsInit"));
        Assert.Contains("property IsInit is read-only", error.Message);
        lua.DoString("init = SdkMgr.IsInit");
        Assert.Equal(SdkMgr.IsInit, lua["init"]);
    }

    [Fact]
    public void ScriptReadsAndWritesAWrappedField()
    {
        var view = new GameObject("View").AddComponent<UIRefRoot>();
        var a = new GameObject("a");
        var b = new GameObject("b");
        lua["view"] = view;
        lua["a"] = a;
        lua["b"] = b;
        // The Lua table becomes a UnityEngine.Object array that Lua indexes from 0, so [1] is b.
        lua.DoString("view.Objects = { a, b } count = view.Objects.Length second = view.Objects[1] same = view == view");
        Assert.Equal(new UnityEngine.Object[] { a, b }, view.Objects);
        Assert.Equal(2.0, lua["count"]);
        Assert.Same(b, lua["second"]);
        Assert.Equal(true, lua["same"]);
        // A number in the table rejects the whole assignment, and the earlier array is kept.
        var error = Assert.Throws<LuaException>(() => lua.DoString("view.Objects = { a, 5 }"));
        Assert.Contains("expected UnityEngine.Object, got number", error.Message);
        Assert.Equal(new UnityEngine.Object[] { a, b }, view.Objects);
    }

    [Fact]
    public void ScriptReadsAnEnumUnderItsNamespace()
    {
        lua.DoString(@"local mode = UnityEngine.AnimationBlendMode
            additive = mode.Additive
            same = mode.IntToEnum(1) == mode.Additive
            differs = mode.Blend == mode.Additive
            name = tostring(mode.Blend)");
        Assert.Equal(AnimationBlendMode.Additive, lua["additive"]);
        Assert.Equal(true, lua["same"]);
        Assert.Equal(false, lua["differs"]);
        Assert.Equal("Blend", lua["name"]);
    }

    [Fact]
    public void WrapExceptionBecomesALuaErrorWithItsMessage()
    {
        lua["root"] = new GameObject("Root").transform;
        // pcall turns the binding errors into false plus a message: the first call has too few
        // arguments, the second has the wrong argument type.
        lua.DoString("ok, err = pcall(GameObjectUtil.FindName, root) ok2, err2 = pcall(GameObjectUtil.FindName, 1, 'x')");
        Assert.Equal(false, lua["ok"]);
        Assert.Contains("no overload for method takes '1' arguments", (string)lua["err"]);
        Assert.Contains("expected UnityEngine.Transform, got number", (string)lua["err2"]);
        // '=field.lua' sets the chunk name; reading a member that does not exist raises an error.
        var error = Assert.Throws<LuaException>(() => lua.DoString("local t = root.nothing", "=field.lua"));
        Assert.Contains("field or property nothing does not exist", error.Message);
    }

    [Fact]
    public void LuaFunctionBecomesADelegateAndIsRemovedAgain()
    {
        lua.DoString("calls = {} function onLoad(name) calls[#calls + 1] = name end function twice(x) return x * 2 end");
        LuaFunction onLoad = lua.GetFunction("onLoad");
        var first = (Action<string>)DelegateFactory.CreateDelegate(typeof(Action<string>), onLoad);
        var again = (Action<string>)DelegateFactory.CreateDelegate(typeof(Action<string>), lua.GetFunction("onLoad"));
        // Two delegates for the same Lua function share one target, even when built from a second
        // GetFunction reference.
        Assert.Same(first.Target, again.Target);

        Action<string> handlers = s => { };
        handlers += first;
        handlers("bag");
        // Removal works with a fresh reference to onLoad and leaves only the empty lambda, so
        // 'shop' is never recorded and #calls stays 1.
        handlers = (Action<string>)DelegateFactory.RemoveDelegate(handlers, lua.GetFunction("onLoad"));
        handlers("shop");
        Assert.Single(handlers.GetInvocationList());
        Assert.Equal(1.0, lua.DoFile<double>(WriteScript("return #calls")));

        // Arguments and the result are converted, so 21 goes in as an int and 42 comes back as
        // one.
        var twice = (Func<int, int>)ToLua.DelegateCreator(typeof(Func<int, int>), lua.GetFunction("twice"));
        Assert.Equal(42, twice(21));
        // Asking for another delegate type for the same function is expected to throw.
        Assert.Throws<LuaException>(() => DelegateFactory.CreateDelegate(typeof(Action<double>), onLoad));
    }

    /// <summary>
    /// This writes a script under the dotted module name and returns that name for DoFile.
    /// </summary>
    string WriteScript(string code)
    {
        Script("Check.Count", code);
        return "Check.Count";
    }

    [Fact]
    public void RequireAndDoFileFindScriptsInTheSearchPaths()
    {
        Script("Login.SdkInterface", "local M = {} function M.Name() return 'sdk' end return M");
        Script("Game", "local sdk = require 'Login.SdkInterface' function Main() return sdk.Name() end return 1, 2");
        // DoFile returns every result of the chunk, here as a double array.
        Assert.Equal(new[] { 1.0, 2.0 }, lua.DoFile<double[]>("Game"));
        Assert.Equal(new object[] { "sdk" }, lua.GetFunction("Main").LazyCall());
        Assert.Throws<LuaException>(() => lua.DoFile("Missing"));
        var error = Assert.Throws<LuaException>(() => lua.DoString("require 'Nothing.Here'"));
        // The error for a missing module names the module that was looked for.
        Assert.Contains("no file 'Nothing.Here'", error.Message);
    }
}
