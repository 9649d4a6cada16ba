/*
 * Tracks one participant in a multiplayer battle: id, index, side, readiness, a set of dirty
 * flags, and the actors that participant controls. Actors are registered first by turn index and
 * instance id with AddActor. SetActor later binds them to live hero objects by matching instance
 * ids. SetPos, SetFlipSide and the two RefreshUI methods then act on those bound heroes. Callers
 * set the dirty flags one by one and clear them together with CleanDirty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class NMultiPlayer
{
    private string m_sPlayerID = null;
    private int m_iPlayerIndex = 0;
    private bool m_bPrepare = false;
    private bool m_bSyncData = false;
    private bool m_bDirtySyncData = false;
    private bool m_bDirtyAttack = false;
    private bool m_bDirtyStepActor = false;
    private bool m_bDirtyQuit = false;
    /// <summary>
    /// Each entry pairs a turn index, an instance id and, once bound, a hero object.
    /// </summary>
    private List<_NActor> m_pActorList = null;
    private EActorSide m_eActorSide = EActorSide.EAS_Attack;

    private class _NActor
    {
        /// <summary>
        /// Null until SetActor finds an actor with the same InstanceID.
        /// </summary>
        public NActorHero Actor = null;
        public string InstanceID = null;
        public int TurnIndex = 0;
    };

    /// <summary>
    /// The dirty flags keep their false defaults, and the side starts as attack.
    /// </summary>
    public NMultiPlayer(string sPlayerID, int iPlayerIndex)
    {
        m_pActorList = new List<_NActor>();

        m_sPlayerID = sPlayerID;
        m_iPlayerIndex = iPlayerIndex;
        m_bPrepare = false;
        m_bSyncData = false;
    }

    public int PlayerIndex
    {
        get
        {
            return m_iPlayerIndex;
        }
    }

    public int ActorLength
    {
        get
        {
            return m_pActorList.Count;
        }
    }

    public bool Prepare
    {
        get
        {
            return m_bPrepare;
        }
        set
        {
            m_bPrepare = value;
        }
    }

    public bool SyncData
    {
        get
        {
            return m_bSyncData;
        }
        set
        {
            m_bSyncData = value;
        }
    }

    public bool DirtySyncData
    {
        get
        {
            return m_bDirtySyncData;
        }
        set
        {
            m_bDirtySyncData = value;
        }
    }

    public bool DirtyAttack
    {
        get
        {
            return m_bDirtyAttack;
        }
        set
        {
            m_bDirtyAttack = value;
        }
    }

    public bool DirtyStepActor
    {
        get
        {
            return m_bDirtyStepActor;
        }
        set
        {
            m_bDirtyStepActor = value;
        }
    }

    public bool DirtyQuit
    {
        get
        {
            return m_bDirtyQuit;
        }
        set
        {
            m_bDirtyQuit = value;
        }
    }

    public EActorSide ActorSide
    {
        get
        {
            return m_eActorSide;
        }
        set
        {
            m_eActorSide = value;
        }
    }

    public int GetActorTurnIndex(int iIndex)
    {
        // iIndex is a position in the actor list, 0 to ActorLength - 1; the value returned is that
        // entry's turn index.
        return m_pActorList[iIndex].TurnIndex;
    }

    public void AddActor(int iTurnIndex, string sInstanceID)
    {
        _NActor pActor = new _NActor();

        pActor.TurnIndex = iTurnIndex;
        pActor.InstanceID = sInstanceID;

        m_pActorList.Add(pActor);
    }

    public void AddActors(NMultiPlayer pMultiPlayer)
    {
        // Reads the other player's private list directly, because the class can see its own
        // private fields.
        List<_NActor> pActorList = pMultiPlayer.m_pActorList;

        for (int i = 0; i < pActorList.Count; i++)
        {
            // Copies references, not entries, so both players share the same _NActor objects, and
            // a binding made through one is seen by the other.
            m_pActorList.Add(pActorList[i]);
        }
    }

    public void SetActor(List<NActor> pActorList)
    {
        for (int i = 0; i < m_pActorList.Count; i++)
        {
            for (int j = 0; j < pActorList.Count; j++)
            {
                // InstanceID must be non-null, since Equals is called on it. The first matching
                // actor wins, and an entry with no match keeps its previous Actor.
                if (m_pActorList[i].InstanceID.Equals(pActorList[j].InstanceID))
                {
                    // The as cast stores null when the matching actor is not an NActorHero.
                    m_pActorList[i].Actor = pActorList[j] as NActorHero;
                    break;
                }
            }
        }
    }

    public int SetPos(int iIndex)
    {
        for (int i = 0; i < m_pActorList.Count; i++)
        {
            float[] afPos = null;
            if (ActorSide == EActorSide.EAS_Attack)
            {
                // Entry i uses row iIndex + i of the position table for its side. For example,
                // iIndex 2 with three actors uses rows 2, 3 and 4 and returns 3, so the next block
                // of actors can start at 5.
                afPos = NGlobal.ParameterInfo.MPVPAttackPoss[iIndex + i];
            }
            else if (ActorSide == EActorSide.EAS_Defence)
            {
                afPos = NGlobal.ParameterInfo.MPVPDefencePoss[iIndex + i];
            }

            // Row element 0 becomes x and element 1 becomes z, with y fixed at 0.
            Vector3 pos = new Vector3(afPos[0], 0.0f, afPos[1]);
            // Unlike the other loops in this class, this one does not skip unbound entries, so
            // every entry must be bound through SetActor first.
            m_pActorList[i].Actor.transform.localPosition = pos;
        }

        return m_pActorList.Count;
    }

    public void SetFlipSide()
    {
        for (int i = 0; i < m_pActorList.Count; i++)
        {
            if (m_pActorList[i].Actor != null)
            {
                m_pActorList[i].Actor.SetFlipSide();
            }
        }
    }

    /// <summary>
    /// True if any entry has the given turn index, so one player may own several turns.
    /// </summary>
    public bool CurrentTurnIndex(int iTurnIndex)
    {
        for (int i = 0; i < m_pActorList.Count; i++)
        {
            if (m_pActorList[i].TurnIndex == iTurnIndex)
            {
                return true;
            }
        }

        return false;
    }

    public void RefreshUIPlayerIndex()
    {
        // Uses this player's own index; the overload below lets a caller pass another one.
        RefreshUIPlayerIndex(m_iPlayerIndex);
    }

    public void RefreshUIPlayerIndex(int iPlayerIndex)
    {
        for (int i = 0; i < m_pActorList.Count; i++)
        {
            if (m_pActorList[i].Actor != null)
            {
                m_pActorList[i].Actor.RefreshUIPlayerIndex(iPlayerIndex);
            }
        }
    }

    public void RefreshUIState(EMulitiPlayerState eState)
    {
        for (int i = 0; i < m_pActorList.Count; i++)
        {
            if (m_pActorList[i].Actor != null)
            {
                m_pActorList[i].Actor.RefreshUIState(eState);
            }
        }
    }

    /// <summary>
    /// Clears only the four dirty flags; Prepare and SyncData keep their values.
    /// </summary>
    public void CleanDirty()
    {
        m_bDirtySyncData = false;
        m_bDirtyAttack = false;
        m_bDirtyStepActor = false;
        m_bDirtyQuit = false;
    }
};
