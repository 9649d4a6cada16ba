/*
 * Applies the press-to-shrink tween to each object in m_objects rather than to this object. Init
 * captures each object's rest scale, from Start or on the first press. Each press targets that
 * object's own rest scale multiplied by m_pressed, so release tweens every object back to where it
 * started. The m_objects and m_scales arrays are parallel by index.
 */
using UnityEngine;

public class NEventButtonScale2 : MonoBehaviour {

    /// <summary>
    /// 缩放对象集合
    /// </summary>
    public GameObject[] m_objects;
    //是否第一次初始化 保存原图大小
    private bool m_init = false;

    /// <summary>
    /// Filled once by Init; objects added to m_objects later have no entry.
    /// </summary>
    private Vector3[] m_scales;
    //图片缩放的尺寸
    public Vector3 m_pressed = new Vector3(0.9f, 0.9f, 0.9f);
    //持续时间
    private float m_duration = 0.05f;

    void Start()
    {
        if (!m_init)
        {
            Init();
        }
    }

    private void Init()
    {
        m_init = true;
        m_scales = new Vector3[m_objects.Length];
        for (int i = 0; i < m_objects.Length; i++)
        {
            m_scales[i] = m_objects[i].transform.localScale;
        }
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
                // Only a TweenScale on this object itself is touched here, and its value is set to
                // Vector3.one.
                ts.value = Vector3.one;
                ts.enabled = false;
            }
        }
    }

    /// <summary>
    /// 触控时,制定对象缩放
    /// </summary>
    /// <param name="isPressed"></param>
    void OnPress(bool isPressed)
    {
        if (this.enabled)
        {
            if (!m_init)
            {
                Init();
            }
            for (int i = 0; i < m_objects.Length; i++)
            {
                TweenScale ts = TweenScale.Begin(m_objects[i], m_duration, isPressed ? Vector3.Scale(m_scales[i], m_pressed) : m_scales[i]);
                ts.method = UITweener.Method.EaseInOut;
            }
        }
    }
}
