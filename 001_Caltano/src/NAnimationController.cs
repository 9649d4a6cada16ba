/*
 * Drives a legacy Animation component from clip names indexed by EAnimState. Start checks there is
 * one name per state and gives each existing clip its layer, wrap mode and length, then starts
 * Idle at a random time. SetState plays a state only when it changes or a refresh is forced, and
 * PlayAnimation records the clip length and restarts a timer. Update advances that timer and, once
 * it passes the length, stops tracking and resets the current state to EAS_Max. PlayDeadHit
 * compares the same timer to move from Lose to DeadHit.
 */
using UnityEngine;
using System.Xml.Serialization;

public class NAnimationController : MonoBehaviour
{
    /// <summary>
    /// Clip name per EAnimState value; an empty entry means that state has no clip.
    /// </summary>
    public string[] m_pAnims;
    public WrapMode[] m_pAnimModes;
    /// <summary>
    /// Start replaces this array: -1 for an empty name, the clip length when the clip exists, 0
    /// when the Animation lacks it.
    /// </summary>
    public float[] m_pAnimLengths;
    [HideInInspector]
    public Animation m_pAnim;
	
	#region private data
    private int[] m_pAnimLayers; // animation layer
    /// <summary>
    /// True from PlayAnimation until Update sees the elapsed time pass m_fLength.
    /// </summary>
    private bool m_bPlay;
    private float m_fLength;
    private float m_fElapsedTime;
    // 当前动画状态 用于状态间的切换
    private EAnimState m_eCurState = EAnimState.EAS_Max;
	#endregion

	#region custom property
	// 为了NAI 测试临时加的属性
	public EAnimState CurAnimState
	{
		get
		{
			return m_eCurState;
		}
	}
	#endregion
	
    #region MonoBehavior
    void Start()
    {
         // Anything other than exactly EAS_Max names aborts Start, leaving layers unset and Idle
         // not started.
         if (m_pAnims == null || m_pAnims.Length != (int)EAnimState.EAS_Max)
         {
             NDebug.LogError("init {0} anim is wrong!", name);
             return;
         }
		m_pAnimLengths = new float[m_pAnims.Length];

		SetLayer();
        for (int i = 0; i < m_pAnims.Length; ++i)
        {
            if (string.IsNullOrEmpty(m_pAnims[i]))
            {
                m_pAnimLengths[i] = -1f;
                continue;
            }
			string strAnim = m_pAnims[i];

			// A named clip missing from the Animation keeps length 0 and gets no layer or wrap
			// mode.
			if (m_pAnim.GetClip(strAnim) != null)
			{
            	m_pAnim[strAnim].layer =  m_pAnimLayers[i];
            	m_pAnim[strAnim].wrapMode = m_pAnimModes[i];
            	m_pAnimLengths[i] = m_pAnim[strAnim].length;
			}
        }
        // The animation keeps running even when the renderer is off-screen.
        m_pAnim.cullingType = AnimationCullingType.AlwaysAnimate;
        // idle
        RandomAnim(EAnimState.EAS_Idle);
    }
    #endregion

    #region private functions
    private void SetLayer()
    {
        // Sized for every state, as the states after EAS_Max get a layer too; the last clip's
        // entry is filled through EAS_Max - 1.
        m_pAnimLayers = new int[(int)EAnimState.EAS_Drop + 1];
        m_pAnimLayers[(int)EAnimState.EAS_Idle] = (int)EAnimLayer.EAL_Base;
        m_pAnimLayers[(int)EAnimState.EAS_Run] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_RunBack] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Attack] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Hit] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_DeadHit] = (int)EAnimLayer.EAL_MASK;
        m_pAnimLayers[(int)EAnimState.EAS_Require] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Wait] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Sleep] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Appear] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Win] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Lose] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Art] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Enhance] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Action0] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Action1] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Action2] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Drop] = (int)EAnimLayer.EAL_Action;
        m_pAnimLayers[(int)EAnimState.EAS_Max - 1] = (int)EAnimLayer.EAL_Action;
    }
    
    /// <summary>
    /// Returns true when the clip exists and is either not playing or past its tracked length. It
    /// logs and returns false when the clip is missing.
    /// </summary>
    public bool IsAnimClipEnd(EAnimState eState)
    {
		if (m_pAnim.GetClip( m_pAnims[(int)eState]))
		{
			if (m_pAnim.IsPlaying( m_pAnims[(int)eState]) && m_bPlay)
			{
				return false;
			}
			return true;
		}
		
		NDebug.LogError("{0} has no anim : {1}", name, eState);

		return false;
    }
    #endregion

    #region public functions
    // play anima randomly
    public void RandomAnim(EAnimState eState)
    {
		// Starts at a random point of the clip; if Value() returns 0.25 on a 2-second clip,
		// playback starts at 0.5 s at normal speed.
		if (m_pAnim.GetClip( m_pAnims[(int)eState]))
		{
			m_pAnim.CrossFade( m_pAnims[(int)eState],
	                           NGlobal.ParameterInfo.AnimBlendTime, PlayMode.StopSameLayer);
	        m_pAnim[m_pAnims[(int)eState]].time =
	            NGlobal.CustomRandom.Value() * m_pAnim[m_pAnims[(int)eState]].length;
	        m_pAnim[m_pAnims[(int)eState]].speed = 1;
		}
		else
		{
			NDebug.LogError("{0} has no anim : {1}", name, eState);
		}
    }
    // set anim state
    public void SetState(EAnimState eState, bool bRefresh = false)
    {
        // Repeating the current state without bRefresh does nothing, so per-frame calls do not
        // restart the clip.
        if (m_eCurState != eState || bRefresh)
        {
            m_eCurState = eState;
            PlayAnimation(eState, bRefresh);
        }
    }
	
	// play deadhit after die
	public void PlayDeadHit()
	{
		// Once Lose has run past its length, the first branch switches to DeadHit, and the second
		// then replays it with refresh. The second branch also replays DeadHit with refresh on
		// every later call while the state is DeadHit.
		if (m_eCurState == EAnimState.EAS_Lose && m_fElapsedTime > m_fLength)
		{
			SetState(EAnimState.EAS_DeadHit, false);
		}
		if (m_eCurState == EAnimState.EAS_DeadHit)
		{
			SetState(EAnimState.EAS_DeadHit, true);
		}
	}
	
	public void StopRunning()
	{
		// Fades to Idle over 0.2 s and stops all other clips, but leaves m_eCurState unchanged.
		m_pAnim.CrossFade(m_pAnims[(int)EAnimState.EAS_Idle], 0.2f, PlayMode.StopAll);
	}
    #endregion

    #region private functions
    /// <summary>
    /// A refresh on layer 0 stops everything and hard-restarts the clip. On other layers it stops
    /// only that clip and crossfades, so lower layers keep playing.
    /// </summary>
    private void PlayAnimation(EAnimState eState, bool bRefresh = false)
    {
		if (m_pAnim.GetClip(m_pAnims[(int)eState]) == null)
		{
			NDebug.LogError("{0} has no {1}", name, eState.ToString());	
			return;
		}
        if (bRefresh)
        {
            if (m_pAnim[m_pAnims[(int)eState]].layer == 0)
            {
                m_pAnim.Stop();
                m_pAnim.Play(m_pAnims[(int)eState], PlayMode.StopAll);
            }
            else
            {
                m_pAnim.Stop(m_pAnims[(int)eState]);
                m_pAnim.CrossFade(m_pAnims[(int)eState],
                    NGlobal.ParameterInfo.AnimBlendTime, PlayMode.StopSameLayer);
            }
        }
        else
        {
            m_pAnim.CrossFade(m_pAnims[(int)eState],
                NGlobal.ParameterInfo.AnimBlendTime, PlayMode.StopSameLayer);
        }

        // Restarts the timer that Update, IsAnimClipEnd and PlayDeadHit use.
        m_bPlay = true;
        m_fLength = m_pAnim[m_pAnims[(int)eState]].length;
        m_fElapsedTime = 0;
    }
	
	void Update()
	{
		if (m_pAnim == null)
		{
			m_bPlay = false;
			return;
		}
		
		if (m_bPlay)
		{
			// The time is added after the check, so the reset happens on the first frame after the
			// elapsed time exceeds the length.
			if (m_fElapsedTime > m_fLength)
			{
					m_bPlay = false;
					for (int i = 0; i < m_pAnims.Length; ++i)
					{
	                     if (m_pAnim.IsPlaying(m_pAnims[i]))
	                     {
	                         m_eCurState = (EAnimState)i;
	                         break;
	                     }
					}
					m_eCurState = EAnimState.EAS_Max;
			}
			m_fElapsedTime += Time.deltaTime;
		}
	}
	
	void OnDestroy()
	{
		m_bPlay = false;
	}
    #endregion
}
