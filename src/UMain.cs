/*
 * Drives game startup as a chain of coroutines and callbacks, where each step starts the next only
 * when it completes. Awake reads the developer config and sets log levels. Start begins
 * networking, prepares the version data, then loads the font and the first loading view. After
 * that it downloads update packages and loose files while showing weighted progress, and loads the
 * atlas, Lua files, preloads and object pools. It finishes with manager init, SDK login and a call
 * into Lua. Each frame it ticks the network launcher, timer and resource manager, and ticks the
 * Lua manager's update loops once _luaPrepare is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

using Zero.ZeroEngine.Game;
using Base.Public;
using Zero.ZeroEngine.Base;
using Core.Utils;
using Game.DataManager;
using Game.DeviceDep;
using Game.Manager;
using Game.UpdateSys;
using Plugins;
using Zero.Socket;
using Zero.ZeroEngine.Utils;
using Game.DeviceDep.Java;
using DG.Tweening;
using Base.Net;
using Zero.UI;
using MELRAVO.Game.Control;
using MELRAVO.Game.Map;
using MELRAVO.Game.Prop;
using MELRAVO.Game.Role.Player;
using Logger = Zero.ZeroEngine.Base.Logger;



public partial class UMain : MonoBehaviour
{

    //游戏主物体
    public static GameObject MainObject;

    /// <summary>
    /// 该对象的生命总开关.
    /// 该游戏物体会承载大量组件.
    /// 通过该物体,  可统一管理对于整个逻辑的 生命周期控制.
    /// </summary>
    GameObject scenePanel;
    #region 引擎相关
    /// <summary>
    /// Created once in HandleGameStart; Update ticks it only after that, while it is non-null.
    /// </summary>
    Launch _launch; // 网络模块 
    #endregion

    /// <summary>
    /// Looked up in Start; OnFirstLoadViewLoaded parents the first view under it, so Start must
    /// have run before that callback fires.
    /// </summary>
    private GameObject _uiViewLayerGO; // UI层游戏物体

    private Coroutine _changeTipsCor;

    /// <summary>
    /// Set to true in LoadCritReses right after LuaScriptMgr.Instance.Start, so Update, LateUpdate
    /// and FixedUpdate never tick Lua before it is started.
    /// </summary>
    private bool _luaPrepare = false;

    /// <summary>
    /// Count of pending startup tasks: InitGame adds one before calling initApp, and
    /// CheckAppIsInited takes one off and notifies Lua when it drops to zero or below.
    /// </summary>
    private short startTask = 0;


    /// <summary>
    /// OnOneCritResHandled compares the handled count against this; the second handled resource
    /// triggers InitGame.
    /// </summary>
    private int _critResCount = 2; // 关键资源个数
    private int _critResHandledNum = 0; // 已处理的关键资源个数

    #region 辅助逻辑
    private void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Clears any existing Lua state before startup begins.
        LuaScriptMgr.TotalDestroy();
        Caching.CleanCache();

        // The dev config must be read here first, because the log-level checks below and the FPS
        // and console components depend on its flags.
        HandleDevConfigs();
        if (!DevConfigMgr.instance.hasLogLevel)
        {
            // Default when no level is configured: only warnings and more severe messages are
            // logged.
            Logger.currentLogLevels = LogLevel.WARNING | LogLevel.ERROR | LogLevel.EXCEPT | LogLevel.CRITICAL;
        }
        else
        {
            // The configured number is cast straight to the LogLevel flag set.
            Logger.currentLogLevels = (LogLevel)(DevConfigMgr.instance.logLevel);
        }
    }

    private void HandleDevConfigs()
    {
        DevConfigMgr.instance.ReadDevConfigFile();
        if (DevConfigMgr.instance.isShowLogWin)
        {
            this.gameObject.AddComponent<TestConsole>();
        }
        if (DevConfigMgr.instance.isShowFPS)
        {
            this.gameObject.AddComponent<FPS>();
        }
    }

    void Start()
    {
        // Start reapplies the default log levels when none is configured.
        if (!DevConfigMgr.instance.hasLogLevel)
            Logger.currentLogLevels = LogLevel.WARNING | LogLevel.ERROR | LogLevel.EXCEPT | LogLevel.CRITICAL;
        MainObject = this.gameObject;
        // GameObject.Find returns null if this path is missing, which would break the later
        // parenting of the first view.
        _uiViewLayerGO = GameObject.Find("URoot/Canvas/LowLayer");
        StartCoroutine(HandleGameStart());
        Startlogger();
    }

    IEnumerator HandleGameStart()
    {
        //处理本地设备相关初始化
        DeviceDepConfigMgr.instance.ApplyAllConfigs();

        // Guards NetStart so it runs only once per instance.
        if ( _launch == null )
        {
            _launch = new Launch();
            _launch.NetStart();
        }

        // Version data must be ready before the first view starts loading, because UpdateGameReses
        // queries GameVersionMgr.
        yield return StartCoroutine(InitGameVersionMgr());
        
        yield return StartCoroutine(HandleFirstLoadViewShow());
    }

    IEnumerator HandleExtractGameVerFileFromApk()
    {
        // If a local copy already exists, extraction is skipped, so an existing local version file
        // is never overwritten.
        string localGameVerFilePath = string.Format("{0}/{1}", FileUtils.resRoot, DriverCommPaths.GameVersionFilePath_local);
        if (FileUtils.IsFileExists(localGameVerFilePath))
        {
            yield break;
        }

        string gameVerFilePath = DriverCommPaths.GameVersionFilePath;
        // On success, the packaged TextAsset's bytes are written to the local path; on failure,
        // only an error is logged and startup continues.
        SimpleLoader.OnLoaded onLoaded = delegate (Object obj, WWW www)
        {
            TextAsset ta = obj as TextAsset;
            FileUtils.CreateBinFile(localGameVerFilePath, ta.bytes);
        };

        SimpleLoader.OnLoadFailed onLoadFailed = delegate (string msg)
        {
            Logger.Error("游戏包中不存在GameVersion文件，url：{0}", gameVerFilePath);
        };

        yield return StartCoroutine(SimpleLoader.instance.Load(gameVerFilePath, onLoaded, onLoadFailed, null));
    }

    //版本控制
    IEnumerator InitGameVersionMgr()
    {
        // Extraction runs first so that GameVersionMgr.Init can find the local version file.
        yield return StartCoroutine(HandleExtractGameVerFileFromApk());
        GameVersionMgr.instance.isCheckVersion = Global.isCheckUpdate;
        yield return StartCoroutine(GameVersionMgr.instance.Init());
        yield return true;
    }

    #region 第一步：资源初始化
    IEnumerator InitResMgr()
    {
        yield return true;
    }
    IEnumerator HandleFirstLoadViewShow()
    {
        // Starts the callback chain font → OnFontLoaded → first view → UpdateGameReses; this
        // coroutine returns after one frame without waiting for that chain.
        ResManager.Instance.SimLoadAB(Game.GameCommPaths.FontFilePath, OnFontLoaded);
        yield return null;
    }

    private void OnFontLoaded(Object asset)
    {
        Logger.Assert(asset, "OnFontLoaded asset is null");
        AssetBundle assetBundle = asset as AssetBundle;
        Font font = assetBundle.GetMainAsset() as Font;
        // The font is stored before the first view bundle is requested, since the next load is
        // only issued from here.
        USpriteMgr.Instance.font = font;
        ResManager.Instance.SimLoadAB(Game.GameCommPaths.FirstLoadViewFilePath, OnFirstLoadViewLoaded);
    }

    //第一个界面加载完毕，表示所有关键资源已加载并更新
    private void OnFirstLoadViewLoaded(Object asset)
    {
        Logger.Assert(asset, "OnFirstLoadViewLoaded asset is null");
        AssetBundle assetBundle = asset as AssetBundle;
        GameObject uiPrefab = Instantiate(assetBundle.GetMainAsset() as GameObject) as GameObject;
        uiPrefab.transform.localScale = Vector3.one;
        uiPrefab.transform.localPosition = Vector3.zero;
        uiPrefab.transform.localRotation = Quaternion.Euler(Vector3.one);
        // Unload(false) frees the bundle but keeps objects already loaded from it, so the
        // instantiated view survives.
        assetBundle.Unload(false);

        // SetParent keeps the world position by default, so the local transform is reset again
        // after parenting.
        uiPrefab.transform.SetParent(_uiViewLayerGO.transform);
        uiPrefab.transform.localPosition = Vector3.zero;
        uiPrefab.transform.localEulerAngles = Vector3.zero;
        uiPrefab.transform.localScale = Vector3.one;
        FirstLoadView.instance.Init(uiPrefab);

        //更新游戏资源包
        StartCoroutine(UpdateGameReses());
    }
    #endregion //第一步：资源初始化

    #region 第二步：更新游戏资源
    IEnumerator UpdateGameReses()
    {
        // 更新资源包
        List<GameUpdatePkgVerEntry> pkgList = null;
        int pkgListSize = 0;
        int pkgTotalSize = 0;
        // Packages still to download are counted in pkgListSize and subtracted from the total;
        // e.g. total 5000 with 3000 remaining gives 2000 already done, so the bar starts at
        // 2000/5000 = 0.4.
        GameVersionMgr.instance.CollectUpdatePkgs(out pkgList, out pkgListSize, out pkgTotalSize);
        int pkgDownloadedSize = pkgTotalSize - pkgListSize;
        float pkgUpdateProgPercent = 0.0f;
        float singleFilesUpdateProgPercent = 0.0f;
        // When packages remain, they get 80% of the bar and loose files 20%; otherwise loose files
        // take the whole bar.
        if (pkgListSize > 0)
        {
            pkgUpdateProgPercent = 0.8f;
            singleFilesUpdateProgPercent = 0.2f;
        }
        else
        {
            pkgUpdateProgPercent = 0.0f;
            singleFilesUpdateProgPercent = 1.0f;
        }

        // A zero total would divide by zero, so package progress then starts at 0.
        float pkgUpdatedProg = pkgTotalSize > 0 ? (float)pkgDownloadedSize / (float)pkgTotalSize : 0.0f;
        float singleFilesUpdatedProg = 0.0f;
        System.Action onUpdateProgress = delegate ()
        {
            // Weighted sum; e.g. package progress 0.4 with weight 0.8 and no file progress shows
            // 0.32.
            float tempProg = pkgUpdatedProg * pkgUpdateProgPercent + singleFilesUpdatedProg * singleFilesUpdateProgPercent;
            FirstLoadView.instance.setProgress(tempProg);
        };
        for (int i = 0; i < pkgList.Count; i++)
        {
            GameUpdatePkgVerEntry pkgEntry = pkgList[i];
            // Captures the progress reached before this package, so each callback adds this
            // package's share to a fixed base instead of compounding.
            float curPkgProg = pkgUpdatedProg;
            yield return StartCoroutine(GameUpdater.instance.DownloadPkgAndUpdate(pkgEntry.filePath, delegate (string pkgFilePath)
            {
                pkgDownloadedSize += pkgEntry.byteSize;
                // The total is divided by 1024f so that Ceil rounds a partial kilobyte up.
                string tip = string.Format("正在更新，请稍候\n下载并处理更新包：{0}/{1}KB", Mathf.Floor(pkgDownloadedSize / 1024), Mathf.Ceil(pkgTotalSize / 1024f));
                FirstLoadView.instance.SetTip(tip);
                // E.g. base 0.4 plus a 1000-byte package of 5000 total gives 0.6.
                pkgUpdatedProg = curPkgProg + (float)pkgEntry.byteSize / pkgTotalSize;
                onUpdateProgress();
            }, null, delegate (float totalProg, float downloadProg)
            {
                // While downloading, the tip estimates done bytes by scaling this package's size
                // by the download fraction.
                string tip = string.Format("正在更新，请稍候\n下载并处理更新包：{0}/{1}KB", Mathf.Floor((pkgDownloadedSize + (pkgEntry.byteSize * downloadProg)) / 1024), Mathf.Ceil(pkgTotalSize / 1024f));
                FirstLoadView.instance.SetTip(tip);
                // The bar uses totalProg, the combined download-and-process fraction, not the raw
                // downloadProg.
                pkgUpdatedProg = curPkgProg + ((float)pkgEntry.byteSize / pkgTotalSize) * totalProg;
                onUpdateProgress();
            }));
        }

        //更新所有零散的文件
        int updateTotalByteSize = 0;
        List<GameResVerEntry> filePathList = null;
        GameVersionMgr.instance.CollectNeedToUpdateGameReses(out filePathList, out updateTotalByteSize);
        float updatedByteSize = 0.0f;
        for (int i = 0; i < filePathList.Count; i++)
        {
            GameResVerEntry resEntry = filePathList[i];
            int fileByteSize = resEntry.byteSize;
            System.Action<WWW> onFinished = delegate (WWW www)
            {
                // A size mismatch is only logged; progress still advances by the size from the
                // version entry.
                int byteSize = www.bytes.Length;
                if (fileByteSize != byteSize)
                {
                    Logger.Warning("下载的文件与版本信息中的文件大小不一致：filePath：{0}，下载大小：{1}，版本信息中的大小：{2}",
                        resEntry.filePath, byteSize, fileByteSize);
                }
                updatedByteSize += fileByteSize;
                singleFilesUpdatedProg = (float)updatedByteSize / updateTotalByteSize;
                onUpdateProgress();
                string tip = string.Format("正在更新，请稍候\n文件数：{0}/{1}，大小：{2}/{3}KB ({4:F2}%)", i + 1, filePathList.Count, Mathf.Floor(updatedByteSize / 1024), Mathf.Ceil(updateTotalByteSize / 1024f), updatedByteSize * 100 / updateTotalByteSize);
                FirstLoadView.instance.SetTip(tip);
            };

            System.Action<float> onProgress = delegate (float curFileProgress)
            {
                // Interpolates the bytes done within the current file; e.g. 300 done plus a
                // 200-byte file at 0.5 gives 400.
                float tempSize = updatedByteSize + fileByteSize * curFileProgress;
                singleFilesUpdatedProg = tempSize / updateTotalByteSize;
                onUpdateProgress();
                string tip = string.Format("正在更新，请稍候\n文件数：{0}/{1}，大小：{2}/{3}KB ({4:F2}%)", i, filePathList.Count, Mathf.Floor(tempSize / 1024), Mathf.Ceil(updateTotalByteSize / 1024f), tempSize * 100 / updateTotalByteSize);
                FirstLoadView.instance.SetTip(tip);
            };

            yield return StartCoroutine(GameUpdater.instance.UpdateFile(resEntry.filePath, onFinished, null, onProgress));
        }

        // Forces the file share to complete, so the bar ends at its full weight even when the file
        // list is empty.
        singleFilesUpdatedProg = 1.0f;
        onUpdateProgress();
        FirstLoadView.instance.SetTip("更新完毕");

        //更新本地游戏资源版本号
        GameVersionMgr.instance.UpdateMajorVersion();
        yield return StartCoroutine(OnGameResesUpdated());

        yield return true;
    }
    #endregion //第二步：资源更新


    /// <summary>
    /// Shows a random tip every 15 seconds while the loading notice is visible, and clears
    /// _changeTipsCor once the notice is hidden.
    /// </summary>
    private IEnumerator SwitchLoadingTips()
    {
        while (true)
        {
            if (!GameLoadingView.instance.isShowNotice())
            {
                break;
            }
            GameLoadingView.instance.SetNotice(LoadingTipsMgr.instance.GetRandomTips());
            yield return new WaitForSeconds(15);
        }
        _changeTipsCor = null;
        yield return true;
    }
    #region 第三步
    IEnumerator OnGameResesUpdated()
    {
        FirstLoadView.instance.SetTip(string.Empty);
        GameLoadingView.instance.Init();
        GameLoadingView.instance.SetViewGO(FirstLoadView.instance.View);
        DriverLoadingBG.instance.SetParent(GameLoadingView.instance.viewTransform);

        // Weights for the three loading tasks in the listed order, summing to 1.
        GameLoadingView.instance.SetTaskProgresses(
            new GameLoadingTaskType[] { GameLoadingTaskType.ShaderList, GameLoadingTaskType.GameCritRes, GameLoadingTaskType.GameInit },
            new float[] { 0.3f, 0.4f, 0.3f });
        // Called directly with a success result, which marks the shader task done and carries the
        // chain on synchronously.
        OnShaderLoaded(true, null);

        yield return true;
    }

    private void OnShaderLoaded(bool result, object param)
    {
        EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.ShaderList, 1.0f);
        Logger.Info("加载shader成功");

        // Crit-resource progress advances in fixed steps through the chain: 0.1 and 0.3 here, 0.5
        // after the atlas loads, and 0.7 in LoadCritReses.
        EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameCritRes, 0.1f);
        EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameCritRes, 0.3f);
        USpriteMgr.Instance.PreloadAtlas(OnAtlasLoaded);//加载公共图集
    }
    public void OnAtlasLoaded(bool result)
    {
        if (result)
        {
            Logger.Info("加载公共图集成功");
        }
        else
        {
            Logger.Error("加载公共图集失败");
        }
        // The chain continues whether or not the atlas loaded; failure is only logged.
        EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameCritRes, 0.5f);
        LuaFileManager.Instance.Init(OnLuaLoadHandler);//加载lua文件（由prefab生成的Assetbundle）
    }
    public void OnLuaLoadHandler(bool result, object param)
    {
        if (result)
        {
            Logger.Info("加载lua文件成功");
        }
        else
        {
            Logger.Error("加载lua文件失败（由prefab生成的Assetbundle）");
            // A Lua load failure ends the chain here: no preload, no Lua start and no InitGame
            // follow.
            return;
        }

        MELRAVO.Game.PreloadReses.Instance.Preload(OnResPreloaded);//lua文件加载成功后预加载
    }
    private void OnResPreloaded()
    {
        Logger.Info("预加载资源完毕");
        StartCoroutine(LoadCritReses());//加载公共预制件
    }

    IEnumerator LoadCritReses()
    {
        EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameCritRes, 0.7f);

        // Pools and the audio listener are set up before Lua is started.
        initMustScript();

        //初始化lua管理器
        LuaScriptMgr.Instance.Start();//初始化
        _luaPrepare = true;

        yield return StartCoroutine(InitGame());

        yield break;
    }

    private void OnOneCritResHandled(string filePath)
    {
        _critResHandledNum++;
        if (_critResHandledNum >= _critResCount)
        {
            // This path reports crit-resource progress as 0.5 before starting InitGame.
            EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameCritRes, 0.5f);
            StartCoroutine(InitGame());
        }
    }
    private void OnCritResLoadProgress(float progress, object param)
    {
    }

    #endregion //第三步

    #region 第四步初始化GameMgr
    IEnumerator InitGame()
    {
        Lang.Init("zh_cn");

        EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameInit, 0.0f);
        yield return StartCoroutine(initManager());//必备管理器初始化
        EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameInit, 0.2f);


        EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameInit, 0.5f);

        // Incremented before initApp so that the decrement in CheckAppIsInited reaches zero; with
        // only this task, 1 becomes 0 and Lua is notified.
        startTask++;

        SDKProxy.instance.login();
        initApp();

        // 客户端初始化
        MELRAVO.Game.Control.MainPlayerInput.Instance.Init();
        MELRAVO.Game.Control.MainPlayerInput.Instance.enabled = false;

        yield return true;

    }

    void initMustScript()
    {
        // Camera.main must exist here, or reading gameObject fails.
        GameObject camera = Camera.main.gameObject;
        GameObject obj = new GameObject("camFollowObj");
        GameObject hero_followObject = new GameObject("hero_followObject");
        GameObject preInitObjectRoot = new GameObject("preInitObjectRoot");
        SoundFxManager.instance.AudioListenerObj = camera;
        SoundFxManager.instance.AudioListenerObj.AddComponent<AudioListener>();
        //预初始化对象池
        FoodMgr.Instance.Init();
        GrassMgr.Instance.Init();

        BubbleObjectPool.Instance.Init();
        PlayerObjectPool.Instance.Init();

        FoodObjectPool.Instance.Init();
        GrassObjectPool.Instance.Init();


        // 对象池预初始化，一般初始化一个类型的对象池一次即可
        PlayerObjectPool.Instance.AddPreInitPlayer(16, 100);
        BubbleObjectPool.Instance.AddPreInitPlayer(100);
        GrassObjectPool.Instance.AddPreInitGrass(30);
        // Started as a coroutine, so initMustScript returns before the food pre-fill finishes.
        StartCoroutine(FoodObjectPool.Instance.AddPreInitRandomFood(2000));
    }

    //系统管理器初始化，后端配置，前端配置，表格，场景，模块，等
    public void initApp()
    {
        OnAppInited();
    }
    private void OnAppInited()
    {
        EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameInit, 1.0f);
        CheckAppIsInited();
    }
    /**检查APP是否初始化成功**/
    private void CheckAppIsInited()
    {
        // Pre-decrement: the Lua callback fires on the call that brings the count to zero.
        if (--startTask <= 0)
        {
            LuaScriptMgr.Instance.CallLuaFunction("GameCourse.OnAppInited");
        }
    }
    #endregion //第四步

    #region 测试相关
    /// <summary>
    /// Loads, instantiates and immediately destroys the asset, then releases its reference so
    /// ResManager can clear it up.
    /// </summary>
    private void TestOnLoaded(LoadResult res)
    {
        ResItem item = res.item;
        GameObject obj = null;
        if (item != null)
        {
            // 使用资源
            obj = Instantiate(item.res) as GameObject;
            DestroyImmediate(obj);
            obj = null;
            // 释放引用
            item.ReleaseRef();
            ResManager.Instance.Clearup();
        }
    }
    #endregion //测试相关

    // Update is called once per frame
    void Update()
    {
        // The launcher is ticked first each frame, then the timer, the resource manager and, once
        // ready, Lua.
        if (_launch != null)
        {
            _launch.Update();
        }
        TimeHelper.Update();

        ResManager.Instance.Update();

        if (_luaPrepare)
        {
            LuaScriptMgr.Instance.Update();
        }
        // 响应键盘输入
        MainPlayerInput.Instance.ListenKeyboard();
    }

    void LateUpdate()
    {
        if (_luaPrepare)
        {
            LuaScriptMgr.Instance.LateUpdate();
        }
    }
    void FixedUpdate()
    {
        if (_luaPrepare)
        {
            LuaScriptMgr.Instance.FixedUpdate();
        }
    }
    private void OnApplicationFocus(bool focus)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
        }
    }

    IEnumerator initManager()
    {
        // Initializes DOTween with recycling on and capacity for 100 tweeners and 30 sequences.
        DOTween.Init(true).SetCapacity(100, 30);
        JavaMrg.Init();
        DeviceDepConfigMgr.instance.ApplyScreenRotationSetting();

        #region  游戏编辑器的回调处理
        // Needs an object named "Main Camera"; an SDK login callback then leads to
        // RequestServerList.
        SDKCallbackManager sdkCallbackMgr = GameObject.Find("Main Camera").AddComponent<SDKCallbackManager>();
        sdkCallbackMgr.loginCallback = RequestServerList;

        SDKProxy.instance.setDefaultCallbackGameObj("Main Camera");
        #endregion // 游戏编辑器的回调处理

        yield return true;
    }

    void RequestServerList()
    {
        // Lua supplies the login URL as its first return value; on success the request continues
        // to RequestUserInfo.
        object[] result = LuaScriptMgr.Instance.CallLuaFunction("LoginModel.GetFNLoginUrl");
        string urlStr = result[0] as string;
        HttpRequest.Instance.RequestByUrl(urlStr, RequestUserInfo, GetServerListFailed);
    }

    void RequestUserInfo( WWW www )
    {
        object[] result = LuaScriptMgr.Instance.CallLuaFunction("UserCenterModel.GetUserInfo");
        // Stops on a null or empty Lua result, before indexing element 0.
        if ( result == null || result.Length <= 0 )
        {
            Logger.Error("通过lua获取玩家信息失败");
            return;
        }
        string urlStr = result[0] as string;
        HttpRequest.Instance.RequestByUrl(urlStr, SetPicurl, GetUserInfoFailed);
    }

    void OnApplicationPause(bool paused)
    {
        Logger.Warning("########## Main.OnApplicationPause() paused: {0}", paused);
        // The rotation setting is reapplied on resume only, not on pause.
        if ( !paused )
        {
            DeviceDepConfigMgr.instance.ApplyScreenRotationSetting();
        }
    }

    /// <summary>
    /// 客户端日志处理
    /// </summary>
    void Startlogger()
    {
        GameObject loggerObj = GameObject.Find("URoot/Canvas/logger");
        if (DevConfigMgr.instance.isShowLogWin)
        {
            loggerObj.SetActive(true);
            // The first child of the logger object is taken as the toggle button.
            GameObject switchBtnObj = loggerObj.transform.GetChild(0).gameObject;
            switchBtnObj.SetActive(true);
            //点击按钮，切换日志界面的显示/隐藏
            switchBtnObj.GetComponent<Button>().onClick.AddListener(() =>
            {
                TestConsole.SetVisible();
            });
        }
        else
        {
            loggerObj.SetActive(false);
        }

    }
    void OnDestroy()
    {
        _changeTipsCor = null;
        // Lua state is destroyed before the network connection is closed and the logger is
        // released last.
        LuaScriptMgr.TotalDestroy();

        AppNet.close();

        Logger.Release();
    }

    #endregion // 辅助逻辑
}
