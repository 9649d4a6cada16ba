/*
 * Drives a skill's action object from spawn to teardown. A subclass calls Init, then
 * InitActionInfo, InitEffect and InitAudio to build its skill and effect maps, and plays the born
 * and live effects. After the subclass calls ActionEnd, the next FixedUpdate runs ActionDie once.
 * ActionDie stops the born and live effects, plays the die effect and, if asked, fires the
 * follow-up skill actions. BakedObjDie then waits, stops the die effect and audio, and deactivates
 * the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public abstract class NActionObj : MonoBehaviour
{
	protected NActor m_pFrom = null;
	protected NActor m_pTo = null;
	protected NActor[] m_pActors = null;
	protected NDataElement m_pInfo = null;

	protected int m_iFSkillID = -1;
	protected float m_fDuration = 0.0f;
	protected float m_fElapsedTime = 0.0f;
	protected bool m_bActionStart = false;
	protected bool m_bActionEnd = false;
	protected bool m_bNewAction = false;

	protected List<NActor> m_pHitActorList = new List<NActor>();

	protected NEffectAssemble m_pBornEA = null;
	protected NEffectAssemble m_pLiveEA = null;
	protected NEffectAssemble m_pDieEA = null;

	protected Dictionary<string, string> m_pEffectDict = new Dictionary<string, string>();

	protected string m_sBornAudio = null;
	protected string m_sLiveAudio = null;
	protected string m_sDieAudio = null;

	protected Dictionary<string, string[]> m_pAudioDict = new Dictionary<string, string[]>();

	protected Quaternion m_qEffectQuat = Quaternion.identity;
	protected Vector2 m_vDir = Vector2.zero;

	/// <summary>
	/// ActionEnd sets this and FixedUpdate clears it, so ActionDie and BakedObjDie run once per
	/// ending even though m_bActionEnd stays true on later frames.
	/// </summary>
	bool m_bPlayDieEffectOnce = false;

	/// <summary>
	/// Seconds BakedObjDie waits before it stops the die effect and deactivates the object.
	/// </summary>
	float m_fWaitDieEffectEnd = 1.0f;

	protected float m_fFSkillDuration = 0.0f;
	protected float m_fNewFSkillDuration = 0.0f;
	/// <summary>
	/// Skill actions of the action itself, keyed by skill info; subclasses hand this map to their
	/// actor.
	/// </summary>
	protected Dictionary<NFSkillInfo, NActionInfo[]> m_pFSkillInfoDict = new Dictionary<NFSkillInfo, NActionInfo[]>();
	/// <summary>
	/// Follow-up actions that ActionDie fires only when the action ended with bNewAction true.
	/// </summary>
	protected Dictionary<NFSkillInfo, NActionInfo[]> m_pNewFSkillInfoDict = new Dictionary<NFSkillInfo, NActionInfo[]>();

	protected ESizeType m_eSizeType = ESizeType.EST_1;

	#region common

	public NActor Owner
	{
		set { m_pFrom = value; }
		get { return m_pFrom; }
	}

	public virtual void Init( int iFSkillID, NActor pFrom, NActor pTo, NActor[] pTos, Vector2 vDir, NDataElement pInfo )
	{
		m_iFSkillID = iFSkillID;
		m_pFrom = pFrom;
		m_pTo = pTo;
		m_pActors = pTos;
		m_vDir = vDir;
		m_pInfo = pInfo;

		// A zero direction has no look rotation, so the earlier m_qEffectQuat is kept and applied
		// to the transform (identity on a fresh object).
		if (m_vDir != Vector2.zero)
		{
			m_qEffectQuat = Quaternion.LookRotation(m_vDir.ToV3());
		}
		m_fElapsedTime = 0.0f;
		transform.rotation = m_qEffectQuat;
		// FixedUpdate does nothing until this is set.
		m_bActionStart = true;
		m_bActionEnd = false;

		// Effects are played at the owner's size; without an owner EST_1 is used.
		m_eSizeType = m_pFrom == null
			? ESizeType.EST_1
			: m_pFrom.SizeType;
	}

	protected void InitActionInfo( int[] pActionIDs, int[] pNewActionIDs )
	{
		m_fFSkillDuration = 0.0f;
		// Each out parameter receives the sum of DelayTime + Duration over its skills.
		m_pFSkillInfoDict = InitFSkillInfo( pActionIDs, out m_fFSkillDuration );

		m_fNewFSkillDuration = 0.0f;
		m_pNewFSkillInfoDict = InitFSkillInfo( pNewActionIDs, out m_fNewFSkillDuration );
	}

	protected virtual void OnEnable()
	{
		// Clearing the end flag on enable and disable keeps a reused object from starting in the
		// ended state.
		m_bActionEnd = false;
	}

	protected virtual void OnDisable()
	{
		m_bActionEnd = false;
	}

	protected virtual void OnBorn()
	{
		m_pBornEA = PlayEffect( NConstValue.OnBorn );
		m_sBornAudio = PlayAudio( NConstValue.OnBorn );
	}

	protected virtual void OnLive()
	{
		m_pLiveEA = PlayEffect( NConstValue.OnLive );
		m_sLiveAudio = PlayAudio( NConstValue.OnLive );
	}

	protected virtual void OnDie()
	{
		m_pDieEA = PlayEffect( NConstValue.OnDie );
		m_sDieAudio = PlayAudio( NConstValue.OnDie );
	}

	protected virtual void FixedUpdate()
	{
		if (!m_bActionStart)
		{
			return;
		}

		if (m_bActionEnd)
		{
			// Teardown starts on the first FixedUpdate after ActionEnd, not inside ActionEnd
			// itself.
			if (m_bPlayDieEffectOnce)
			{
				ActionDie();
				m_bPlayDieEffectOnce = false;
				StartCoroutine( BakedObjDie() );
			}
		}
	}

	protected virtual IEnumerator BakedObjDie()
	{
		yield return new WaitForSeconds( m_fWaitDieEffectEnd ); // 只是为了能正常播放 die 特效
		if (m_pDieEA != null)
		{
			NGlobal.MEffect.StopEffect( m_pDieEA );
		}
		if (!string.IsNullOrEmpty( m_sDieAudio ))
		{
			NGlobal.MAudio.StopAudio( m_sDieAudio );
		}

		// Actor references are dropped before deactivation so the idle object holds no actors.
		m_pFrom = null;
		m_pTo = null;

		this.gameObject.SetActive( false );
	}

	protected void ActionEnd( bool bNewAction )
	{
		m_bActionEnd = true;
		m_bPlayDieEffectOnce = true;
		m_bNewAction = bNewAction;
	}

	#endregion

	#region map effect, audio | be used in this or subclass

	protected void InitEffect( string sEffect )
	{
		// An empty name clears the map, so PlayEffect finds no key and returns null.
		if (string.IsNullOrEmpty( sEffect ))
		{
			m_pEffectDict.Clear();
			return;
		}

		// The reference is replaced with the map that the effect manager returns.
		m_pEffectDict = NGlobal.MEffect.EffectDict( sEffect );
	}

	protected void InitAudio( string sAudio )
	{
		if (string.IsNullOrEmpty( sAudio ))
		{
			m_pAudioDict.Clear();
			return;
		}

		m_pAudioDict = NGlobal.MAudio.AudioDict( sAudio );
	}

	protected NEffectAssemble PlayEffect( string sEffectKey )
	{
		if (m_pEffectDict.ContainsKey( sEffectKey ))
		{
			// With a target, the target's ActorPoints are passed to the effect manager as well.
			if (m_pTo != null)
			{
				return NGlobal.MEffect.PlayEffect( transform, m_pEffectDict[sEffectKey], m_eSizeType, m_qEffectQuat, m_pTo.ActorPoints );
			}
			else
			{
				return NGlobal.MEffect.PlayEffect( transform, m_pEffectDict[sEffectKey], m_eSizeType, m_qEffectQuat );
			}
		}

		return null;
	}

	protected NEffectAssemble PlayEffect( string sEffectKey, Vector3 vPos, Quaternion qQuat )
	{
		if (m_pEffectDict.ContainsKey( sEffectKey ))
		{
			return NGlobal.MEffect.PlayEffect( transform, m_pEffectDict[sEffectKey], m_eSizeType, vPos, qQuat );
		}
		return null;
	}

	/// <summary>
	/// Returns the handle that StopAudio later takes, or string.Empty when no clip is mapped; the
	/// stop code skips empty handles.
	/// </summary>
	protected string PlayAudio( string sAudioKey )
	{
		if (m_pAudioDict.ContainsKey( sAudioKey ))
		{
			return NGlobal.MAudio.PlayAudio( m_pAudioDict[sAudioKey], EAudioType.EAT_AudioClip );
		}

		return string.Empty;
	}

	#endregion

	protected virtual void ActionDie()
	{
		if (m_pBornEA != null)
		{
			NGlobal.MEffect.StopEffect( m_pBornEA );
		}
		if (m_pLiveEA != null)
		{
			NGlobal.MEffect.StopEffect( m_pLiveEA );
		}
		if (!string.IsNullOrEmpty( m_sBornAudio ))
		{
			NGlobal.MAudio.StopAudio( m_sBornAudio );
		}
		if (!string.IsNullOrEmpty( m_sLiveAudio ))
		{
			NGlobal.MAudio.StopAudio( m_sLiveAudio );
		}

		// OnDie runs after the born and live stops and stores the die handles that BakedObjDie
		// stops later.
		OnDie();

		if (m_bNewAction)
		{
			// Follow-up actions fire from the object's position at the moment it ends, with the
			// original owner.
			foreach (KeyValuePair<NFSkillInfo, NActionInfo[]> pair in m_pNewFSkillInfoDict)
			{
				NGlobal.MAction.OnActions( m_iFSkillID, transform.position, m_pFrom, pair.Key, pair.Value );
			}
		}
	}

	/// <summary>
	/// Maps each action ID to its skill info and action list. For example, IDs whose skills have
	/// DelayTime 0.2 with Duration 1 and DelayTime 0 with Duration 0.5 give a duration of 1.7. A
	/// null array gives an empty map and 0, null entries are skipped, and two IDs that yield the
	/// same key make Add throw.
	/// </summary>
	Dictionary<NFSkillInfo, NActionInfo[]> InitFSkillInfo( int[] pActionIDs, out float fDuration )
	{
		Dictionary<NFSkillInfo, NActionInfo[]> pFSkillInfoDict = new Dictionary<NFSkillInfo, NActionInfo[]>();
		fDuration = 0.0f;

		if (pActionIDs != null)
		{
			foreach (int iActionID in pActionIDs)
			{
				NFSkillInfo pFSkillInfo = NGlobal.FSkillInfoList[iActionID];
				if (pFSkillInfo != null)
				{
					NActionInfo[] pActionInfos = NFSkillInfo.ID2ActionInfos( new int[] { iActionID } );
					pFSkillInfoDict.Add( pFSkillInfo, pActionInfos );

					fDuration += pFSkillInfo.DelayTime + pFSkillInfo.Duration;
				}
			}
		}

		return pFSkillInfoDict;
	}

}
