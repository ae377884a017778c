/*
 * Tracks asset bundles as they are downloaded, loaded or failed, in static tables shared by every
 * caller, and ticks pending load operations from one persistent component. Initialize must run
 * first: it starts the platform manifest download. Only when that operation finishes does Update
 * store the manifest; after that, LoadAssetBundle accepts the names listed in it. Each frame,
 * Update first moves finished downloads into the loaded or error table and then ticks operations,
 * so an operation sees its bundle in the same frame the download completes. The synchronous
 * getters work only on bundles already loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// 已加载的AssetBundle
    /// </summary>
    public class LoadedAssetBundle
    {
        public AssetBundle m_AssetBundle;

        public LoadedAssetBundle(AssetBundle assetBundle)
        {
            m_AssetBundle = assetBundle;
        }
    }

    /// <summary>
    /// AssetBundle管理：从资源地址下载平台的清单和资源包，记录已加载的包和下载错误，并驱动加载操作
    /// </summary>
    public class AssetBundleManager : MonoBehaviour
    {
        /// <summary>
        /// Prefix joined directly with a bundle name to form its download address.
        /// </summary>
        static string m_BaseDownloadingURL = "";
        /// <summary>
        /// Set by Update when the manifest operation ends; stays null if that load failed, which
        /// keeps IsInit false.
        /// </summary>
        static AssetBundleManifest m_AssetBundleManifest = null;
        static AssetBundleLoadAssetOperation m_ManifestOperation = null;
        static Dictionary<string, LoadedAssetBundle> m_LoadedAssetBundles = new Dictionary<string, LoadedAssetBundle>();
        /// <summary>
        /// A name is never in both this table and the loaded table, because LoadAssetBundleInternal
        /// skips names found in either.
        /// </summary>
        static Dictionary<string, WWW> m_DownloadingWWWs = new Dictionary<string, WWW>();
        /// <summary>
        /// Error text per bundle name; GetLoadedAssetBundle consults it before the loaded table,
        /// and a new load or an unload clears the entry.
        /// </summary>
        static Dictionary<string, string> m_DownloadingErrors = new Dictionary<string, string>();
        static List<AssetBundleLoadOperation> m_InProgressOperations = new List<AssetBundleLoadOperation>();

        /// <summary>
        /// 资源下载地址（资源地址加平台目录）
        /// </summary>
        public static string BaseDownloadingURL
        {
            get { return m_BaseDownloadingURL; }
            set { m_BaseDownloadingURL = value; }
        }

        public static AssetBundleManifest AssetBundleManifestObject
        {
            get { return m_AssetBundleManifest; }
        }

        public static bool IsInit
        {
            get { return m_AssetBundleManifest != null; }
        }

        public static void SetSourceAssetBundleURL(string absolutePath)
        {
            // Example: absolutePath "res/" on Android gives "res/Android/", so bundle "ui" is
            // fetched from "res/Android/ui"; absolutePath needs its own trailing separator.
            BaseDownloadingURL = absolutePath + Utility.GetPlatformName() + "/";
        }

        /// <summary>
        /// 加载平台的清单包，完成后 AssetBundleManifestObject 可用
        /// </summary>
        public static AssetBundleLoadAssetOperation Initialize()
        {
            // The component is created once and kept across scene loads, since its Update drives
            // every download and operation.
            if (FindObjectOfType<AssetBundleManager>() == null)
            {
                GameObject go = new GameObject("AssetBundleManager", typeof(AssetBundleManager));
                DontDestroyOnLoad(go);
            }

            string manifestAssetBundleName = Utility.GetPlatformName();
            // The manifest bundle is named after the platform and is requested before any manifest
            // exists, hence the flag that skips the hash lookup.
            LoadAssetBundleInternal(manifestAssetBundleName, true);
            m_ManifestOperation = new AssetBundleLoadAssetOperation(manifestAssetBundleName, "AssetBundleManifest", typeof(AssetBundleManifest));
            m_InProgressOperations.Add(m_ManifestOperation);
            return m_ManifestOperation;
        }

        /// <summary>
        /// 已加载的包；下载失败时给出错误
        /// </summary>
        public static LoadedAssetBundle GetLoadedAssetBundle(string assetBundleName, out string error)
        {
            // A null result with a null error means the bundle is still downloading or was never
            // requested.
            if (m_DownloadingErrors.TryGetValue(assetBundleName, out error))
                return null;

            LoadedAssetBundle bundle = null;
            m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle);
            return bundle;
        }

        /// <summary>
        /// 清单中的包才能加载；清单未初始化或没有该包时给出 null
        /// </summary>
        static bool LoadAssetBundle(string assetBundleName)
        {
            // Returns false instead of starting a download when the manifest is missing or does
            // not list the name, which makes both async loaders return null.
            if (m_AssetBundleManifest == null)
            {
                Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
                return false;
            }
            // Linear search over every bundle name in the manifest.
            if (Array.IndexOf(m_AssetBundleManifest.GetAllAssetBundles(), assetBundleName) < 0)
            {
                Debug.LogError("AssetBundle not in the manifest: " + assetBundleName);
                return false;
            }
            LoadAssetBundleInternal(assetBundleName, false);
            return true;
        }

        static void LoadAssetBundleInternal(string assetBundleName, bool isLoadingAssetBundleManifest)
        {
            if (m_LoadedAssetBundles.ContainsKey(assetBundleName) || m_DownloadingWWWs.ContainsKey(assetBundleName))
                return;

            // Dropping an earlier error lets a failed bundle be requested again.
            m_DownloadingErrors.Remove(assetBundleName);
            string url = m_BaseDownloadingURL + assetBundleName;
            // No hash is known before the manifest arrives, so the manifest bundle is fetched
            // directly. Other bundles go through Unity's cache, keyed by their manifest hash, with
            // a CRC of 0, which skips the CRC check.
            WWW download = isLoadingAssetBundleManifest
                ? new WWW(url)
                : WWW.LoadFromCacheOrDownload(url, m_AssetBundleManifest.GetAssetBundleHash(assetBundleName), 0);
            m_DownloadingWWWs.Add(assetBundleName, download);
        }

        public static void UnloadAssetBundle(string assetBundleName)
        {
            LoadedAssetBundle bundle;
            if (m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle))
            {
                // Unload(false) releases the bundle but leaves assets already loaded from it in
                // memory.
                bundle.m_AssetBundle.Unload(false);
                m_LoadedAssetBundles.Remove(assetBundleName);
            }
            // Clearing the error lets a later load retry the same name.
            m_DownloadingErrors.Remove(assetBundleName);
        }

        public static AssetBundleLoadedOperation LoadAssetBundleAsync(string assetBundleName)
        {
            if (!LoadAssetBundle(assetBundleName))
                return null;
            // Queued so that Update ticks it until it reports finished.
            AssetBundleLoadedOperation operation = new AssetBundleLoadedOperation(assetBundleName);
            m_InProgressOperations.Add(operation);
            return operation;
        }

        public static AssetBundleLoadAssetOperation LoadAssetAsync(string assetBundleName, string assetName, Type type)
        {
            if (!LoadAssetBundle(assetBundleName))
                return null;
            AssetBundleLoadAssetOperation operation = new AssetBundleLoadAssetOperation(assetBundleName, assetName, type);
            m_InProgressOperations.Add(operation);
            return operation;
        }

        /// <summary>
        /// 包已加载时同步取资源，否则为 null
        /// </summary>
        public static UnityEngine.Object LoadAssetByAssetBundleAndAssetName(string assetBundleName, string assetName, Type type)
        {
            LoadedAssetBundle bundle;
            if (m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle))
                return bundle.m_AssetBundle.LoadAsset(assetName, type);
            return null;
        }

        /// <summary>
        /// 包已加载时同步取资源和它的子资源，否则为 null
        /// </summary>
        public static UnityEngine.Object[] LoadAllAssetsByAssetBundleAndAssetName(string assetBundleName, string assetName)
        {
            LoadedAssetBundle bundle;
            if (m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle))
                return bundle.m_AssetBundle.LoadAssetWithSubAssets(assetName);
            return null;
        }

        void Update()
        {
            // Finished names are collected first and removed after the loop, because removing from
            // a Dictionary while enumerating it throws.
            List<string> finished = new List<string>();
            foreach (var keyValue in m_DownloadingWWWs)
            {
                WWW download = keyValue.Value;
                if (!download.isDone)
                    continue;
                finished.Add(keyValue.Key);
                // Each finished download ends in exactly one state: a download error, a
                // not-a-bundle error, or a loaded bundle.
                if (download.error != null)
                {
                    m_DownloadingErrors[keyValue.Key] = string.Format("Failed downloading bundle {0} from {1}: {2}", keyValue.Key, download.url, download.error);
                }
                else if (download.assetBundle == null)
                {
                    m_DownloadingErrors[keyValue.Key] = string.Format("{0} is not a valid asset bundle.", keyValue.Key);
                }
                else
                {
                    m_LoadedAssetBundles[keyValue.Key] = new LoadedAssetBundle(download.assetBundle);
                }
            }
            foreach (string key in finished)
            {
                // Disposing frees the WWW; the bundle itself lives on in the loaded table.
                m_DownloadingWWWs[key].Dispose();
                m_DownloadingWWWs.Remove(key);
            }

            // The index advances only for operations that stay, since RemoveAt shifts the next one
            // into slot i. Example: with [A, B] and A finished, A is removed and B is ticked at
            // index 0 in the same pass.
            for (int i = 0; i < m_InProgressOperations.Count;)
            {
                AssetBundleLoadOperation operation = m_InProgressOperations[i];
                if (operation.Update())
                {
                    i++;
                    continue;
                }
                m_InProgressOperations.RemoveAt(i);
                if (operation == m_ManifestOperation)
                {
                    // A failed manifest load yields a null asset here, so the manifest stays unset
                    // and later LoadAssetBundle calls keep failing.
                    m_AssetBundleManifest = m_ManifestOperation.GetAsset<AssetBundleManifest>();
                    m_ManifestOperation = null;
                }
            }
        }
    }
}
