// Stand-in for the Unity engine (UnityEngine): WWW reads local files. file:// paths, and
// Android's package path jar:file://<dataPath>!/assets/..., which maps to the streaming-assets
// folder. A request is done on the frame after it was made; a folder is an asset bundle.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly string path;
        readonly string failure;
        readonly int readyFrame = Time.frameCount + 1;
        AssetBundle bundle;

        public WWW(string url)
        {
            this.url = url;
            path = LocalPath(url);
            if (path == null) failure = "Unsupported URL";
            else if (!File.Exists(path) && !Directory.Exists(path)) failure = "Couldn't open file " + path;
        }

        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url); }

        static string LocalPath(string url)
        {
            string jar = "jar:file://" + Application.dataPath + "!/assets/";
            if (url.StartsWith(jar)) return Path.Combine(Application.streamingAssetsPath, url.Substring(jar.Length));
            return url.StartsWith("file://") ? url.Substring("file://".Length) : null;
        }

        public string url { get; private set; }
        public bool isDone { get { return Time.frameCount >= readyFrame; } }
        public override bool keepWaiting { get { return !isDone; } }
        public string error { get { return isDone ? failure : null; } }
        public byte[] bytes { get { return isDone && failure == null && File.Exists(path) ? File.ReadAllBytes(path) : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && isDone && Directory.Exists(path)) bundle = new AssetBundle(path);
                return bundle;
            }
        }

        public void Dispose() { }
    }
}
