/*
 * Turns skill action lists into pooled bolt, ring and buff effect objects on the map. The public
 * OnActions overloads work out a caster, target, actor set and direction, and feed each
 * NActionInfo to OnAction. The skill overload asks NFSkill to select and filter targets and may
 * start a caster animation. OnAction dispatches by type and, when the info has a positive
 * DelayTime, defers the work through a coroutine. Bolts are fanned out over time and angle before
 * each one is taken from its pool, and buffs are first registered on the target actor. All three
 * pools grow on demand by instantiating their prefab, and Awake publishes the instance as
 * NGlobal.MAction.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// 在地图中创建攻击和BUFF对象.
/// </summary>
public class NManagerAction : MonoBehaviour {
    public Transform m_pBoltGroup = null;                  // 攻击特效对象分组
    public Transform m_pBuffGroup = null;                  // BUFF 特效对象分组
    public Transform m_pRingGroup = null;                  // 特殊范围效果(陷阱等)对象分组
    public NBolt[] m_pBolts = null;                        // 管理的攻击特效对象.
    public NBuff[] m_pBuffs = null;                        // 管理的BUFF特效对象.
    public NRing[] m_pRings = null;                        // 管理的范围效果对象.
    public GameObject m_pBoltPrefab = null;                // bolt prefab
    public GameObject m_pBuffPrefab = null;                // buff prefab
    public GameObject m_pRingPrefab = null;                // ring prefab
    
    // 整一波"Action"动作结束(主动技能和被动技能).
    private bool m_bActionEnd = false;

	#region Property.
    public bool IsActionEnd {
        get { return m_bActionEnd; }
        set { m_bActionEnd = value; }        
    }
    #endregion

    #region Public section.
    /// <summary>
    /// Self-targeted actions: each info runs with skill ID 0, with pFrom as source, target and only
    /// actor, no direction, at pFrom's position. A null pFrom skips every info.
    /// </summary>
    public void OnActions(NActionInfo[] pActionInfos, NActor pFrom) {
        foreach (NActionInfo pActionInfo in pActionInfos) {
            if (pFrom == null) {
                continue;
            }
            OnAction(0, pFrom, pFrom, new NActor[] { pFrom }, Vector2.zero, pFrom.transform.position, pActionInfo);
        }
    }

    /// <summary>
    /// Target resolution must run in this order: SelectActor, then FilterActor fills pTo and
    /// pActors by reference, then SelectDir aims from vStart using the chosen pTo.
    /// </summary>
    public void OnActions(int iFSkillID, Vector3 vStart, NActor pFrom, NFSkillInfo pFSkillInfo, NActionInfo[] pActionInfos, params object[] pParams) {
        float fRange = 0f; NActor pTo = null; NActor[] pActors = null;
        NFSkill.SelectActor();
        NFSkill.FilterActor(pFSkillInfo, vStart, pFrom, null, ref pTo, ref fRange, ref pActors);
        Vector2 vDir = NFSkill.SelectDir(pFSkillInfo,vStart, pFrom, pTo);
        
        // 人物动画.
        if (!string.IsNullOrEmpty(pFSkillInfo.Anim)) {
            // Enum.Parse throws ArgumentException when Anim is not an EAnimState name, and the
            // exception leaves this method before any action below runs.
            EAnimState animState = (EAnimState)Enum.Parse(typeof(EAnimState), pFSkillInfo.Anim);
            pFrom.m_pAnimController.SetState(animState, true);
        }
        OnActions(iFSkillID, vStart, pFrom, pTo, pActors, vDir, pActionInfos, pParams);
    }

    public void OnActions(int iFSkillID, Vector3 vStart, NActor pFrom, NActor pTo, NActor[] pActors, Vector2 vDir, 
        NActionInfo[] pActionInfos, params object[] pParams) {
        // Every info in the list shares the same start position, direction and actor set.
        foreach (NActionInfo pActionInfo in pActionInfos) {
            OnAction(iFSkillID, pFrom, pTo, pActors, vDir, vStart, pActionInfo, pParams);
        }        
    }
    #endregion

    #region Private section.
    private void OnAction(int iFSkillID, NActor pFrom, NActor pTo, NActor[] pActors, Vector2 vDir, Vector3 vPos, 
        NActionInfo pInfo, params object[] pParams) {
        // Types other than bolt, ring and buff are ignored. A DelayTime of zero or less runs the
        // action within the current call.
        switch (pInfo.Type) {
            case EActionType.EAT_Bolt: {
                float fWaitTime = pInfo.BoltInfo.DelayTime;
                if (fWaitTime > 0.0f) {
                    StartCoroutine(OnBoltWait(iFSkillID, fWaitTime, pFrom, pTo, pActors, vDir, vPos, pInfo.BoltInfo, pParams));
                } else {
                    OnBolt(iFSkillID, pFrom, pTo, pActors, vDir, vPos, pInfo.BoltInfo, pParams);
                }
                break;
            }
            case EActionType.EAT_Ring: {
                float fWaitTime = pInfo.RingInfo.DelayTime;
                if (fWaitTime > 0.0f) {
                    StartCoroutine(OnRingWait(iFSkillID, fWaitTime, pFrom, pTo, pActors, vDir, vPos, pInfo.RingInfo, pParams));
                } else {
                    OnRing(iFSkillID, pFrom, pTo, pActors, vDir, vPos, pInfo.RingInfo, pParams);
                }
                break;
            }
            case EActionType.EAT_Buff: {
                float fWaitTime = pInfo.BuffInfo.DelayTime;
                if (fWaitTime > 0.0f) {
                    StartCoroutine(OnBuffWait(iFSkillID, fWaitTime, pFrom, pTo, pActors, vDir, vPos, pInfo.BuffInfo, pParams));
                } else {
                    OnBuff(iFSkillID, pFrom, pTo, pActors, vDir, vPos, pInfo.BuffInfo, pParams);
                }
                break;
            }
        }
    }

    private IEnumerator OnBoltWait(int iFSkillID, float fWaitTime, NActor pFrom, NActor pTo, NActor[] pActors, 
        Vector2 vDir, Vector3 vPos, NBoltInfo pBoltInfo, params object[] pParams) {
        yield return new WaitForSeconds(fWaitTime);
        OnBolt(iFSkillID, pFrom, pTo, pActors, vDir, vPos, pBoltInfo);
    }

    // every bolt info has the same information, such as pos, damage, target etc
    // 注意攻击方式是由动作序列定义的.
    private void OnBolt(int iFSkillID, NActor pFrom, NActor pTo, NActor[] pActors, Vector2 vDir, Vector3 vPos, 
        NBoltInfo pBoltInfo, params object[] pParams) {
        // The info's Rot is applied to the incoming direction before any volley spread. A zero
        // result is only logged, and bolts are still created.
        vDir = vDir.Rotate(pBoltInfo.Rot);
        if (vDir == Vector2.zero) {
            NDebug.LogError("{0} dir is still zero !", pBoltInfo.ElementName);
        }

        // Count volleys are spread evenly over Duration, and each one is turned by a further
        // RotAngle. For example, Duration 1, Count 4 and RotAngle 10 start volleys at 0, 0.25, 0.5
        // and 0.75 seconds, turned by 0, 10, 20 and 30.
        float fDelayTime = pBoltInfo.Duration / pBoltInfo.Count;
        for (int iIndex = 0; iIndex < pBoltInfo.Count; iIndex++) {
            float fRotAngle = pBoltInfo.RotAngle * iIndex;
            StartCoroutine(CreateBoltWithWidth(iFSkillID, pFrom, pTo, pActors, iIndex * fDelayTime, fRotAngle, 
                pBoltInfo, vDir, vPos, pParams));
        }
    }

    // 根据攻击次数，扩散方式来分配 Bolt 的方向.
    private IEnumerator CreateBoltWithWidth(int iFSkillID, NActor pFrom, NActor pTo, NActor[] pActors, float fTime, float fRotAngle,
        NBoltInfo pBoltInfo, Vector2 vDir, Vector3 vPos, params object[] pParams) {
        yield return new WaitForSeconds(fTime);

        // yield return null only pauses for a frame. With Num 0 the code then reaches the else
        // branch, whose loop runs zero times, so no bolt is created.
        if (pBoltInfo.Num == 0) {
            NDebug.LogError("{0} pBoltInfo.Num == 0", pBoltInfo.ID);
            yield return null;
        }

        if (pBoltInfo.Num == 1) {
            vDir = vDir.Rotate(fRotAngle);
            CreateBolt(iFSkillID, pFrom, pTo, pActors, vDir, vPos, pBoltInfo, pParams);
        } else {
            // Num bolts are spread evenly across Angle, centred on the volley direction. For
            // example, Angle 60 and Num 3 give a step of 30 starting at -30, so the bolts go out
            // at -30, 0 and +30.
            float fIntervalAngle = pBoltInfo.Angle / (pBoltInfo.Num - 1);
            vDir = vDir.Rotate(fRotAngle);
            Vector2 vStartDir = vDir.Rotate(-pBoltInfo.Angle / 2.0f);
            for (int iIndex = 0; iIndex < pBoltInfo.Num; iIndex++) {
                vDir = vStartDir.Rotate(iIndex * fIntervalAngle);
                CreateBolt(iFSkillID, pFrom, pTo, pActors, vDir, vPos, pBoltInfo, pParams);                 
            }
        }
    }

    private void CreateBolt(int iFSkillID, NActor pFrom, NActor pTo, NActor[] pActors, Vector2 vDir, Vector3 vPos,
        NBoltInfo pBoltInfo, params object[] pParams) {
        NBolt pBolt = FindUsableBolt();

        pBolt.transform.position = vPos;
        // Pooled bolts keep their previous transform, so position and rotation are reset before
        // Init.
        pBolt.transform.rotation = Quaternion.identity;

        // Actors of type EAT_Ring are dropped into a new array before the bolt sees them. Where
        // throws if pActors itself is null.
        pActors = pActors.Where(actor => actor.m_eType != EActorType.EAT_Ring).ToArray();
        pBolt.Init(iFSkillID, pFrom, pTo, pActors, vDir, pBoltInfo);
    }
    
    private IEnumerator OnRingWait(int iFSkillID, float fWaitTime, NActor pFrom, NActor pTo, NActor[] pActors,
        Vector2 vDir, Vector3 vPos, NRingInfo pRingInfo, params object[] pParams) {
        yield return new WaitForSeconds(fWaitTime);
        OnRing(iFSkillID, pFrom, pTo, pActors, vDir, vPos, pRingInfo);
    }

    // 每一个风暴对象.
    private void OnRing(int iFSkillID, NActor pFrom, NActor pTo, NActor[] pActors, Vector2 vDir, Vector3 vPos,
        NRingInfo pRingInfo, params object[] pParams) {
        NRing pRing = FindUsableRing();

        pRing.transform.position = vPos;
        pRing.transform.rotation = Quaternion.identity;

        // The ring always receives null as its target, whatever pTo holds.
        pRing.Init(iFSkillID, pFrom, null, pActors, vDir, pRingInfo);
    }

    private IEnumerator OnBuffWait(int iFSkillID, float fWaitTime, NActor pFrom, NActor pTo, NActor[] pActors,
        Vector2 vDir, Vector3 vPos, NBuffInfo pBuffInfo, params object[] pParams) {
        yield return new WaitForSeconds(fWaitTime);
        OnBuff(iFSkillID, pFrom, pTo, pActors, vDir, vPos, pBuffInfo, pParams);
    }

    private void OnBuff(int iFSkillID, NActor pFrom, NActor pTo, NActor[] pActors, Vector2 vDir, Vector3 vPos,
        NBuffInfo pBuffInfo, params object[] pParams) {
        if (pFrom == null) {
            NDebug.LogWarning("buff has no target! pFrom == null!");
            return;
        }

        // A missing target falls back to the caster, which makes the buff self-applied.
        if (pTo == null) {
            NDebug.LogWarning("{0} buff has no target! default is from {1}!", pBuffInfo.ID, pFrom.name);
            pTo = pFrom;
        }

        // Dead targets get no buff and no effect object.
        if (pTo.CurState == EActorState.EAS_Dead) {
            return;
        }

        // AddBuff decides whether the buff takes hold. A null result means no effect object is
        // taken from the pool.
        NBuffObj pBuffObj = pTo.AddBuff(pBuffInfo, pFrom, iFSkillID, vPos);
        if (pBuffObj != null) {
            NBuff pBuff = FindUsableBuff();

            // The buff record is linked to its effect object before Init runs.
            pBuffObj.Buff = pBuff;

            pBuff.transform.position = pTo.transform.position;
            pBuff.transform.rotation = Quaternion.identity;

            pBuff.Init(iFSkillID, pFrom, pTo, pActors, vDir, pBuffInfo);

            // 如果有变身.
            pTo.DoBuff(pParams);
        }        
    }

    private NBolt FindUsableBolt() {
        return FindUsableObj(ref m_pBolts, m_pBoltPrefab, m_pBoltGroup);
    }

    private NBuff FindUsableBuff() {
        return FindUsableObj(ref m_pBuffs, m_pBuffPrefab, m_pBuffGroup);
    }
    
    private NRing FindUsableRing() {
        return FindUsableObj(ref m_pRings, m_pRingPrefab, m_pRingGroup);
    }

    /// <summary>
    /// Reuses the first pooled object that is inactive and has no Owner, and activates it before
    /// returning it. When none qualifies, it instantiates the prefab under pParent and appends it
    /// by rebuilding the array. The larger array is written back through ref, so the pool never
    /// shrinks. The array must already be assigned, because foreach over null throws.
    /// </summary>
    private T FindUsableObj<T>(ref T[] pTs, GameObject pPrefab, Transform pParent) where T : NActionObj {
        foreach (T pT in pTs) {
            if (!pT.gameObject.activeSelf && pT.Owner == null) {
                pT.gameObject.SetActive(true);
                return pT;
            }
        }

        NDebug.LogWarning("Too much {0} will be instantiated!", pPrefab.name);

        GameObject pObj = Instantiate(pPrefab) as GameObject;
        pObj.transform.parent = pParent;
        pObj.transform.position = Vector3.zero;
        pObj.transform.rotation = Quaternion.identity;
        // Names follow the pool size before the new object is added: a prefab named Bolt with 5
        // pooled entries yields Bolt_5.
        pObj.name = pPrefab.name + "_" + pTs.Length;

        // GetComponent returns null if the prefab has no T component, and that null is then stored
        // in the pool.
        T pNewT = pObj.GetComponent<T>();

        var pList = new System.Collections.Generic.List<T>(pTs);
        pList.Add(pNewT);
        pTs = pList.ToArray();
        
        return pNewT;
    }
    #endregion

    #region Message section.
    /// <summary>
    /// Each Awake overwrites NGlobal.MAction, so the last instance to awake is the one stored
    /// there.
    /// </summary>
    private void Awake() {
        NGlobal.MAction = this;        
    }

    #endregion
}
