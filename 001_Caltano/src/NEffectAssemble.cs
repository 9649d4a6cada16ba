/*
 * Drives a pooled group of effects on one game object. Play places the object in world,
 * battlefield or camera space, picks one of five effect groups and its child object by size,
 * activates the child and starts every effect in the group. Update follows the parent transform,
 * requests a stop once the duration passes, and deactivates the object only after none of the
 * group's effects reports itself live. Stop and IsLive use the group chosen by the last Play, so
 * Play must come first.
 */
using UnityEngine;

/// <summary>
/// 特效组装
/// </summary>
public sealed class NEffectAssemble : MonoBehaviour
{
    public EActorPoint m_eActorPoint;
    public bool m_bActorPoint;
    public NEffect[] m_pEffectGP1, m_pEffectGP2, m_pEffectGP3, m_pEffectGP4, m_pEffectGP5;
    public GameObject m_pChild1, m_pChild2, m_pChild3, m_pChild4, m_pChild5;

    /// <summary>
    /// Set by the first Stop after a Play; it keeps later deferred Stop calls from stopping the
    /// effects again and makes Update keep checking for the end.
    /// </summary>
    private bool m_bHas2Stop;
    private Transform m_pParent;
    public bool m_bWorldSpace, m_bSceneSpace, m_bCameraSpace;   // 世界空间、战场空间和目标摄像机空间
    public bool m_bStopImmediate = true;                // 强制停止时立即强行关闭EA
    public bool m_bUpdateTransform = true;              // 每桢更新位置
    public float m_fDuration = 2.5f;                     // 播放时间
    public int m_iBakeCount = 10;                       // 烘培普通克隆克隆个数
    public int m_iMaxBakeCount = -1;                    // 烘培重复克隆可克隆的最大个数
    public Vector3 m_vCameraLocalPos = Vector3.zero;
    public Vector3 m_vCameraLocalRot = Vector3.zero;

    private float m_fElapsedTime;
    private NEffect[] m_pEffects;
    private GameObject m_pChild;

    public Transform Parent
    {
        get { return m_pParent; }
        set { m_pParent = value; }
    }
    public float Duration
    {
        get { return m_fDuration; }
        set { m_fDuration = value; }
    }
    public bool UpdateTransform
    {
        get { return m_bUpdateTransform; }
        set { m_bUpdateTransform = value; }
    }
    public void Play(ESizeType eSizeType, Quaternion? qQuat = null)
    {
        m_bHas2Stop = false;
        m_fElapsedTime = 0f;

        // 世界空间不设置朝向
        if (!m_bWorldSpace)
        {
            // A null rotation argument gives the identity rotation.
            gameObject.transform.rotation = qQuat ?? Quaternion.identity;
        }
        // 战场空间直接放置在战场位置
        if (m_bSceneSpace)
        {
            gameObject.transform.position = NGlobal.MBattleField.transform.position;
        }
        if (m_bCameraSpace)
        {
            gameObject.transform.parent = Camera.main.transform;
            gameObject.transform.localPosition = m_vCameraLocalPos;
            gameObject.transform.localRotation = Quaternion.Euler(m_vCameraLocalRot);
        }

        // A size whose child is null leaves m_pEffects and m_pChild unset, so group 1 is used.
        m_pEffects = null;
        m_pChild = null;
        switch (eSizeType)
        {
            case ESizeType.EST_1:
                if (m_pChild1 != null)
                { m_pEffects = m_pEffectGP1; m_pChild = m_pChild1; }
                break;

            case ESizeType.EST_2:
                if (m_pChild2 != null)
                { m_pEffects = m_pEffectGP2; m_pChild = m_pChild2; }
                break;

            case ESizeType.EST_3:
                if (m_pChild3 != null)
                { m_pEffects = m_pEffectGP3; m_pChild = m_pChild3; }
                break;

            case ESizeType.EST_4:
                if (m_pChild4 != null)
                { m_pEffects = m_pEffectGP4; m_pChild = m_pChild4; }
                break;

            case ESizeType.EST_5:
                if (m_pChild5 != null)
                { m_pEffects = m_pEffectGP5; m_pChild = m_pChild5; }
                break;

            default:
                break;
        }
        // Also reached for the default case or an empty group array; group 1 is then used
        // regardless of its own state.
        if (m_pEffects == null || m_pEffects.Length == 0 || m_pChild == null)
        {
            m_pEffects = m_pEffectGP1;
            m_pChild = m_pChild1;
        }

        if (m_pEffects != null && m_pChild != null)
        {
            m_pChild.SetActive(true);
            foreach (NEffect pEP in m_pEffects)
            {
                if (pEP != null)
                    pEP.Play();
                else
                    NDebug.LogError("{0} has null effects!", gameObject.name);
            }
        }
        else
        {
            NDebug.LogError("{0} has no group 1 effect!", gameObject.name);
        }
    }
    public void Stop(bool bImmediate = false)
    {
        if (bImmediate)
        {
            // An immediate stop clears the guard so it always runs, even after a deferred stop has
            // begun.
            m_bHas2Stop = false;
        }
        if (!m_bHas2Stop)
        {
            m_bHas2Stop = true;
            // With m_bStopImmediate true, the default, even a deferred stop deactivates the child
            // and this object at once; the effects themselves still receive the caller's
            // bImmediate flag.
            if (bImmediate || m_bStopImmediate)
            {
                // 立即停止
                m_pParent = null;
                m_pChild.SetActive(false);
                gameObject.SetActive(false);
            }

            foreach (NEffect pEP in m_pEffects)
            {
                if (pEP != null)
                    pEP.Stop(bImmediate);
                else
                    NDebug.LogError("{0} has null effects!", gameObject.name);
            }
        }
    }
    public bool IsLive()
    {
        foreach (NEffect pEP in m_pEffects)
        {
            if (pEP != null)
            { if (pEP.Live) return true; }
            else
                NDebug.LogError("{0} has null effects!", gameObject.name);
        }
        return false;
    }
    private void Update()
    {
        // Nothing to track until the first Play has picked a group.
        if (m_pEffects == null)
        {
            return;
        }

        // 关联父体, 更新坐标
        if (m_bUpdateTransform && m_pParent != null)
        {
            transform.position = m_pParent.position;
            // 关联方向
            if (!m_bWorldSpace)
            {
                transform.rotation = m_pParent.rotation;
            }
        }

        // 判断当前持续时间
        if (m_bHas2Stop || (m_fDuration > 0 && m_fElapsedTime > m_fDuration))
        {
            // Repeated calls do nothing once m_bHas2Stop is set; the object is then recycled on
            // the first frame where no effect in the group is live.
            Stop();
            // 回收
            if (!IsLive())
                EffectDie();
        }

        // 更新持续时间
        if (m_fDuration > 0)
        {
            m_fElapsedTime += Time.deltaTime;
        }
    }
    private void EffectDie()
    {
        // Clearing the parent stops the position tracking, and deactivating the object also stops
        // Update.
        m_pParent = null;
        m_pChild.SetActive(false);
        gameObject.SetActive(false);
    }
    private void OnEnable()
    {
    }
}
