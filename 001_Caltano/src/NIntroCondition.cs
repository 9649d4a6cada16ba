/*
 * Maps integer condition type codes from intro data to predicate methods, through one lazily built
 * singleton. CheckCondition reads the intro's condition entry at the given index from
 * NGlobal.IntroInfo and dispatches on its CondtionType. A missing entry or an unregistered type
 * gives false. Most predicates first require a scene: game-side ones need NContainerGame.Instance,
 * and lobby-side ones need a loaded NContainerLobby. They return false outside that scene.
 * PhaseAndRound defaults to true outside a game. GameType checks no scene at all.
 */
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NIntroCondition
{
    /// <summary>
    /// Registers every handled type code. Codes 1 to 34 and 50 to 53 are bound. Any other code,
    /// such as 0 or 40, makes CheckCondition return false. Assigning the same key twice would
    /// silently replace the earlier predicate.
    /// </summary>
    private NIntroCondition()
    {
        m_map[1] = LobbyMenuImpl;
        m_map[34] = CardInfo_Tab;
        m_map[2] = CardSkillPanel;
        m_map[11] = CardEquipPanel;
        m_map[3] = ProfitWin;
        m_map[4] = ProfitFailure;
        m_map[5] = SkillCanAdd;
        m_map[6] = DropItem;
        m_map[7] = LevelId;
        m_map[9] = ExpCanAdd;
        m_map[8] = InGameResult;
        m_map[10] = GameType;
        m_map[24] = GameAuto;
        m_map[12] = CardInfoPanelCanQualityUp;
        m_map[13] = CardInfoPanelCanStartUp;
        m_map[19] = CardInfoPanelCanEquip;
        m_map[25] = LevelGodTab;
        m_map[26] = PVPTab;
        m_map[14] = FunctionOpen;
        m_map[15] = SkillCdEmpty;
        m_map[16] = NoWaitting;
        m_map[21] = NoQualityOrStarStatus;
        m_map[17] = SelectActorAppoint;
        m_map[18] = SelectActorAuto;
        m_map[20] = SkillSlotCanAdd;
        m_map[22] = CardCanEquip;
        m_map[23] = CardCanQuality;
        m_map[27] = GameEnd;
        m_map[28] = GamePlayMe;
        m_map[29] = PhaseAndRound;
        m_map[30] = TurnAndRound;
        m_map[31] = BossAppear;
        m_map[32] = HeroAppear;
        m_map[33] = GameRoundOnly;
        m_map[50] = CollideSame;
        m_map[51] = CollideDiff;
        m_map[52] = CollideWeakPoint;
        m_map[53] = GuildLevel;
    }
    /// <summary>
    /// Created on the first Instance access. The private constructor means this getter is the only
    /// way to build the table.
    /// </summary>
    private static NIntroCondition m_instance = null;
    public static NIntroCondition Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new NIntroCondition();
            }
            return m_instance;
        }
    }
    /// <summary>
    /// Every predicate receives the intro id and the condition row, and reads its settings from
    /// Param1 and Param2.
    /// </summary>
    private delegate bool Condition(int introId, SIntroCondData condData);
    private Dictionary<int, Condition> m_map = new Dictionary<int, Condition>();

    /// <summary>
    /// For example, a row whose CondtionType is 31 runs BossAppear. A row with type 40 has no entry
    /// and yields false, as does an index past the end of the intro's condition array.
    /// </summary>
    public bool CheckCondition(int introId, int index)
    {
        bool isComplete = false;
        SIntroCondData condData = CondtionData(introId, index);
        if (condData != null)
        {
            int condType = condData.CondtionType;
            if (m_map.ContainsKey(condType))
            {
                isComplete = m_map[condType].Invoke(introId, condData);
            }
        }
        return isComplete;
    }

    /// <summary>
    /// Returns null when the intro info or its condition array is missing, or when index is at or
    /// beyond the array length.
    /// </summary>
    private SIntroCondData CondtionData(int introId, int index)
    {
        SIntroCondData condData = null;
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];
        if (introInfo != null &&
            introInfo.CondtionData != null &&
            index < introInfo.CondtionData.Length)
        {
            condData = introInfo.CondtionData[index];
        }
        return condData;
    }

    /// <summary>
    /// True when the round NContainerGame recorded for this intro differs from the current
    /// GameRound. For example, recorded 3 and current 4 gives true; recorded 4 and current 4 gives
    /// false.
    /// </summary>
    private bool GameRoundOnly(int introId, SIntroCondData condData)
    {
        bool complete = false;
        if (InGame())
        {
            int c = NContainerGame.Instance.IntroRound(introId);
            if (c != NContainerGame.Instance.GameRound)
            {
                complete = true;
            }
        }
        return complete;
    }

    /// <summary>
    /// Param1 is an actor id. It must be the current actor, and the turn state must be 0.
    /// </summary>
    private bool HeroAppear(int introId, SIntroCondData condData)
    {
        bool complete = false;
        if (InGame())
        {
            if (condData.Param1 == NContainerGame.Instance.CurrentActorId() &&
                NContainerGame.Instance.GameTurnState == 0)
            {
                complete = true;
            }
        }
        return complete;
    }

    private bool BossAppear(int introId, SIntroCondData condData)
    {
        bool complete = false;
        if (InGame())
        {
            complete = NContainerGame.Instance.IsBossPhase;
        }
        return complete;
    }

    /// <summary>
    /// Both values must match exactly: Param1 against GameRound and Param2 against GameTurnState.
    /// </summary>
    private bool TurnAndRound(int introId, SIntroCondData condData)
    {
        bool complete = false;
        if (InGame())
        {
            if (condData.Param1 == NContainerGame.Instance.GameRound &&
               condData.Param2 == NContainerGame.Instance.GameTurnState)
            {
                complete = true;
            }
        }
        return complete;
    }

    /// <summary>
    /// Starts as true, so outside a game it reports satisfied. A value of -1 in either param is a
    /// wildcard. With Param1 = -1 and Param2 = 2, any phase passes as long as the round is 2.
    /// </summary>
    private bool PhaseAndRound(int introId, SIntroCondData condData)
    {
        bool complete = true;
        if (InGame())
        {
            if (complete &&
                condData.Param1 != -1 &&
                condData.Param1 != NContainerGame.Instance.GamePhase)
            {
                complete = false;
            }
            if (complete &&
                condData.Param2 != -1 &&
                condData.Param2 != NContainerGame.Instance.GameRound)
            {
                complete = false;
            }
        }
        return complete;
    }

    /// <summary>
    /// Passes the game container's flag through unchanged. This is false when no game container
    /// exists.
    /// </summary>
    private bool GamePlayMe(int introId, SIntroCondData condData)
    {
        bool playMe = false;
        if (InGame())
        {
            playMe = NContainerGame.Instance.GamePlayMe;
        }
        return playMe;
    }

    private bool GameEnd(int introId, SIntroCondData condData)
    {
        bool gameEnd = false;
        if (InGame())
        {
            gameEnd = NContainerGame.Instance.GameEnd;
        }
        return gameEnd;
    }

    /// <summary>
    /// Reads the GameFSkill flag, not a separate collision field.
    /// </summary>
    private bool CollideSame(int introId, SIntroCondData condData)
    {
        bool isCollideSame = false;
        if (InGame())
        {
            isCollideSame = NContainerGame.Instance.GameFSkill;
        }
        return isCollideSame;
    }

    /// <summary>
    /// A GameDiffType of -1 means no diff type is active, so a Param1 of -1 can never match.
    /// </summary>
    private bool CollideDiff(int introId, SIntroCondData condData)
    {
        bool isCollideDiff = false;
        if (InGame())
        {
            int diffType = NContainerGame.Instance.GameDiffType;
            if (diffType != -1 && diffType == condData.Param1)
            {
                isCollideDiff = true;
            }
        }
        return isCollideDiff;
    }

    private bool CollideWeakPoint(int introId, SIntroCondData condData)
    {
        bool isCollideWeakPoint = false;
        if (InGame())
        {
            isCollideWeakPoint = NContainerGame.Instance.GameWeakPoint;
        }
        return isCollideWeakPoint;
    }

    /// <summary>
    /// Guild info is read before the lobby check. No guild gives false. Param1 is an inclusive
    /// minimum, so level 5 against Param1 5 is true.
    /// </summary>
    private bool GuildLevel(int introId, SIntroCondData condData)
    {
        bool guildLevelEnough = false;
        var guildInfo = NGlobal.MGame.GuildPackage.MyGuildInfo;
        if (InLobby() && guildInfo != null)
        {
            guildLevelEnough = guildInfo.GuildLv >= condData.Param1;
        }
        return guildLevelEnough;
    }

    private bool FunctionOpen(int introId, SIntroCondData condData)
    {
        bool isOpen = false;
        if (InLobby())
        {
            // Param1 is cast straight to EFunctionType, so the data must hold that enum's integer
            // value.
            isOpen = NGlobal.FunctionList.IsOpenByFunctionType((EFunctionType)condData.Param1);
        }
        return isOpen;
    }

    /// <summary>
    /// Returns true when actor Param2 is absent from team Param1's selection. A null selection
    /// counts as not selected and also yields true.
    /// </summary>
    private bool SelectActorAppoint(int introId, SIntroCondData condData)
    {
        bool unSelect = false;
        if (InLobby())
        {
            int[] ids = NGlobal.MGame.SelectIdsByTeamIndex(condData.Param1);
            bool isSelected = false;
            if (ids != null)
            {
                for (int i = 0; i < ids.Length; ++i)
                {
                    if (ids[i] == condData.Param2)
                    {
                        isSelected = true;
                        break;
                    }
                }
            }
            if (!isSelected)
            {
                unSelect = true;
            }
        }
        return unSelect;
    }

    /// <summary>
    /// Param1 is the PVP tab index that must currently be shown.
    /// </summary>
    private bool PVPTab(int introid, SIntroCondData condData)
    {
        bool isShowPVP = false;
        if (InLobby())
        {
            int type = NContainerLobby.Instance.PVPTab();
            if (type == condData.Param1)
            {
                isShowPVP = true;
            }
        }
        return isShowPVP;
    }

    private bool LevelGodTab(int introId, SIntroCondData condData)
    {
        bool isShowLevelGodTab = false;
        if (InLobby())
        {
            isShowLevelGodTab = NContainerLobby.Instance.LevelGodTab();
        }
        return isShowLevelGodTab;
    }

    /// <summary>
    /// Requires card Param1 to be owned and to have an equip point available. It is false whenever
    /// that card can be quality-upgraded, so a pending quality-up suppresses this condition.
    /// </summary>
    private bool CardCanEquip(int introId, SIntroCondData condData)
    {
        bool complete = false;
        if (InLobby())
        {
            NDataCardPackage cardPackage = NGlobal.MActor.CardInfoPackage;
            OwnedCardInfo actorInfo = cardPackage.GetOwnedCardInfo(condData.Param1);
            if (actorInfo != null && 
                cardPackage.CheckCardEquipItemPoint(actorInfo) && 
                !cardPackage.CardCanQualityUp(condData.Param1))
            {
                complete = true;
            }
        }
        return complete;
    }

    private bool CardCanQuality(int introId, SIntroCondData condData)
    {
        bool complete = false;
        if (InLobby())
        {
            complete = NGlobal.MActor.CardInfoPackage.CardCanQualityUp(condData.Param1);
        }
        return complete;
    }

    /// <summary>
    /// Counts the nonzero slots of team Param1 as selected. The result is true while that count
    /// differs from the owned card count and is below 4. Owning 6 and selecting 2 gives true.
    /// Owning 2 and selecting 2 gives false. Owning 6 and selecting 4 gives false.
    /// </summary>
    private bool SelectActorAuto(int introId, SIntroCondData condData)
    {
        bool unSelect = false;
        if (InLobby())
        {
            int[] ids = NGlobal.MGame.SelectIdsByTeamIndex(condData.Param1);
            int count = NGlobal.MActor.CardInfoPackage.GetOwnedCardCount();
            int selectedCount = 0;
            for (int i = 0; i < ids.Length; ++i)
            {
                if (ids[i] != 0)
                {
                    selectedCount++;
                }
            }
            if (selectedCount != count && selectedCount < 4)
            {
                unSelect = true;
            }
        }
        return unSelect;
    }

    /// <summary>
    /// Inverts the lobby's QualityOrStarStatus flag, so it is satisfied only while that status is
    /// off.
    /// </summary>
    private bool NoQualityOrStarStatus(int introId, SIntroCondData condData)
    {
        bool noQuality = false;
        if (InLobby())
        {
            noQuality = !NContainerLobby.Instance.QualityOrStarStatus;
        }
        return noQuality;
    }

    /// <summary>
    /// Inverts the waiting state of NViewContainerBase, but only once the lobby has loaded.
    /// </summary>
    private bool NoWaitting(int introId, SIntroCondData condData)
    {
        bool noWaitting = false;
        if (InLobby())
        {
            noWaitting = !NViewContainerBase.Instance.Waitting();
        }
        return noWaitting;
    }

    private bool LobbyMenuImpl(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            flag = NContainerLobby.Instance.LobbyMenuCanClick();
        }
        return flag;
    }

    private bool CardInfoPanelCanQualityUp(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            flag = NContainerLobby.Instance.CardCanQualityUp();
        }
        return flag;
    }

    private bool CardInfoPanelCanEquip(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            flag = NContainerLobby.Instance.CardCanEquip();
        }
        return flag;
    }

    private bool CardInfoPanelCanStartUp(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            flag = NContainerLobby.Instance.CardCanStarUp();
        }
        return flag;
    }

    /// <summary>
    /// Param1 picks the tab index that must be open. CardSkillPanel and CardEquipPanel below are
    /// the fixed cases for tab 2 and tab 0.
    /// </summary>
    private bool CardInfo_Tab(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            int tab = NContainerLobby.Instance.CardInfoOpenTabIndex();
            if (tab == condData.Param1)
            {
                flag = true;
            }
        }
        return flag;
    }

    private bool CardSkillPanel(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            int tab = NContainerLobby.Instance.CardInfoOpenTabIndex();
            if (tab == 2)
            {
                flag = true;
            }
        }
        return flag;
    }

    private bool CardEquipPanel(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            int tab = NContainerLobby.Instance.CardInfoOpenTabIndex();
            if (tab == 0)
            {
                flag = true;
            }
        }
        return flag;
    }

    /// <summary>
    /// A Param1 of 0 matches a false GameResult and 1 matches a true one. Any other value never
    /// matches.
    /// </summary>
    private bool InGameResult(int introId, SIntroCondData condData)
    {
        bool complete = false;
        if (InGame())
        {
            bool result = NContainerGame.Instance.GameResult;
            if ((condData.Param1 == 0) && !result)
            {
                complete = true;
            }
            if (condData.Param1 == 1 && result)
            {
                complete = true;
            }
        }
        return complete;
    }

    private bool ProfitWin(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            flag = NContainerLobby.Instance.ProfitWin();
        }
        return flag;
    }

    private bool ProfitFailure(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            flag = NContainerLobby.Instance.ProfitFailure();
        }
        return flag;
    }

    /// <summary>
    /// A Param1 of 1 matches auto attack on and 0 matches it off. Other values give false.
    /// </summary>
    private bool GameAuto(int introId, SIntroCondData condData)
    {
        bool complete = false;
        if (InGame())
        {
            if (NGlobal.MGame.AutoAttack && condData.Param1 == 1)
            {
                complete = true;
            }
            if (!NGlobal.MGame.AutoAttack && condData.Param1 == 0)
            {
                complete = true;
            }
        }
        return complete;
    }

    /// <summary>
    /// Checks no scene, so it can pass in the lobby or in a game. The selected level type is
    /// compared to Param1 as an integer.
    /// </summary>
    private bool GameType(int introId, SIntroCondData condData)
    {
        bool complete = false;
        LevelType type = NGlobal.MGame.SelectLevelType;
        if ((int)type == condData.Param1)
        {
            complete = true;
        }
        return complete;
    }

    /// <summary>
    /// Param1 is passed to the lobby's skill-slot check as its argument.
    /// </summary>
    private bool SkillSlotCanAdd(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            flag = NContainerLobby.Instance.CardCanAddSkillSlot(condData.Param1);
        }
        return flag;
    }

    private bool SkillCanAdd(int introId, SIntroCondData condData)
    {
        bool flag = false;
		if (InLobby())
		{
			flag = NGlobal.MActor.CardInfoPackage.CardCanAddSkill(condData.Param1);
		}
        return flag;
    }

    /// <summary>
    /// A nonzero experience stuff id is taken as having an item to add.
    /// </summary>
    private bool ExpCanAdd(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InLobby())
        {
            int sid = NGlobal.MGame.StuffInfoPackage.ExpStuffId();
            if (sid != 0)
            {
                flag = true;
            }
        }
        return flag;
    }

    /// <summary>
    /// Reads PropAppear from the phase manager rather than from the game container.
    /// </summary>
    private bool DropItem(int introid, SIntroCondData condData)
    {
        bool flag = false;
        if (InGame())
        {
            flag = NGlobal.MPhase.PropAppear;
        }
        return flag;
    }

    /// <summary>
    /// Param1 must equal the selected level ID, and this is checked only during a game.
    /// </summary>
    private bool LevelId(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InGame())
        {
            int id = NGlobal.MGame.SelectLevelID;
            if (id == condData.Param1)
            {
                flag = true;
            }
        }
        return flag;
    }

    /// <summary>
    /// Applies only while no diff type is active. A Param1 of -1 targets the current actor and a
    /// Param2 of -1 targets the current phase; otherwise they fix the actor and phase. The
    /// condition also needs turn state 0, the target actor being current, and that actor's skill
    /// cooldown being empty. With both params at -1, it reduces to turn state 0 plus the current
    /// actor's cooldown being empty.
    /// </summary>
    private bool SkillCdEmpty(int introId, SIntroCondData condData)
    {
        bool flag = false;
        if (InGame() && NContainerGame.Instance.GameDiffType == -1)
        {
            int actorId = NContainerGame.Instance.CurrentActorId();
            if (condData.Param1 != -1)
            {
                actorId = condData.Param1;
            }
            int phase = NContainerGame.Instance.GamePhase;
            if (condData.Param2 != -1)
            {
                phase = condData.Param2;
            }
            if (NContainerGame.Instance.GameTurnState == 0 &&
                phase == NContainerGame.Instance.GamePhase &&
                NContainerGame.Instance.CurrentActorId() == actorId &&
                NContainerGame.Instance.ActorSkillCdEmpty(actorId))
            {
                flag = true;
            }
        }
        return flag;
    }

    /// <summary>
    /// Being in a game means only that the game container instance exists.
    /// </summary>
    private bool InGame()
    {
        if (NContainerGame.Instance != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The lobby counts only after it reports LoadFinish, not merely once it exists.
    /// </summary>
    private bool InLobby()
    {
        if (NContainerLobby.Instance != null &&
            NContainerLobby.Instance.LoadFinish)
        {
            return true;
        }
        return false;
    }
}
