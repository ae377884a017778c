/*
 * Asynchronous load operations that a coroutine can yield on and that AssetBundleManager ticks
 * each frame. MoveNext returns true until IsDone, so a yielded operation resumes the coroutine
 * only once it has finished. The asset operation waits until the manager lists its bundle as
 * loaded or failed. If loaded, it starts an asynchronous asset load and stays in the manager's
 * list until that request completes.
 */
using System;
using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// 异步加载操作：协程等待它直到 IsDone；AssetBundleManager 每帧调用 Update
    /// </summary>
    public abstract class AssetBundleLoadOperation : System.Collections.IEnumerator
    {
        /// <summary>
        /// Always null, so the coroutine just waits a frame between MoveNext calls.
        /// </summary>
        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return !IsDone();
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Returns true while the operation still needs ticking.
        /// </summary>
        public abstract bool Update();

        public abstract bool IsDone();
    }

    /// <summary>
    /// 资源加载类：等待AssetBundle加载完成后异步加载其中的资源
    /// </summary>
    public class AssetBundleLoadAssetOperation : AssetBundleLoadOperation
    {
        protected string m_AssetBundleName;
        protected string m_AssetName;
        protected string m_DownloadingError;
        protected Type m_Type;
        protected AssetBundleRequest m_Request = null;

        public AssetBundleLoadAssetOperation(string bundleName, string assetName, Type type)
        {
            m_AssetBundleName = bundleName;
            m_AssetName = assetName;
            m_Type = type;
        }

        public T GetAsset<T>() where T : UnityEngine.Object
        {
            // Null until the request has finished, and also when the asset is not a T.
            if (m_Request != null && m_Request.isDone)
                return m_Request.asset as T;
            return null;
        }

        /// <summary>
        /// Keeps ticking while the bundle is still pending or the asset request is running. Returns
        /// false once the bundle's download has recorded an error, which drops the operation from
        /// the manager's list.
        /// </summary>
        public override bool Update()
        {
            if (m_Request != null)
                return !m_Request.isDone;

            LoadedAssetBundle bundle = AssetBundleManager.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
            if (bundle != null)
            {
                m_Request = bundle.m_AssetBundle.LoadAssetAsync(m_AssetName, m_Type);
                return true;
            }
            return m_DownloadingError == null;
        }

        public override bool IsDone()
        {
            // A failed bundle load ends the operation with no asset.
            if (m_Request == null && m_DownloadingError != null)
            {
                Debug.LogError(m_DownloadingError);
                return true;
            }
            return m_Request != null && m_Request.isDone;
        }
    }
}
