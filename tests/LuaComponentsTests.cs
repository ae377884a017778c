/*
 * Drives engine components from Lua after a full game start. The constructor rewrites the package
 * manifest to add a models bundle holding a Hero prefab, starts LuaMgr, waits for the SDK answer
 * OnInitSucceed, then clears events so each test sees only its own entries. Each test hands
 * components to Lua as globals, changes them from script, and checks both the values Lua reads
 * back and the C# state. The components covered are fog of war, a spawn pool, a scrolling list
 * that asks Lua for its cells, a 3D model view loaded from the bundle, and a blur material.
 */
using EnhancedUI.EnhancedScroller;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LuaComponentsTests : GameTest
{
    public LuaComponentsTests()
    {
        // This replaces the manifest GameTest wrote, and it must happen before StartLua so the
        // package read at start lists the models bundle that UI3DModel loads.
        WriteFile("StreamingAssets/Android/Android/AssetBundleManifest", "lua.unity3d 1a2b\nmodels 7a8b\n");
        WriteFile("StreamingAssets/Android/models/Hero.prefab", "Hero\nHero/Body: UnityEngine.Animator\n");
        StartLua();
        // Main calls SdkMgr.SDKInit, and the catch-all SdkInterface logs each answer as 'name
        // message'. Waiting here keeps the start-up answers out of the tests.
        Engine.RunUntil(() => Events().Contains("OnInitSucceed"));
        lua.DoString("events = {}");
    }

    [Fact]
    public void FogIsRevealedAroundARevealerAndStaysExploredAfterItMovesAway()
    {
        var fow = new GameObject("Fog").AddComponent<FOWSystem>();
        fow.worldSize = 100;
        // This gives 100 world units over 50 texels, which is 2 units per texel.
        fow.textureSize = 50;
        fow.ClearFow();
        lua.DoString(@"fow = FOWSystem.instance
            revealer = FOWSystem.CreateRevealer()
            function check(x, z) return tostring(fow:IsVisible({ x = x, y = 0, z = z })) .. ' ' .. tostring(fow:IsExplored({ x = x, y = 0, z = z })) end");
        var revealer = (FOWSystem.Revealer)lua["revealer"];
        revealer.isActive = true;
        revealer.outer = 5;
        revealer.pos = new Vector3(10, 0, 10);
        // The condition is always false, so this only runs 0.2 seconds of engine time for the
        // revealer to be applied.
        Engine.RunUntil(() => false, 0.2f);
        var check = lua.GetFunction("check");
        // The point (12, 12) is about 2.8 units from the revealer at (10, 10), inside its outer
        // radius of 5.
        Assert.Equal("true true", check.Invoke<int, int, string>(12, 12));
        Assert.Equal("false false", check.Invoke<int, int, string>(-10, -10));
        // The point (500, 0) lies outside the 100-unit world and is expected to read as unseen
        // rather than raise an error.
        Assert.Equal("false false", check.Invoke<int, int, string>(500, 0));

        revealer.pos = new Vector3(-20, 0, -20);
        Engine.RunUntil(() => false, 0.2f);
        // After the revealer moves away, the old spot stays explored but is no longer visible.
        Assert.Equal("false true", check.Invoke<int, int, string>(12, 12));
        Assert.Equal("true true", check.Invoke<int, int, string>(-20, -20));

        // Buffer 2 is saved before clearing and passed back as the third argument, with buffers 0
        // and 1 taken from the cleared state, so only the explored flag returns.
        lua.DoString(@"saved = fow:GetFowBuffer(2) FOWSystem.DeleteRevealer(revealer) fow:ClearFow()
            cleared = check(12, 12) fow:SetFowBuffer(fow:GetFowBuffer(0), fow:GetFowBuffer(1), saved)
            restored = check(12, 12) height = fow:WorldToGridHeight(5) size = saved.Length");
        Assert.Equal("false false", lua["cleared"]);
        Assert.Equal("false true", lua["restored"]);
        Assert.Equal(128.0, lua["height"]);
        // 2500 is 50 × 50, one entry for each texel of the 50-texel grid.
        Assert.Equal(2500.0, lua["size"]);
    }

    [Fact]
    public void PoolSpawnsDespawnsAndReusesInstances()
    {
        var pool = new GameObject("EffectsPool").AddComponent<SpawnPool>();
        var prefab = new GameObject("Spark").transform;
        prefab.gameObject.SetActive(false);
        lua["pool"] = pool;
        lua["prefab"] = prefab;
        lua.DoString(@"local options = PathologicalGames.PrefabPool.New(prefab)
            options.preloadAmount = 2 options.limitInstances = true options.limitAmount = 3
            pool:CreatePrefabPool(options)
            preloaded = pool:GetPrefabPool(prefab).totalCount
            a = pool:Spawn(prefab) b = pool:Spawn('Spark') c = pool:Spawn(prefab, { x = 1, y = 2, z = 3 }, { x = 0, y = 0, z = 0, w = 1 })
            over = pool:Spawn(prefab)
            count = pool.Count first = pool[0] viaThis = pool.this[1]
            pool:Despawn(b)
            spawnedB = pool:IsSpawned(b)
            again = pool:Spawn(prefab)");
        // The two preloaded instances exist before any spawn.
        Assert.Equal(2.0, lua["preloaded"]);
        // The fourth spawn reaches limitAmount 3 with limitFIFO off, so it returns nil instead of
        // an instance.
        Assert.Null(lua["over"]);
        Assert.Equal(3.0, lua["count"]);
        // Both the indexer and this[] read the spawned list in spawn order.
        Assert.Same(lua["a"], lua["first"]);
        Assert.Same(lua["b"], lua["viaThis"]);
        Assert.Equal(false, lua["spawnedB"]);
        // The despawned b is reused rather than a new instance being made.
        Assert.Same(lua["b"], lua["again"]);
        var c = (Transform)lua["c"];
        Assert.Equal(new Vector3(1, 2, 3), c.position);
        Assert.True(c.gameObject.activeSelf);
        Assert.Same(pool.transform, c.parent);
        Assert.Same(prefab, pool.GetPrefab(c));

        pool.Despawn(c);
        Assert.False(c.gameObject.activeSelf);
        // Despawn only deactivates the instance, so the total stays at a, b and c.
        Assert.Equal(3, pool.GetPrefabPool(prefab).totalCount);
        var error = Assert.Throws<LuaInterface.LuaException>(() => lua.DoString("pool:Add(a)"));
        Assert.Contains("Use SpawnPool.Spawn()", error.Message);

        // Past its limit a FIFO pool recycles its oldest instance, listed once.
        var fire = new GameObject("Fire").transform;
        pool.CreatePrefabPool(new PrefabPool(fire) { limitInstances = true, limitAmount = 3, limitFIFO = true });
        // Emptying the spawned list first means ToString shows only Fire instances.
        pool.DespawnAll();
        for (int i = 0; i < 4; i++) pool.Spawn(fire);
        // The first three spawns make Fire001, Fire002 and Fire003. The fourth, past the limit of
        // 3, takes back the oldest, Fire001, and moves it to the end, so it is listed once.
        Assert.Equal("Fire002, Fire003, Fire001", pool.ToString());
        pool.DespawnAll();
        Assert.Empty(pool);
        // Recycling Fire001 must not produce the pool's not-spawned log.
        Assert.DoesNotContain(logs, l => l.Contains("was not spawned"));
    }

    [Fact]
    public void ScenePlacedItemJoinsItsPoolDespawnedAtStart()
    {
        // The pool's name is set before it wakes, as the scene sets it.
        var poolObject = new GameObject("Pool");
        poolObject.SetActive(false);
        var pool = poolObject.AddComponent<SpawnPool>();
        pool.poolName = "Units";
        poolObject.SetActive(true);
        var prefab = new GameObject("Soldier").transform;
        // With preloadAmount 0 the pool has no instance of its own, so the final Spawn can only
        // return the placed item.
        pool.CreatePrefabPool(new PrefabPool(prefab) { preloadAmount = 0 });
        var placed = new GameObject("Soldier001").AddComponent<PreRuntimePoolItem>();
        lua["item"] = placed;
        lua.DoString("item.poolName = 'Units' item.prefabName = 'Soldier' item.despawnOnStart = true");
        // This frame runs the item's Start, where despawnOnStart is expected to move it into the
        // pool.
        Engine.Frame();
        Assert.False(placed.gameObject.activeSelf);
        Assert.Same(pool.transform, placed.transform.parent);
        Assert.Same(placed.transform, pool.Spawn("Soldier"));
    }

    [Fact]
    public void ScrollerAsksLuaForTheCellsInViewAndReusesTheirViews()
    {
        var list = new GameObject("List", typeof(RectTransform));
        ((RectTransform)list.transform).sizeDelta = new Vector2(100, 300);
        var scroller = list.AddComponent<EnhancedScroller>();
        scroller.spacing = 10;
        scroller.padding = new RectOffset(0, 0, 5, 5);
        var controller = list.AddComponent<ScrollerController>();
        var prefab = new GameObject("CellPrefab").AddComponent<EnhancedScrollerCellView>();
        prefab.cellIdentifier = "item";
        lua["controller"] = controller;
        lua["scroller"] = scroller;
        lua["prefab"] = prefab;
        // FillCell is defined with a colon, so the controller must call it with view as self for
        // 'bag' to appear in the log.
        lua.DoString(@"local view = { name = 'bag' }
            function view:FillCell(cell, dataIndex, cellIndex) log(self.name .. ' ' .. dataIndex) end
            controller.scroller = scroller controller.cellViewPrefab = prefab
            controller.CellNum = 10 controller.CellSize = 90
            controller:SetTableAndFunc(view, 'FillCell')
            controller:LoadData()");
        // The view is 300 high. Cells start at 5, 105 and 205 (padding 5, then 90 plus 10 spacing
        // each), and cell 3 would start at 305, so only three cells are filled.
        Assert.Equal("bag 0,bag 1,bag 2", Events());
        Assert.Equal(2, scroller.EndCellViewIndex);
        // -105 is padding 5 plus cell 0's 90 plus spacing 10.
        Assert.Equal(new Vector3(0, -105), GameObject.Find("Cell 1").transform.localPosition);

        lua.DoString("events = {} scroller:JumpToDataIndex(5)");
        Assert.Equal(500, scroller.ScrollPosition);
        Assert.Equal(5, scroller.StartCellViewIndex);
        Assert.Equal("bag 5,bag 6,bag 7", Events());
        Assert.Equal(5, scroller.GetCellViewIndexAtPosition(scroller.ScrollPosition + 10));
        // Only three views exist after the jump, so views are reused rather than added.
        Assert.Equal(3, list.transform.Find("Container").childCount);

        lua.DoString("events = {} controller.CellSizeList = { 300, 300, 300 } controller.CellNum = 3 controller:LoadData()");
        Assert.Equal("bag 0", Events());
        // 925 is padding 5, plus cells 0 and 1 at 300 + 10 each, plus cell 2's 300, which is the
        // end of cell 2.
        Assert.Equal(925, scroller.GetScrollPositionForDataIndex(2, EnhancedScroller.CellViewPositionEnum.After));
    }

    [Fact]
    public void UI3DModelPlacesALoadedModelBeforeItsCamera()
    {
        var model = new GameObject("HeroView").AddComponent<UI3DModel>();
        lua["model"] = model;
        lua.DoString("model.ModelRotation = { x = 0, y = 180, z = 0 } model.CameraSize = 3 model:SetModel('Models', 'Hero')");
        // The model loads asynchronously. RunUntil reports whether the condition came true, so a
        // failed load fails here.
        Assert.True(Engine.RunUntil(() => model.modelTran != null));
        // The and yields ModelName only when modelTran is reachable from Lua, otherwise false, so
        // the string check also proves the field is exposed.
        lua.DoString("model:SetPos({ x = 1, y = 2, z = 3 }) name = model.modelTran ~= nil and model.ModelName");
        Assert.Equal("Hero", lua["name"]);
        Assert.Equal("Hero(Clone)", model.modelTran.name);
        Assert.Same(model.rtCamera.transform, model.modelTran.parent);
        Assert.Equal(new Vector3(1, 2, 3), model.modelTran.localPosition);
        Assert.Equal(new Vector3(0, 180, 0), model.modelTran.localEulerAngles);
        Assert.Same(model.rtCamera.targetTexture, model.GetComponent<RawImage>().texture);
        Assert.Equal(3, model.rtCamera.orthographicSize);

        var old = model.modelTran.gameObject;
        model.SetModelObj(new GameObject("Other"));
        // Destroy takes effect after the frame. The comparison relies on a destroyed object
        // comparing equal to null.
        Engine.Frame();
        Assert.True(old == null);
    }

    [Fact]
    public void BlurParametersReachTheMaterialWhenTheCameraRenders()
    {
        var camera = new GameObject("Main", typeof(Camera)).GetComponent<Camera>();
        var blur = camera.gameObject.AddComponent<RadialBlurEffect>();
        lua["blur"] = blur;
        lua.DoString("before = blur._Material");
        // With no shader set, no material exists yet.
        Assert.Null(lua["before"]);
        blur.shader = Shader.Find("Custom/RadialBlur");
        lua.DoString("blur.blurFactor = 3 blur.lerpFactor = 0.25 blur.downSampleFactor = 1 blur.blurCenter = { x = 0.2, y = 0.8 } material = blur._Material");
        // The values are expected on the material only after a render, not when Lua assigns them.
        camera.Render();
        var material = (Material)lua["material"];
        Assert.Same(blur._Material, material);
        Assert.Equal(3f, material.GetFloat("_BlurFactor"));
        Assert.Equal(0.25f, material.GetFloat("_LerpFactor"));
        Assert.Equal(new Vector2(0.2f, 0.8f), (Vector2)material.GetVector("_BlurCenter"));
    }
}
