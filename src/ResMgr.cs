/*
 * Loads assets out of asset bundles for Lua and C# callers through AssetBundleManager. CacheLoad
 * takes an asset that is already available, else reads from a bundle it holds, else starts one
 * bundle load per name, queues every request made meanwhile and serves them when the bundle
 * arrives; UnLoadCacheAB drops the held bundle. The Load overloads run a manager load in a
 * coroutine and call back only on success. A separate downloader runs at most ten
 * cache-or-download fetches at once and queues the rest.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using LuaInterface;
using Object = UnityEngine.Object;

public class ResMgr : Singleton<ResMgr>
{
	/// <summary>
	/// A null value marks a bundle still loading, so a present key means loaded or in flight.
	/// </summary>
	private Dictionary<string, AssetBundle> LoadedABDic = new Dictionary<string, AssetBundle>();
	/// <summary>
	/// Requests waiting on each bundle; an entry lives only while that bundle's load runs.
	/// </summary>
	private Dictionary<string, List<LoadingInfo>> LoadingListDic = new Dictionary<string, List<LoadingInfo>>();
	public void CacheLoad(string abName, string resName, System.Type type,LuaFunction func)
	{
		abName = abName.ToLower();
		Object obj = AssetBundles.AssetBundleManager.LoadAssetByAssetBundleAndAssetName(abName, resName, type);
		if (obj != null)
		{
			func.Call(obj);
		}
		else
		{
			if (LoadedABDic.ContainsKey(abName) && LoadedABDic[abName] != null)
			{
				StartCoroutine(GetResAsync(LoadedABDic[abName], resName, type, func));
			}
			else
			{
				// Only the first request for a name starts the load; later ones join its list, so
				// three calls for one bundle before it arrives give one load and three GetResAsync
				// coroutines.
				bool first = false;
				if (!LoadingListDic.ContainsKey(abName))
				{
					LoadingListDic.Add(abName, new List<LoadingInfo>());
					first = true;
				}
				LoadingListDic[abName].Add(new LoadingInfo() { resName = resName, type = type, func = func });
				
				if (first)
				{
					// The null placeholder makes later calls queue rather than load again, and
					// lets UnLoadCacheAB cancel delivery by removing it.
					LoadedABDic.Add(abName, null);
					LoadAssetBundleAsync(abName, delegate (AssetBundle ab)
					{
						// If UnLoadCacheAB removed the entry while the load was running, the
						// queued callbacks are dropped and never called. A bundle that did not load
						// leaves no entry, so a later CacheLoad tries it again, and its waiting
						// callbacks are released uncalled, as for a missing asset.
						if (ab == null)
						{
							LoadedABDic.Remove(abName);
							foreach (var item in LoadingListDic[abName])
							{
								item.func.Dispose();
							}
						}
						else if (LoadedABDic.ContainsKey(abName))
						{
							LoadedABDic[abName] = ab;
							foreach (var item in LoadingListDic[abName])
							{
								StartCoroutine(GetResAsync(ab, item.resName, item.type, item.func));
							}
						}
						else
						{
							print("加载AB完成前，存在AB释放");
						}
						// Removing the list in every branch lets the next CacheLoad for this name
						// start anew.
						LoadingListDic[abName].Clear();
						LoadingListDic.Remove(abName);
					});
				}
				
				
			}


		}
	}

	public void UnLoadCacheAB(string abName)
	{
		abName = abName.ToLower();
		if (LoadedABDic.ContainsKey(abName))
		{
			// Removing the entry makes an in-flight CacheLoad drop its queued callbacks; the
			// manager unload runs either way.
			LoadedABDic.Remove(abName);
		}
		else
		{
			print("避免重复卸载");
		}
		AssetBundles.AssetBundleManager.UnloadAssetBundle(abName);

		print("LoadingListDic count:" + LoadingListDic.Count);
	}

	private IEnumerator GetResAsync(AssetBundle ab, string resName, Type type, LuaFunction func)
	{
		AssetBundleRequest request = ab.LoadAssetAsync(resName, type);
		yield return request;
		var res = request.asset;
		// res is a UnityEngine.Object, so this uses Unity's null test; a missing asset disposes
		// the Lua function uncalled.
		if (res)
		{
			func.Call(res);
		}
		else
		{
			print("asset is null :" + resName);
			func.Dispose();
		}
	}

	public void Load(string abName, string resName, LuaFunction func)
	{
		LoadObj(abName, resName, typeof(GameObject), func);
	}

	public void LoadObj(string abName, string resName, Type type, LuaFunction func)
	{
		StartCoroutine(GetRes(abName.ToLower(), resName, type, func));
	}

	public void LoadSubs(string abName, string resName, Type type, LuaFunction func)
	{
		Object[] objs = AssetBundles.AssetBundleManager.LoadAllAssetsByAssetBundleAndAssetName(abName, resName);
		if (objs != null)
		{
			// The first element is skipped, so four objects yield the last three.
			Object[] newobjs = new Object[objs.Length - 1];
			for (int i = 0; i < newobjs.Length; i++)
			{
				newobjs[i] = objs[i + 1];
			}
			func.Call(newobjs);
		}
		else
		{
			LoadAssetBundleAsync(abName, (ab) =>
			{
				// A bundle that did not load releases the callback uncalled, as CacheLoad does.
				if (ab == null)
				{
					func.Dispose();
					return;
				}
				print(ab.name);
				// This path returns every object, without skipping the first as the other path
				// does.
				Object[] newobjs = ab.LoadAssetWithSubAssets(resName, type);
				func.Call(newobjs);
			});
		}
	}

	private IEnumerator GetRes(string abName, string resName, Type type, LuaFunction func)
	{
		AssetBundles.AssetBundleLoadAssetOperation request = AssetBundles.AssetBundleManager.LoadAssetAsync(abName, resName, type);
		// A null request means the manager gave no operation; func is then never called.
		if (request == null)
		{
			Debug.LogError("资源错误1：" + resName + " ab:" + abName);
			yield break;
		}
		yield return StartCoroutine(request);
		Object obj = request.GetAsset<Object>();

		if (obj == null)
		{
			Debug.LogError("资源错误2：" + resName + " ab:" + abName);
			yield break;
		}
		if (func != null)
		{
			func.Call(obj);
		}
	}

	/// <summary>
	/// NoToLua keeps this overload out of the Lua binding, where the LuaFunction overload serves
	/// instead.
	/// </summary>
	[NoToLua]
	public void Load(string abName, string resName, System.Action<GameObject> act)
	{
		Load<GameObject>(abName, resName, act);
	}

	public void Load<T>(string abName, string resName, System.Action<T> act) where T : Object
	{
		StartCoroutine(GetResource<T>(abName.ToLower(), resName, act));
	}

	private IEnumerator GetResource<T>(string abName, string resName, System.Action<T> act) where T : UnityEngine.Object
	{
		AssetBundles.AssetBundleLoadAssetOperation request = AssetBundles.AssetBundleManager.LoadAssetAsync(abName, resName, typeof(T));
		if (request == null)
		{
			Debug.LogError("资源错误1：" + resName + " ab:" + abName);
			yield break;
		}
		yield return StartCoroutine(request);
		T obj = request.GetAsset<T>();
		if (obj == null)
		{
			Debug.LogError("资源错误2：" + resName + " ab:" + abName);
			yield break;
		}
		if (act != null)
		{
			act(obj);
		}
	}

	public void LoadAssetBundleAsync(string assetBundleName, System.Action<AssetBundle> func, System.Action<string> errorCallBack = null)
	{
		StartCoroutine(GetAssetBundle(assetBundleName, func, errorCallBack));
	}

	private IEnumerator GetAssetBundle(string assetBundleName, System.Action<AssetBundle> func, System.Action<string> errorCallBack)
	{
		AssetBundles.AssetBundleLoadedOperation request = AssetBundles.AssetBundleManager.LoadAssetBundleAsync(assetBundleName);
		if (request == null)
		{
			// A null request gives the callback null at once, which CacheLoad and LoadSubs treat
			// as a failed load.
			func(null);
			print("请核查资源列表是否正确 request is null：" + assetBundleName);
			yield break;
		}
		request.errorCallBack = errorCallBack;
		yield return StartCoroutine(request);

		AssetBundle ab = request.assetBundle.m_AssetBundle;
		func(ab);
	}

	public void UnLoadAssetBundle(string abName)
	{
		AssetBundles.AssetBundleManager.UnloadAssetBundle(abName.ToLower());
	}


	//最大同时下载数量
	private readonly int maxTaskCount = 10;
	//当前同时下载数量
	private int currTaskCount = 0;
	private Queue<Task> taskQueue = new Queue<Task>();
	//当前任务
	struct Task
	{
		public string assetBundleName;
		public Action<AssetBundle> callBack;
		public bool isUnload;
	}
	/// <summary>
	/// 下载指定名称的资源
	/// </summary>
	/// <param name="assetBundleName">资源名称</param>
	/// <param name="callBack">资源回调</param>
	/// <param name="isUnload">下载完成是否释放</param>
	public void DownloadAndCacheAssetBundleAsync(string assetBundleName, Action<AssetBundle> callBack, bool isUnload = true)
	{
		// At most maxTaskCount downloads run at once; each finished one, successful or not, starts
		// the next queued task, so an eleventh request waits until one of the ten ends.
		if (currTaskCount < maxTaskCount)
		{
			currTaskCount++;
			this.StartCoroutine(DownloadAndCacheAssetBundleCoroutine(assetBundleName, callBack, isUnload));
		}
		else
		{
			taskQueue.Enqueue(new Task() { assetBundleName = assetBundleName, callBack = callBack, isUnload = isUnload });
		}
	}
	//下载协同程序
	private IEnumerator DownloadAndCacheAssetBundleCoroutine(string assetBundleName, Action<AssetBundle> callBack, bool isUnload)
	{
		string url = AssetBundles.AssetBundleManager.BaseDownloadingURL + assetBundleName;
		// The manifest hash versions the cached copy, so a changed bundle is downloaded again
		// instead of read from cache.
		WWW www = WWW.LoadFromCacheOrDownload(url, AssetBundles.AssetBundleManager.AssetBundleManifestObject.GetAssetBundleHash(assetBundleName), 0u);
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			Debug.LogError(string.Format("[AssetBundleLoader] single AssetBundle {0}, error {1}", url, www.error));
			callBack(null);
			www.Dispose();
			currTaskCount--;
			if (taskQueue.Count > 0)
			{
				var next = taskQueue.Dequeue();
				DownloadAndCacheAssetBundleAsync(next.assetBundleName, next.callBack, next.isUnload);
			}
			yield break;
		}
		AssetBundle ab = www.assetBundle;
		callBack(ab);
		// With isUnload, the bundle and every object loaded from it are unloaded right after the
		// callback, so the caller must use them inside it.
		if (ab && isUnload)
		{
			ab.Unload(true);
		}
		www.Dispose();
		currTaskCount--;
		if (taskQueue.Count > 0)
		{
			var task = taskQueue.Dequeue();
			DownloadAndCacheAssetBundleAsync(task.assetBundleName, task.callBack, task.isUnload);
		}
	}
}
