/*
 * Shrinks this object with an NGUI TweenScale while it is pressed, tweens it back on release, and
 * scales its BoxCollider along with it. Init captures the rest scale once, from Awake or on the
 * first press. Every tween targets that cached value or a multiple of it, so repeated presses
 * never compound. OnDisable snaps any TweenScale back to the rest scale, so a button disabled
 * mid-press doesn't stay shrunk.
 */
using UnityEngine;

/// <summary>
/// 触碰时，缩放此对象
/// </summary>
public class NEventButtonScale : MonoBehaviour
{
    private BoxCollider m_boxCollider;

    private Vector3 m_boxColliderSize = Vector3.zero;

    //是否第一次初始化 保存原图大小
    private bool m_init = false;
    //图片缩放的尺寸
    public Vector3 m_pressed = new Vector3(0.9f, 0.9f, 0.9f);
    //持续时间
    private float m_duration = 0.05f;
    //图片大小
    private Vector3 m_scale = Vector3.one;

    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
        m_boxCollider = GetComponent<BoxCollider>();
        if (m_boxCollider != null)
        {
            // The collider size is cached once, and both press and release derive their sizes from
            // it.
            m_boxColliderSize = m_boxCollider.size;
        }

        if (!m_init)
        {
            Init();
        }
    }

    private void Init()
    {
        m_init = true;
        m_scale = this.transform.localScale;
    }

    /// <summary>
    /// OnDisable
    /// </summary>
    void OnDisable()
    {
        if (m_init)
        {
            TweenScale ts = this.transform.GetComponent<TweenScale>();
            if (ts != null)
            {
                ts.value = m_scale;
                ts.enabled = false;
            }
        }
    }

    /// <summary>
    /// 触控时,缩放此对象
    /// </summary>
    /// <param name="isPressed"></param>
    void OnPress(bool isPressed)
    {
        // This check matters because Unity messages also reach disabled components.
        if (this.enabled)
        {
            if (!m_init)
            {
                Init();
            }
            TweenScale ts = TweenScale.Begin(this.gameObject, m_duration, isPressed ? Vector3.Scale(m_scale, m_pressed) : m_scale);
            ts.method = UITweener.Method.EaseInOut;
                
            if (m_boxCollider)
            {
                if (isPressed)
                {
                    // For example, 200x80 with m_pressed 0.9 gives 180x72; z is set to 0 in both
                    // branches.
                    m_boxCollider.size = new Vector3(m_boxColliderSize.x * m_pressed.x, m_boxColliderSize.y * m_pressed.y, 0);
                }
                else
                {
                    // Release restores the cached size.
                    m_boxCollider.size = new Vector3(m_boxColliderSize.x, m_boxColliderSize.y, 0);
                }
            }
        }
    }
}
