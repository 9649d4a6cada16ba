/*
 * Keeps pools of inactive, pre-instantiated effect copies keyed by resource name, so playing an
 * effect reuses a copy instead of creating one. BakeEffect loads each prefab and adds inactive
 * copies under a scene group. The PlayEffect overloads take the first inactive copy, attach it and
 * start it. CullEffect destroys pooled copies and drops a name's entries once its pool is empty.
 * Both dictionaries share the same key. A name has to be baked before it can play, otherwise
 * FindUsableEffect returns null.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;

public partial class NManagerEffect : MonoBehaviour
{
    private Transform                               m_pEffectTrans;
    private Dictionary<string, GameObject>          m_pBakeDict = new Dictionary<string, GameObject>();
    private Dictionary<string, List<NEffectAssemble>> m_pEffectDict = new Dictionary<string, List<NEffectAssemble>>();
    private int                                        m_iCurEffectBake;                      // 当前效果烘焙数

    public int CurEffectBake { get { return m_iCurEffectBake; } }

    public Dictionary<string, string> EffectDict(string sEffect)
    {
        // Parses "key:value" pairs separated by ';', skipping empty pieces, so
        // "OnLive:FxA;OnHit:FxB;" gives two entries. Anything after a second colon is dropped, a
        // piece with no colon throws IndexOutOfRangeException, and a repeated key makes
        // ToDictionary throw.
        return sEffect.Split(';').Where(s => !string.IsNullOrEmpty(s)).Select(s => new { tmp = s.Split(':') }).Select(a => new { key = a.tmp[0], value = a.tmp[1] }).ToDictionary(x => x.key, x => x.value);
    }

    public void CullEffect(List<string> pCullEffectList)
    {
        for (int i = 0; i < pCullEffectList.Count; i++)
        {
            if (m_pEffectDict.ContainsKey(pCullEffectList[i]) == true)
            {
                var eaList = m_pEffectDict[pCullEffectList[i]];
                // The cull size comes from the first pooled copy, so every copy of a name is
                // culled by the same amount.
                int baked = eaList[0].m_iBakeCount;
                int max = eaList.Count - 1;
                // Walks back from the last index to Count - baked. With 5 pooled and baked 2 it
                // removes indices 4 and 3, leaving 3. If baked is larger than Count, k is held
                // at zero and every copy is removed.
                for (int k = Math.Max(0, eaList.Count - baked), j = max; j >= k; j--)
                {
                    Destroy(eaList[j].gameObject);
                    eaList.RemoveAt(j);
                }

                // Only an emptied pool releases the loaded prefab and its cached resource; while
                // copies remain, the prefab stays cached.
                if (eaList.Count == 0)
                {
                    m_pBakeDict.Remove(pCullEffectList[i]);
                    m_pEffectDict.Remove(pCullEffectList[i]);
                    NManagerResources2.ClearCached(pCullEffectList[i]);
                }
            }
            else
            {
                // Names that were never baked still have their cached resource released.
                NManagerResources2.ClearCached(pCullEffectList[i]);
            }
        }
    }

    public void BakeEffect(string[] pEffects)
    {
        if (m_pEffectTrans == null)
        {
            // The group is found by name once and reused on later calls; if no object has that
            // name, reading transform throws.
            m_pEffectTrans = GameObject.Find(NConstValue.EffectGroup).transform;
        }

        // The counter restarts on each call. It counts every non-empty name reached, including
        // failed loads, but not names skipped for a BakeCount of zero or less.
        m_iCurEffectBake = 0;
        foreach (string sEffect in pEffects)
        {
            if (string.IsNullOrEmpty(sEffect)) continue;

            GameObject original = NManagerResources2.Load<GameObject>(sEffect);
            // Only the first load of a name is stored, even when that load returned null.
            if (!m_pBakeDict.ContainsKey(sEffect)) m_pBakeDict.Add(sEffect, original);
            if (original != null)
            {
                NEffectAssemble oEA = original.GetComponent<NEffectAssemble>();

                if (oEA.m_iBakeCount <= 0)
                {
                    NDebug.LogError("BakeCount <= 0 {0}", sEffect);
                    continue;
                }
               
                if (!m_pEffectDict.ContainsKey(sEffect))
                {
                    m_pEffectDict.Add(sEffect, new List<NEffectAssemble>());
                }

                // Each call adds up to BakeCount copies, while m_iMaxBakeCount caps the pool's
                // total across calls, with -1 meaning no cap. With BakeCount 3, max 4 and 2
                // already pooled, two copies are added and the third pass is skipped.
                for (int i = 0; i < oEA.m_iBakeCount; i++)
                {
                    if (oEA.m_iMaxBakeCount != -1 && oEA.m_iMaxBakeCount <= m_pEffectDict[sEffect].Count)
                    {
                        continue;
                    }

                    GameObject newOE = Instantiate(original) as GameObject;
                    // The copy keeps the prefab's name, without the clone suffix, because
                    // FindUsableEffect matches copies by name.
                    newOE.name = original.name;
                    newOE.transform.parent = m_pEffectTrans;
                    newOE.transform.localPosition = Vector3.zero;
                    newOE.transform.localRotation = Quaternion.identity;
                    NEffectAssemble oEA1 = newOE.GetComponent<NEffectAssemble>();
                    
                    if (oEA1 == null) NDebug.LogError("{0} has no NEffectAssemble!", sEffect);
                    else
                    {
                        m_pEffectDict[sEffect].Add(oEA1);
                        // Being inactive is what marks a copy as free for FindUsableEffect.
                        newOE.SetActive(false);
                    }
                }
            }
            else
            {
                NDebug.LogError("can not load {0}", sEffect);
            }
            m_iCurEffectBake++;
        }
    }

    public NEffectAssemble PlayEffect(Transform pParent, string sEffect, ESizeType eSizeType, Quaternion qQuat, NActorPoint[] pActorPoints)
    {
        if (string.IsNullOrEmpty(sEffect)) return null;
        // When an actor point of the effect's type is found, the copy is attached to it and played
        // without setting a position.
        NEffectAssemble oOE = FindUsableEffect(sEffect);
        if (oOE != null)
        {
            if (pActorPoints != null && oOE.m_bActorPoint)
            {
                foreach (NActorPoint pActorPoint in pActorPoints)
                {
                    if (pActorPoint.ActorPoint == oOE.m_eActorPoint)
                    {
                        oOE.Parent = pActorPoint.transform;
                        oOE.gameObject.SetActive(true);
                        oOE.Play(eSizeType, qQuat);
                        return oOE;
                    }
                }
            }
            // The copy found above is still inactive, so the inner overload's own lookup returns
            // the same copy and places it at pParent.
            return PlayEffect(pParent, sEffect, eSizeType, qQuat);

        }
        return null;
    }

    public NEffectAssemble PlayEffect(Transform pParent, string sEffect, ESizeType eSizeType, Vector3 vPos, Quaternion qQuat, NActorPoint[] pActorPoints)
    {
        if (string.IsNullOrEmpty(sEffect)) return null;
        NEffectAssemble oOE = FindUsableEffect(sEffect);
        if (oOE != null)
        {
            if (pActorPoints != null && oOE.m_bActorPoint)
            {
                foreach (NActorPoint pActorPoint in pActorPoints)
                {
                    if (pActorPoint.ActorPoint == oOE.m_eActorPoint)
                    {
                        oOE.Parent = pActorPoint.transform;
                        oOE.gameObject.SetActive(true);
                        oOE.Play(eSizeType, qQuat);
                        return oOE;
                    }
                }
            }
            // Same fallback as the overload above, but the copy is placed at vPos.
            return PlayEffect(pParent, sEffect, eSizeType, vPos, qQuat);
        }
        return null;
    }

    public NEffectAssemble PlayEffect(Transform pParent, string sEffect, ESizeType eSizeType, Quaternion qQuat)
    {
        if (string.IsNullOrEmpty(sEffect)) return null;
        NEffectAssemble oOE = FindUsableEffect(sEffect);
        if (oOE != null)
        {
            // The world position is set before Parent is assigned, and the copy is activated only
            // afterwards.
            oOE.transform.position = pParent.position;
            oOE.Parent = pParent;
            oOE.gameObject.SetActive(true);
            oOE.Play(eSizeType, qQuat);
            return oOE;
        }
        return null;
    }

    public NEffectAssemble PlayEffect(Transform pParent, string sEffect, ESizeType eSizeType, Vector3 vPos, Quaternion qQuat)
    {
        if (string.IsNullOrEmpty(sEffect)) return null;
        NEffectAssemble oOE = FindUsableEffect(sEffect);
        if (oOE != null)
        {
            oOE.transform.position = vPos;
            oOE.Parent = pParent;
            oOE.gameObject.SetActive(true);
            oOE.Play(eSizeType, qQuat);
            return oOE;
        }
        return null;
    }

    public NEffectAssemble PlayEffectNoBake(string[] effect, Transform pParent, string sEffect, ESizeType eSizeType, Quaternion qQuat, NActorPoint[] pActorPoints)
    {
        // Baking runs on every call. Without a cap this grows the pool again, and it resets
        // CurEffectBake. sEffect plays only if it is in this list or was baked earlier.
        BakeEffect(effect);
        return PlayEffect(pParent, sEffect, eSizeType, qQuat, pActorPoints);
    }
    
    public void StopEffect(NEffectAssemble pEA, bool bImmediate = false)
    {
        pEA.Stop(bImmediate);
    }

    /// <summary>
    /// A null reference counts as not live.
    /// </summary>
    public bool EffectLive(NEffectAssemble pEA)
    {
        if (pEA == null) return false;
        return pEA.IsLive();
    }

    /// <summary>
    /// Only the lookups are cleared. Instantiated copies are not destroyed, and cached resources
    /// are not released.
    /// </summary>
    private void UnloadAll()
    {
        m_pBakeDict.Clear();
        m_pEffectDict.Clear();
    }

    private NEffectAssemble FindUsableEffect(string sEffect)
    {
        if (string.IsNullOrEmpty(sEffect) || !m_pEffectDict.ContainsKey(sEffect))
        {
            return null;
        }
        for (int i = 0; i < m_pEffectDict[sEffect].Count; i++)
        {
            // Returns the first inactive copy whose name appears inside the key. For example, a
            // copy named Hit matches the key Effects/Hit.
            if (!m_pEffectDict[sEffect][i].gameObject.activeSelf && sEffect.Contains(m_pEffectDict[sEffect][i].name))
            {
                return m_pEffectDict[sEffect][i];
            }
        }
        // When every copy is busy, the pool is not grown; the caller gets null.
        NDebug.LogWarning("Request {0} are more than baked!", sEffect);
        return null;
    }

    void Awake()
    {
        // Registers this instance for global access and starts from empty lookups.
        NGlobal.MEffect = this;
        UnloadAll();
    }

    void OnDestroy()
    {
        UnloadAll();
        NGlobal.MEffect = null;
    }
}
