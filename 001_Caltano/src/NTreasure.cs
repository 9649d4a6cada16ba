/*
 * A dropped treasure that opens when tapped, picked up through the in-game gesture, or absorbed.
 * It plays its open animation, waits, then shows the treasure UI at its screen position and
 * deactivates itself. AfterDrop sets m_fStayTime to float.MaxValue. During absorption it moves
 * linearly along the absorb direction and spins.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using TouchScript.Gestures;

public class NTreasure : NDropItem
{
    public NEffectAssemble m_pEA;
    public TapGesture m_pTapGesture;
    public BoxCollider m_pBoxCollider;
    public Animation m_pAnim;

    public NGestureIngame m_pGestureIngame;

    float m_fOpenAnimTime;

    bool m_bRealDrop = true;
    public bool RealDrop { set { m_bRealDrop = value; } }
    
    public override void AbsorbNow(Vector3 vDest)
    {
        // Absorbing opens the treasure directly instead of moving it to vDest.
        StartCoroutine(ShowTreasure(string.Empty));
    }

    protected override void AfterDrop()
    {
        base.AfterDrop();

        m_fStayTime = float.MaxValue;
    }

    protected override void UpdateAbsorb()
    {
        base.UpdateAbsorb();

        // Linear progress; for example, 0.5 s elapsed of a 1 s absorb time puts it half the absorb
        // distance from the drop point.
        float fRatio = m_fElapsedTime / m_fAbsorbTime;

        Vector3 vCur = m_vDropPos + m_vAbsorbDir * fRatio * m_fAbsorbDis;
        transform.position = vCur;
        transform.Rotate(m_vRotateSpeed);
    }

    private void Start()
    {
        if (m_pTapGesture != null)
        {
            m_pTapGesture.Tapped += OnTap;
        }

        if (m_pAnim != null)
        {
            // The open delay is 0.2 s only when an animation exists; otherwise it stays 0 and
            // ShowTreasure continues on the next frame.
            m_fOpenAnimTime = 0.2f;

            m_pAnim["idle"].wrapMode = WrapMode.Loop;
            m_pAnim["open"].wrapMode = WrapMode.Once;
        }
    }
    
    void OnEnable()
    {
        if (m_pGestureIngame != null)
        {
            // Subscribed on enable and removed on disable, so a reactivated treasure never holds
            // duplicate handlers.
            m_pGestureIngame.DGPickUp += PickUp;
        }

        if (m_pBoxCollider != null)
        {
            m_pBoxCollider.enabled = true;
        }
    }

    private void OnDisable()
    {
        if (m_pGestureIngame != null)
        {
            m_pGestureIngame.DGPickUp -= PickUp;
        }
    }
    
    private void OnTap(object pSend, System.EventArgs pParams)
    {
        // A tap counts only while bit value 2 of the battlefield control state is clear.
        if ((NGlobal.MBattleField.ControlState & 2) == 0)
        {
            PickUp(gameObject);
        }
    }

    private void PickUp(GameObject pGO)
    {
        // DGPickUp may carry any object, so each treasure ignores pick-ups that are not its own
        // GameObject.
        if (!pGO.Equals(gameObject))
        {
            return;
        }

        // 关闭碰撞盒，防止重复拾取
        if (m_pBoxCollider != null)
        {
            m_pBoxCollider.enabled = false;
        }

        StartCoroutine(ShowTreasure(string.Empty));
    }

    IEnumerator ShowTreasure(string sTreasure)
    {
        if (m_pAnim != null)
        {
            m_pAnim.Play("open");
        }

        yield return new WaitForSeconds(m_fOpenAnimTime);

        NUITreasure pTreasure = NContainerGame.Instance.FindTreasureUI();

        if (pTreasure != null)
        {
            pTreasure.SetTexture(sTreasure);

            Vector3 vPos = NContainerGame.Instance.WorldToNGUIPoint(transform.position);

            pTreasure.transform.position = vPos;
            pTreasure.gameObject.SetActive(true);
            // The UI is told whether this was a real drop, as set through RealDrop.
            pTreasure.AfterShow(m_bRealDrop);
        }
        else
        {
            NDebug.LogWarning("NContainerGame.Instance.FindTreasureUI() is null!");
        }

        if (m_pAnim != null)
        {
            m_pAnim.Play("idle");
        }
        // Deactivating runs OnDisable; a later OnEnable resubscribes and turns the collider back
        // on.
        gameObject.SetActive(false);
    }
}
