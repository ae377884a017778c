/*
 * Brings the device's asset bundles up to date before GameScene opens, using one Start coroutine
 * that runs the other methods in order. On the first launch of a new app version it loads the
 * local manifest and copies the built-in bundle list. It then resolves the server folder, loads
 * the server manifest and collects each bundle whose hash differs from the stored one. Outside
 * iPhone it fetches bundle sizes and waits for the player to confirm before downloading.
 * Downloaded hashes go into VersionDic, which is kept as JSON in PlayerPrefs, and the static flags
 * and DownStep let other code see which stage was reached.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using MiniJSON;
using UnityEngine.SceneManagement;

public class AutoUpdate : MonoBehaviour
{
    /// <summary>
    /// Set by InitPathAndManifest: first from the local source, then from the server, and read for
    /// bundle names and hashes.
    /// </summary>
    private AssetBundleManifest Manifest = null;

    //真正需要下载当前版本APP的包资源列表
    private List<string> InlayListAll;
    //原本需要下载当前版本的包资源列表
    private List<string> InlayList;

    //必须要等待下载完成资源
    private List<string> UpdateListMust;
    //后台下载资源
    private List<string> UpdateListBack;

    //获取需要更新的AB资源大小
    private Dictionary<string, int> ABSizeDic = new Dictionary<string, int>();

    //包体资源包
    public static bool IsPackageAll = true;
    //玩家已确认下载更新
    public static bool SureUpdate = false;
    //是否指定为本地资源 true为本地； false为网络
    public static bool IsLocalPackage = false;

    /// <summary>
    /// Maps a bundle name to the hash string last downloaded for it; a bundle counts as current
    /// when its entry equals the manifest hash.
    /// </summary>
    private Dictionary<string, object> VersionDic;
    /// <summary>
    /// Remaining size in megabytes. SelectToDownLoad sets it, and it drops as each bundle with a
    /// known size finishes.
    /// </summary>
    private float ABUpdateSizeMB = 0;

    /// <summary>
    /// App version that last finished the built-in copy; Start compares it with Application.version
    /// to set IsNewApp.
    /// </summary>
    public static string LocalVersion
    {
        get
        {
            return PlayerPrefs.GetString("LocalVersion", "");
        }
        set
        {
            PlayerPrefs.SetString("LocalVersion", value);
        }
    }

    //记录玩家下载到哪个步骤阶段
    public static int DownStep
    {
        get
        {
            // Stays 0 until a run finishes all its downloads; Start writes 1 and treats any value
            // above zero as an old user.
            return PlayerPrefs.GetInt("DownStep", 0);
        }
        set
        {
            PlayerPrefs.SetInt("DownStep", value);
        }
    }

    /// <summary>
    /// Set once at startup; SelectToDownLoad reads it together with IsPackageAll to choose the
    /// prompt wording.
    /// </summary>
    public static bool IsNewApp;    //是否是新的包体（是否是更新的第一次）
    public static bool IsOldUser;   //是否是老用户

    /// <summary>
    /// wifi
    /// </summary>
    public static bool IsWiFi
    {
        get
        {
            return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
        }
    }

    IEnumerator Start()
    {
        ForWhat();
        InitLocalVersionInfo();
        //网络判断 加载文字提示
        print("Application.internetReachability = " + Application.internetReachability);
        // Polls once a second until some network is reachable; nothing below runs while offline.
        while (Application.internetReachability == NetworkReachability.NotReachable)
        {
            EventDispatcher.Instance.Dispatch("DownLoadText", "无法连接网络");
            yield return new WaitForSeconds(1);
        }

        // An empty stored version, as on a fresh install, also counts as new.
        IsNewApp = LocalVersion != Application.version;     //是新包体
        IsOldUser = DownStep > 0;   //老用户

        print(string.Format("== code：{0}  isNew：{1}  oldUser：{2} ==", Application.version, IsNewApp, IsOldUser));

        //初始化本地资源清单的列表
        InitInlayList();
        // The copy is taken first because DownLoadBundles removes each finished name from the list
        // it is given, which leaves InlayList empty.
        InlayListAll = new List<string>(InlayList);

        if(IsNewApp)
        {
            // The built-in bundles come from the local source, so this copy uses no mobile data.
            yield return StartCoroutine(InitPathAndManifest(true));
            //下载本地资源
            EventDispatcher.Instance.Dispatch("DownLoadText", "第一次初始化,不消耗流量");

            yield return StartCoroutine(DownLoadBundles(InlayList, true));

            LocalVersion = Application.version;
            // Releases the platform-named bundle loaded with the local manifest before the server
            // source is initialized below.
            AssetBundleManager.UnloadAssetBundle(Utility.GetPlatformName());
        }

        //加载从服务器拿到的资源路径
        yield return StartCoroutine(DownLoadResPath());
        //从网上下载资源
        yield return StartCoroutine(InitPathAndManifest(false));
        // A null manifest means the server source could not be loaded; the coroutine stops here
        // and the game scene is never entered.
        if(Manifest == null)
        {
            EventDispatcher.Instance.Dispatch("DownLoadText", "无法连接服务器，请检查网络连接");
            yield break;
        }

        InitUpdateList();   //初始化各个平台的资源包
        if (UpdateListMust.Count > 0)
        {
            // On iPhone the size check and the confirmation prompt are skipped, and downloading
            // starts at once.
            if (Application.platform != RuntimePlatform.IPhonePlayer)
            {
                //获取资源大小并询问是否下载
                yield return StartCoroutine(DownLoadAllInfoFile());
                yield return StartCoroutine(SelectToDownLoad());
            }
            //下载资源
            EventDispatcher.Instance.Dispatch("DownLoadText", "正在下载");
            yield return StartCoroutine(DownLoadBundles(UpdateListMust));
            yield return new WaitForSeconds(0.2f);
        }

        if (UpdateListBack.Count > 0)
        {
            // Keeps this object alive through the GameScene load, so the background downloads
            // after the wait below can still run.
            DontDestroyOnLoad(this);
        }

        // A new user with nothing left for the background is marked done now; otherwise DownStep
        // is set after the background pass.
        if (UpdateListBack.Count == 0 && !IsOldUser)
        {
            DownStep = 1;
        }
        IntoGameScene();

        //等待5秒再更新资源
        yield return new WaitForSeconds(5);

        if (UpdateListBack.Count > 0)
        {
            print("---start back---");
            yield return StartCoroutine(DownLoadBundles(UpdateListBack));
            DownStep = 1;
            print("---over back---");
        }
    }

    /// <summary>
    /// 加载包体内置的资源清单
    /// </summary>
    private void InitInlayList()
    {
        InlayList = new List<string>();
        TextAsset listAsset = Resources.Load("DownResourceList") as TextAsset;
        string listText = listAsset != null ? listAsset.text.Trim() : null;
        // A missing or empty list asset leaves InlayList empty.
        if(listText == null || listText.Length == 0)
        {
            Debug.Log("InlayList is null");
            return;
        }

        foreach (var item in listText.Split('\n'))
        {
            // Only the first comma field is kept, so a line such as "ui_main,2048" adds "ui_main".
            var abName = item.Trim().Split(',')[0];
            InlayList.Add(abName);
        }
        print("InlayRes-Count：" + InlayList.Count);
    }

    /// <summary>
    /// 初始化更新包列表
    /// </summary>
    private void InitUpdateList()
    {
        string[] abNames = Manifest.GetAllAssetBundles();

        UpdateListMust = new List<string>();
        UpdateListBack = new List<string>();

        for (int i = 0; i < abNames.Length; i++)
        {
            string curabName = abNames[i].Trim();
            string downLoadVersion = Manifest.GetAssetBundleHash(curabName).ToString().Trim();

            // A bundle with no stored hash is compared against an empty string, so bundles never
            // downloaded on this device are listed too.
            string localVersion = VersionDic.ContainsKey(curabName) ? VersionDic[curabName].ToString() : "";

            if (!string.Equals(downLoadVersion, localVersion))
            {
                UpdateListMust.Add(curabName);
                print("UpdateList----Must： " + curabName);
            }
        }
        print(string.Format("CheckUpdate  UpdateListMust:{0} UpdateListBack:{1}", UpdateListMust.Count, UpdateListBack.Count));
    }

    /// <summary>
    /// 进入游戏场景
    /// </summary>
    void IntoGameScene()
    {
        print("---进入游戏---");
        EventDispatcher.Instance.Dispatch("DownLoadText", "---进入游戏---");
        SceneManager.LoadSceneAsync("GameScene");
    }

    /// <summary>
    /// 设置资源服务器url
    /// </summary>
    void SetResUrl(bool isLocal = false)
    {
        // The local URL points into the app package; otherwise the server folder chosen by
        // DownLoadResPath is used.
        if (isLocal)
        {
            AssetBundleManager.SetSourceAssetBundleURL(UrlConfig.LocalResURL);
        }
        else
        {
            AssetBundleManager.SetSourceAssetBundleURL(UrlConfig.GetRealHome());
        }
    }

    /// <summary>
    /// 初始化资源路径和资源清单
    /// </summary>
    /// <param name="isLocal"></param>
    /// <returns></returns>
    IEnumerator InitPathAndManifest(bool isLocal = false)
    {
        // IsLocalPackage overrides the argument, so when it is set both calls in Start read the
        // local source.
        if (IsLocalPackage)
        {
            isLocal = true;
        }

        EventDispatcher.Instance.Dispatch("DownLoadText", string.Format("检查{0}资源", isLocal ? "本地" : "服务器"));
        SetResUrl(isLocal);
        var request = AssetBundleManager.Initialize();
        // Initialize may return no request to wait on; the manifest is then read directly and can
        // be null.
        if (request != null)
            yield return StartCoroutine(request);
        Manifest = AssetBundleManager.AssetBundleManifestObject;
        print("Get Manifest isLocal：" + isLocal);
    }

    /// <summary>
    /// 根据AB包列表下载资源
    /// </summary>
    /// <param name="abNameList"></param>
    /// <param name="isInlay"></param>
    /// <returns></returns>
    IEnumerator DownLoadBundles(List<string> abNameList, bool isInlay = false)
    {
        print("---To DownLoadBundles---count:" + abNameList.Count);
        EventDispatcher.Instance.Dispatch("DownLoadSlider", 0);
        int listCount = abNameList.Count;
        int downCount = 0;
        int curDownCount = 0;
        // The queue holds names not yet started, and abNameList holds names not yet finished. The
        // loop runs until the success callback has removed every name, so an empty list returns at
        // once.
        Queue<string> downListQue = new Queue<string>(abNameList);
        while (abNameList.Count > 0)
        {
            if (downListQue.Count > 0)
            {
                var curabName = downListQue.Dequeue();
                ResMgr.Instance.DownloadAndCacheAssetBundleAsync(curabName, delegate (AssetBundle ab)
                {
                    // A falsy bundle goes to the retry branch; success updates the counters, the
                    // progress display and the stored hash.
                    if (ab)
                    {
                        curDownCount--;
                        downCount++;
                        abNameList.Remove(curabName);

                        //添加版本号
                        var savename = curabName.Trim();
                        // Recording the hash here makes InitUpdateList treat the bundle as current
                        // next time, once SaveLocalVersionInfo has stored VersionDic.
                        var downLoadVersion = Manifest.GetAssetBundleHash(savename).ToString();
                        if (!VersionDic.ContainsKey(savename))
                        {
                            VersionDic.Add(savename, "");
                        }
                        VersionDic[savename] = downLoadVersion;

                        // Example: 3 of 12 done gives 0.25, shown as 25% during a built-in copy.
                        float percent = downCount / (float)listCount;

                        if (isInlay)
                        {
                            EventDispatcher.Instance.Dispatch("DownLoadContent", string.Format("当前进度 {0}%", (percent * 100f).ToString("F0")));
                        }
                        else
                        {
                            if(ABUpdateSizeMB > 0 && ABSizeDic.ContainsKey(savename))
                            {
                                // Sizes are in bytes, so a 2097152-byte bundle lowers the
                                // remaining figure by 2 MB.
                                ABUpdateSizeMB -= ABSizeDic[savename] / 1048576.0f;
                                EventDispatcher.Instance.Dispatch("DownLoadContent", string.Format("剩余 {0}MB", ABUpdateSizeMB.ToString("F2")));
                            }
                        }
                        EventDispatcher.Instance.Dispatch("DownLoadSlider", percent);
                    }
                    else
                    {
                        //如果没有重复获取 (完成或者掉线都可能重新加载)
                        if (!downListQue.Contains(curabName))
                        {
                            print("###### Warning--ReDownload AB：" + curabName);
                            curDownCount--;
                            // It stays on abNameList, so the loop waits for the retry.
                            downListQue.Enqueue(curabName);
                        }
                    }
                }, isUnload:true);
                curDownCount++;
                // Caps started but unfinished downloads at 9; the next one starts only after a
                // callback lowers the count.
                while (curDownCount >= 9)
                {
                    yield return null;
                }
            }
            else
            {
                yield return null;
            }
        }
        yield return new WaitForSeconds(0.1f);
        EventDispatcher.Instance.Dispatch("DownLoadContent", "");        
        print("---Over DownLoadBundles--- isLocal：" + isInlay);
        // Stores the hashes after every batch, not only when the app quits.
        SaveLocalVersionInfo();
    }

    /// <summary>
    /// 下载资源大小信息文件
    /// </summary>
    /// <returns></returns>
    IEnumerator DownLoadAllInfoFile()
    {
        // Built from the same AssetBundleManager base URL that is used for the bundles.
        string downPath = AssetBundleManager.BaseDownloadingURL + "All_InlayInfo.bytes";
        print("DownLoadAllInfoFile---path:" + downPath);
        WWW www = new WWW(downPath);
        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError(www.error);
            // On error ABSizeDic keeps its earlier contents, which start out empty, so
            // SelectToDownLoad then reports 0 MB.
            yield break;
        }

        string[] datas = www.text.Trim().Split('\n');
        ABSizeDic = new Dictionary<string, int>();
        for (int i = 0; i < datas.Length; i++)
        {
            // Lines without a comma are skipped. Every other line is "name,size in bytes", and
            // when a name repeats, its last size wins.
            if (datas[i].Contains(","))
            {
                string[] tempStr = datas[i].Trim().Split(',');
                int abSize = int.Parse(tempStr[1]);
                string abName = tempStr[0].Trim();

                if (ABSizeDic.ContainsKey(abName))
                {
                    ABSizeDic[abName] = abSize;
                }
                else
                {
                    ABSizeDic.Add(abName, abSize);
                }
            }
        }
    }

    /// <summary>
    /// 筛选选择要下载的资源
    /// </summary>
    /// <returns></returns>
    IEnumerator SelectToDownLoad()
    {
        int totalValue = 0;

        for (int i = 0; i < UpdateListMust.Count; i++)
        {
            string curAB = UpdateListMust[i];
            // Bundles missing from the size file add nothing, so the total can be lower than the
            // real download.
            if (!ABSizeDic.ContainsKey(curAB))
            {
                Debug.Log("ABSizeDic no :" + curAB);
                continue;
            }
            totalValue += ABSizeDic[curAB];
        }
        // Example: 1572864 + 524288 bytes gives 2097152, shown as 2.00 MB.
        ABUpdateSizeMB = totalValue / 1048576.0f;

        // The first wording is used on the first launch of a new version when the package does not
        // hold all resources.
        string hintStr = (IsNewApp && !IsPackageAll) ? "需要下载{0}MB剩余资源\n是否继续？" : "{0}MB资源需要更新\n是否下载？";
        EventDispatcher.Instance.Dispatch("DownLoadText", "");
        EventDispatcher.Instance.Dispatch("ShowSureUpdateWin", string.Format(hintStr, ABUpdateSizeMB.ToString("F2")));

        // Loading sets SureUpdate from its confirm button and its other button quits the app, so
        // this wait has no timeout.
        while (!SureUpdate)
        {
            yield return null;
        }
    }

    IEnumerator DownLoadResPath()
    {
        // With local resources, or in the editor, the default server folder is kept.
        if (IsLocalPackage)
        {
            yield break;
        }
        if (Application.isEditor)
        {
            yield break;
        }
        TextAsset tempTxt = Resources.Load<TextAsset>("SDK/sdkConfig");
        if (tempTxt == null || tempTxt.text == null)
        {
            print("no find sdkConfig !!!");
            yield break;
        }
        // sdkConfig holds space-separated tokens: a bool read into IsPackageAll, then the id
        // matched against the first field of each server line.
        string[] temp = tempTxt.text.Trim().Split(' ');
        IsPackageAll = bool.Parse(temp[0]);
        string sdkId = temp[1];

        //路径文件的地址
        string downPath = UrlConfig.GetResHomePath();
        print("sdkId:" + sdkId + " DownLoadResPath--path:" + downPath);
        WWW www = new WWW(downPath);
        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError(www.error);
            yield break;
        }

        // Each line is "id,folder" or "id,folder,appVersion".
        string[] datas = www.text.Trim().Split('\n');
        for (int i = 0; i < datas.Length; i++)
        {
            if (!string.IsNullOrEmpty(datas[i]))
            {
                string[] str = datas[i].Split(',');
                if (sdkId == str[0]) 
                {
                    // A two-field line only fills an empty folder, while a three-field line
                    // applies when its version equals the app's and can replace an earlier choice.
                    // Example: with "7,a" then "7,b,1.2" on version 1.2, the folder ends as "b".
                    if (str.Length == 2 ? string.IsNullOrEmpty(UrlConfig.NetResFolder) : str[2] == Application.version)
                    {
                        UrlConfig.NetResFolder = str[1];                        
                    }
                }
            }
        }
        print("UrlConfig.GetRealHome:" + UrlConfig.GetRealHome());
    }

    /// <summary>
    /// 加载资源版本信息列表到本地
    /// </summary>
    private void InitLocalVersionInfo()
    {
        // The default is an empty JSON object, so a first run starts with no stored hashes.
        string defStr = PlayerPrefs.GetString("VersionCodeLocalKey", "{}");
        VersionDic = (Json.Deserialize(defStr) as Dictionary<string, object>);
    }
    /// <summary>
    /// 保存资源版本信息
    /// </summary>
    private void SaveLocalVersionInfo()
    {
        // An empty dictionary is not written, which leaves any earlier stored value in place.
        if (VersionDic == null || VersionDic.Count == 0)
        {
            return;
        }
        string defStr = Json.Serialize(VersionDic);
        PlayerPrefs.SetString("VersionCodeLocalKey", defStr);
    }

    void OnApplicationQuit()
    {
        // Keeps the hashes recorded by callbacks that finished before the app closed.
        SaveLocalVersionInfo();
    }

    private void ForWhat()
    {

    }
}
