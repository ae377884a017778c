/*
 * Holds the image asset paths and turns an image path into a bundle name.
 */
using UnityEngine;

public class ConstConfig
{
    //unity 中的image路径
    public const string ImagePath = "Assets/Art/Image/";
    public const string ImageABHead = "img_";
    public const string ImageConfigPath = "/LuaFramework/Lua/Sprite/SpriteConfig.lua";

    //获取图片名
    public static string GetABNameByPath(string dirpath,string headName)
    {
        //先删除头
        dirpath = dirpath.Replace(ImagePath, headName);
        // Example: "Assets/Art/Image/ui/icon" with "img_" gives "img_ui_icon".
        dirpath = dirpath.Replace('/', '_');
        return dirpath.ToLower();
    }
}
