/*
 * Moves a bolt's actor along its track and turns each collision into skill actions. NBolt calls
 * InitBolt, which sizes the collider, picks the move component and wires its collision callbacks,
 * then sets the Run state; StateRun resets the move and launches it. Actor hits fire the skill
 * actions, scene hits ask NBolt for a collision effect, and the end of the track ends the NBolt
 * and kills this actor.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 弹弓，和 NActor 的关系是，NActorBolt 是 NActor 的行为 component
/// </summary>
public sealed class NActorBolt : NActor
{
	#region init value

	NBolt m_pBolt;
	int m_iFSkillID;
	NBoltInfo m_pBoltInfo;
	NActor m_pFrom;
	Dictionary<NFSkillInfo, NActionInfo[]> m_pFSkillInfoDict;

	#endregion

	#region common

	public NBoltInfo BoltInfo
	{
		get { return m_pBoltInfo; }
	}

	#endregion

	/// <summary>
	/// the following init life time : NBolt Init  --  NActorBolt Dead
	/// </summary>
	public void InitBolt( NBolt pBolt, int iFSkillID, NBoltInfo pBoltInfo, NActor pFrom, NActor pTo,
		NActor[] pActors, Dictionary<NFSkillInfo, NActionInfo[]> pFSkillInfoDict )
	{

		m_pRotateGO = gameObject;
		m_pBolt = pBolt;
		m_pBoltInfo = pBoltInfo;
		m_iFSkillID = iFSkillID;
		m_pFrom = pFrom;
		// Width is a diameter: a width of 1.2 gives a radius of 0.6, which is used for both
		// m_fRadius and the physics circle.
		var radius = m_pBoltInfo.Width / 2;
		m_fRadius = radius;
		(m_pPhysx as NPhysxCircle).Radius = radius;

		m_pActors = pActors;
		m_pFSkillInfoDict = pFSkillInfoDict;

		// Only Intersect and Bounce replace the move component; any other type keeps whatever
		// m_pMove already holds.
		if (m_pMove != null && (m_pBoltInfo.MoveType == EMoveType.EMT_Intersect || m_pBoltInfo.MoveType == EMoveType.EMT_Bounce))
		{
			DestroyObject( m_pMove );
		}
		switch (m_pBoltInfo.MoveType)
		{
			case EMoveType.EMT_Intersect:
				m_pMove = gameObject.AddComponent<NMoveIntersect>();
				break;
			case EMoveType.EMT_Bounce:
				m_pMove = gameObject.AddComponent<NMoveBounce>();
				break;
		}
		m_pMove.Init( this, radius, m_pBoltInfo.Speed );

		NMoveDynamic move = m_pMove as NMoveDynamic;
		move.FinishCP = FinishCP;
		// Same-side and other-side actor hits go through one handler.
		move.CPSame = CPActor;
		move.CPDiff = CPActor;
		move.CPProp = CPProp;
		move.CPRing = CPRing;
		move.CPScene = CPScene;
		move.CDChangeDir = ChangeDir;
	}

	protected override void StateRun( NIntent nParams )
	{
		base.StateRun( nParams );

		var vDir = nParams.Value<Vector2>( "RunDir" );
		NMoveDynamic move = m_pMove as NMoveDynamic;
		// The track is rebuilt from the current actor list before each run.
		move.Reset( m_pActors );
		move.CalculateTrack( vDir.normalized, EActorType.EAT_Bolt );
		move.Run( vDir );
	}

	void FinishCP()
	{
		// NBolt is ended first, so the action object is flagged before this actor goes dead.
		m_pBolt.ActorBoltEnd();

		SetState( EActorState.EAS_Dead );
	}

	bool CPActor( NActor pCPOwner, params object[] pParams )
	{
		// In the callback parameters, index 1 is the hit direction and index 2 is whether the
		// shapes intersect.
		var bIntersecting = (bool)pParams[2];

		if (m_pFSkillInfoDict != null)
		{
			foreach (var pair in m_pFSkillInfoDict)
			{
				// Refresh entries fire at the bolt's own position; the others fire at the hit
				// actor, along the hit direction.
				if (pair.Key.Refresh)
				{
					NGlobal.MAction.OnActions( m_iFSkillID, transform.position, m_pFrom, pair.Key, pair.Value, bIntersecting );
				}
				else
				{
					var vDir = (Vector2)pParams[1];
					NGlobal.MAction.OnActions( m_iFSkillID, pCPOwner.transform.position, m_pFrom, pCPOwner, m_pActors, vDir, pair.Value, bIntersecting );
				}
			}
		}

		return true;
	}

	bool CPProp( NActor pCPOwner, params object[] pParams )
	{
		return true;
	}

	bool CPRing( NActor pCPOwner, params object[] pParams )
	{
		return true;
	}

	bool CPScene( NActor pCPOwner, params object[] pParams ) // bolt 与 scene 碰撞，需要 play effect
	{
		var bIntersecting = (bool)pParams[2];
		// A collision effect plays only on a real intersection, at the contact point given in
		// index 0.
		if (bIntersecting)
		{
			var vPos = ((Vector2)pParams[0]).ToV3();
			m_pBolt.CollisionScene( vPos );
		}

		return true;
	}

}
