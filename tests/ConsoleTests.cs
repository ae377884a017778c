/*
 * Tests LogMgr's hidden debug console, opened by dragging on its object, and the ImageLoad sprite
 * list. They write files into the test root and check logs, PlayerPrefs and the scene. The
 * constructor copies the console prefab from the test binary folder into the root's Resources, and
 * the tests find the opened console by the name IngameDebugConsole(Clone).
 */
using System;
using System.Collections.Generic;
using System.IO;
using UIUtil;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ConsoleTests : GameTest
{
    public ConsoleTests()
    {
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources/IngameDebugConsole.prefab"), Path.Combine(root, "Resources/IngameDebugConsole.prefab"));
    }

    static void Drag(GameObject go, float x, float y)
    {
        ExecuteEvents.Execute(go, new PointerEventData { delta = new Vector2(x, y) }, ExecuteEvents.dragHandler);
    }

    [Fact]
    public void LongDownwardDragOpensTheConsoleAndTheNetCommandReachesLua()
    {
        StartLua();
        lua.DoString("Net = { SwitchLog = function() log('SwitchLog') end }");
        var mgr = new GameObject("UIRoot").AddComponent<LogMgr>();
        // Creating LogMgr turns logging off until the console opens.
        Assert.False(Debug.unityLogger.logEnabled);
        Engine.Frame();
        Drag(mgr.gameObject, 0, -200);
        Drag(mgr.gameObject, 40, -400);
        // Two drags, the second with sideways movement, must not yet open the console; the third
        // must.
        Assert.Null(GameObject.Find("IngameDebugConsole(Clone)"));

        Drag(mgr.gameObject, 10, -400);
        Assert.True(Debug.unityLogger.logEnabled);
        Assert.Contains("log is opening", logs);
        Assert.Equal(1, PlayerPrefs.GetInt("IsOpenLogUI"));
        GameObject console = GameObject.Find("IngameDebugConsole(Clone)");
        Assert.NotNull(console.GetComponent<ShowFPS>());
        Engine.RunUntil(() => false, 0.6f);
        Assert.Equal("FPS: 60.0", console.transform.Find("FPS").GetComponent<Text>().text);

        var input = console.GetComponentInChildren<InputField>();
        input.text = "net";
        // Entering "net" runs the Lua Net.SwitchLog and clears the field.
        input.onEndEdit.Invoke(input.text);
        Assert.EndsWith("SwitchLog", Events());
        Assert.Equal("", input.text);
        Drag(mgr.gameObject, 0, -400);
        // A further drag while the console is open must not log the opening again.
        Assert.Single(logs.FindAll(l => l == "log is opening"));
    }

    [Fact]
    public void ConsoleRememberedOpenComesBackAtTheNextStart()
    {
        PlayerPrefs.SetInt("IsOpenLogUI", 1);
        // A stored IsOpenLogUI of 1 opens the console as soon as LogMgr is added, before any frame
        // runs.
        new GameObject("UIRoot").AddComponent<LogMgr>();
        Assert.True(Debug.unityLogger.logEnabled);
        Assert.NotNull(GameObject.Find("IngameDebugConsole(Clone)"));
    }

    [Fact]
    public void ImageLoadFindsSpritesByNameSkippingEmptyAndDuplicateEntries()
    {
        WriteFile("StreamingAssets/Android/Android/AssetBundleManifest", "lua.unity3d 1a2b\nloadimages 5e6f\n");
        // The SpriteList has an empty entry and gold twice. The empty entry is skipped, the
        // duplicate is logged, and lookups of gold return the first one.
        WriteFile("StreamingAssets/Android/loadimages/ImageLoad.prefab", "ImageLoad: UIUtil.ImageLoad\nImageLoad#SpriteList = icons/gold, , icons/gem, icons/gold\n");
        WriteFile("StreamingAssets/Android/loadimages/icons/gold.png", "");
        WriteFile("StreamingAssets/Android/loadimages/icons/gem.png", "");
        StartLua();
        ImageLoad.InitImageLoad();
        Assert.True(Engine.RunUntil(() => logs.Contains("there are muti sprite named \"gold\".")));
        Assert.Contains("###Last spriteName is : gold", logs);

        ImageLoad images = ImageLoad.Instance;
        Assert.Equal("ImageLoad", images.name);
        Assert.Equal("gem", images.NewSprite("gem").name);
        Assert.Same(images.SpriteList[0], images.NewSprite("gold"));
        Assert.Null(images.NewSprite("silver"));
    }
}
