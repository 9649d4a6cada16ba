/*
 * Builds a level scene from data files. Init stores the level info and reads the lightmap and
 * transform lists from "Text/<name>.bytes", caching each list by file name. Block then sets the
 * total number of instances expected. AssembleBlock coroutines instantiate prefabs under a parent,
 * apply per-instance lightmap data, and add to m_iCurBake, which Ratio and AssembleEnd compare
 * with that total. Block reads the lists that Init loads, so it comes after Init, and the Unload
 * methods destroy instances and clear resource caches per file.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class NSceneAssemble
{
	private Dictionary<string, NLightmapInfoList>								m_pLightmapInfoListDict = new Dictionary<string, NLightmapInfoList> ();
	private Dictionary<string, NTransformInfoList>								m_pTransformInfoListDict = new Dictionary<string, NTransformInfoList> ();
	private NLevelInfo															m_pLevelInfo;

	/// <summary>
	/// Per transform file, then per template ID, this holds the instances created, so
	/// UnloadTransform can destroy them and clear each cached prefab.
	/// </summary>
	private Dictionary<string, Dictionary<string, List<GameObject>>>			m_pBakedGODict = new Dictionary<string, Dictionary<string, List<GameObject>>>();

	/// <summary>
	/// The total starts at 1, so Ratio returns 0 instead of dividing by zero before Block sets the
	/// real total.
	/// </summary>
	private int																	m_iSumBake = 1;
	private int																	m_iCurBake = 0;

	public float Ratio()
	{
		return ((float)m_iCurBake / (float)m_iSumBake);
	}

	public void Init(NLevelInfo pLevelInfo)
	{
		m_pLevelInfo = pLevelInfo;
		m_iCurBake = 0;

		InitLightmapInfo();
		InitTransformInfo();
	}

	/// <summary>
	/// This is true only when the counter exactly equals Block's total, so the AssembleBlock calls
	/// must cover the same files and repeats that Block counted.
	/// </summary>
	public bool AssembleEnd()
	{
		return (m_iCurBake == m_iSumBake);
	}

	/// <summary>
	/// Normal lists are counted iNormalBlock times and boss lists once. With normal static 40,
	/// normal dynamic 10, boss static 20, boss dynamic 5 and iNormalBlock 3, the total is 120 + 20
	/// + 30 + 5 = 175.
	/// </summary>
	public void Block(int iNormalBlock)
	{
		m_iSumBake = 0;

		if(m_pTransformInfoListDict.ContainsKey(m_pLevelInfo.NormalStaticName))
		{
			m_iSumBake += m_pTransformInfoListDict[m_pLevelInfo.NormalStaticName].ElementList.Count * iNormalBlock;
        }

		if(m_pTransformInfoListDict.ContainsKey(m_pLevelInfo.BossStaticName))
		{
			m_iSumBake += m_pTransformInfoListDict[m_pLevelInfo.BossStaticName].ElementList.Count;
        }

		if(m_pTransformInfoListDict.ContainsKey(m_pLevelInfo.NormalDynamicName))
		{
			m_iSumBake += m_pTransformInfoListDict[m_pLevelInfo.NormalDynamicName].ElementList.Count * iNormalBlock;
        }

		if(m_pTransformInfoListDict.ContainsKey(m_pLevelInfo.BossDynamicName))
		{
			m_iSumBake += m_pTransformInfoListDict[m_pLevelInfo.BossDynamicName].ElementList.Count;
        }
	}

	public IEnumerator AssembleSceneFog(string sSceneFog)
	{
		string sSceneFogPath = string.Format("SceneAssemble/Effects/{0}.prefab", sSceneFog);
		GameObject pPrefab = NManagerResources2.Load<GameObject>(sSceneFogPath);
		yield return pPrefab;

		GameObject pSceneFog = Object.Instantiate(pPrefab) as GameObject;
		// Parented to the main camera at zero local offset and rotation, the fog moves and turns
		// with the camera.
		pSceneFog.transform.parent = Camera.main.transform;
		pSceneFog.transform.localPosition = Vector3.zero;
		pSceneFog.transform.localRotation = Quaternion.identity;
	}

	public IEnumerator AssembleLightmap()
	{
		if(string.IsNullOrEmpty(m_pLevelInfo.PhaseLightmap))
		{
			NDebug.LogError("m_pLevelInfo.PhaseLightmap is null!");
			yield break;
		}

		//加载本关卡光照信息
		NLightmapInfoList pInfoList = m_pLightmapInfoListDict[m_pLevelInfo.PhaseLightmap];

		//获得本关卡光照信息
		if(pInfoList == null || pInfoList.ElementList.Count == 0)
		{
			NDebug.LogError("AssembleLightmap is wrong!");
		}

		// Only the first lightmap record is used, and each of its LightmapFars paths becomes one
		// LightmapData far texture.
		NLightmapInfo pInfo = pInfoList.ElementList[0];

		int len = pInfo.LightmapFars.Length;
		LightmapData[] lds = new LightmapData[len];

		bool bDone = true;
		//加载光照图
		for (int i = 0; i < len; i++)
		{
			lds[i] = new LightmapData();

			Texture2D pTexture = NManagerResources2.Load<Texture2D>(pInfo.LightmapFars[i]);

			yield return pTexture;

			lds[i].lightmapFar = pTexture;

			// The first missing texture stops the loop and leaves LightmapSettings.lightmaps
			// unchanged.
			if(null == lds[i].lightmapFar)
			{
				NDebug.LogError("Can not find lightmap : {0}", pInfo.LightmapFars[i]);
				bDone = false;
				break;
			}
		}

		if(bDone)
		{
			LightmapSettings.lightmaps = lds;
		}
	}

	/// <summary>
	/// Each element adds exactly one to m_iCurBake, even when its prefab is missing, so progress
	/// still reaches Block's total.
	/// </summary>
	public IEnumerator AssembleBlock(string sTransFile, Transform pParent, bool bStatic)
	{
		if(!m_pBakedGODict.ContainsKey(sTransFile))
		{
			m_pBakedGODict.Add(sTransFile, new Dictionary<string, List<GameObject>>());
		}

		NTransformInfoList pInfoList = m_pTransformInfoListDict[sTransFile];

		int iTransform = 0;
		int iSumTransform = pInfoList.ElementList.Count;

		for(int i = 0; i < iSumTransform; ++i)
		{
			NTransformInfo pInfo = pInfoList.ElementList[i];

			GameObject pPrefab = NManagerResources2.Load<GameObject>(pInfo.TemplateID);

			if(pPrefab == null)
			{
				NDebug.LogError("Can not find prefab : " + pParent.name + "/" + pInfo.TemplateID);
				iTransform++;
				m_iCurBake++;
				continue;
			}

			if(!m_pBakedGODict[sTransFile].ContainsKey(pInfo.TemplateID))
			{
				m_pBakedGODict[sTransFile].Add(pInfo.TemplateID, new List<GameObject>());
			}

			GameObject pInstance = Object.Instantiate(pPrefab) as GameObject;
			// Instances are recorded before the renderer check, so UnloadTransform also destroys
			// ones that were never placed.
			m_pBakedGODict[sTransFile][pInfo.TemplateID].Add(pInstance);

			iTransform++;

			//计数
			m_iCurBake++;

			Renderer pRender = pInstance.GetComponentInChildren<Renderer>();

			if(pRender != null)
			{
				// ETT_Trans instances take their lightmap index and tiling offset from the data.
				// Their mesh uv2 becomes the semicolon-separated entries, with empty ones such as
				// a trailing piece dropped, and each entry converted by ToV2.
				if(pInfo.TransType == ETransType.ETT_Trans)
				{
					pRender.lightmapIndex = pInfo.LightmapIndex;
					pRender.lightmapTilingOffset = pInfo.LightmapTilingOffset.ToV4();

					MeshFilter pMesh = pInstance.GetComponentInChildren<MeshFilter>();

					if(pMesh != null && pMesh.mesh != null)
						pMesh.mesh.uv2 = pInfo.UV2.Split( ';' ).Where( (uv) => !string.IsNullOrEmpty(uv) ).Select( (uv) => uv.ToV2() ).ToArray();
					else
						NDebug.LogError("{0} has no mesh!", pInstance.name);

					if(pInfo.Colors != null)
					{
						// sharedMaterials are the materials shared with every other renderer that
						// uses them. The colour is looked up by material name, and its four floats
						// are used as RGBA.
						Material[] pMats = pRender.sharedMaterials;

						for(int matidx = 0; matidx < pMats.Length; ++matidx)
						{
							float[] fCols = pInfo.Colors[pMats[matidx].name];

							pMats[matidx].SetColor("_Color", new Color(fCols[0], fCols[1], fCols[2], fCols[3]));
						}
					}
					
				}
				else if(pInfo.TransType == ETransType.ETT_Effect)
				{
					//特效文件中添加了NEffect组件
				}

				// Position and scale are set relative to the parent, but rotation is set in world
				// space.
				pInstance.transform.parent = pParent;
				pInstance.transform.localPosition = pInfo.Pos.ToV3();
				pInstance.transform.rotation = pInfo.Quat.ToQ4();
				pInstance.transform.localScale = pInfo.Scale.ToV3();
			}
			else
			{
				// An instance without a renderer stays where Instantiate put it and is not
				// parented under pParent.
				NDebug.LogError("{0} has no renderer!", pInstance.name);
			}
		}

		// Every loop pass adds one to iTransform, so it already equals iSumTransform here. Combine
		// runs after all instances are parented, so it batches them together.
		if(bStatic)
		{
			while(iTransform != iSumTransform)
			{
				yield return null;
			}

			StaticBatchingUtility.Combine(pParent.gameObject);
		}
	}

	public void UnloadLightmap(string sLightmapFile)
	{
		// Scene lightmaps are cleared before their textures are dropped from the resource cache.
		LightmapSettings.lightmaps = null;

		NLightmapInfoList pInfoList = m_pLightmapInfoListDict[sLightmapFile];

		NLightmapInfo pInfo = pInfoList.ElementList[0];

		for(int i = pInfo.LightmapFars.Length - 1; i >= 0; --i)
		{
			NManagerResources2.ClearCached(pInfo.LightmapFars[i]);
		}
	}

	/// <summary>
	/// Destroys every instance made from this file and clears each cached prefab, then forgets the
	/// file. The parsed transform list stays cached, so the file can be assembled again.
	/// </summary>
	public void UnloadTransform(string sTransFile)
	{
		if(m_pBakedGODict.ContainsKey(sTransFile))
		{
			var pModelDict = m_pBakedGODict[sTransFile];

			foreach(var it in pModelDict)
			{
				string sID = it.Key;
				var pInstanceList = it.Value;

				for(int i = pInstanceList.Count - 1; i >= 0; --i)
				{
					Object.Destroy(pInstanceList[i]);
				}

				NManagerResources2.ClearCached(sID);
			}

			m_pBakedGODict.Remove(sTransFile);
		}
	}

	public void UnloadSceneFog(string sSceneFog)
	{
		string sSceneFogPath = string.Format("SceneAssemble/Effects/{0}.prefab", sSceneFog);
		NManagerResources2.ClearCached(sSceneFogPath);
	}

	private void InitTransformInfo()
	{
		// Only the boss static file is logged as an error when empty, and the other three are
		// optional.
		if(!string.IsNullOrEmpty(m_pLevelInfo.NormalStaticName))
		{
			LoadTransFile(m_pLevelInfo.NormalStaticName);
		}

		if(string.IsNullOrEmpty(m_pLevelInfo.BossStaticName))
		{
			NDebug.LogError("{0} BossStaticName file is null!", m_pLevelInfo.ElementName);
		}
		else
		{
			LoadTransFile(m_pLevelInfo.BossStaticName);
		}

		if(!string.IsNullOrEmpty(m_pLevelInfo.NormalDynamicName))
		{
			LoadTransFile(m_pLevelInfo.NormalDynamicName);
		}

		if(!string.IsNullOrEmpty(m_pLevelInfo.BossDynamicName))
		{
			LoadTransFile(m_pLevelInfo.BossDynamicName);
		}
	}

	private void InitLightmapInfo()
	{
		string sLightmapFile = m_pLevelInfo.PhaseLightmap;//已经不是关卡名了
		
		// An empty name logs and returns without a dictionary entry, and AssembleLightmap then
		// also logs and stops.
		if(string.IsNullOrEmpty(sLightmapFile))
		{
			NDebug.LogError(string.Format("{0} m_pLevelInfo.PhaseLightmap is null !", m_pLevelInfo.ID));
			return;
		}

		if(!m_pLightmapInfoListDict.ContainsKey(sLightmapFile))
		{
			NLightmapInfoList pInfoList = NLoadResource.ReadBytes<NLightmapInfo, NLightmapInfoList>("Text/" + sLightmapFile + ".bytes", false);
			
			m_pLightmapInfoListDict.Add(sLightmapFile, pInfoList);
		}
	}

	private void LoadTransFile(string sTransFile)
	{
		// Each file is parsed once per instance, and later Init calls reuse the cached list.
		if(!m_pTransformInfoListDict.ContainsKey(sTransFile))
		{
			NTransformInfoList pInfoList = NLoadResource.ReadBytes<NTransformInfo, NTransformInfoList>("Text/" + sTransFile + ".bytes", false);
			
			m_pTransformInfoListDict.Add(sTransFile, pInfoList);
		}
	}
}
