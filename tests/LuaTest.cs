using System;
using System.IO;
using LuaInterface;

/// <summary>A Lua state bound as the program binds it (LuaBinder, DelegateFactory), with a
/// folder of scripts on its search path.</summary>
public abstract class LuaTest : EngineTest, IDisposable
{
    protected readonly LuaState lua = new LuaState();
    protected readonly string scripts = Path.Combine(Path.GetTempPath(), "lua-" + Guid.NewGuid().ToString("N"));

    protected LuaTest()
    {
        LuaBinder.Bind(lua);
        DelegateFactory.Init();
        lua.Start();
        Directory.CreateDirectory(scripts);
        lua.AddSearchPath(scripts);
    }

    protected void Script(string name, string code)
    {
        string path = Path.Combine(scripts, LuaFileUtils.ModulePath(name));
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, code);
    }

    public virtual void Dispose()
    {
        lua.Dispose();
        Directory.Delete(scripts, true);
    }
}
