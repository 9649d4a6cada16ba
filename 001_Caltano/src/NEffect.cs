/*
 * Base for effect players: the public Play, Stop and Scale members only forward to protected
 * virtual hooks that subclasses override, and the base hooks just reset the elapsed time and the
 * live flag.
 */
using UnityEngine;

/// <summary>
/// 特效播放器基类
/// </summary>
public abstract class NEffect : MonoBehaviour
{
    public Animation m_pFadeOutAnim;
    protected float m_fElapseTime;
    protected bool m_bLive;
    protected float m_fScale = 1f;

    protected NEffect()
    {
    }

    public void Play()
    {
        PlayEffect();
    }
    public void Stop(bool bImmediate)
    {
        StopEffect(bImmediate);
    }
    public bool Live
    {
        get
        {
            // Lets a subclass refresh m_bLive from its own state before the flag is read.
            IsLive();
            return m_bLive;
        }
    }
    public float Scale
    {
        set
        {
            m_fScale = value;
            SetScale();
        }
    }
    public virtual string ClassName
    {
        get { return "Effect"; }
    }

    protected virtual void PlayEffect()
    {
        m_fElapseTime = 0.0f;
        m_bLive = true;
    }
    protected virtual void StopEffect(bool bImmediate)
    {
        m_fElapseTime = 0.0f;
        m_bLive = false;
    }
    protected virtual void SetScale()
    {

    }
    protected virtual void IsLive()
    {
    }
    private void Update()
    {
        if (!m_bLive)
            return;
    }
}
