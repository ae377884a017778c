/*
 * Maps the running platform to the folder and manifest bundle name that AssetBundleManager uses.
 */
using UnityEngine;

namespace AssetBundles
{
    public class Utility
    {
        /// <summary>
        /// 平台资源目录名
        /// </summary>
        public static string GetPlatformName()
        {
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    return "Android";
                case RuntimePlatform.IPhonePlayer:
                    return "iOS";
                case RuntimePlatform.WindowsPlayer:
                // The Windows editor and player share one folder.
                case RuntimePlatform.WindowsEditor:
                    return "Windows";
                case RuntimePlatform.OSXEditor:
                    return "OSX";
                // Every other platform, including OSX players, falls back to "Linux".
                default:
                    return "Linux";
            }
        }
    }
}
