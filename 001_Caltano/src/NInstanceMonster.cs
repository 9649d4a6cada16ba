/*
 * Holds the settings of one monster placed in a level: ID, type, size, radius, side, original
 * rotation, UI scale, wait count, HP ratio and defence drop. Every value is set once in the
 * constructor and only exposed through getters. PDefenceRatio and MDefenceRatio are not
 * constructor parameters, so they always stay at 1.
 */
using UnityEngine;

public sealed class NInstanceMonster
{
	private int m_iID;
	private EMonsterType m_eType;
	private float m_fRadius;

	// UI Attribute
	private float m_fScale;

	// Monster Wait Count Attribute
	private int m_iSubWaitCount;

	// Defense Attribute
	private SDefenceDrop m_pDefenceDrop;
	/// <summary>
	/// A ratio of 1 leaves the matching value unscaled.
	/// </summary>
	private float m_fHPRatio = 1.0f;
	private float m_fPDefenceRatio = 1.0f;
	private float m_fMDefenceRatio = 1.0f;

	// Direction
	private ESizeType m_eSizeType = ESizeType.EST_1;
	private Quaternion m_qOrigQuat = Quaternion.identity;
	private Vector2 m_vSide = Vector2.zero;

	public int ID { get { return m_iID; } }
	public EMonsterType Type { get { return m_eType; } }
	public ESizeType SizeType { get { return m_eSizeType; } }
	public float Radius { get { return m_fRadius; } }
	public Quaternion OrigQuat { get { return m_qOrigQuat; } }
	public Vector2 Side { get { return m_vSide; } }
	
	public float Scale { get { return m_fScale; } }

	public float HPRatio { get { return m_fHPRatio; } }
	public float PDefenceRatio { get { return m_fPDefenceRatio; } }
	public float MDefenceRatio { get { return m_fMDefenceRatio; } }

	public int SubWaitCount { get { return m_iSubWaitCount; } }

	public SDefenceDrop DefenceDrop { get { return m_pDefenceDrop; } }

	public NInstanceMonster(int iID, float fHPRatio, EMonsterType eType, ESizeType eSizeType, float fRadius, 
		Vector2 vSide, Quaternion qOrigQuat, float fScale, int iSubWaitCount, SDefenceDrop pDefenceDrop)
	{
		m_iID = iID;
		m_fHPRatio = fHPRatio;
		m_eType = eType;
		m_eSizeType = eSizeType;
		m_fRadius = fRadius;
		m_vSide = vSide;
		m_qOrigQuat = qOrigQuat;
		m_fScale = fScale;
		m_iSubWaitCount = iSubWaitCount;
		m_pDefenceDrop = pDefenceDrop;
	}
}
