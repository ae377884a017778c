using System;
using LuaInterface;

/// <summary>
/// One queued async load: resource name, expected type and optional Lua callback.
/// </summary>
public struct LoadingInfo
{
    public string resName;
    public Type type;
    // it may be null.
    public LuaFunction func;
}
