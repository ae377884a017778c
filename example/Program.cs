using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part of Unity: the engine's settings, the start scene (AutoUpdate and the loading
/// screen), the GameScene (LuaMgr), and the frame loop until Application.Quit() or the seconds
/// given on the command line (10 by default) run out.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 10f;
        const float step = 1f / 30;
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        Start(dir, Path.Combine(dir, "Persistent"));
        for (float t = 0; t < seconds && !Engine.QuitRequested; t += step)
        {
            Engine.Frame(step);
        }
        Engine.SendToAll("OnApplicationQuit");
        return 0;
    }

    /// <summary>Sets the engine up on the data in dir (Resources, StreamingAssets), with PlayerPrefs
    /// kept in persistentDir, and builds the start scene.</summary>
    public static void Start(string dir, string persistentDir)
    {
        Application.platform = RuntimePlatform.Android;
        Application.version = "1.0.0";
        Application.dataPath = Path.Combine(dir, "Data");
        Application.streamingAssetsPath = Path.Combine(dir, "StreamingAssets");
        Application.persistentDataPath = persistentDir;
        Directory.CreateDirectory(persistentDir);
        Resources.Folder = Path.Combine(dir, "Resources");
        PlayerPrefs.FilePath = Path.Combine(persistentDir, "PlayerPrefs.txt");
        // The resource server's address is hidden in the code; the local package stands in for it.
        AutoUpdate.IsLocalPackage = true;

        new GameObject("AutoUpdate").AddComponent<AutoUpdate>();
        UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Loading"));
        // LuaMgr listens for the scenes loaded after it, so it is kept across them.
        SceneManager.RegisterScene("GameScene", () =>
        {
            var luaMgr = new GameObject("LuaMgr");
            UnityEngine.Object.DontDestroyOnLoad(luaMgr);
            luaMgr.AddComponent<LuaMgr>();
        });
    }
}
