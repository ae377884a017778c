/*
 * Polls AssetBundleManager for a loaded bundle by name; Update keeps returning true until the
 * bundle is found, then stores it and latches done. IsDone reports that latch and, while no bundle
 * is stored, logs any error from the manager and calls errorCallBack with the bundle name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace AssetBundles
{
    /// <summary>
    /// AssetBundle加载类
    /// </summary>
    public class AssetBundleLoadedOperation : AssetBundleLoadOperation
    {
        private bool done = false; //完成
        public System.Action<string> errorCallBack = null;//异常回调
        public string m_DownloadingError;

        public string assetBundleName { get; private set; }
        public LoadedAssetBundle assetBundle { get; protected set; }
        public AssetBundleLoadedOperation(string assetBundleName)
        {
            this.assetBundleName = assetBundleName;
        }


        public override bool Update()
        {
            // Once done is set, the && short-circuits, so the manager is no longer queried from
            // Update.
            if (!done && downloadIsDone)
            {
                done = true;
            }
            return !done;
        }

        public override bool IsDone()
        {
            if (assetBundle == null)
            {
                // This runs on every IsDone call while the error stays set, so the log and
                // callback can repeat.
                if (m_DownloadingError != null)
                {
                    Debug.Log(m_DownloadingError);
                    if (errorCallBack != null)
                        errorCallBack(assetBundleName);
                }
            }
            return done;
        }

        protected bool downloadIsDone
        {
            get
            {
                // The out argument overwrites m_DownloadingError on each poll, so it holds only
                // the latest query's error.
                var bundle = AssetBundleManager.GetLoadedAssetBundle(assetBundleName, out m_DownloadingError);
                if (bundle != null)
                {
                    assetBundle = bundle;
                    return true;
                }
                return false;
            }
        }

        public string GetSourceURL()
        {
            return "res://" + assetBundleName;
        }

    }
}
