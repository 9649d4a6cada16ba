/*
 * Draws one row of owned cards on a team selection screen and sets up each card's click behaviour.
 * DrawCell resets every slot, then sets up each card in the row. That covers icon, mercenary
 * labels, blood and power sliders, and freeze and career-limit state, and it asks the shared
 * UISelectActor to mark the card if already chosen. Each slot gets a closure over its own card and
 * index that routes a click to hiring, a dead tip, waking a frozen card through a request,
 * selecting, or cancelling. Selection state lives in UISelectActor; this cell reflects it and
 * forwards clicks to it.
 */
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NSelectActorTableCell : NTableCell
{
    public NActorIconSelect[] m_selectItems;

    public UISelectActor selectActor;

    public UIGrid grid;

    private List<OwnedCardInfo> cardinfoList;

    private bool ismercenary;

    /// <summary>
    /// These are the widths for rows with a mercenary (188) and without one (116), chosen after the
    /// card loop.
    /// </summary>
    public int[] gridCellWidth = new int[2] { 188, 116 };

    /// <summary>
    /// Returns null for an index at or beyond the slot count.
    /// </summary>
    public GameObject GetGameObjectByIndex(int index)
    {
        if (index < m_selectItems.Length)
        {
            return m_selectItems[index].gameObject;
        }

        return null;

    }
    public bool GetIsSelectByCardInfo(OwnedCardInfo cardInfo)
    {
        return selectActor.CheckActorIsSelect(cardInfo);
    }

    /// <summary>
    /// Finds the slot whose card has the given Id in the row last drawn, deselects it, and returns
    /// its transform. Returns null when no card matches. This relies on card index and slot index
    /// matching, which DrawCell sets up.
    /// </summary>
    public Transform CheckCancelSelect(int Id)
    {
        for (int i = 0; i < cardinfoList.Count; i++)
        {
            if (cardinfoList[i].Id == Id)
            {
                m_selectItems[i].SetSelect(false);
                return m_selectItems[i].transform;
            }
        }
        return null;
    }


    public override void DrawCell(int index, object data)
    {
        cardinfoList = data as List<OwnedCardInfo>;

        // Every slot is first hidden, cleared of the forbidden state, and linked to the shared
        // selector and its scroll view. A recycled cell then shows only its new row's cards.
        for (int i = 0; i < m_selectItems.Length; i++)
        {
            m_selectItems[i].m_selectActor = selectActor;
            m_selectItems[i].m_pUIDragScrollView = selectActor.scrollView;
            m_selectItems[i].gameObject.SetActive(false);
            m_selectItems[i].SetForbiddenState(false);
        }

        // The card count must not exceed m_selectItems.Length, or the slot indexing throws.
        for (int i = 0; i < cardinfoList.Count; i++)
        {
            m_selectItems[i].gameObject.SetActive(true);

            OwnedCardInfo ownedInfo = cardinfoList[i];
            NHeroInfo actorInfo = NGlobal.HeroInfoList[ownedInfo.ActorId];

            //set icon
            m_selectItems[i].SetActorInfo(actorInfo.UIIcon, ownedInfo.Quality, ownedInfo.Star, ownedInfo.Level);
            m_selectItems[i].actorId = ownedInfo.ActorId;
            // The field is overwritten for each card, so after the loop it reflects only the last
            // card. The click closures read each card's own flag instead.
            ismercenary = ownedInfo.IsMercenary; //是否佣兵

            // A mercenary card shows the bg group with the owner's name and price.
            if (ownedInfo.IsMercenary)
            {
                m_selectItems[i].bgGroup.SetActive(true);
                SetNameAndGoldMercenary(i, ownedInfo.OwnerName, ownedInfo.PayGold, ownedInfo.HaveMercenary);

            }
            else
            {
                m_selectItems[i].bgGroup.SetActive(false);
            }

            SetBlood(i, ownedInfo);

            //是否冰冻
            if (selectActor.playerteam == PlayerTeamIndex.PTI_FREEZE)
            {
                // The card's own freeze flag is shown only on the PTI_FREEZE team; every other
                // team clears the frozen state.
                m_selectItems[i].SetFreezeState(ownedInfo.IsFreeze);
            }
            else
            {
                m_selectItems[i].SetFreezeState(false);
            }

            //contribute
            selectActor.CheckSelectActor(ownedInfo, m_selectItems[i]);

            //career
            NMapInfo selectMap = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
            // When the selected level's map exists and IsCareerLimit holds for this hero, the slot
            // is marked forbidden. The click closure checks that mark before selecting.
            if (selectMap != null)
            {
                NMoveInfo moveInfo = NGlobal.MoveInfoList[actorInfo.MoveID];
                if (selectMap.IsCareerLimit(actorInfo))
                {
                    m_selectItems[i].SetForbiddenState(true);
                }
            }

            // i is copied into a per-iteration local because every closure would otherwise see the
            // final value of the shared loop variable. ownedInfo and actorInfo are declared inside
            // the loop, so each closure keeps its own card.
            int selectindex = i;
            // A click is checked in order. An unhired mercenary goes to EmployMercenary and stops
            // there. A dead card shows tip 368. A frozen card offers a wake-up. Otherwise the card
            // is selected or cancelled.
            m_selectItems[selectindex].SetClickDelegate(() =>
                {
                    
                    //事件类型 雇佣
                    if (ownedInfo.IsMercenary && !ownedInfo.HaveMercenary)
                    {
                        selectActor.EmployMercenary(ownedInfo);
                        return ;
                    }

                    if (m_selectItems[selectindex].IsDead())
                    {
                        NContainerLobby.Instance.OpenTips(368);// "Dead"
                        return;
                    }
                    //事件类型 冰冻
                    if (m_selectItems[selectindex].IsFreeze())
                    {
                        int maxCount = NGlobal.SysConfig.GetIntConfigValue("cloisterActorMaxCount");
                        // The remaining wake-ups are the cloisterActorMaxCount config value minus
                        // GetActorResetTime(). With a max of 5 and 2 used, count is 3 and goes
                        // into the confirmation text. Zero or less shows the limit tip, and no
                        // request is sent.
                        int count = maxCount-NGlobal.MGame.CloisterPackage.GetActorResetTime();
                        if (count <= 0)
                        {
                            string str = NManagerLanguage.TextByKeyAndValue("cloister_no_call_actor");
                            //"已经达到冰封避免悖论次数的上限"
                            NContainerLobby.Instance.OpenTips(str);
                        }
                        else
                        {
                            string str = NManagerLanguage.TextByKeyAndValue("cloister_call_event", count);
                            //"唤醒冰封角色需要XX避免悖论次
                            NContainerLobby.Instance.CreateInfo(str, EMessageType.EMT_TWOBTN,
                                () =>
                                {
                                    // The wake request is sent from the callback passed to
                                    // CreateInfo, so nothing is sent until the dialog invokes it.
                                    NRequest.RequestCloisterFreezeActor(ownedInfo.Id,
                                        () =>
                                        {
                                            // In the request's callback, this slot's particle
                                            // systems play and the reborn sound plays. The freeze
                                            // is cleared on both the selector and this slot, the
                                            // actor icon widget is rebuilt, and the select count
                                            // and goto button are refreshed.
                                            foreach (var element in m_selectItems[selectindex].GetComponentsInChildren<ParticleSystem>())
                                            {
                                                element.Play();
                                            }
                                            NManagerSoundEffect.Instance.PlaySound("reborn");
                                            selectActor.CheckFreeze();
                                            m_selectItems[selectindex].SetFreezeState(false);
                                            selectActor.widgetActorIcon.InitItem();
                                            selectActor.widgetActorIcon.RefrushTab();

                                            selectActor.AddSelectCount();
                                            selectActor.CheckGotoBtn();

                                            //唤醒成功消息提示
                                            str = NManagerLanguage.TextByKeyAndValue(
                                                "cloister_call_actor_success");
                                            NContainerLobby.Instance.OpenTips(str);
                                        }
                                    );
                                }
                            );
                        }
                    }
                    //没有被选中
                    else if (!m_selectItems[selectindex].IsSelect() && !selectActor.IsFull())
                    {
                        // This is reached for an unselected card while selectActor.IsFull() is
                        // false. A forbidden card gets the tip instead of being selected.
                        if (m_selectItems[selectindex].IsForbidden())
                        {
                            string msg = NManagerLanguage.TextByKeyAndValue("cardtip_fighting_select_forbidden");

                            NContainerLobby.Instance.OpenTips(msg);
                        }
                        else
                        {
                            selectActor.SelectActor(m_selectItems[selectindex], actorInfo, ownedInfo, m_selectItems[selectindex].transform);
                        }
                    }
                    else
                    {
                        // This is reached for a selected card, or for any card while
                        // selectActor.IsFull() is true. CancelSelectActor runs after the forbidden
                        // tip as well.
                        if (m_selectItems[selectindex].IsForbidden())
                        {
                            string msg = NManagerLanguage.TextByKeyAndValue("cardtip_fighting_select_forbidden");
                            NContainerLobby.Instance.OpenTips(msg);
                        }
                        selectActor.CancelSelectActor(m_selectItems[selectindex], ownedInfo, m_selectItems[selectindex].transform);
                    }
                }
            );//clickdeligate
        }

        // For a row with no cards the loop does not run, so the flag keeps its value from this
        // cell's previous DrawCell. Reposition then lays out the active slots with the chosen
        // width.
        if (ismercenary)
        {
            grid.cellWidth = gridCellWidth[0];
        }
        else
        {
            grid.cellWidth = gridCellWidth[1];
        }
        
        grid.Reposition();
    }/////create cell

    /// <summary>
    /// With isneedBloodSlider, both sliders take their values from SetPowerAndBlood. powerOk
    /// appears at a power of 1 or more. Without sliders, the PTI_BOSS team marks a card dead when
    /// CanJoinGuildBoss is false, and every other team marks it alive.
    /// </summary>
    private void SetBlood(int index, OwnedCardInfo ownedInfo)
    {
        m_selectItems[index].bloodSlider.gameObject.SetActive(selectActor.isneedBloodSlider);
        m_selectItems[index].powerSlider.gameObject.SetActive(selectActor.isneedBloodSlider);
        m_selectItems[index].powerOk.SetActive(false);
        //blood start
        if (selectActor.isneedBloodSlider)
        {
            float blood = 0f;
            float power = 0f;
            selectActor.SetPowerAndBlood(ownedInfo,out power,out blood);
            m_selectItems[index].bloodSlider.value = blood;
            m_selectItems[index].powerSlider.value = power;
            m_selectItems[index].powerOk.SetActive(power >= 1f);

            // A blood of 0 or less marks the card dead and switches its quality sprite to c2bgq1.
            // For example, blood 0.5 with power 1.0 is alive and shows powerOk.
            if (blood <= 0f)
            {
                m_selectItems[index].SetDead(true);
                m_selectItems[index].iconQuality.spriteName = "c2bgq1";
            }
            else
            {
                m_selectItems[index].SetDead(false);
            }
        }
        else if(selectActor.playerteam == PlayerTeamIndex.PTI_BOSS)
        {
            m_selectItems[index].SetDead(!ownedInfo.CanJoinGuildBoss);
            if (!ownedInfo.CanJoinGuildBoss)
            {
                m_selectItems[index].iconQuality.spriteName = "c2bgq1";
            }
        }
        else
        {
            m_selectItems[index].SetDead(false);
        }
        //blood end
    }
    /// <summary>
    /// The gold is written as a plain number first. When use is true it is overwritten by text
    /// 2005.
    /// </summary>
    private void SetNameAndGoldMercenary(int index, string name, int gold, bool use)
    {
        m_selectItems[index].labelName.text = name;
        m_selectItems[index].labelGold.text = string.Format("{0}", gold);
        if (use)
        {
            m_selectItems[index].labelGold.text = NManagerLanguage.TextByKeyAndValue(2005);
        }
    }
}
