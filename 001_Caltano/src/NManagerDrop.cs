/*
 * Pools drop objects such as anger items and treasures by name. Pools come from the inspector
 * arrays in Awake and from prefab copies made ahead of time by BakeDrop. Dropping activates the
 * first inactive pooled object at the given position, and collecting sends every active one in a
 * pool toward the treasure destination.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public sealed class NManagerDrop : MonoBehaviour
{
    public Transform m_pDropParent;
    public Transform[] m_pDropDest;
    public Transform m_pTreasureDest;


    public NDropItem[] m_pAngers;
    public NDropItem[] m_pTreasures;

    /// <summary>
    /// Maps a drop name (an ID in string form or a prefab name) to its pool. Pools never grow after
    /// baking.
    /// </summary>
    Dictionary<string, List<NDropItem>> m_pDropItemDict = new Dictionary<string, List<NDropItem>>();

    #region IEnumerator
    /// <summary>
    /// Pools are keyed by the loaded prefab's name rather than the dictionary key. Each instance is
    /// parked inactive under the bake group, and the coroutine yields once per instance.
    /// </summary>
    public IEnumerator BakeDrop(Dictionary<string, int> pDict)
    {
        foreach (KeyValuePair<string, int> kvp in pDict)
        {
            GameObject pPrefab = NManagerResources2.LoadStreaingAssets<GameObject>(kvp.Key + ".prefab");
			if (!m_pDropItemDict.ContainsKey(pPrefab.name))
			{
				m_pDropItemDict.Add(pPrefab.name, new List<NDropItem>());
			}
			for(int i = 0; i < kvp.Value; ++i)
			{
				GameObject pGO = Instantiate(pPrefab) as GameObject;
				pGO.name = pPrefab.name;
				pGO.transform.parent = NGlobal.BFBake.m_pDropGroup;
				pGO.transform.localPosition = Vector3.zero;
				pGO.transform.localRotation = Quaternion.identity;
				
				m_pDropItemDict[pPrefab.name].Add(pGO.GetComponent<NDropItem>());
				pGO.SetActive(false);
				yield return pGO;
			}
        }
    }
    #endregion

    #region Drop Now
    public bool DropTreasure(int iID, Vector3 vOrig, bool bRealDrop)
    {
        return DropTreasure(iID.ToString(), vOrig, bRealDrop);
    }

    public bool DropTreasure(string sDropName, Vector3 vOrig, bool bRealDrop)
    {
        NTreasure pTreasure = FindUsableGO(sDropName, vOrig) as NTreasure;

        if (pTreasure != null)
        {
            pTreasure.RealDrop = bRealDrop;
            pTreasure.DropNow(vOrig);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Anger drops also get their index and the active hero. For other IDs the item is only
    /// activated and dropped.
    /// </summary>
    public void DropItem(int iIndex, int iID, Vector3 vOrig, NActor pCurHero)
    {
        NDropItem pDrop = FindUsableGO(iID, vOrig);
        if (pDrop != null)
        {
            if (iID == NConstValue.AngerID)
            {
                NAngerItem pAnger = pDrop as NAngerItem;
                pAnger.AngerIndex = iIndex;
                pAnger.m_pActiveHero = pCurHero as NActorHero;
            }

            pDrop.DropNow(vOrig);
        }
    }
    #endregion

    #region Collect
    public void CollectTreasures()
    {
        foreach (NDropItem pItem in m_pTreasures)
        {
            if (pItem.gameObject.activeSelf)
            {
                pItem.AbsorbNow(m_pTreasureDest.position);
            }
        }
    }

    /// <summary>
    /// The name must already be a pool key; otherwise the Dictionary indexer throws
    /// KeyNotFoundException.
    /// </summary>
    public void CollectDrops(string sDropName)
    {
        foreach (NDropItem pItem in m_pDropItemDict[sDropName])
        {
            if (pItem.gameObject.activeSelf)
            {
                pItem.AbsorbNow(m_pTreasureDest.position);
            }
        }
    }
    #endregion

    #region Find
    NDropItem FindUsableGO(int iDropID, Vector3 vOrig)
    {
        return FindUsableGO(iDropID.ToString(), vOrig);
    }

    /// <summary>
    /// Returns null when the name is unknown or every pooled item is already active. Activation and
    /// placement happen here, before the caller sets the item up.
    /// </summary>
    NDropItem FindUsableGO(string sDropName, Vector3 vOrig)
    {
        if (!m_pDropItemDict.ContainsKey(sDropName))
        {
            NDebug.LogError("NManagerDrop has no {0}", sDropName);
            return null;
        }
        foreach (NDropItem pItem in m_pDropItemDict[sDropName])
        {
            if (!pItem.gameObject.activeSelf)
            {
                pItem.transform.position = vOrig;
                pItem.gameObject.SetActive(true);
                return pItem;
            }
        }
        return null;
    }
    #endregion

    void Awake()
    {
        NGlobal.MDrop = this;

        m_pDropItemDict.Clear();
        // The inspector arrays are copied into lists, so baked copies can be appended under the
        // same keys. Only the anger items get Init here.
        m_pDropItemDict.Add(NConstValue.AngerID.ToString(), new List<NDropItem>(m_pAngers));
        m_pDropItemDict.Add(NConstValue.TreasureID.ToString(), new List<NDropItem>(m_pTreasures));
        foreach (NDropItem pItem in m_pAngers)
        {
            pItem.Init();
        }
    }
}
