/*
 * Creates the Lua virtual machine, loads the Lua asset bundles, runs the startup script and then
 * forwards engine events to Lua. Start runs as a coroutine in a fixed order. It opens the native
 * libraries, binds C# types, waits for the manifest and every Lua bundle, and then calls ToStart.
 * ToStart starts the VM and the looper, runs StartLua's global Main and unloads the bundles. The
 * public Call methods build "module.function" names and call Lua either by fresh lookup or through
 * FuncDic. The cached variants share that dictionary.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 
using LuaInterface;
using AssetBundles;

 
 
 public class LuaMgr : Singleton<LuaMgr>
    {
        #region 成员变量
        /// <summary>
        /// 执行的lua文件，只执行一次
        /// </summary>
        public string StartLua = "Game";
        /// <summary>
        /// 保存经常调用的文件，key：模块名，value：LuaFunction对象
        /// </summary>
        private Dictionary<string, LuaFunction> FuncDic = new Dictionary<string, LuaFunction>();
        /// <summary>
        /// Filled nowhere in this class.
        /// </summary>
        private List<string> luaBundles = new List<string>();
        LuaState lua;

        public LuaState Lua
        {
            get { return lua; }
        }


        /// <summary>
        /// Added in StartLooper and handed the same LuaState.
        /// </summary>
        LuaLooper loop = null;
        #endregion 

        #region 私有方法
    IEnumerator Start()
    {
       // The bundle branch below runs only when beZip is true.
       LuaFileUtils.Instance.beZip = true;

        lua = new LuaState();
        this.OpenLibs();
        // Clears whatever the library openers left on the Lua stack, including the _LOADED table
        // that OpenCJson pushes.
        lua.LuaSetTop(0);

        LuaBinder.Bind(lua); 
        DelegateFactory.Init();
        LuaCoroutine.Register(lua, this);
        lua.LogGC = false;
        if (LuaFileUtils.Instance.beZip)
        {
            // The manifest must be loaded first, because InitLuaBundles reads the bundle list from
            // it.
            yield return StartCoroutine(InitBundle());
            yield return StartCoroutine(InitLuaBundles());
        }

        ToStart();

        // Subscribed only after the VM has started, so OnSceneLoaded never runs before Main.
        UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnSceneLoaded;
    }
    protected IEnumerator InitBundle()
    {
        // A second call returns at once when the bundle manager is already set up.
        if (AssetBundleManager.IsInit)
            yield break;
        var eb = AssetBundleManager.Initialize();
        if (eb != null)
            yield return StartCoroutine(eb);
    }
    /// <summary>
    /// Holds the loaded Lua bundles until ClearLuaAssetBundle unloads them.
    /// </summary>
    private List<AssetBundle> abList = new List<AssetBundle>();
    protected IEnumerator InitLuaBundles()
    {
        // Resets the progress bar and status text before downloads start.
        Singleton<EventDispatcher>.Instance.Dispatch("DownLoadSlider", 0);
        Singleton<EventDispatcher>.Instance.Dispatch("DownLoadText", string.Format("正在初始化配置"));
        abList.Clear();
        string[] allABs = AssetBundleManager.AssetBundleManifestObject.GetAllAssetBundles();
        int countAll = 0;
        int countLoad = 0;
        for (int i = 0; i < allABs.Length; i++)
        {
            string abName = allABs[i];
            // Only names ending in ".unity3d" count as Lua bundles. countAll counts the requests
            // made.
            if (abName.EndsWith(".unity3d"))
            {
                countAll++;
                ResMgr.Instance.DownloadAndCacheAssetBundleAsync(abName, (ab) =>
                {
                    // The failure branch also increments countLoad, so the wait loop below ends
                    // once every request has reported.
                    if (ab)
                    {
                        countLoad++;
                        abList.Add(ab);
                        // The search name drops the extension, so "lua.unity3d" is registered as
                        // "lua".
                        LuaFileUtils.Instance.AddSearchBundle(abName.Replace(".unity3d", ""), ab);
                        // Progress is the fraction of requests that have reported. Example: three
                        // of four reported gives 0.75.
                        Singleton<EventDispatcher>.Instance.Dispatch("DownLoadSlider", (float)countLoad / countAll * 1);
                    }
                    else
                    {
                        Debug.Log("异常下载失败，lua包名：" + abName);
                        countLoad++;
                    }
                }, false);
            }
        }
        // Polls once per frame. With no ".unity3d" bundles countAll is 0 and the loop is skipped.
        while (countLoad < countAll)
        {
            yield return null;
        }
    }

    public void ToStart()
    {
        // Clears the status text that InitLuaBundles set.
        Singleton<EventDispatcher>.Instance.Dispatch("DownLoadText", string.Format(""));
        lua.Start();    //启动LUAVM
        this.StartLooper();
        // The search path and the looper are both set up before StartMain runs the first script.
        InitLuaPath();
        StartMain();
        // Dispatched after Main has returned and the bundles are unloaded.
        Singleton<EventDispatcher>.Instance.Dispatch("GameIntoLogin", null);
    }

    /// <summary>
    /// 初始化加载第三方库
    /// </summary>
    private void OpenLibs()
        {
            lua.OpenLibs(LuaDLL.luaopen_pb);
            lua.OpenLibs(LuaDLL.luaopen_struct);
            lua.OpenLibs(LuaDLL.luaopen_lpeg);
            this.OpenCJson();
        }

        /// <summary>
        /// 初始化Lua代码加载路径
        /// </summary>
        void InitLuaPath()
        {
            string rootPath = Application.dataPath + "/LuaFramework";
            // Added after the bundle search entries, under Application.dataPath.
            lua.AddSearchPath(rootPath + "/ToLua/Lua/protobuf");
        }
        /// <summary>
        /// Looper,回调用
        /// </summary>
        void StartLooper()
        {
            loop = gameObject.AddComponent<LuaLooper>();
            loop.luaState = lua;
        }

        /// <summary>
        /// 初始化CJson,兼容代码
        /// </summary>
        protected void OpenCJson()
        {
            // Pushes the registry's _LOADED table, where require looks for modules that are
            // already loaded.
            lua.LuaGetField(LuaIndexes.LUA_REGISTRYINDEX, "_LOADED");
            lua.OpenLibs(LuaDLL.luaopen_cjson);
            // Stores the value on top of the stack into _LOADED (at -2) as "cjson", so require
            // "cjson" returns it. The "cjson.safe" pair below works the same way.
            lua.LuaSetField(-2, "cjson");

            lua.OpenLibs(LuaDLL.luaopen_cjson_safe);
            lua.LuaSetField(-2, "cjson.safe");
        }

        private void InitLuaBundle()
        {
        }

        void StartMain()
        {
            // StartLua defaults to "Game". Main must be a global that the file defines, because
            // the result of GetFunction is called without a null check.
            lua.DoFile(StartLua);
            LuaFunction main = lua.GetFunction("Main");
            main.Call();
            main.Dispose();
            // Runs after Main returns, so the startup code reads Lua from the bundles before they
            // are released. Unload(true) also frees assets loaded from them.
            ClearLuaAssetBundle();
        }
        #endregion

        #region 外部接口封装方法
    /// <summary>
    /// 执行lua函数封装接口
    /// </summary>
    /// <param name="fileName">Lua文件名</param>
    /// <param name="funcName">函数名</param>
    /// <param name="args">参数</param>
    public void DoLuaFunc(string fileName, string funcName, params object[] args)
    {
        // The file runs on every call, and funcName is then looked up as a global.
        lua.DoFile(fileName);
        LuaFunction run = lua.GetFunction(funcName);
        if (run != null)
        {
            run.Call(args);
            run.Dispose();
        }
    }

    /// <summary>
    /// 加载lua文件
    /// </summary>
    /// <param name="filename"></param>
    public void DoFile(string filename)
    {
        lua.DoFile(filename);
    }

    /// <summary>
    /// 回收AssetBundle占用的内存 判断在处理完这些文件之后就可以使用
    /// </summary>
    public void ClearLuaAssetBundle()
    {
        // Unload(true) releases each bundle together with every asset loaded from it. The list is
        // then emptied, so a second call does nothing.
        for (int i = 0; i < abList.Count; i++)
        {
            abList[i].Unload(true);
        }
        abList.Clear();
    }
    /// <summary>
    /// 垃圾回收函数
    /// </summary>
    public void LuaGC()
    {
        lua.LuaGC(LuaGCOptions.LUA_GCCOLLECT);
    }
        /// <summary>
        /// 每次调用均产生GC的函数
        /// </summary>
        /// <param name="module">Lua文件（module），如test.lua则传入test，如果是Lua table，如myModule.test，则传入myModule.test</param>
        /// <param name="funcName">Lua函数名</param>
        /// <param name="args">参数</param>
        public void CallLuaFunc(string module, string funcName, params object[] args)
        {
            // Example: ("GameMgr", "OnApplicationQuit") looks up "GameMgr.OnApplicationQuit".
            string func = string.Format("{0}.{1}", module, funcName);

            if (lua != null)
            {
                LuaFunction luaFunc = lua.GetFunction(func);

                if (luaFunc != null)
                {
                    // Zero to four arguments use the fixed-arity Call overloads. Five or more fall
                    // back to LazyCall with the array.
                    switch (args.Length)
                    {
                        case 0:
                            {
                                luaFunc.Call();
                                break;
                            }
                        case 1:
                            {
                                luaFunc.Call(args[0]);
                                break;
                            }
                        case 2:
                            {
                                luaFunc.Call(args[0], args[1]);
                                break;
                            }
                        case 3:
                            {
                                luaFunc.Call(args[0], args[1], args[2]);
                                break;
                            }
                        case 4:
                            {
                                luaFunc.Call(args[0], args[1], args[2], args[3]);
                                break;
                            }
                        default:
                            {
                                luaFunc.LazyCall(args);

                                break;
                            }
                    }
                    // Disposed after each call, so every call repeats the lookup.
                    luaFunc.Dispose();
                }
            }
        }

    /// <summary>
    /// 重复调用的函数
    /// </summary>
    /// <param name="module">Lua文件（module），如test.lua则传入test，如果是Lua table，如myModule.test，则传入myModule.test</param>
    /// <param name="funcName">Lua函数名</param>
    /// <param name="args">参数</param>
    public void CallLuaFuncSaved(string module, string funcName, params object[] args)
    {
        // Cache key is the full dotted name. It is shared with CallLuaNetFun and
        // CallLuaFuncSavedOld.
        string func = string.Format("{0}.{1}", module, funcName);

        LuaFunction luaFunc = null;
        this.FuncDic.TryGetValue(func, out luaFunc);

        if (lua != null)
        {
            // A failed lookup stores null under the key. TryGetValue then yields null, so the
            // lookup is tried again on the next call.
            if (luaFunc == null)
            {
                luaFunc = lua.GetFunction(func);

                // The cached function is kept, not disposed, so later calls reuse it without a
                // lookup.
                this.FuncDic[func] = luaFunc;
            }

            if (luaFunc != null)
            {
                // Fixed-arity Call covers up to three arguments. Four or more go through LazyCall.
                switch (args.Length)
                {
                    case 0:
                        {
                            luaFunc.Call();
                            break;
                        }
                    case 1:
                        {
                            luaFunc.Call(args[0]);
                            break;
                        }
                    case 2:
                        {
                            luaFunc.Call(args[0], args[1]);
                            break;
                        }
                    case 3:
                        {
                            luaFunc.Call(args[0], args[1], args[2]);
                            break;
                        }
                    default:
                        {
                            luaFunc.LazyCall(args);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// 重复调用的函数
    /// </summary>
    /// <param name="module">Lua文件（module），如test.lua则传入test，如果是Lua table，如myModule.test，则传入myModule.test</param>
    /// <param name="funcName">Lua函数名</param>
    /// <param name="id">消息编号</param>
    /// <param name="bb">消息数据</param>
    public void CallLuaNetFun(string module, string funcName,int id, ByteBuffer bb)
    {
        string func = string.Format("{0}.{1}", module, funcName);
        LuaFunction luaFunc = null;
        this.FuncDic.TryGetValue(func, out luaFunc);
        if (lua != null)
        {
            if (luaFunc == null)
            {
                luaFunc = lua.GetFunction(func);
                // Shares FuncDic with CallLuaFuncSaved, so both methods reuse the same cached
                // function for a given name.
                this.FuncDic[func] = luaFunc;
            }
            if (luaFunc != null)
            {
                // Passes the message number and its buffer as the two Lua arguments.
                luaFunc.Call(id, bb); 
            }
        }
    }
    /// <summary>
    /// 调用Lua函数并返回结果（旧接口）
    /// </summary>
    /// <param name="module"></param>
    /// <param name="funcName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public object[] CallLuaFuncOld(string module, string funcName, params object[] args)
        {
            string func = string.Format("{0}.{1}", module, funcName);

            if (lua != null)
            {
                LuaFunction luaFunc = lua.GetFunction(func);

                if (luaFunc != null)
                {
                    // Returns Lua's results as an array. The method returns null when the VM is
                    // absent or the function is not found.
                    object[] result = luaFunc.LazyCall(args);
                    luaFunc.Dispose();
                    return result;
                }
            }
            return null;
        }

    /// <summary>
    /// 调用缓存的Lua函数并返回结果（旧接口）
    /// </summary>
    /// <param name="module"></param>
    /// <param name="funcName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public object[] CallLuaFuncSavedOld(string module, string funcName, params object[] args)
        {
            string func = string.Format("{0}.{1}", module, funcName);

            LuaFunction luaFunc = null;
            this.FuncDic.TryGetValue(func, out luaFunc);

            if (lua != null)
            {
                if (luaFunc == null)
                {
                    luaFunc = lua.GetFunction(func);

                    this.FuncDic[func] = luaFunc;
                }

                if (luaFunc != null)
                {
                    // Uses the shared cache, and the returned array holds the Lua function's
                    // results.
                    return luaFunc.LazyCall(args);
                }
            }
            return null;
        }
        #endregion

        #region 功能性接口方法
        /// <summary>
        /// Unity系统突发调用
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="mode"></param>
        void OnSceneLoaded(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            // The global OnLevelWasLoaded is optional. When present, it receives the scene's build
            // index.
            LuaFunction levelFinishedFunc = lua.GetFunction("OnLevelWasLoaded");

            if (levelFinishedFunc != null)
            {
                // Sequence: begin the protected call, push the argument, run it, then end the
                // call.
                levelFinishedFunc.BeginPCall();
                levelFinishedFunc.Push(scene.buildIndex);
                levelFinishedFunc.PCall();
                levelFinishedFunc.EndPCall();
                levelFinishedFunc.Dispose();
            }

            if (lua != null)
            {
                // Runs after the Lua handler.
                lua.RefreshDelegateMap();
            }
        }

        void OnApplicationPause(bool pause)
        {
            // Each application event is passed on to the GameMgr Lua table through CallLuaFunc.
            this.CallLuaFunc("GameMgr", "OnApplicationPause", pause);
        }

        void OnApplicationFocus(bool focus)
        {
            this.CallLuaFunc("GameMgr", "OnApplicationFocus", focus);
        }

        void OnApplicationQuit()
        {
            this.CallLuaFunc("GameMgr", "OnApplicationQuit");
        }
        #endregion

    void Update()
    {
        // Unity also reports the Android back button as Escape.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            SdkMgr.Exit();
        }
    }
}
