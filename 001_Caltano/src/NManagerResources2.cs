/*
 * Loads Unity assets by name from Resources, from asset bundles in the persistent data path, or
 * from bundle bytes supplied by the platform for StreamingAssets. Each name is resolved once into
 * an SPathData kept in m_pathMap, so later loads reuse the same location until the path cache is
 * cleared. The static entry points all work on the instance that Awake registers in
 * NGlobal.MResources2, so Initialize must run before any of them. Synchronous loads go through
 * LoadImpl, while async loads take a pooled SLoadData, are pushed into an NHandleQueue whose
 * handler starts a coroutine, and are recycled once their callback has run. The cached variants
 * keep loaded objects in m_cacheMap until one of the clear methods removes them.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class NManagerResources2 : MonoBehaviour
{

    #region enum define
    /// <summary>
    /// Selects the branch in LoadImpl and _LoadAsyncImpl; LoadImpl has no case for CustomResources
    /// and returns null for it.
    /// </summary>
    public enum EPathType
    {
        Resources = 0,
        CustomResources = 1,
        StreamingAssets = 2,
        PersistentPath = 3,
        PersistentPathEx = 4,
    }

    /// <summary>
    /// 资源路径
    /// </summary>
    private class SPathData
    {
        /// <summary>
        /// Gets or sets the name of the res.
        /// </summary>
        /// <value>The name of the res.</value>
        public string ResName { get; set; }
        /// <summary>
        /// Gets or sets the res path.
        /// </summary>
        /// <value>The res path.</value>
        public string ResPath { get; set; }
        /// <summary>
        /// Gets or sets the extension.
        /// </summary>
        /// <value>The extension.</value>
        public string Extension { get; set; }
        /// <summary>
        /// Gets or sets the type of the path.
        /// </summary>
        /// <value>The type of the path.</value>
        public EPathType PathType { get; set; }
    }

    /// <summary>
    /// 异步加载数据
    /// </summary>
    private class SLoadData : NObject
    {
        /// <summary>
        /// Both fields are filled by InitData, and LoadCallback is set back to null after it runs
        /// so a recycled object holds no caller reference.
        /// </summary>
        public SPathData PathData;
        public Callback<UnityEngine.Object> LoadCallback;

        public SLoadData()
        {
            PathData = null;
            LoadCallback = null;
        }

        /// <summary>
        /// Must overwrite both fields because instances come back from m_cacheQueue still holding
        /// their previous PathData.
        /// </summary>
        public void InitData(SPathData pathData, Callback<UnityEngine.Object> callback)
        {
            PathData = pathData;
            LoadCallback = callback;
        }
    }
    #endregion

    public NManagerResources2()
    {

    }

    #region Variant
    /// <summary>
    /// Keyed by the name exactly as the caller passed it, including any extension; entries are
    /// added once and reused until ClearPathCached or ReInitLoad.
    /// </summary>
    private Dictionary<string, SPathData> m_pathMap; //资源路径
    /// <summary>
    /// Filled only by Load, LoadStreaingAssets and LoadAsync; null results are never stored.
    /// </summary>
    private Dictionary<string, UnityEngine.Object> m_cacheMap; //缓存数据
    private NHandleQueue m_handleQueue;

    /// <summary>
    /// Created with 20 at field initialisation and, unlike the maps and the handle queue, not
    /// replaced by InitLoad.
    /// </summary>
    private NCacheQueue<SLoadData> m_cacheQueue = NCacheQueue<SLoadData>.CreateInstance(20);

    #endregion

    #region Static Var

    /// <summary>
    /// Appended to ResPath when a bundle file is read, and stripped from incoming paths in
    /// PushPathData.
    /// </summary>
    private static string m_fileExtension = ".assetbundle";
    private static int m_handingSize = 3;

    #endregion

    #region Singleton

    /// <summary>
    /// AddComponent runs Awake at once, so the static methods can be used as soon as this returns.
    /// </summary>
    public static void Initialize()
    {
        GameObject go = new GameObject("Resource2");
        go.AddComponent<NManagerResources2>();
        DontDestroyOnLoad(go);
    }
    #endregion

    /// <summary>
    /// Registration comes before InitLoad, and every static method reads NGlobal.MResources2.
    /// </summary>
    void Awake()
    {
        NGlobal.MResources2 = this;
        InitLoad();
    }

    /// <summary>
    /// Inits the load.
    /// </summary>
    private void InitLoad()
    {
        m_pathMap = new Dictionary<string, SPathData>();
        m_cacheMap = new Dictionary<string, UnityEngine.Object>();
        // The handle queue calls HandleLoadAsync for each SLoadData pushed into it.
        m_handleQueue = NHandleQueue.CreateInstance(HandleLoadAsync, m_handingSize);
    }

    #region 提供的方法

    /// <summary>
    /// Res2重地初始化操作
    /// </summary>
    public static void ReInitLoad()
    {
        // Replaces both maps and the handle queue with new empty ones; the SLoadData pool keeps
        // its objects.
        NManagerResources2 resource = NGlobal.MResources2;
        resource.InitLoad();
    }

    /// <summary>
    /// Clears the cached.
    /// </summary>
    public static void ClearCached()
    {
        // Also clears the handle queue and the pool, but keeps resolved paths.
        NManagerResources2 resource = NGlobal.MResources2;
        resource.ClearCachedImpl();
    }
    /// <summary>
    /// Clears the cached.
    /// </summary>
    public static void ClearCached(string bundle)
    {
        var resource = NGlobal.MResources2;
        resource.ClearCachedImpl(bundle);
    }
    /// <summary>
    /// Clears the path cached.
    /// 清除资源的地址缓存
    /// </summary>
    public static void ClearPathCached()
    {
        // Needed when the place a name resolves to changes, for example once
        // NGlobal.BundleInfoList is set, since ResourcePathPlatform returns an existing map entry
        // before checking bundles.
        NManagerResources2 resource = NGlobal.MResources2;
        resource.ClearPathCachedImpl();
    }

    /// <summary>
    /// 不进行缓存直接加载一个资源
    /// 如果本地有该资源则优先从本地读取
    /// </summary>
    /// <returns>The one.</returns>
    /// <param name="resName">Res name.</param>
    public static UnityEngine.Object LoadOne(string resName)
    {
        // Non-generic form for Lua, since the generic overloads carry NoToLua.
        return LoadOne<UnityEngine.Object>(resName);
    }

    /// <summary>
    /// 不进行缓存直接加载一个资源
    /// </summary>
    [NoToLua]
    public static T LoadOne<T>(string resName) where T : UnityEngine.Object
    {
        NManagerResources2 resource = NGlobal.MResources2;
        // Only the resolved path is remembered; the loaded object is not cached here.
        SPathData pathData = resource.ResourcePath(resName);
        T resourceT = resource.LoadImpl<T>(pathData);

        if (resourceT == null)
        {
            //加载资源出错
            NDebug.LogError("Load Resource Error : {0}", pathData.ResName);
        }
        return resourceT;
    }

    #region 存放界面底图
    [NoToLua]
    public static T LoadBundle<T>(string resName) where T : UnityEngine.Object
    {
        NManagerResources2 resource = NGlobal.MResources2;
        // This path is built on the spot and never added to m_pathMap: resName "ui/bg" reads
        // persistentDataPath/ui/bg.assetbundle.
        SPathData pathData = new SPathData();
        pathData.Extension = string.Empty;
        pathData.PathType = EPathType.PersistentPathEx;
        pathData.ResName = resName;
        pathData.ResPath = System.IO.Path.Combine(Application.persistentDataPath, resName);
        // PersistentPathEx swallows exceptions without logging, so a missing file simply yields
        // null and moves on to the Resources fallback.
        T resourceT = resource.LoadImpl<T>(pathData);
        if (resourceT == null)
        {
            // The same SPathData is reused, and Resources.Load receives the full resName, since
            // ResName was set without splitting.
            pathData.PathType = EPathType.Resources;
            resourceT = resource.LoadImpl<T>(pathData);
            if (resourceT == null)
            {
                //加载资源出错
                NDebug.LogError("Load Resource Error : {0}", pathData.ResName);
            }
        }
        return resourceT;
    }
    #endregion

    #region StreamingAssets

    /// <summary>
    /// 不进行缓存直接加载一个资源
    /// 
    /// </summary>
    [NoToLua]
    public static T LoadStreamingAssetsOne<T>(string resName) where T : UnityEngine.Object
    {
        var resource = NGlobal.MResources2;
        // In the editor this resolves to Resources; elsewhere a name with no downloaded bundle
        // maps to StreamingAssets.
        SPathData pathData = resource.ResourcePathStreamingAssets(resName);
        T streamingT = resource.LoadImpl<T>(pathData);
        if (streamingT == null)
        {
            //加载资源出错
            NDebug.LogError("Load Streaming Assets Resource Error : {0}", pathData.ResName);
        }
        return streamingT;
    }

    #endregion

    #region Overseas

    public static UnityEngine.Object LoadOverseasOne(string resName, bool isNeedLanguage = true)
    {
        String pathName = string.Empty;
        // With isNeedLanguage, resName "logo" becomes "Language/{language name}/logo", a separate
        // m_pathMap key from "logo".
        if (isNeedLanguage)
        {
            pathName = string.Format("Language/{0}/{1}", NGameConfig.Language.ToString(), resName);
        }
        else
        {
            pathName = resName;
        }

        UnityEngine.Object resourceO = LoadOne<UnityEngine.Object>(pathName);

        return resourceO;
    }

    #endregion


    #region Async

    public static void LoadAsyncOne(string resName, Callback<UnityEngine.Object> resCallback)
    {
        LoadAsyncOne<UnityEngine.Object>(resName, resCallback);
    }

    /// <summary>
    /// 异步加载资源
    /// </summary>
    [NoToLua]
    public static void LoadAsyncOne<T>(string resName, Callback<T> resCallback) where T : UnityEngine.Object
    {
        NManagerResources2 resources = NGlobal.MResources2;
        SPathData path = resources.ResourcePath(resName);
        NDebug.Log("pathAsync : {0}, {1}", path.ResPath, path.PathType);
        // The caller's callback always runs, with null after a failed load.
        resources.LoadAsyncDone<T>(path, (resource) =>
        {
            if (resource == null)
            {
                //加载资源出错
                NDebug.LogError("LoadAsync Resource Error : {0}", path.ResName);
            }
            resCallback(resource);
        });
    }

    #endregion


    #region 资源缓存

    /// <summary>
    /// 加载的资源缓存在内存中
    /// </summary>
    /// <returns>The none.</returns>
    /// <param name="resName">Res name.</param>
    public static UnityEngine.Object Load(string resName)
    {
        return Load<UnityEngine.Object>(resName);
    }

    /// <summary>
    /// 加载的资源缓存在内存中
    /// </summary>
    [NoToLua]
    public static T Load<T>(string resName) where T : UnityEngine.Object
    {
        NManagerResources2 resource = NGlobal.MResources2;
        // A hit is returned through "as T", so an object cached under this name with another type
        // comes back as null.
        if (resource.IsCached(resName))
        {
            return resource.PopResource(resName) as T;
        }

        T resourceT = LoadOne<T>(resName);
        // PushResource ignores null, so a failed load is not cached and is attempted again on the
        // next call.
        resource.PushResource(resName, resourceT);
        return resourceT;
    }

    #region StreamingAssets

    /// <summary>
    /// 加载的资源缓存在内存中
    /// 加载streamingAssets资源，主要用于更新
    /// </summary>
    [NoToLua]
    public static T LoadStreaingAssets<T>(string resName) where T : UnityEngine.Object
    {
        var resource = NGlobal.MResources2;
        // Shares m_cacheMap with Load, so whichever of the two first caches a name supplies it to
        // both.
        if (resource.IsCached(resName))
        {
            return resource.PopResource(resName) as T;
        }

        T resourceT = LoadStreamingAssetsOne<T>(resName);
        resource.PushResource(resName, resourceT);
        return resourceT;
    }

    #endregion


    #region 是否被缓存

    /// <summary>
    /// 判断是否已经缓存资源
    /// </summary>
    public static bool HasCached(string resourceName)
    {
        NManagerResources2 resoruce2 = NGlobal.MResources2;
        return resoruce2.IsCached(resourceName);
    }

    #endregion

    #endregion

    #region 异步+缓存

    /// <summary>
    /// 异步加载缓存全部资源
    /// </summary>
    public static void LoadAsync(string resName, Callback<UnityEngine.Object> resCallback)
    {
        LoadAsync<UnityEngine.Object>(resName, resCallback);
    }

    /// <summary>
    /// 异步加载缓存全部资源
    /// </summary>
    [NoToLua]
    public static void LoadAsync<T>(string resName, Callback<T> resCallback) where T : UnityEngine.Object
    {
        NManagerResources2 managerResource = NGlobal.MResources2;
        // On a hit the callback runs before this method returns; on a miss it runs later from the
        // coroutine.
        if (managerResource.IsCached(resName))
        {
            T resourceT = managerResource.PopResource(resName) as T;
            resCallback(resourceT);
        }
        else
        {
            LoadAsyncOne<T>(resName, (resource) =>
            {
                // Two LoadAsync calls for the same uncached name both load it, and the later
                // PushResource replaces the earlier entry.
                managerResource.PushResource(resName, resource);
                resCallback(resource);
            });
        }
    }

    #endregion
    #endregion

    #region Impl

    /// <summary>
    /// 清除所有缓存
    /// </summary>
    private bool ClearCachedImpl()
    {
        m_cacheMap.Clear();
        m_handleQueue.Clear();
        m_cacheQueue.Clear();
        return true;
    }

    /// <summary>
    /// Returns true whether or not the key was present.
    /// </summary>
    private bool ClearCachedImpl(string key)
    {
        if (m_cacheMap.ContainsKey(key))
            m_cacheMap.Remove(key);
        return true;
    }

    /// <summary>
    /// 清除资源地址缓存
    /// </summary>
    /// <returns></returns>
    private bool ClearPathCachedImpl()
    {
        m_pathMap.Clear();
        return true;
    }

    /// <summary>
    /// 加载资源
    /// </summary>
    private T LoadImpl<T>(SPathData pathData) where T : UnityEngine.Object
    {
        switch (pathData.PathType)
        {
            case EPathType.Resources:
                {
                    // ResName has no extension: "ui/icon.png" resolves to ResName "ui/icon".
                    return Resources.Load<T>(pathData.ResName);
                }
            case EPathType.PersistentPath:
                {
                    T assetT = null;
                    try
                    {

                        // The whole file is read into memory and the bundle built from it;
                        // Unload(false) then releases the bundle but keeps the main asset already
                        // taken.
                        byte[] bytes = System.IO.File.ReadAllBytes(pathData.ResPath + m_fileExtension);
                        UnityEngine.AssetBundle assetBundle = UnityEngine.AssetBundle.CreateFromMemoryImmediate(bytes);
                        assetT = assetBundle.mainAsset as T;
                        assetBundle.Unload(false);
                    }
                    catch (Exception ex)
                    {
                        NDebug.LogError("LoadImpl PersistenPath {0} Error : {1}", pathData.ResPath, ex.Message);
                    }
                    return assetT;
                }
            case EPathType.StreamingAssets:
                {
                    T assetT = null;
                    string resPath = pathData.ResPath + m_fileExtension;

                    try
                    {

                        // Bytes come from the platform implementation, so
                        // NManagerPlatform.Instance must exist before any StreamingAssets load.
                        byte[] bytes = NManagerPlatform.Instance.LoadAssetBundle(resPath);
                        UnityEngine.AssetBundle assetBundle = UnityEngine.AssetBundle.CreateFromMemoryImmediate(bytes);
                        assetT = assetBundle.mainAsset as T;
                        assetBundle.Unload(false);
                    }
                    catch (Exception ex)
                    {
                        NDebug.LogError("LoadImpl PersistenPath {0} Error : {1}", pathData.ResPath, ex.Message);
                    }
                    return assetT;
                }
            case EPathType.PersistentPathEx:
                {
                    T assetT = null;
                    try
                    {

                        // Same steps as PersistentPath, but the empty catch turns any read or
                        // bundle failure into a silent null.
                        byte[] bytes = System.IO.File.ReadAllBytes(pathData.ResPath + m_fileExtension);
                        UnityEngine.AssetBundle assetBundle = UnityEngine.AssetBundle.CreateFromMemoryImmediate(bytes);
                        assetT = assetBundle.mainAsset as T;
                        assetBundle.Unload(false);
                    }
                    catch (Exception)
                    {
                    }
                    return assetT;
                }
        }

        return null;
    }

    /// <summary>
    /// 加载所有资源，并且做缓存
    /// 需要手动清除缓存
    /// </summary>
    private void LoadAsyncDone<T>(SPathData pathData, Callback<T> callback) where T : UnityEngine.Object
    {
        // The callback is wrapped because queued data stores a Callback of UnityEngine.Object; the
        // cast to T happens only when it is called.
        SLoadData loadData = m_cacheQueue.CreateObject();
        loadData.InitData(pathData, (resource) =>
        {
            callback(resource as T);
        });
        m_handleQueue.Push(loadData);
    }

    /// <summary>
    /// Handles the load async.
    /// </summary>
    private void HandleLoadAsync(object data)
    {
        SLoadData loadData = data as SLoadData;
        StartCoroutine(_LoadAsyncImpl(loadData.PathData, (resource) =>
        {
            // The callback runs first, then the object leaves the handle queue, and only then goes
            // back to the pool, so a pooled object is never still queued.
            loadData.LoadCallback(resource);
            loadData.LoadCallback = null;

            m_handleQueue.Pop(loadData);
            m_cacheQueue.Recycle(loadData);
        }));
    }

    /// <summary>
    /// 异步实际实现
    /// </summary>
    private IEnumerator _LoadAsyncImpl(SPathData pathData, Callback<UnityEngine.Object> callback)
    {
        // Only Resources, PersistentPath and StreamingAssets call back, and only a callback frees the queue slot.
        switch (pathData.PathType)
        {
            case EPathType.Resources:
                {
                    // The non-generic LoadAsync loads by name only; a result not of type T becomes
                    // null in the wrapper from LoadAsyncDone.
                    ResourceRequest request = Resources.LoadAsync(pathData.ResName);
                    yield return request;
                    callback(request.asset);
                    break;
                }
            case EPathType.StreamingAssets:
                {
                    // Runs synchronously inside the coroutine, so the callback comes in the same
                    // frame the coroutine starts.
                    callback(LoadImpl<UnityEngine.Object>(pathData));
                    break;
                }
            case EPathType.PersistentPath:
                {
                    // The file path is turned into a WWW URL by NUtils.PathForWWW, with the bundle
                    // extension appended.
                    using (WWW www = new WWW(NUtils.PathForWWW(pathData.ResPath + m_fileExtension)))
                    {
                        yield return www;
                        if (www.isDone == true && string.IsNullOrEmpty(www.error))
                        {
                            // The bundle is unloaded after the callback, so the callback receives
                            // the main asset while its bundle is still loaded.
                            callback(www.assetBundle.mainAsset);
                            www.assetBundle.Unload(false);
                        }
                        else
                        {
                            NDebug.LogError("LoadAsync {0} Error : {1}", pathData.PathType, pathData.ResPath);
                            callback(null);
                        }
                    }
                    break;
                }
        }
    }
    #endregion


    #region 资源缓存

    private void PushResource(string resName, UnityEngine.Object resource)
    {
        if (resName == null || resource == null)
        {
            return;
        }

        // Replacing through the indexer keeps a second push for the same name from throwing on
        // Add.
        if (IsCached(resName))
        {
            m_cacheMap[resName] = resource;
        }
        else
        {
            m_cacheMap.Add(resName, resource);
        }
    }

    /// <summary>
    /// 判断一个资源是否存在缓存中
    /// </summary>
    private bool IsCached(string resName)
    {
        if (m_cacheMap.ContainsKey(resName))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 返回一个缓存
    /// </summary>
    private UnityEngine.Object PopResource(string resName)
    {
        // Reads the entry without removing it, so every later call gets the same object.
        if (IsCached(resName))
        {
            return m_cacheMap[resName];
        }
        return null;
    }

    #endregion

    #region 资源搜索路径
    /// <summary>
    /// 放到streaming文件夹的资源，为了给更新和未更新模式使用
    /// </summary>
    /// <param name="resName"></param>
    /// <returns></returns>
    SPathData PushPathDataStreamAssets(string resName, EPathType pathType)
    {
        // ResPath stays relative and LoadImpl appends ".assetbundle": "ui/bg.png" gives ResName
        // "ui/bg", Extension ".png" and reads "ui/bg.assetbundle".
        SPathData pathData = new SPathData();
        string[] tokens = resName.Split('.');
        pathData.ResName = tokens[0];
        string pathName = tokens[0];
        // Only a name with exactly one dot keeps an extension; "a.b.c" gives ResName "a" and an
        // empty Extension.
        if (tokens.Length == 2)
        {
            pathData.Extension = string.Format(".{0}", tokens[1]);
        }
        else
        {
            pathData.Extension = string.Empty;
        }
        pathData.ResPath = pathName;
        pathData.PathType = pathType;
        // Add throws on a duplicate key, so callers check m_pathMap before reaching here.
        m_pathMap.Add(resName, pathData);
        return pathData;
    }
    SPathData PushPathData(string resName, string pathName, EPathType pathType)
    {
        SPathData pathData = new SPathData();
        pathData.PathType = pathType;

        string[] tokens = resName.Split('.');
        pathData.ResName = tokens[0];
        if (tokens.Length == 2)
        {
            pathData.Extension = string.Format(".{0}", tokens[1]);
            // Replace removes every occurrence of both strings: resName "hero.prefab" with path
            // "<persistent>/hero.assetbundle" gives ResPath "<persistent>/hero".
            pathData.ResPath = pathName.Replace(m_fileExtension, string.Empty).Replace(pathData.Extension, string.Empty);
        }
        else
        {
            pathData.Extension = string.Empty;
            pathData.ResPath = pathName.Replace(m_fileExtension, string.Empty);
        }

        m_pathMap.Add(resName, pathData);
        return pathData;
    }

    /// <summary>
    /// 查询资源路径
    /// </summary>
    /// <returns>The path.</returns>
    /// <param name="resName">Res name.</param>
    private SPathData ResourcePath(string resName)
    {
        return ResourcePathPlatform(resName);
    }

    /// <summary>
    /// 资源路径 StreamingAssets 目录
    /// 主要用于IOS审查和平台通知
    /// </summary>
    /// <param name="resName"></param>
    /// <returns></returns>
    private SPathData ResourcePathStreamingAssets(string resName)
    {
        // The editor platform reads no packaged bundle, so there they come from Resources.
        if (NManagerPlatform.PlatformImpl is NEditorPlatform)
        {
            return ResourcePathEditor(resName);
        }
        return ResourcePathPlatform(resName, true);
    }

    /// <summary>
    /// 编辑模式下获取资源路径
    /// </summary>
    /// <returns>The path editor.</returns>
    /// <param name="resName">Res name.</param>
    private SPathData ResourcePathEditor(string resName)
    {
        if (m_pathMap.ContainsKey(resName))
        {
            return m_pathMap[resName];
        }

        return PushPathData(resName, resName, EPathType.Resources);
    }

    /// <summary>
    /// Maps a name to a fixed folder with type CustomResources, a type LoadImpl has no case for.
    /// </summary>
    private SPathData ResourceOtherPathEditor(string resName)
    {
        if (m_pathMap.ContainsKey(resName))
        {
            return m_pathMap[resName];
        }

        string resPath = string.Format("Assets/Resources_Other/");

        return PushPathData(resName, resPath, EPathType.CustomResources);
    }

    /// <summary>
    /// 平台路径
    /// </summary>
    /// <returns>The path platform.</returns>
    /// <param name="resName">Res name.</param>
    private SPathData ResourcePathPlatform(string resName, bool streaming = false)
    {
        // A map hit wins whatever streaming is, so a name first resolved without streaming keeps
        // its Resources entry.
        if (m_pathMap.ContainsKey(resName))
        {
            return m_pathMap[resName];
        }

        string[] tokens = resName.Split('.');
        // Without bundle info no downloaded bundle is known, so the name maps to StreamingAssets
        // or Resources.
        if (NGlobal.BundleInfoList == null)
        {
            if (streaming)
            {
                return PushPathDataStreamAssets(resName, EPathType.StreamingAssets);
            }
            else
            {
                return PushPathData(resName, resName, EPathType.Resources);
            }
        }

        // The bundle list is searched by the part before the first dot, so "hero.prefab" looks up
        // "hero".
        var bundleInfo = NGlobal.BundleInfoList.FindBundle(tokens[0]);
        if (bundleInfo != null)
        {
            // A listed bundle is always read from persistentDataPath, for example
            // persistentDataPath/hero.assetbundle.
            string path = System.IO.Path.Combine(Application.persistentDataPath, tokens[0] + m_fileExtension);
            return PushPathData(resName, path, EPathType.PersistentPath);
        }
        else  //从streaming查找资源放在适当的地方，为了给强更和热更使用
        {
            if (streaming)
            {
                return PushPathDataStreamAssets(resName, EPathType.StreamingAssets);
            }
            else
            {
                return PushPathData(resName, resName, EPathType.Resources);
            }
        }
    }
    #endregion
}
