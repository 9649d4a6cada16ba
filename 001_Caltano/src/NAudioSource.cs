/*
 * Wraps an AudioSource so it can be stopped either at once or by a linear fade-out. Play stores
 * the starting volume that the fade scales down from; Stop without the flag only arms the fade,
 * and Update then lowers the volume over m_fFadeOutTime seconds and stops the source once that
 * time has passed.
 */
using UnityEngine;

/// <summary>
/// 声源淡出管理
/// </summary>
public class NAudioSource : MonoBehaviour
{
    public AudioSource m_pAudioSource;

    private float m_fVolume;
    private bool m_bFadeOut;
    private float m_fElapsedTime;
    private float m_fFadeOutTime = 0.5f;

    private void Start()
    {
        m_fFadeOutTime = 0.5f;
        m_fElapsedTime = 0.0f;
    }
    private void Update()
    {
        if (m_bFadeOut)
        {
            // Linear ramp from the Play volume down to zero: with a 0.5 s fade and 0.25 s elapsed,
            // a volume of 0.8 becomes 0.4.
            m_pAudioSource.volume = m_fVolume * Mathf.Clamp01(1.0f - m_fElapsedTime / m_fFadeOutTime);
            if (m_fElapsedTime > m_fFadeOutTime)
            {
                m_bFadeOut = false;
                m_pAudioSource.Stop();
            }
            // Time is added after the check, so the source stops on the frame after the elapsed
            // time passes the fade length.
            m_fElapsedTime += Time.deltaTime;
        }
    }

    public AudioClip Clip
    {
        get { return m_pAudioSource.clip; }
        set { m_pAudioSource.clip = value; }
    }
    public bool IsPlaying
    {
        get { return m_pAudioSource.isPlaying; }
    }
    public bool IsStoping
    {
        get { return m_bFadeOut; }
    }
    public int Priority
    {
        get { return m_pAudioSource.priority; }
        set { m_pAudioSource.priority = value; }
    }
    public float Volume
    {
        get { return m_pAudioSource.volume; }
        set { m_pAudioSource.volume = value; }
    }

    /// <summary>
    /// 播放
    /// </summary>
    /// <param name="fVolume">音量</param>
    public void Play(float fVolume)
    {
        m_fVolume = fVolume;
        m_pAudioSource.volume = m_fVolume;
        m_pAudioSource.Play();
    }
    /// <summary>
    /// 停止
    /// </summary>
    /// <param name="bImmediate">是否立即停止</param>
    public void Stop(bool bImmediate = false)
    {
        if (bImmediate)
        {
            m_pAudioSource.Stop();
        }
        else
        {
            m_bFadeOut = true;
            m_fElapsedTime = 0.0f;
        }
    }
}
