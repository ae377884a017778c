/*
 * Bind runs the Register call of each wrap inside BeginModule/EndModule pairs that mirror the C#
 * namespaces, so Lua reaches a type through nested tables, e.g.
 * DG.Tweening.Plugins.Options.PathOptions. Classes without a namespace go in the outermost module,
 * including the generic singletons under plain names such as Singleton_ResMgr.
 */
using LuaInterface;

/// <summary>
/// Registers every wrap with the Lua state, each class under the module of its namespace.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        // A null name opens the global module, and the final EndModule closes it.
        L.BeginModule(null);
        AppStoreHelperWrap.Register(L);
        ByteBufferWrap.Register(L);
        FOWSystemWrap.Register(L);
        GameObjectUtilWrap.Register(L);
        PostEffectBaseWrap.Register(L);
        RadialBlurEffectWrap.Register(L);
        ResMgrWrap.Register(L);
        ScrollerControllerWrap.Register(L);
        SdkMgrWrap.Register(L);
        Singleton_AppStoreHelperWrap.Register(L);
        Singleton_ResMgrWrap.Register(L);
        UI3DModelWrap.Register(L);
        UIInputFieldWrap.Register(L);
        UIRefRootWrap.Register(L);
        L.BeginModule("UnityEngine");
        UnityEngine_AnimationBlendModeWrap.Register(L);
        L.EndModule();
        // A nested namespace needs one BeginModule per segment and as many EndModule calls, here
        // two for EnhancedUI.EnhancedScroller.
        L.BeginModule("EnhancedUI");
        L.BeginModule("EnhancedScroller");
        EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("PathologicalGames");
        PathologicalGames_PrefabPoolWrap.Register(L);
        PathologicalGames_PreRuntimePoolItemWrap.Register(L);
        PathologicalGames_SpawnPoolWrap.Register(L);
        L.EndModule();
        L.BeginModule("UIUtil");
        UIUtil_CustomGradientWrap.Register(L);
        UIUtil_RawImageUVGoWrap.Register(L);
        L.EndModule();
        L.BeginModule("DG");
        L.BeginModule("Tweening");
        DG_Tweening_LoopTypeWrap.Register(L);
        DG_Tweening_PathTypeWrap.Register(L);
        // Four modules are open from here (DG, Tweening, Plugins, Options), so four EndModule
        // calls follow the Options types before the last one closes the global module.
        L.BeginModule("Plugins");
        L.BeginModule("Options");
        DG_Tweening_Plugins_Options_OrientTypeWrap.Register(L);
        DG_Tweening_Plugins_Options_PathOptionsWrap.Register(L);
        DG_Tweening_Plugins_Options_VectorOptionsWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }
}
