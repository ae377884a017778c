/*
 * Builds the resource server URLs from a host string that NetMgr makes from a byte table, plus the
 * folder chosen at startup.
 */
using UnityEngine;

public class UrlConfig
{
    public static string NetResFolder = string.Empty;//网络资源文件夹
    public static string ABPath = "AssetBundles/";
    public static string ABOthersPath = "ABOthers/";
    /// <summary>
    /// A jar URL into the assets folder of the app package.
    /// </summary>
    public static string LocalResURL = "jar:file://" + Application.dataPath + "!/assets/";

    public static string GetRealHome()
    {
        // An empty NetResFolder gives AssetBundles/; otherwise the folder goes under ABOthers/, so
        // folder "b" gives ABOthers/b/.
        var netPath = string.IsNullOrEmpty(NetResFolder) ? ABPath : ABOthersPath + NetResFolder + "/";
        var homeRoot = "http://" + TheResHome();
        var url = string.Format("{0}{1}", homeRoot, netPath);
        return url;
    }

    public static string GetResHomePath()
    {
        var homeRoot = "http://" + TheResHome();
        var url = string.Format("{0}{1}", homeRoot, "res_path.txt");
        return url;
    }

    public static string TheResHome()
    {
        byte[] bytes = new byte[] { 175, 217, 74, 38, 251, 127, 10, 62, 135, 44, 224, 188, 155, 1, 218, 217, 184, 9, 95, 202, 126, 95, 98, 123, 27, 186, 162, 128, 74, 22, 109, 36 };
        return NetMgr.MixBytes2String(bytes);
    }
}
