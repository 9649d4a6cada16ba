/*
 * Downloads asset bundles for the common-resource set or the language-resource set. CheckDown
 * fetches the server's bundle index with up to three attempts, loads the saved local index from
 * persistent storage and drops entries the server marks as old. It then builds the download list
 * and reports the count and total bytes through the check callback. StartDown fetches the listed
 * bundles one after another, retrying each up to three times. It records each success in the local
 * index, saves that index periodically and reports progress and a final success flag. The State
 * property expects the steps Init, Start, Downloading, Over to follow in order and logs
 * out-of-order changes.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public class NManagerDownload2 : MonoBehaviour
{
	public enum EDownloadType
	{
		CommonResource = 1, LanguageResource
	};

	enum EState
	{
		Init, Start, Downloading, Over
	}

	/// <summary>
	/// Suffix for both the server URL and the local file name of every bundle.
	/// </summary>
	static string m_fileExtension = ".assetbundle";
	static string m_indexFilePath = "NBundleInfos.bytes";

    EState m_state = EState.Init;

    Callback<int, long> m_checkCallback;
    Callback<float> m_progressCallback;
    Callback<bool> m_downOverCallback;

    List<NBundleInfo> m_downListInfos;
    List<NBundleInfo> m_errorListInfos;

    EDownloadType m_downloadType = EDownloadType.CommonResource;
    /// <summary>
    /// Replaced with a fresh list on each check. It holds the local index, which successful
    /// downloads update and which gets saved to LocalBundlePath.
    /// </summary>
    NBundleInfoList m_localBundleInfos = null;

    public NBundleInfoList GetLocalBundleInfos()
    {
        return m_localBundleInfos;
    }

    EState State
    {
        get { return m_state; }
        // A change to any state other than Init must come from the state just before it in the
        // enum, or an error is logged. The value is still assigned either way.
        set 
		{
            if (value != EState.Init)
            {
                if (m_state != value - 1)
                {
                    NDebug.LogError("SetState : {0} Error, CurState : {1}", value, m_state);
                }
            }
            
            m_state = value; 
		}
    }

	/// <summary>
	/// Builds the URL as server path, optional "lan" segment, channel ID, platform folder and file.
	/// A random integer from 0 to 49 is appended as a "v" query value, so repeated requests for the
	/// same file can carry different URLs.
	/// </summary>
	string AssetBundleUrl(string filePath)
	{
		string ret = NGameConfig.BundleServerPath;

		if(m_downloadType == EDownloadType.CommonResource)
		{
			if (NGlobal.MGame.DeviceType == com.norbelio.common.proto.client.EDeviceType.EDT_IOS)
			{
				ret = string.Format("{0}/{1}/IOS/{2}", ret, NManagerChannel.ChannelId(), filePath);
			}
			else
			{
				ret = string.Format("{0}/{1}/Android/{2}", ret, NManagerChannel.ChannelId(), filePath);
			}
		}
		else
		{
			if (NGlobal.MGame.DeviceType == com.norbelio.common.proto.client.EDeviceType.EDT_IOS)
			{
				ret = string.Format("{0}/lan/{1}/IOS/{2}", ret, NManagerChannel.ChannelId(), filePath);
			}
			else
			{
				ret = string.Format("{0}/lan/{1}/Android/{2}", ret, NManagerChannel.ChannelId(), filePath);
			}
		}
		
		ret = string.Format("{0}?v={1}", ret, UnityEngine.Random.Range(0, 50));

		return ret;
	}

	/// <summary>
	/// The index is saved per version for common resources and per language for language resources,
	/// as "&lt;Version&gt;_NBundleInfos.bytes" or "&lt;Language&gt;_NBundleInfos.bytes" under
	/// persistent data. Switching the version or language therefore starts from a separate local
	/// index.
	/// </summary>
	string LocalBundlePath
	{
		get
		{
			string strFileName = string.Empty;

			if(m_downloadType == EDownloadType.CommonResource)
			{
				strFileName = string.Format("{0}_{1}", NGameConfig.Version, m_indexFilePath);
			}
			else 
			{
				strFileName = string.Format("{0}_{1}", NGameConfig.Language, m_indexFilePath);
			}

			string filePath = Path.Combine(Application.persistentDataPath, strFileName);
			
			NDebug.Log("localUrl : {0}", filePath);
			return filePath;
		}
	}
	#region Public Funcs
	/// <summary>
	/// Creates a persistent GameObject whose Awake registers this component globally, so it
	/// outlives scene loads.
	/// </summary>
	public static void Initialize()
    {
        GameObject obj = new GameObject("Download2");
        obj.AddComponent<NManagerDownload2>();
        GameObject.DontDestroyOnLoad(obj);
    }

    void Awake()
    {
		NGlobal.MDownload2 = this;
    }

	/// <summary>
	/// A value of 0 means nothing to download, so the state goes back to Init at once. A positive
	/// count leaves it at Start, ready for StartDown. The callback field is cleared before the
	/// call, so a callback that starts a new check is not wiped afterwards.
	/// </summary>
	private void CallbackCheck(int value, long leng)
	{
		NDebug.Log("callback : {0}, length : {1}, callback : {2}", value, leng, m_checkCallback);
		if (value == 0)
		{
			State = EState.Init;
		}

		Callback<int, long> callback = m_checkCallback;
		m_checkCallback = null;
		if (callback != null)
		{
			callback(value, leng);
		}
	}

    /// <summary>
    /// Moves through Over to Init, so the state-order check passes and a new CheckDown can start.
    /// </summary>
    private void CallbackComplete(bool success)
    {
        m_downOverCallback(success);
        m_progressCallback = null;
        m_downOverCallback = null;
        State = EState.Over;
        State = EState.Init;
    }
	
	/// <summary>
	/// Publishes the same object that the download run filled, so it must follow a check that
	/// populated m_localBundleInfos. The language entries are then merged into it, so the global
	/// list sees them too.
	/// </summary>
	public void CacheBundleInfo(NBundleInfoList languageBundleInfoList)
	{
        NGlobal.BundleInfoList = m_localBundleInfos;

		if (languageBundleInfoList != null)
		{
			List<NBundleInfo> list = languageBundleInfoList.ElementList;
			for (int i = 0; i < list.Count; i++)
			{
				m_localBundleInfos.UpdateBundle(list[i]);
			}
		}	

		NGlobal.BundleInfoList.CacheMap();
	}

    /// <summary>
	/// 初始化最新资源检查更新
    /// </summary>
	public void CheckDown(Callback<int, long> checkCallback, EDownloadType downloadType)
    {
		m_downloadType = downloadType;
		State = EState.Start;
        m_checkCallback = checkCallback;
        // Attempt counter starts at 1. Values 1 to 3 make requests, and a fourth failure reports
        // -1, -1.
        GetServerResourceList(1);
    }

	/// <summary>
	/// 下载资源
	/// </summary>
    public void StartDown(Callback<float> progressCallback, Callback<bool> downOverCallback)
    {
        State = EState.Downloading;
        m_progressCallback = progressCallback;
        m_downOverCallback = downOverCallback;
        m_errorListInfos = new List<NBundleInfo>();
        
        // The list is null when no check has produced one. An empty list finishes at once as a
        // success without starting the coroutine.
        if (m_downListInfos == null)
        {
            CallbackComplete(false);
        }
        else if (m_downListInfos.Count == 0)
        {
            CallbackComplete(true);
        }
        else
        {
            StartCoroutine(_DownAllResources());
        }
    }
	#endregion

	#region 下载检查
	void GetServerResourceList(int tryCount)
	{
        if (tryCount > 3)
        {
            CallbackCheck(-1, -1);
        }
        else
        {
            string serverUrl = string.Empty;
			if(m_downloadType == EDownloadType.CommonResource)
			{
				serverUrl = AssetBundleUrl(m_indexFilePath);
			}
			else 
			{
				string filePath = string.Format("{0}_{1}", NGameConfig.Language.ToString(), m_indexFilePath);
				serverUrl = AssetBundleUrl(filePath);
			}

            NDebug.Log("get server resource url : {0}", serverUrl);
            // Each failure retries recursively with the next attempt number. A success parses the
            // content in a coroutine because reading the local index needs a yield.
            NManagerPlatform.Instance.LoadWWWByTime(serverUrl, (bool error, string content) =>
			{
				if (error)
                {
                    GetServerResourceList(tryCount + 1);
                }
                else
                {
                    StartCoroutine(_DownUpdateList(content));
                }
            }, 5);
        }
	}
	
	IEnumerator _DownUpdateList(string serverInfo)
	{
		bool error = false;

        NBundleInfoList serverBundleInfos = new NBundleInfoList();

        try
        {
            serverBundleInfos.Load(serverInfo);//从服务器获取的资源包括热更新的和本地没有更新的
        }
        catch (Exception ex)
        {
            error = true;
            NDebug.LogError("parse server info error, msg : {0}", ex.Message);
        }

        // A missing local index file is not an error; it leaves this list empty, and the
        // comparison below runs against nothing.
        NBundleInfoList localBundleInfos = new NBundleInfoList();
        m_localBundleInfos = localBundleInfos;

        if (!error)
        {
            #region 获取本地包资源
            string localUrl = LocalBundlePath;

            localUrl = NUtils.PathForWWW(localUrl);
            NDebug.Log("localUrl : {0}", localUrl);
            using (WWW www = new WWW(localUrl))
            {
                yield return www;

                if (www.isDone && string.IsNullOrEmpty(www.error))
                {
                    try
                    {
                        localBundleInfos.Load(www.text);
                    }
                    catch (Exception ex)
                    {
                        error = true;
                        NDebug.LogError("LocalData Error : {0}", ex.Message);
                    }
                }
                else
                {
						NDebug.Log("Persisten NBundleInfos.bytes not find!");
                }
            }
            #endregion
        }

		if (!error)
		{
            // Old entries are removed from the local index and the trimmed index is written back
            // right away. The bundle files on disk are left alone here.
            List<NBundleInfo> clearCacheList = localBundleInfos.GetOldList(serverBundleInfos);
            if (clearCacheList.Count != 0)
            {
                for (int i = 0; i < clearCacheList.Count; ++i)
                {
                    localBundleInfos.DeleteElement(clearCacheList[i]);
                }
                localBundleInfos.Save(LocalBundlePath);
            }

            m_downListInfos = CompareDownList(serverBundleInfos, localBundleInfos);

            // Summed as long so large downloads cannot overflow. Example: three bundles of 100,
            // 200 and 300 bytes report (3, 600).
            long byteslength = 0;
            for (int i = 0; i < m_downListInfos.Count; i++)
            {
                byteslength += m_downListInfos[i].FileBytes;
            }

            CallbackCheck(m_downListInfos.Count, byteslength);
		}
		else
		{
			CallbackCheck(-1, -1);
		}
	}

	/// <summary>
	/// Deletes each listed bundle's file from persistent data after checking that its path stays
	/// inside that folder. It yields one frame per entry.
	/// </summary>
	private IEnumerator ClearCacheList(List<NBundleInfo> clearCacheList)
	{
		NDebug.Log("Clear Cache List ...");

		for (int i = 0; i < clearCacheList.Count; ++i)
		{
			string path = string.Format("{0}{1}", clearCacheList[i].FileName, m_fileExtension);
			path = Path.Combine(Application.persistentDataPath, path);
			if (IsInPersistentDataPath(path) && File.Exists(path))
			{
				NDebug.Log("delete persistent data : {0}", path);
				File.Delete(path);
			}

			yield return null;
		}
	}

	List<NBundleInfo> CompareDownList(NBundleInfoList serverList, NBundleInfoList localList)
    {
        List<NBundleInfo> serverBundleInfo = serverList.ElementList;//所有服务器服务的数据

        // The compare cache is set up before the NeedDownload calls that rely on it.
        localList.InitCompareCache();

        List<NBundleInfo> downBundleInfo = new List<NBundleInfo>();
        for (int i = 0; i < serverBundleInfo.Count; i++)//对比本地和服务器，获取需要更新的ui
        {
            NBundleInfo serverInfo = serverBundleInfo[i];
            if (localList.NeedDownload(serverInfo))
            {
                downBundleInfo.Add(serverInfo);
            }
        }

        return downBundleInfo;
    }

	#endregion

	#region 下载资源
	/// <summary>
	/// Multiplying by 1f avoids integer division: 3 of 8 gives 0.375. The index is saved on every
	/// fifth completion and on the last one, so with 12 bundles it saves at 5, 10 and 12. A single
	/// failed bundle makes the overall result false.
	/// </summary>
	void DownComplete(int downCount, int totalCount)
    {
        m_progressCallback(1f * downCount / totalCount);
        
        if (downCount % 5 == 0 || downCount == totalCount)
        {
            m_localBundleInfos.Save(LocalBundlePath);
        }

        if (downCount == totalCount)
        {
            if (m_errorListInfos.Count == 0)
            {
                CallbackComplete(true);
            }
            else
            {
                CallbackComplete(false);
            }
        }
    }

	IEnumerator _DownAllResources()
    {
        int downCount = 0;
        int totalCount = m_downListInfos.Count;

        // Yielding on each nested coroutine runs the downloads strictly one at a time.
        // _DownloadResource calls its callback exactly once per bundle on every path, so downCount
        // reaches totalCount exactly once.
        for (int i = 0; i < m_downListInfos.Count; i++)
        {
            yield return StartCoroutine(_DownloadResource(m_downListInfos[i], (bool success, NBundleInfo bundleInfo) =>
            {
                downCount++;
                if (!success)
                {
                    m_errorListInfos.Add(bundleInfo);
                }
                else
                {
                    // Only successful bundles go into the local index. A failed one keeps its
                    // previous local entry.
                    m_localBundleInfos.UpdateBundle(bundleInfo);
                }
                DownComplete(downCount, totalCount);
            }));
        }
		yield return null;
    }
	
	IEnumerator _DownloadResource(NBundleInfo bundleInfo, Callback<bool, NBundleInfo> completeCallback)
    {
        string localPath = Path.Combine(Application.persistentDataPath, bundleInfo.FileName + m_fileExtension);
        if (!IsInPersistentDataPath(localPath))
        {
            NDebug.LogError("downResource : {0}, invalid local path : {1}", bundleInfo.FileName, localPath);
            completeCallback(false, bundleInfo);
            yield break;
        }

        string url = AssetBundleUrl(bundleInfo.FileName + m_fileExtension);

        bool success = false;
        // Up to three attempts. A success writes the file, reports, and breaks out of the loop.
        for (int i = 0; (!success) && i < 3; ++i)
        {
            using (WWW www = new WWW(url))
            {
                yield return www;

                if (www != null && www.isDone && string.IsNullOrEmpty(www.error))
                {
                    WriteFileToLocal(bundleInfo, www.bytes);
                    success = true;
                    completeCallback(true, bundleInfo);
                    break;
                }
                else
                {
                    NDebug.LogError("downResource : {0}, error : {1}", url, www.error);
                }
            }
        }

        if (!success)
        {
            completeCallback(false, bundleInfo);
        }
    }

	void WriteFileToLocal(NBundleInfo bundleInfo, byte[] bytes)
    {
        string localPath = Path.Combine(Application.persistentDataPath, bundleInfo.FileName + m_fileExtension);
        if (!IsInPersistentDataPath(localPath))
        {
            NDebug.LogError("invalid local path : {0}", localPath);
            return;
        }
        // FileName may contain subfolders, so the parent directory is created before the write.
        string dirPath = Path.GetDirectoryName(localPath);
        NDebug.Log("path : {0}, dirPath : {1}", localPath, dirPath);
        if (!Directory.Exists(dirPath))
        {
            Directory.CreateDirectory(dirPath);
        }
        File.WriteAllBytes(localPath, bytes);
    }

	/// <summary>
	/// Both paths are normalised with GetFullPath, and the base gets exactly one trailing
	/// separator. This way a sibling folder whose name merely starts with the base name does not
	/// match. Any exception while resolving a path counts as outside.
	/// </summary>
	private static bool IsInPersistentDataPath(string path)
	{
		try
		{
			string basePath = Path.GetFullPath(Application.persistentDataPath)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(path);
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}
		catch (Exception)
		{
			return false;
		}
	}

	#endregion
}
