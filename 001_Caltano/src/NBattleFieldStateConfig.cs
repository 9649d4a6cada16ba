/*
 * Decides, from the game type read once from the level scene data at construction, how a battle
 * sets up and tears down: replay recording, which side moves first, talent loading, entry
 * animations, time scale, the check timer and how the outcome is judged. It holds no state other
 * than that type and drives the shared battle field state and global managers. The calls follow
 * the level's lifecycle: InitVideo and InitSideTurn at setup, BeginLevelAnim and then
 * AfterBeginLevelAnim, BeginPhaseAnim per phase, IsAfterAdjudgment after actions, and
 * StateEndLevel or StateQuitLevel at the end.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class NBattleFieldStateConfig
{
    /// <summary>
    /// Read only in the constructor, so the config has to be built after LevelSceneData holds the
    /// current level, and a new one is needed if the level changes.
    /// </summary>
    private EGameType m_eGameType;
    public NBattleFieldStateConfig()
    {
        m_eGameType = NGlobal.MBattleField.LevelSceneData.gameType;
    }
    /// <summary>
    /// Live PvP, APvP and MPvP record; MakeDream records with an extra "DreamVideoInfos" argument;
    /// PvP and APvP replays play from the level's "Data" entry. Every other mode leaves the video
    /// untouched.
    /// </summary>
    public void InitVideo(ref NVideo pVideo)
    {
        if (m_eGameType == EGameType.EGT_PVP ||
            m_eGameType == EGameType.EGT_APVP ||
            m_eGameType == EGameType.EGT_MPVP)
        {
            pVideo.SetRecordVideo(EVideoType.EVT_Record);
        }
        else if (m_eGameType == EGameType.EGT_MakeDream)
        {
            pVideo.SetRecordVideo(EVideoType.EVT_Record, "DreamVideoInfos");
        }
        else if (m_eGameType == EGameType.EGT_PVPVideo ||
                m_eGameType == EGameType.EGT_APVPVideo)
        {
            // The level data dictionary must contain a "Data" key in replay modes, otherwise the
            // indexer throws KeyNotFoundException.
            pVideo.SetRecordVideo(EVideoType.EVT_Play, NGlobal.MBattleField.LevelSceneData.dict["Data"].ToString());
        }
    }
    /// <summary>
    /// PvP and APvP read their first side from parameters, replays and MPvP leave it as it is, and
    /// every other mode lets the attack side move first.
    /// </summary>
    public void InitSideTurn()
    {
        if (m_eGameType == EGameType.EGT_PVP)
        {
            if (!NGlobal.ParameterInfo.IsPVPAttackFirst)
            {
                NGlobal.BFTurnState.SetSideFirst(EActorSide.EAS_Defence);
            }
            else
            {
                NGlobal.BFTurnState.SetSideFirst(EActorSide.EAS_Attack);
            }
        }
        else if (m_eGameType == EGameType.EGT_APVP || m_eGameType == EGameType.EGT_APVPVideo)
        {
            // APvP and its replay take one first-move flag per phase, indexed by PhaseCount, so the flag array
            // must be longer than the highest phase index.
            NAPVPState pStage = NGlobal.MBattleField.BattleFieldState as NAPVPState;
            if (!NGlobal.ParameterInfo.IsAPVPAttackFirsts[pStage.PhaseCount])
            {
                NGlobal.BFTurnState.SetSideFirst(EActorSide.EAS_Defence);
            }
            else
            {
                NGlobal.BFTurnState.SetSideFirst(EActorSide.EAS_Attack);
            }
        }
        else if (NGlobal.MBattleField.BattleFieldState.GameType == EGameType.EGT_PVPVideo ||
                 NGlobal.MBattleField.BattleFieldState.GameType == EGameType.EGT_APVPVideo ||
                 NGlobal.MBattleField.BattleFieldState.GameType == EGameType.EGT_MPVP)
        {

        }
        else
        {
            NGlobal.BFTurnState.SetSideFirst(EActorSide.EAS_Attack);
        }
    }

    /// <summary>
    /// Uses the same bit-16 test as AddTalents, so talents are pre-baked for exactly the game types
    /// that later add them; the lists are filled through the ref parameters.
    /// </summary>
    public void PreBakeTalents(ref List<string> pEffectList, ref List<string> pAudioList)
    {
        if (((int)m_eGameType & 16) > 0)
        {
            NGlobal.MBattleField.BattleFieldState.PreBakeTalents(ref pEffectList, ref pAudioList);
        }
    }

    public void AddTalents()
    {
        if (((int)m_eGameType & 16) > 0)
        {
            NGlobal.MBattleField.BattleFieldState.AddTalents();
        }
    }

    /// <summary>
    /// Returns the camera animation length that BeginLevelCamAnim writes into fTime. Modes with no
    /// camera animation return 0, for example GodRoad, Cloister, or APvP after phase 0.
    /// </summary>
    public float BeginLevelAnim()
    {
        float fTime = 0.0f;

        if (m_eGameType == EGameType.EGT_PVP ||
            m_eGameType == EGameType.EGT_PVPVideo ||
            m_eGameType == EGameType.EGT_MPVP ||
            m_eGameType == EGameType.EGT_PVPTest)
        {
            NGlobal.MBattleField.BattleFieldState.BeginLevelCamAnim(NBattleFieldState.ECamAnimType.ECAT_EnterRotate, ref fTime);
            // In PvP-style modes both sides (and neutrals) drop in during level start with the
            // shared appear delay and PvP interval, so BeginPhaseAnim has nothing left to do for
            // them.
            NGlobal.MBattleField.BattleFieldState.BeginLevelAttackAnim(false, NBattleFieldState.EActorAnimType.EAAT_Fall, NGlobal.ParameterInfo.AppearDelayTime, NGlobal.ParameterInfo.PVPAppearIntervalTime);
            NGlobal.MBattleField.BattleFieldState.BeginLevelDefenceAnim(false, NBattleFieldState.EActorAnimType.EAAT_Fall, NGlobal.ParameterInfo.AppearDelayTime, NGlobal.ParameterInfo.PVPAppearIntervalTime);
            NGlobal.MBattleField.BattleFieldState.BeginLevelNeutralAnim(false, NBattleFieldState.EActorAnimType.EAAT_Fall, NGlobal.ParameterInfo.AppearDelayTime, NGlobal.ParameterInfo.PVPAppearIntervalTime);
        }
        else if (m_eGameType == EGameType.EGT_APVP || m_eGameType == EGameType.EGT_APVPVideo)
        {
            NAPVPState pStage = NGlobal.MBattleField.BattleFieldState as NAPVPState;
            // Only the first APvP phase plays the entry rotation; later phases reuse the camera
            // and only bring the two sides back in.
            if (pStage.PhaseCount == 0)
            {
                NGlobal.MBattleField.BattleFieldState.BeginLevelCamAnim(NBattleFieldState.ECamAnimType.ECAT_EnterRotate, ref fTime);
            }
            NGlobal.MBattleField.BattleFieldState.BeginLevelAttackAnim(false, NBattleFieldState.EActorAnimType.EAAT_Fall, NGlobal.ParameterInfo.AppearDelayTime, NGlobal.ParameterInfo.PVPAppearIntervalTime);
            NGlobal.MBattleField.BattleFieldState.BeginLevelDefenceAnim(false, NBattleFieldState.EActorAnimType.EAAT_Fall, NGlobal.ParameterInfo.AppearDelayTime, NGlobal.ParameterInfo.PVPAppearIntervalTime);
        }
        else if (m_eGameType == EGameType.EGT_PVE ||
                 m_eGameType == EGameType.EGT_PVEVideo ||
                 m_eGameType == EGameType.EGT_MPVE ||
                 m_eGameType == EGameType.EGT_Practice ||
                 m_eGameType == EGameType.EGT_BeCome ||
                 m_eGameType == EGameType.EGT_DemonTower ||
                 m_eGameType == EGameType.EGT_Guide ||
                 m_eGameType == EGameType.EGT_MakeDream ||
                 m_eGameType == EGameType.EGT_PVETest ||
                 m_eGameType == EGameType.EGT_GuildPVE)
        {
            NGlobal.MBattleField.BattleFieldState.BeginLevelCamAnim(NBattleFieldState.ECamAnimType.ECAT_EnterLinear, ref fTime);
            // PvE-style modes only bring in attackers here, running in with no delay; defenders
            // appear per phase in BeginPhaseAnim.
            NGlobal.MBattleField.BattleFieldState.BeginLevelAttackAnim(true, NBattleFieldState.EActorAnimType.EAAT_Run, 0.0f, 0.0f);
        }
        else if (m_eGameType == EGameType.EGT_GodRoad || m_eGameType == EGameType.EGT_Cloister)
        {
            NGlobal.MBattleField.BattleFieldState.BeginLevelAttackAnim(false, NBattleFieldState.EActorAnimType.EAAT_Fall, NGlobal.ParameterInfo.AppearDelayTime, NGlobal.ParameterInfo.PVPAppearIntervalTime);
            NGlobal.MBattleField.BattleFieldState.BeginLevelDefenceAnim(false, NBattleFieldState.EActorAnimType.EAAT_Fall, NGlobal.ParameterInfo.AppearDelayTime, NGlobal.ParameterInfo.PVPAppearIntervalTime);
        }

        return fTime;
    }

    /// <summary>
    /// Closes the entry camera animation only in the modes that opened one with the rotate type.
    /// The check timer starts only for live PvP, APvP and MPvP, matching the EndCheckTimer calls in
    /// StateEndLevel and StateQuitLevel.
    /// </summary>
    public void AfterBeginLevelAnim()
    {
        if (m_eGameType == EGameType.EGT_PVP ||
            m_eGameType == EGameType.EGT_APVP ||
            m_eGameType == EGameType.EGT_MPVP)
        {
            NGlobal.MBattleField.BattleFieldState.EndLevelCamAnim();
            NGlobal.MBattleField.BattleFieldState.BeginCheckTimer();
        }
        else if (m_eGameType == EGameType.EGT_PVPVideo ||
                m_eGameType == EGameType.EGT_APVPVideo ||
                m_eGameType == EGameType.EGT_PVPTest)
        {
            NGlobal.MBattleField.BattleFieldState.EndLevelCamAnim();
        }
        else if (m_eGameType == EGameType.EGT_Practice)
        {
            NContainerGame.Instance.InitTurn();
        }

        // PvP and APvP, plus their replays, get their own time scales; every other mode, including
        // MPvP and PvPTest, runs at 1.0.
        if (m_eGameType == EGameType.EGT_PVP ||
            m_eGameType == EGameType.EGT_PVPVideo)
        {
            NGlobal.MBattleField.BattleFieldState.CurTimeScale = NGlobal.ParameterInfo.PVPTimeScale;
        }
        else if (m_eGameType == EGameType.EGT_APVP ||
                 m_eGameType == EGameType.EGT_APVPVideo)
        {
            NGlobal.MBattleField.BattleFieldState.CurTimeScale = NGlobal.ParameterInfo.APVPTimeScale;
        }
        else
        {
            NGlobal.MBattleField.BattleFieldState.CurTimeScale = 1.0f;
        }
    }

    public void BeginPhaseAnim()
    {
        if (m_eGameType == EGameType.EGT_PVP ||
            m_eGameType == EGameType.EGT_PVPVideo ||
            m_eGameType == EGameType.EGT_MPVP ||
            m_eGameType == EGameType.EGT_GodRoad ||
            m_eGameType == EGameType.EGT_Cloister ||
            m_eGameType == EGameType.EGT_PVPTest ||
            m_eGameType == EGameType.EGT_APVP ||
            m_eGameType == EGameType.EGT_APVPVideo)
        {

        }
        else if (m_eGameType == EGameType.EGT_PVE ||
                 m_eGameType == EGameType.EGT_PVEVideo ||
                 m_eGameType == EGameType.EGT_MPVE ||
                 m_eGameType == EGameType.EGT_Practice ||
                 m_eGameType == EGameType.EGT_BeCome ||
                 m_eGameType == EGameType.EGT_DemonTower ||
                 m_eGameType == EGameType.EGT_Guide ||
                 m_eGameType == EGameType.EGT_MakeDream ||
                 m_eGameType == EGameType.EGT_PVETest ||
                 m_eGameType == EGameType.EGT_GuildPVE)
        {
            // Defenders fall in at the start of each phase using the PvE appear interval instead
            // of the PvP one used for attackers in PvP modes.
            NGlobal.MBattleField.BattleFieldState.BeginLevelDefenceAnim(true, NBattleFieldState.EActorAnimType.EAAT_Fall, NGlobal.ParameterInfo.AppearDelayTime, NGlobal.ParameterInfo.PVEAppearIntervalTime);
        }
    }

    public void UpdateTurnCount(int iTurnCount)
    {
        // Only Practice forwards the turn count to the game container; every other mode ignores
        // it.
        if (m_eGameType == EGameType.EGT_Practice)
        {
            NContainerGame.Instance.UpdateTurnCount(iTurnCount);
        }
    }

    public void StateEndLevel()
    {
        // Resets the scale set in AfterBeginLevelAnim so a scaled speed does not carry past the
        // level.
        NGlobal.MBattleField.BattleFieldState.CurTimeScale = 1.0f;

        if (m_eGameType == EGameType.EGT_PVP ||
            m_eGameType == EGameType.EGT_APVP ||
            m_eGameType == EGameType.EGT_MPVP)
        {
            NGlobal.MBattleField.BattleFieldState.EndCheckTimer();
        }
    }

    public void StateQuitLevel()
    {
        // Same teardown as StateEndLevel, so quitting and finishing both restore normal speed and
        // stop the check timer for the modes that started it.
        NGlobal.MBattleField.BattleFieldState.CurTimeScale = 1.0f;
        if (m_eGameType == EGameType.EGT_PVP ||
            m_eGameType == EGameType.EGT_APVP ||
            m_eGameType == EGameType.EGT_MPVP)
        {
            NGlobal.MBattleField.BattleFieldState.EndCheckTimer();
        }
    }

    /// <summary>
    /// True only for GodRoad, DemonTower and Cloister.
    /// </summary>
    public bool IsShowMenu()
    {
        if (m_eGameType.Equals(EGameType.EGT_GodRoad) ||
            m_eGameType.Equals(EGameType.EGT_DemonTower) ||
            m_eGameType.Equals(EGameType.EGT_Cloister))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns true when the battle should go on; when it returns false, EndLevel has already been
    /// called, except in APvP, where the NAPVPState result is returned as is.
    /// </summary>
    public bool IsAfterAdjudgment()
    {
        bool bIsContinue = false;

        // Bit 32 marks modes where either side can be wiped out. APvP and its replay hand the
        // decision to its own multi-phase check.
        if (((int)m_eGameType & 32) > 0)
        {
            if (m_eGameType == EGameType.EGT_APVP || m_eGameType == EGameType.EGT_APVPVideo)
            {
                NAPVPState pStage = NGlobal.MBattleField.BattleFieldState as NAPVPState;
                bIsContinue = pStage.Adjudgment();
            }
            else
            {
                // The defence check comes first, so if both sides are wiped out at once the result
                // is a win.
                if (!NGlobal.MPhase.DefenceLive)
                {
                    NGlobal.MBattleField.EndLevel(EBattleRes.EBR_Win);
                }
                else if (!NGlobal.MPhase.AttackLive)
                {
                    NGlobal.MBattleField.EndLevel(EBattleRes.EBR_Lose);
                }
                else
                {
                    bIsContinue = true;
                }
            }
        }
        else
        {
            // In these modes only the attack side's death ends the level here. The one exception
            // is the final boss phase, where a dead active boss turns that loss into a win.
            if (!NGlobal.MPhase.AttackLive)
            {
                if (NGlobal.MPhase.CurPhaseType == EPhaseType.EPT_BossFinal &&
                    NGlobal.MPhase.ActiveBoss != null &&
                    NGlobal.MPhase.ActiveBoss.CurState == EActorState.EAS_Dead)
                {
                    NGlobal.MBattleField.EndLevel(EBattleRes.EBR_Win);
                }
                else
                {
                    NGlobal.MBattleField.EndLevel(EBattleRes.EBR_Lose);
                }
            }
            else
            {
                bIsContinue = true;
            }
        }
        return bIsContinue;
    }
}
