/*
 * Plays a slow-motion camera shot: Do turns on motion blur, moves the camera to a fixed high
 * position with iTween and sets Time.timeScale to MontageSpeed. A coroutine then waits, moves the
 * camera back to its saved position, restores normal time and steps the blur down until it is off.
 * Both iTween hashtables are built in Start, so Start must run before Do.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 摄像机表现
/// </summary>
public class NCameraEffect : MonoBehaviour
{
    public NMotionBlur m_pBlur;
    public GameObject m_pCam;

    private Vector3 m_vOrigPos = Vector3.zero;

    private Hashtable m_pMBFromTable;
    private Hashtable m_pMBToTable;

    private bool m_bEffect;

    private void Start()
    {
        m_bEffect = false;

        m_pBlur.blurAmount = 0.85f;
        m_pBlur.enabled = false;

        m_pMBFromTable = new Hashtable();
        m_pMBFromTable.Add("position", Vector3.zero);
        m_pMBFromTable.Add("time", NGlobal.ParameterInfo.MontageTime * NGlobal.ParameterInfo.MontageSpeed);
        m_pMBFromTable.Add("islocal", true);

        m_pMBToTable = new Hashtable();
        m_pMBToTable.Add("position", Vector3.zero);
        m_pMBToTable.Add("time", NGlobal.ParameterInfo.MontageTime * NGlobal.ParameterInfo.MontageSpeed);
        m_pMBToTable.Add("islocal", true);
    }

    public void Do()
    {
        if (m_bEffect)
            return;
        // m_bEffect is never cleared in this class, so only the first call to Do has any effect.
        m_bEffect = true;
        m_pBlur.enabled = true;
        Vector3 vPos = new Vector3(0f, 28f, -15f);
        m_vOrigPos = NGlobal.MPhase.CameraPos;
        NGlobal.MPhase.CameraPos = vPos;
        m_pMBFromTable["position"] = vPos;
        iTween.MoveTo(m_pCam, m_pMBFromTable);
        Time.timeScale = NGlobal.ParameterInfo.MontageSpeed;
        StartCoroutine(Back2NormalTimeScale(NGlobal.ParameterInfo.MontageTime * NGlobal.ParameterInfo.MontageSpeed));
    }

    IEnumerator Back2NormalTimeScale(float fWaitTime)
    {
        // WaitForSeconds counts scaled time, so MontageTime × MontageSpeed scaled seconds last
        // about MontageTime real seconds while timeScale equals MontageSpeed.
        yield return new WaitForSeconds(fWaitTime);
        NGlobal.MPhase.CameraPos = m_vOrigPos;
        m_pMBToTable["position"] = m_vOrigPos;
        iTween.MoveTo(m_pCam, m_pMBToTable);
        Time.timeScale = 1f;

        while (m_pBlur.blurAmount > 0f)
        {
            yield return new WaitForSeconds(fWaitTime);
            m_pBlur.blurAmount -= 0.5f;
        }
        m_pBlur.blurAmount = 0f;
        m_pBlur.enabled = false;
    }
}
