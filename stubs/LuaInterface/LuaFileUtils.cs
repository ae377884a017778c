// Replacement for tolua's LuaInterface: LuaFileUtils finds a script ("Game",
// "Login.SdkInterface") for require and DoFile: in the search bundles (the resource package's
// script bundles, when beZip is set), then in the search paths (directories).
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        public static LuaFileUtils Instance { get; } = new LuaFileUtils();

        /// <summary>Scripts are looked for in the search bundles (the resource package) first.</summary>
        public bool beZip = false;
        readonly List<string> searchPaths = new List<string>();
        readonly List<KeyValuePair<string, AssetBundle>> searchBundles = new List<KeyValuePair<string, AssetBundle>>();

        public void AddSearchBundle(string name, AssetBundle bundle)
        {
            searchBundles.RemoveAll(b => b.Key == name);
            searchBundles.Add(new KeyValuePair<string, AssetBundle>(name, bundle));
        }

        public void AddSearchPath(string path)
        {
            if (!searchPaths.Contains(path)) searchPaths.Add(path);
        }

        /// <summary>"Login.SdkInterface" is the file Login/SdkInterface.lua.</summary>
        public static string ModulePath(string name)
        {
            return name.EndsWith(".lua") ? name : name.Replace('.', '/') + ".lua";
        }

        public byte[] ReadFile(string fileName)
        {
            string path = ModulePath(fileName);
            if (beZip)
                foreach (var b in searchBundles)
                {
                    TextAsset text = b.Value ? b.Value.LoadAsset<TextAsset>(path) : null;
                    if (text != null) return text.bytes;
                }
            foreach (string dir in searchPaths)
            {
                string full = Path.Combine(dir, path);
                if (File.Exists(full)) return File.ReadAllBytes(full);
            }
            return null;
        }
    }
}
