/*
 * Runs the startup update chain and ends in the login scene. Start fetches an urgent notice; only
 * a failed or empty fetch moves on to the server list, whose URLs are stored in NGameConfig before
 * the language bundles and then the common bundles are checked, optionally downloaded after a size
 * prompt, and finally loaded locally. Progress goes out through the delegate given to SetDelegate,
 * and most failures show a one-button dialog that reopens the update scene. The instance registers
 * itself as the static Instance in Awake.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NUpdateResource : MonoBehaviour
{
private DUpdateResourceDelegate m_updateResourceDelegate;
    /// <summary>
    /// Filled with the local bundle infos after the language step and handed to CacheBundleInfo
    /// when local loading begins.
    /// </summary>
    private NBundleInfoList m_languageBundleInfoList = new NBundleInfoList();
    //=====================================

    private static NUpdateResource m_instance = null; 
    public static NUpdateResource Instance
    {
        get
        {
            return m_instance;
        }
    }

    //-------------------------------------
    void Awake()
    {
        Init();
    }
    //-------------------------------------
    void Start()
    {
        LoadUrgencyNotice();
    }

    //=====================================
    public void SetDelegate(DUpdateResourceDelegate callback)
    {
        m_updateResourceDelegate = callback;
    }
    //-------------------------------------
    private void Init()
    {
        m_instance = this;
    }
    //-------------------------------------
    private void SetState(EUpdateResourceState state, float value = 0)
    {
        // Without a delegate, and after Over clears it, state changes are dropped.
        if (m_updateResourceDelegate != null)
        {
            m_updateResourceDelegate(state, value);
        }
    }
    //-------------------------------------
    private void LoadUrgencyNotice()
    {
        Callback<string> notice = (string info) =>
        {
            NViewContainerBase.Instance.CreateError(info, EMessageType.EMT_ONEBTN, () => 
            {
                NGlobal.MScene.OpenUpdateScene();
            });
        };
        // PlayerPrefs NoticeUrl points the notice at another host, as ServerListUrl does the server list.
        string url = PlayerPrefs.GetString("NoticeUrl", "http://notice.example/notice.txt");
        // A non-empty notice is shown and its button reopens the update scene, so the chain stops
        // there; an error or empty response goes on to the server list.
        NManagerPlatform.Instance.LoadWWWByTime(url, (bool error, string response) =>
        {
            if (!error && !string.IsNullOrEmpty(response))
            {
                notice(response);
            }
            else
            {
                LoadServerList();
            }
        },3.0f);
    }
    //-------------------------------------
    private void LoadServerList()
    {
        SetState(EUpdateResourceState.LoadServerList);
        string url = NGameConfig.ServerUrl;

        Callback reload = () =>
        {
            // GFServerlist is incremented on each failed server-list attempt before the dialog.
            NGameConfig.GFServerlist++;
            NViewContainerBase.Instance.CreateError(NExtension.CNFormat("load_serverlist_error"), EMessageType.EMT_ONEBTN, () =>
            {
                NGlobal.MScene.OpenUpdateScene();
            });
        };
        Callback serverNotConfig = () =>
        {
            NViewContainerBase.Instance.CreateError(NExtension.CNFormat("serverlist_not_config"), EMessageType.EMT_ONEBTN, () =>
            {
                NGlobal.MScene.OpenUpdateScene();
            });
        };
        Callback updateVersion = () =>
        {
            
            // This dialog opens the update URL instead of reopening the update scene.
            NViewContainerBase.Instance.CreateInfo(NExtension.CNFormat("version_update"), EMessageType.EMT_ONEBTN, () =>
            {
		        Application.OpenURL(NGameConfig.UpdateUrl);
            });
        };

        Callback<string> parseResponse = (string response) =>
        {
            // The raw text is stored before parsing, so it is kept even when parsing fails.
            NDataGamePackage.ServerListData = response;

            Hashtable responseObj = NORBELIO.MiniJSON.jsonDecode(response) as Hashtable;
            if (responseObj != null)
            {
                bool isSerializable = false;
                string errorCode="";
                try
                {
                    // A missing errorCode or data entry, or a data value that is not a table,
                    // throws here and ends in reload; fields written before the throw stay
                    // written.
                    errorCode = responseObj["errorCode"].ToString();

                    Hashtable data = responseObj["data"] as Hashtable;
                    string resourceUrl = data["resourceUrl"] as string;
                    NGameConfig.BundleServerPath = resourceUrl;

                    string noticeUrl = data["noticeUrl"] as string;
                    NGameConfig.kNoticeUrl = noticeUrl;

                    string updateUrl = data["updateUrl"] as string;
                    NGameConfig.UpdateUrl = updateUrl;
                }
                catch (Exception e)
                {
                    isSerializable = true;
                    NDebug.Log("parse response : {0}", e.Message);
                }
                if (isSerializable)
                {
                    reload();
                }//没有配置返回的字段
                else if(errorCode=="99")
                {
                    serverNotConfig();
                }   //版本过低强制更新
                else if(errorCode=="98")
                {
                    updateVersion();
                }
                else
                {
                    // Any other errorCode goes on to the language check.
                    LoadLanguageServer();
                }
            }
            else
            {
                // A response that does not decode to a JSON object also ends in reload.
                NDebug.LogError("parse response : {0} error", response);
                reload();
            }
            
        };

        NManagerPlatform.Instance.LoadWWWByTime(url, (bool error, string response) =>
        {
            // Unlike the notice, an empty response without error still goes to parsing.
            if (!error)
            {
                parseResponse(response);
            }
            else
            {
                reload();
            }
        },10.0f);
    }
    //-------------------------------------
    private void LoadLanguageServer()
    {
        SetState(EUpdateResourceState.LoadLanguageList);
        NGlobal.MDownload2.CheckDown((int downCount, long length) =>
        {
            // CheckDown reports -1 on failure, a positive count with a byte total when files must
            // be fetched, and 0 when nothing is needed.
            if (downCount == -1)
            {
                string info = NExtension.CNFormat("load_languagelist_error");
                NViewContainerBase.Instance.CreateError(info, EMessageType.EMT_ONEBTN, () =>
                {
                    NGlobal.MScene.OpenUpdateScene();
                });
            }
            else if (downCount > 0)
            {
                string size = string.Empty;
                // Bytes round up to whole KB; up to 1024 KB shows as KB, e.g. 500000 bytes gives
                // 489KB, otherwise MB with two decimals, e.g. 3145728 bytes gives 3072 KB and so
                // 3.00MB.
                long sizeDepart = (long)Math.Ceiling(length / 1024.0f);
                if (sizeDepart <= 1024)
                {
                    size = string.Format("{0}KB", sizeDepart);
                }
                else
                {
                    float value = sizeDepart / 1024.0f;
                    size = string.Format("{0}MB", value.ToString("f2"));
                }
                string info = NExtension.CNFormat("languagelist_info", size);
                NViewContainerBase.Instance.CreateInfo(info, EMessageType.EMT_ONEBTN, () =>
                {
                    DownloadResource(length, () =>
                    {
                        // Both paths read the local bundle infos here, after the language bundles
                        // are current and before the common check.
                        m_languageBundleInfoList = NGlobal.MDownload2.GetLocalBundleInfos();
                        LoadResourceServer();
                    });
                });
            }
            else
            {
                m_languageBundleInfoList = NGlobal.MDownload2.GetLocalBundleInfos();
                LoadResourceServer();
            }
        },NManagerDownload2.EDownloadType.LanguageResource);
    }
    //-------------------------------------
    private void LoadResourceServer()
    {
        SetState(EUpdateResourceState.LoadResourceList);
        NGlobal.MDownload2.CheckDown((int downCount, long length) =>
        {
            if (downCount == -1)
            {
                string info = NExtension.CNFormat("load_resourcelist_error");
                NViewContainerBase.Instance.CreateError(info, EMessageType.EMT_ONEBTN, () =>
                {
                    NGlobal.MScene.OpenUpdateScene();
                });
            }
            else if (downCount > 0)
            {
                string size = string.Empty;
                long sizeDepart = (long)Math.Ceiling(length / 1024.0f);
                if (sizeDepart <= 1024)
                {
                    size = string.Format("{0}KB", sizeDepart);
                }
                else
                {
                    float value = sizeDepart / 1024.0f;
                    size = string.Format("{0}MB", value.ToString("f2"));
                }
                    
                string info = NExtension.CNFormat("resourcelist_info",size);
                NViewContainerBase.Instance.CreateInfo(info, EMessageType.EMT_ONEBTN, () =>
                {
                    // Both the download path and the up-to-date path end in LoadLocalResource.
                    DownloadResource(length, LoadLocalResource);
                });
            }
            else
            {
                LoadLocalResource();
            }
        },NManagerDownload2.EDownloadType.CommonResource);
    }
    //-------------------------------------
    IEnumerator WaitUI(Callback callback)
    {
        // Waits 0.5 s before continuing after a successful download.
        yield return new WaitForSeconds(0.5f);
        callback();
    }
    //-------------------------------------
    private void DownloadResource(long downloadSize, Callback overCall)
    {
        // The start state carries the byte total; later states carry StartDown's progress value.
        SetState(EUpdateResourceState.StartDownloadResource, downloadSize);
        NGlobal.MDownload2.StartDown((float progress) =>
        {
            SetState(EUpdateResourceState.DownloadResource, progress);
        },
        (bool success) =>
        {
            if (success)
            {
                StartCoroutine(WaitUI(() =>
                {
                    overCall();
                }));
            }
            else
            {
                // A failed download shows a dialog that reopens the update scene; overCall is not
                // run.
                string info = NExtension.CNFormat("download_resource_error");
                NViewContainerBase.Instance.CreateInfo(info, EMessageType.EMT_ONEBTN, () =>
                {
                    NGlobal.MScene.OpenUpdateScene();
                });
            }
        });
    }
    //-------------------------------------
    private void LoadLocalResource()
    {
        SetState(EUpdateResourceState.LoadLocalResource);
        // Hands over the language bundle infos saved after the language step.
        NGlobal.MDownload2.CacheBundleInfo(m_languageBundleInfoList);

        // Sounds, cached paths and unused assets are cleared before the language and local assets
        // load again.
        NManagerSoundEffect.Instance.ClearSound();
        NManagerResources2.ClearPathCached();

        Resources.UnloadUnusedAssets();
        NLoadResource.ClearCache();

        NGlobal.MLanguage.Init();
        NLoadResource.LoadAsync((int progress) =>
        {
            // Progress arrives as 0 to 100 and is reported as 0 to 1, e.g. 45 gives 0.45; only
            // exactly 100 calls Over.
            SetState(EUpdateResourceState.LoadLocalResource, progress/ 100.0f);
            if (progress == 100)
            {
                Over();
            }

        });
    }
    //-------------------------------------
    private void Over()
    {
        // Clearing the delegate stops any further state reports before the login scene opens.
        m_updateResourceDelegate = null;
        NGlobal.MScene.OpenLoginScene();
    }
}
