// Stand-in for the Unity engine (UnityEngine): Application and PlayerPrefs. The paths, platform,
// version and the PlayerPrefs file are settings the host (the example or a test) gives.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, OSXEditor, LinuxEditor, WindowsPlayer, LinuxPlayer, Android, IPhonePlayer }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string dataPath { get; set; } = ".";
        public static string persistentDataPath { get; set; } = ".";
        public static string streamingAssetsPath { get; set; } = ".";
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxEditor;
        public static string version { get; set; } = "1.0";
        public static bool isEditor { get { return platform.ToString().EndsWith("Editor"); } }
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        internal static void RaiseLog(string text, LogType type)
        {
            if (logMessageReceived != null) logMessageReceived(text, "", type);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.QuitRequested = true;
        }
    }

    /// <summary>Kept in one file (FilePath), written on each change, so a second start sees the first one's values.</summary>
    public static class PlayerPrefs
    {
        static string filePath;
        static Dictionary<string, string> values;

        public static string FilePath
        {
            get { return filePath; }
            set { filePath = value; values = null; }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (filePath != null && File.Exists(filePath))
                    foreach (var line in File.ReadAllLines(filePath))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
                    }
                return values;
            }
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static void Save()
        {
            if (filePath == null) return;
            var lines = new List<string>();
            foreach (var kv in Values) lines.Add(Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value));
            File.WriteAllLines(filePath, lines);
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static void SetString(string key, string value) { Set(key, value); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int v;
            return Values.ContainsKey(key) && int.TryParse(Values[key], out v) ? v : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.ContainsKey(key) ? Values[key] : defaultValue;
        }
    }
}
