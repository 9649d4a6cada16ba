/*
 * Each frame copies m_fValue into the alpha of the _TintColor on this renderer's own material
 * instance, leaving the colour channels unchanged; if Start finds no such property, it logs a
 * warning and Update does nothing.
 */
using UnityEngine;

/// <summary>
/// 透明控制
/// </summary>
public class NAlphaKeyframe : MonoBehaviour
{
    public float m_fValue = 1.0f;

    private Material m_pMatInstance;
    private bool m_bUpdate;

    private void Start()
    {
        m_pMatInstance = renderer.material;
        if (m_pMatInstance == null || !m_pMatInstance.HasProperty("_TintColor"))
        {
            NDebug.LogWarning("{0} has no _TintColor!", name);
            m_bUpdate = false;
        }
        else
        {
            m_bUpdate = true;
        }
    }
    private void Update()
    {
        if (m_bUpdate)
        {
            Color pC = m_pMatInstance.GetColor("_TintColor");
            pC.a = m_fValue;
            m_pMatInstance.SetColor("_TintColor", pC);
        }
    }
}
