// Replacement for tolua's LuaInterface: LuaFileUtils finds a script ("Game",
// "Login.SdkInterface") in the search paths (directories) for require and DoFile.
using System.Collections.Generic;
using System.IO;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        public static LuaFileUtils Instance { get; } = new LuaFileUtils();

        /// <summary>Scripts come from the search bundles (the resource package) rather than loose files.</summary>
        public bool beZip = false;
        readonly List<string> searchPaths = new List<string>();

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
            foreach (string dir in searchPaths)
            {
                string full = Path.Combine(dir, path);
                if (File.Exists(full)) return File.ReadAllBytes(full);
            }
            return null;
        }
    }
}
