/*
 * Steps a UITexture through a horizontal strip of m_seqCount frames by moving its uvRect, one
 * frame every m_seqTimeInterval seconds of real time. Event, also on the context menu, sets the
 * frame width that Update's offsets rely on.
 */
using UnityEngine;

public class NEventAnimation1 : MonoBehaviour
{
    public UITexture m_texture;

    public int m_seqCount = 1;
    public float m_seqTimeInterval = 1f;

    float m_seqWidth;

    int m_index = 0;
    float m_lastUpdateTime = 0f;

    [ContextMenu("Event")]
    public void Event()
    {
        // For example, 4 frames give a width of 0.25, so x runs 0, 0.25, 0.5, 0.75 and then back
        // to 0.
        m_seqWidth = 1f / m_seqCount;

        Rect tex = m_texture.uvRect;
        tex.width = m_seqWidth;
        m_texture.uvRect = tex;
    }

    void Update()
    {
        // realtimeSinceStartup keeps the timing independent of Time.timeScale.
        if (Time.realtimeSinceStartup - m_lastUpdateTime >= m_seqTimeInterval)
        {
            float x = m_index * m_seqWidth;
            Rect tex = m_texture.uvRect;
            tex.x = x;
            m_texture.uvRect = tex;

            m_index = (m_index + 1) % m_seqCount;
            m_lastUpdateTime = Time.realtimeSinceStartup;

        }

    }
}
