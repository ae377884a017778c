/*
 * Runs the game's real start through Program.Start on the shipped data, with persistent data kept
 * in a per-test folder. It checks the version check, the bundle copy, entry into Lua and the
 * closing of the Loading screen. Two tests build AutoUpdate on its own, with static state and
 * stored versions preset, to drive the update path: dialog, consent, download and retry. The last
 * test checks the DOTween sequence timing of intervals, callbacks and Kill.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using MiniJSON;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class StartTests : GameTest
{
    /// <summary>
    /// Points lua at the VM the game created, when one exists, so the base teardown acts on that VM
    /// rather than on whatever lua held before.
    /// </summary>
    public override void Dispose()
    {
        LuaMgr mgr = UnityEngine.Object.FindObjectOfType<LuaMgr>();
        if (mgr != null && mgr.Lua != null) lua = mgr.Lua;
        base.Dispose();
    }

    /// <summary>The example's start on the shipped data, with PlayerPrefs kept in this test's folder.</summary>
    GameObject StartGame()
    {
        // The first argument is the shipped data folder; the second puts persistent data under
        // this test's root.
        Program.Start(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(root, "Persistent"));
        return GameObject.Find("Loading(Clone)");
    }

    [Fact]
    public void FirstStartCopiesTheInlayBundlesThenTheGameStartsAndTheLoadingScreenCloses()
    {
        GameObject loading = StartGame();
        // SdkInterface logging the init answer marks that the whole start has run.
        Assert.True(Engine.RunUntil(() => logs.Contains("SdkInterface.OnInitSucceed {\"functionName\":\"OnInitSucceed\"}")));
        // A fresh root has no stored version, so the app counts as new. The inlay bundles are
        // copied locally and nothing needs updating.
        Assert.Contains("== code：1.0.0  isNew：True  oldUser：False ==", logs);
        Assert.Contains("---Over DownLoadBundles--- isLocal：True", logs);
        Assert.Contains("CheckUpdate  UpdateListMust:0 UpdateListBack:0", logs);
        Assert.Contains("Game.Main", logs);
        // The screen closes only after at least 2.5 s, the logo sequence the closing test also
        // checks.
        Assert.True(Engine.RunUntil(() => loading == null, 3f));
        Assert.True(Time.time >= 2.5f);

        // The start stores a JSON map from bundle name to hash, and sets LocalVersion and DownStep
        // 1.
        var versions = (Dictionary<string, object>)Json.Deserialize(PlayerPrefs.GetString("VersionCodeLocalKey"));
        Assert.Equal("5d41402abc4b2a76b9719d911017c592", versions["lua.unity3d"]);
        Assert.Equal("1.0.0", AutoUpdate.LocalVersion);
        Assert.Equal(1, AutoUpdate.DownStep);

        // The game's VM lives across the scenes loaded after it.
        var mgr = FindObject<LuaMgr>();
        // About 30 Update calls in 0.5 s matches a 1/60 s frame. Seeing them across the scene load
        // shows the same LuaMgr stays active.
        mgr.Lua.DoString("ticks = 0 function Update() ticks = ticks + 1 end");
        UnityEngine.SceneManagement.SceneManager.RegisterScene("Battle", () => { });
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Battle");
        Engine.RunUntil(() => false, 0.5f);
        Assert.Same(mgr, LuaMgr.Instance);
        Assert.InRange((double)mgr.Lua["ticks"], 29, 31);

        // A second start of the player is no longer a new app.
        lua = FindObject<LuaMgr>().Lua;
        Engine.Reset();
        logs.Clear();
        StartGame();
        Assert.True(Engine.RunUntil(() => logs.Contains("Game.Main")));
        // PlayerPrefs survived the reset, so the second start is an old user and skips the inlay
        // copy.
        Assert.Contains("== code：1.0.0  isNew：False  oldUser：True ==", logs);
        Assert.DoesNotContain("---Over DownLoadBundles--- isLocal：True", logs);
        FindObject<LuaMgr>().Lua.Dispose();
    }

    static T FindObject<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

    [Fact]
    public void ChangedBundleIsOfferedAndDownloadedAfterTheUserAgrees()
    {
        // Resources.Load reads from the test root, so the Loading prefab is copied there.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources/Loading.prefab"), Path.Combine(root, "Resources/Loading.prefab"));
        // The size list gives lua.unity3d 2097152 bytes, and 2097152 / 1048576 = 2.00, the MB
        // figure the dialog shows.
        WriteFile("StreamingAssets/Android/All_InlayInfo.bytes", "lua.unity3d,2097152\nprefabs,1048576\n");
        WriteFile("StreamingAssets/Android/prefabs/hp.txt", "100");
        // These match the values a finished first start leaves behind. The stored hash "old" makes
        // lua.unity3d a must-update bundle.
        AutoUpdate.LocalVersion = Application.version;
        AutoUpdate.DownStep = 1;
        PlayerPrefs.SetString("VersionCodeLocalKey", "{\"lua.unity3d\":\"old\",\"prefabs\":\"3c4d\"}");
        AutoUpdate.IsLocalPackage = true;
        UnityEngine.SceneManagement.SceneManager.RegisterScene("GameScene", () => { });
        new GameObject("AutoUpdate").AddComponent<AutoUpdate>();
        GameObject loading = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Loading"));
        Transform window = loading.transform.Find("LoadingUI/Loading/SureUpdateWin");
        Slider slider = loading.transform.Find("LoadingUI/Loading/Panel/Slider").GetComponent<Slider>();
        Text content = loading.transform.Find("LoadingUI/Loading/Panel/loadingContent").GetComponent<Text>();

        Assert.True(Engine.RunUntil(() => window.gameObject.activeSelf));
        Assert.Contains("UpdateList----Must： lua.unity3d", logs);
        Assert.Equal("2.00MB资源需要更新\n是否下载？", window.Find("bg/midText").GetComponent<Text>().text);
        // A second without input leaves SureUpdate false, so the download waits for the button.
        Engine.RunUntil(() => false, 1f);
        Assert.False(AutoUpdate.SureUpdate);

        // The click sets SureUpdate and hides the dialog. Progress then shows 0.00MB remaining,
        // while the slider starts below 0.5 and rises over the next second.
        ExecuteEvents.Execute(window.Find("bg/down/BtnPanel/Button1").gameObject, new PointerEventData(), ExecuteEvents.pointerClickHandler);
        Assert.True(AutoUpdate.SureUpdate);
        Assert.False(window.gameObject.activeSelf);
        Assert.True(Engine.RunUntil(() => content.text == "剩余 0.00MB"));
        Assert.True(slider.gameObject.activeSelf);
        float early = slider.value;
        Engine.RunUntil(() => false, 1f);
        Assert.InRange(early, 0f, 0.5f);
        Assert.True(slider.value > early);
        Assert.True(Engine.RunUntil(() => logs.Contains("---进入游戏---")));
        var versions = (Dictionary<string, object>)Json.Deserialize(PlayerPrefs.GetString("VersionCodeLocalKey"));
        // After entry the stored hash for lua.unity3d is replaced by 1a2b.
        Assert.Equal("1a2b", versions["lua.unity3d"]);
    }

    [Fact]
    public void UpdateGoesOnWithoutTheSizeFileAndRetriesAFailedDownload()
    {
        // With the packaged lua.unity3d folder deleted, the first download fails and is logged for
        // re-download. No size file is written in this test.
        Directory.Delete(Path.Combine(Package, "Android/lua.unity3d"), true);
        AutoUpdate.LocalVersion = Application.version;
        AutoUpdate.DownStep = 1;
        PlayerPrefs.SetString("VersionCodeLocalKey", "{\"lua.unity3d\":\"old\",\"prefabs\":\"3c4d\"}");
        AutoUpdate.IsLocalPackage = true;
        UnityEngine.SceneManagement.SceneManager.RegisterScene("GameScene", () => { });
        new GameObject("AutoUpdate").AddComponent<AutoUpdate>();

        // Nothing is downloaded until the user agrees.
        Assert.False(Engine.RunUntil(() => logs.Contains("---To DownLoadBundles---count:1"), 1f));
        AutoUpdate.SureUpdate = true;
        Assert.True(Engine.RunUntil(() => logs.Contains("###### Warning--ReDownload AB：lua.unity3d")));
        // Putting Game.lua in place lets the retried download succeed, after which the game is
        // entered.
        WriteFile("StreamingAssets/Android/lua.unity3d/Game.lua", GameLua);
        Assert.True(Engine.RunUntil(() => logs.Contains("---进入游戏---")));
        var versions = (Dictionary<string, object>)Json.Deserialize(PlayerPrefs.GetString("VersionCodeLocalKey"));
        Assert.Equal("1a2b", versions["lua.unity3d"]);
    }

    [Fact]
    public void LoadingClosesOnlyAfterBothItsLogoSequenceAndGameIntoLogin()
    {
        GameObject early = StartGame();
        // GameIntoLogin arrives at once, yet the screen still exists at 2.4 s and is gone by 2.6
        // s, so closing also waits for the logo sequence.
        EventDispatcher.Instance.Dispatch("GameIntoLogin", null);
        Engine.RunUntil(() => early == null, 2.4f);
        Assert.NotNull(early);
        Assert.True(Engine.RunUntil(() => early == null, 0.2f));

        Engine.Reset();
        // A Loading screen made without a start: after 3 s its logo is faded out and the company
        // image hidden. It still stays until GameIntoLogin, then closes within one frame.
        GameObject late = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Loading"));
        var logo = late.transform.Find("LoadingUI/Loading/ShowLogo").GetComponent<RawImage>();
        Engine.RunUntil(() => false, 3f);
        Assert.Equal(0f, logo.color.a);
        Assert.False(late.transform.Find("LoadingUI/Loading/ShowLogo/companyImg").gameObject.activeSelf);
        Assert.NotNull(late);
        EventDispatcher.Instance.Dispatch("GameIntoLogin", null);
        Engine.Frame();
        // == uses Unity's overloaded equality, true for a destroyed object, which Assert.Null
        // would not see.
        Assert.True(late == null);
    }

    [Fact]
    public void SequenceRunsItsIntervalsAndCallbacksUntilKilled()
    {
        var calls = new List<string>();
        // first's callbacks fall at 0.5 s and 1.0 s. killed would fire at 0.2 s, but it is killed
        // at 0.1 s with Kill(false), so its callback never runs. Once complete, first is no longer
        // active.
        Sequence first = DOTween.Sequence();
        first.AppendInterval(0.5f);
        first.AppendCallback(() => calls.Add("first " + Time.time.ToString("F1")));
        first.AppendInterval(0.5f);
        first.AppendCallback(() => calls.Add("end " + Time.time.ToString("F1")));
        first.Play();
        Sequence killed = DOTween.Sequence().AppendInterval(0.2f).AppendCallback(() => calls.Add("killed"));
        killed.Play();
        Engine.Frame(0.1f);
        killed.Kill(false);
        Engine.RunUntil(() => false, 2f, 0.1f);
        Assert.Equal(new[] { "first 0.5", "end 1.0" }, calls);
        Assert.False(first.IsActive());
    }
}
