/*
 * Builds the end-of-level result screen from the LevelEndData passed in the intent under
 * "ProfitData". OpenPanel reads the level type from game state into levelType, then uses
 * SetShowModel to pick the visible groups and SetSelfActor with GetExpSliderValue to fill hero
 * icons and exp bars. It then chooses the title and tip per level type through ShowTitle,
 * ShowTitlePractice or PvpShow, and builds reward slots with CreateProfitStuff. Finally it starts
 * ShowRewardAnimation, which reveals the slots one by one and then plays the button animations.
 * The end data stays in tempData for CloseProfit and Win, and the button handlers route back to
 * the lobby through NContainerLobby or Lua functions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NUIPanelProfit : NViewBase
{
    /// <summary>
    /// actorIcons, expSlider, expLabel and m_levelUps are indexed by the same card slot;
    /// ShowPlayerLevel loops over actorIcons.Length and indexes the others with that index, so they
    /// must be at least as long.
    /// </summary>
    public NActorIcon[] actorIcons;
    public NMultitermSliderLoad[] expSlider;
    public UILabel[] expLabel;
    public NEventCardLevelUp[] m_levelUps;

    /// <summary>
    /// PvpShow indexes slots 0 to 3 unconditionally, so this array needs at least four entries.
    /// </summary>
    public NActorIcon[] pvpActorIcons;
    public UILabel pvpActorPowers;
    public UILabel pvpBestData;
    public NActorIcon pvpBestActor;
    public GameObject pvpLoseGroup;

    public GameObject rewardShow;
    public GameObject expShow;
    public GameObject tipShow;
    public GameObject bloodShow;
    public GameObject pvpLoseShow;
    public GameObject pvpWinShow;
    public UISlider bloodSlider;
    public UILabel bloodLabel;
    public UILabel tipLabel;

    public NNumberAnimation numberGold;
    public NNumberAnimation numberBecome;
    public ParticleSystem[] goldParticle;
    public UILabel playerLevel;
    public UILabel playerExpLabel;

    public GameObject m_Wing;
    public GameObject m_ResultPic;
    public GameObject m_ResultWin;
    public GameObject m_ResultLost;

    public GameObject goldObj;
    public GameObject becomeObj;
    public UIGrid becomeIconsGroup;
    public GameObject[] becomeIcons;

    public GameObject m_closeBtn;
    public GameObject m_againGoBtn;

    //奖励提示更替--------------------------------------
    public UIGrid profitStuffGrid;
    public GameObject profitStuffObj;
    public GameObject profitTempBox;
    public float boxOpenTime = 0.2f;
    /// <summary>
    /// Slots made by CreateProfitStuff are appended here, and ShowRewardAnimation reveals them in
    /// list order.
    /// </summary>
    private List<NUIProfitStuff> profitStuffs = new List<NUIProfitStuff>();
    public GameObject rewardTipGroup;
    public GameObject rewardPracticeTipGroup;
    public UILabel[] rewardPracticeLabel;

    public UIButton gotoFirstChargeBtn;

    /// <summary>
    /// Copied from NGlobal.MGame.SelectLevelType in OpenPanel and read by SetShowModel,
    /// SetSelfActor and CloseProfit.
    /// </summary>
    LevelType levelType;

    /// <summary>
    /// Kept so that CloseProfit can read the online flag and Win can read the result after
    /// OpenPanel returns.
    /// </summary>
    LevelEndData tempData;
    public override void OpenPanel(NIntent panelData)
    {
        base.OpenPanel(panelData);
        // Must be set before SetShowModel and SetSelfActor run, since both read this field.
        levelType = NGlobal.MGame.SelectLevelType;
        LevelEndData endData = panelData.Value<LevelEndData>("ProfitData");
        tempData = panelData.Value<LevelEndData>("ProfitData");
        // Both number animations count up to the same gold amount; the difficult branch below
        // decides which of the two objects is visible.
        numberGold.TargetNumber = endData.goldAdd;
        numberBecome.TargetNumber = endData.goldAdd;
        ShowPlayerLevel();
        SetShowModel(endData.result, levelType);
        if (endData.goldAdd > 0)
        {
            for (int i = 0; i < goldParticle.Length; i++)
            {
                goldParticle[i].Play();
            }
        }
        SetSelfActor(endData, levelType);

        if (endData.result)
        {
            m_ResultWin.SetActive(true);
            m_ResultLost.SetActive(false);
        }
        else
        {
            m_ResultWin.SetActive(false);
            m_ResultLost.SetActive(true);


        }

        m_Wing.SetActive(endData.result);

        // Each star delays the reward reveal by 0.4 s; it stays 0 for monster stages, practice,
        // PVP and online, so those reveal at once.
        int animateStarNum = 0;
        switch (levelType)
        {
                
            case LevelType.LET_Campaign:
            case LevelType.LET_Elite:
            case LevelType.LET_Weekly:
                if (endData.resultStar == 3)
                {
                    tipLabel.text = NManagerLanguage.TextByKeyAndValue("result_sweep");

                }else
                {
                    tipLabel.text = string.Empty;
                }

                // Monster stages show no stars; a loss passes again = true so the retry button
                // appears, and a win passes false so the close button is centred.
                if (endData.bossType.Equals(BossType.BT_MONSTER))
                {
                    if (endData.result)
                    {
                        ShowTitle(0, false,endData.result,levelType );
                    }
                    else
                    {
                        ShowTitle(0, true, endData.result, levelType);
                    }

                }
                else if (endData.bossType.Equals(BossType.BT_BOSS))
                {
                    // Boss stages use the three-argument ShowTitle, which shows the retry button
                    // only on a loss.
                    animateStarNum = endData.resultStar;
                    ShowTitle(endData.resultStar, endData.result, levelType);
                }
                NGlobal.MGame.VipShopPackage.IsSendVipMsg();
                break;
            // Difficult stages hide the plain gold object and show becomeObj only when goldAdd is
            // above zero.
            case LevelType.LET_Diffcult:
                if (endData.resultStar == 3)
                {
                    tipLabel.text = NManagerLanguage.TextByKeyAndValue("result_end");

                }
                else
                {
                    tipLabel.text = string.Empty;
                }
                ShowTitle(endData.resultStar, false, endData.result, levelType);
                animateStarNum = endData.resultStar;
                goldObj.SetActive(false);
                if (endData.goldAdd > 0)
                {
                    becomeObj.SetActive(true);
                }
                else
                {
                    becomeObj.SetActive(false);
                }
                NGlobal.MGame.VipShopPackage.IsSendVipMsg();
                break;
            // Practice always sets a tip: the sweep text at three stars, otherwise the end text.
            case LevelType.LET_Practice:
                if (endData.resultStar == 3)
                {
                    tipLabel.text = NManagerLanguage.TextByKeyAndValue("result_sweep");

                }
                else
                {
                    tipLabel.text = NManagerLanguage.TextByKeyAndValue("result_end");
                }
                ShowTitlePractice(endData.resultStar);
                NGlobal.MGame.VipShopPackage.IsSendVipMsg();
                break;
            // PvpShow fills the loss details or pushes the rank values on a win; the title shows
            // no stars.
            case LevelType.LET_PVP:
                PvpShow(endData, levelType);
                ShowTitle(0, false,endData.result,levelType);
                break;
            case LevelType.LET_Online:
                ShowTitle(0, false,endData.result,levelType);
                break;
        }

        // All become icons are hidden and the grid re-laid out before any rewards are placed.
        for (int i = 0; i < becomeIcons.Length; i++)
        {
            becomeIcons[i].SetActive(false);
        }
        becomeIconsGroup.Reposition();
        // Slots are built only when both lists exist and have equal length; otherwise no slot is
        // made and the coroutine goes straight to the button animations.
        if (endData.levelDropItem != null && endData.ownedStuffInfo != null)
        {
            if (endData.levelDropItem.Count == endData.ownedStuffInfo.Count)
            {
                if (NGlobal.MGame.SelectLevelType == LevelType.LET_Practice)
                {
                    // integrate is the activity multiplier for the selected power type; 2 or more
                    // switches to one slot per drop entry carrying the multiplier.
                    int integrate = NGlobal.MGame.ActivityPackage.GetDoubleValueByLevelType((int)NGlobal.MGame.SelectPowerType);

                    // Multiplier mode: slot i shows the full count of drop i with the double
                    // marker. It is initialised only if ownedStuffInfo has an entry with the same
                    // ItemId, so a drop with no match leaves its slot as instantiated.
                    if (integrate >= 2)
                    {
                        CreateProfitStuff(endData.levelDropItem.Count);
                        profitStuffGrid.Reposition();
                        for (int i = 0; i < endData.levelDropItem.Count; i++)
                        {
                            for (int j = 0; j < endData.ownedStuffInfo.Count; j++)
                            {
                                if (endData.ownedStuffInfo[j].ItemId.Equals(endData.levelDropItem[i].ItemId))
                                {
                                    profitStuffs[i].Init(endData.levelDropItem[i].ItemId, endData.levelDropItem[i].Count);
                                    profitStuffs[i].doubleObj.SetActive(true);
                                    profitStuffs[i].SetPowerCount(integrate);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Normal mode: one slot per unit dropped. For example, drops A×2 and B×3
                        // give 5 slots: A, A, B, B, B, each with count 1.
                        int count = 0;
                        for (int i = 0; i < endData.levelDropItem.Count; i++)
                        {
                            count += endData.levelDropItem[i].Count;
                        }
                        CreateProfitStuff(count);
                        profitStuffGrid.Reposition();
                        // count is reused as the running slot index while the units are laid out.
                        count = 0;
                        for (int i = 0; i < endData.levelDropItem.Count; i++)
                        {
                            for (int j = 0; j < endData.levelDropItem[i].Count; j++)
                            {

                                profitStuffs[count].Init(endData.levelDropItem[i].ItemId, 1);
                                profitStuffs[count].doubleObj.SetActive(false);
                                count++;
                            }
                        }
                    }
                    rewardTipGroup.SetActive(false);
                    rewardPracticeTipGroup.SetActive(true);
                    // The practice labels are filled only when exactly two are wired.
                    if (rewardPracticeLabel.Length == 2)
                    {
                        if (endData.resultStar != 3)
                        {
                            // practiceBossBlood is a fraction that is turned into a truncated
                            // percentage, so 0.456 shows 45.
                            rewardPracticeLabel[0].text = NManagerLanguage.TextByKeyAndValue("practice_blood", (int)(endData.practiceBossBlood * 100f));
                            rewardPracticeLabel[1].text = NManagerLanguage.TextByKeyAndValue("practice_tip1");
                        }
                        else
                        {
                            rewardPracticeLabel[0].text = NManagerLanguage.TextByKeyAndValue("practice_blood0");
                            rewardPracticeLabel[1].text = NManagerLanguage.TextByKeyAndValue("practice_tip2");
                        }

                    }
                }
                else
                {

                    // Outside practice, only campaign, elite and weekly stages honour the
                    // multiplier; difficult, PVP and online always get one slot per unit.
                    int integrate = NGlobal.MGame.ActivityPackage.GetDoubleValueByLevelType((int)NGlobal.MGame.SelectPowerType);
                    if (NGlobal.MGame.SelectLevelType == LevelType.LET_Campaign ||
                        NGlobal.MGame.SelectLevelType == LevelType.LET_Elite ||
                        NGlobal.MGame.SelectLevelType == LevelType.LET_Weekly)
                    {
                        if (integrate >= 2)
                        {
                            CreateProfitStuff(endData.levelDropItem.Count);
                            profitStuffGrid.Reposition();
                            for (int i = 0; i < endData.levelDropItem.Count; i++)
                            {
                                for (int j = 0; j < endData.ownedStuffInfo.Count; j++)
                                {
                                    if (endData.ownedStuffInfo[j].ItemId.Equals(endData.levelDropItem[i].ItemId))
                                    {
                                        profitStuffs[i].Init(endData.levelDropItem[i].ItemId, endData.levelDropItem[i].Count);
                                        profitStuffs[i].doubleObj.SetActive(true);
                                        profitStuffs[i].SetPowerCount(integrate);
                                    }


                                }
                            }

                        }
                        else
                        {
                            int count = 0;
                            for (int i = 0; i < endData.levelDropItem.Count; i++)
                            {
                                count += endData.levelDropItem[i].Count;
                            }
                            CreateProfitStuff(count);
                            profitStuffGrid.Reposition();
                            count = 0;
                            for (int i = 0; i < endData.levelDropItem.Count; i++)
                            {
                                for (int j = 0; j < endData.levelDropItem[i].Count; j++)
                                {

                                    profitStuffs[count].Init(endData.levelDropItem[i].ItemId, 1);
                                    profitStuffs[count].doubleObj.SetActive(false);
                                    count++;
                                }
                            }
                        }


                    }
                    else
                    {
                        int count = 0;
                        for (int i = 0; i < endData.levelDropItem.Count; i++)
                        {
                            count += endData.levelDropItem[i].Count;
                        }
                        CreateProfitStuff(count);
                        profitStuffGrid.Reposition();
                        count = 0;
                        for (int i = 0; i < endData.levelDropItem.Count; i++)
                        {
                            for (int j = 0; j < endData.levelDropItem[i].Count; j++)
                            {

                                profitStuffs[count].Init(endData.levelDropItem[i].ItemId, 1);
                                profitStuffs[count].doubleObj.SetActive(false);
                                count++;
                            }
                        }
                    }
                    // The standard reward tip replaces the practice tip group here.
                    rewardTipGroup.SetActive(true);
                    rewardPracticeTipGroup.SetActive(false);
                }


            }
        }
        StartCoroutine(ShowRewardAnimation(animateStarNum));
    }

    /// <summary>
    /// Instantiates count copies of the slot template under the grid, named ProfitStuff0,
    /// ProfitStuff1 and so on. Each copy's local scale is reset to one after reparenting, and its
    /// NUIProfitStuff is appended to profitStuffs.
    /// </summary>
    void CreateProfitStuff(int count)
    {
        for (int i = 0; i < count; i++)
        {
            GameObject go = Instantiate(profitStuffObj) as GameObject;
            go.name = string.Format("ProfitStuff{0}", i);
            go.SetActive(true);
            go.transform.parent = profitStuffGrid.transform;
            go.transform.localScale = Vector3.one;
            profitStuffs.Add(go.GetComponent<NUIProfitStuff>());
        }
    }
    
      /// <summary>
      /// Waits 0.4 s per star, then boxOpenTime before each slot's Show, and stops at the first
      /// slot whose isshow is false. With 3 stars, 5 slots and boxOpenTime 0.2, the first slot
      /// opens at 1.4 s and the last at 2.2 s.
      /// </summary>
      IEnumerator ShowRewardAnimation( int showstar)
    {
          if (showstar>0)
          {
              yield return new WaitForSeconds(0.4f * showstar);
          }
        for (int i = 0; i < profitStuffs.Count; i++)
        {
            yield return new WaitForSeconds(boxOpenTime);
            if (profitStuffs[i].isshow)
            {
            profitStuffs[i].Show();
                
            }
            else
            {
                break;
            }
            int getNumber = i + 1;
            // From the fifteenth slot on, every fifth slot that is not the last one pushes
            // "_scollViewTrans" and pauses 0.2 s. With 22 slots this fires at 15 and 20; with 20
            // slots only at 15, since 20 is the last.
            if (getNumber >= 15 && getNumber % 5 == 0 && getNumber != profitStuffs.Count)
            {
                Push("_scollViewTrans", null);
                yield return new WaitForSeconds(0.2f);
            }

        }
        // After the reveal, the temporary box is hidden and both buttons play "ProfitButton".
        profitTempBox.SetActive(false);
        m_againGoBtn.gameObject.animation.Play("ProfitButton");
        m_closeBtn.gameObject.animation.Play("ProfitButton");
    }

    /// <summary>
    /// Pushes "_expShow", writes the player level and hides every hero slot; SetSelfActor then
    /// re-enables the slots that have a card.
    /// </summary>
    void ShowPlayerLevel()
    {
        TreeRoot.Push("_expShow", null);
        PlayerInfo player = NGlobal.MGame.playerInfo;
        playerLevel.text = string.Format("{0}",player.Level);
        for (int i = 0; i < actorIcons.Length; i++)
        {
            actorIcons[i].gameObject.SetActive(false);
            expSlider[i].gameObject.SetActive(false);
            expLabel[i].gameObject.SetActive(false);
            
        }

    }

    /// <summary>
    /// PVP shows only the win or loss PVP group. Online shows rewards on a win, the tip on a loss
    /// and the blood bar always. Practice always shows rewards and exp. Every other type shows
    /// rewards and exp on a win and the tip on a loss.
    /// </summary>
    void SetShowModel(bool result, LevelType leveltype)
    {
        // The first-charge button is hidden first and re-evaluated only in the PVP and default
        // branches.
        gotoFirstChargeBtn.gameObject.SetActive(false);
        profitTempBox.SetActive(true);
        if (levelType == LevelType.LET_PVP)
        {
            pvpLoseShow.SetActive(!result);
            pvpWinShow.SetActive(result);
            rewardShow.SetActive(false);
            expShow.SetActive(false);
            tipShow.SetActive(false);
            bloodShow.SetActive(false);
            ShowGotoFirstChargeObj(result, levelType);
        }
        else if (levelType == LevelType.LET_Online)
        {
            pvpLoseShow.SetActive(false);
            pvpWinShow.SetActive(false);
            rewardShow.SetActive(result);
            expShow.SetActive(false);
            tipShow.SetActive(!result);
            bloodShow.SetActive(true);
        }else if (leveltype ==LevelType.LET_Practice)
        {
            pvpLoseShow.SetActive(false);
            pvpWinShow.SetActive(false);
            rewardShow.SetActive(true);
            expShow.SetActive(true);
            tipShow.SetActive(false);
            bloodShow.SetActive(false);
        }
        else
        {
            pvpLoseShow.SetActive(false);
            pvpWinShow.SetActive(false);
            rewardShow.SetActive(result);
            expShow.SetActive(result);
            tipShow.SetActive(!result);
            bloodShow.SetActive(false);
            ShowGotoFirstChargeObj(result, levelType);
        }
    }

    /// <summary>
    /// Places the first-charge button at y 145 for PVP and 110 otherwise. It shows only after a
    /// loss, while the first-purchase flag is set, and only when the player level is at least the
    /// "canPlayerLevel" config value.
    /// </summary>
    void ShowGotoFirstChargeObj(bool result,LevelType levelType)
    {
        if (levelType == LevelType.LET_PVP)
        {
            gotoFirstChargeBtn.gameObject.transform.localPosition = new Vector3(0, 145, 0);
        }
        else
        {
            gotoFirstChargeBtn.gameObject.transform.localPosition = new Vector3(0, 110, 0);
        }
        if (!result&&NGlobal.MGame.ActivityPackage.IsFirstPurchaseIsShow)
        {
            int canUsePlayerLevel = NGlobal.SysConfig.GetIntConfigValue("canPlayerLevel");
            if (NGlobal.MGame.playerInfo.Level>=canUsePlayerLevel)
            {
                gotoFirstChargeBtn.gameObject.SetActive(true);
            }
            else
            {
                gotoFirstChargeBtn.gameObject.SetActive(false);
            }
        }else
        {
            gotoFirstChargeBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// With again set, the result picture shows on a loss or on a win with 1 or 2 stars, and the
    /// retry button is shown. Without it, the picture is hidden only for a three-star difficult
    /// stage; otherwise it shows and plays the star animation on a win. The close button is then
    /// centred on x and the retry button hidden.
    /// </summary>
    void ShowTitle(int starnum,bool again,bool result,LevelType type)
    {
        TreeRoot.Push("_starNum",starnum);
        if (again)
        {
            m_ResultPic.gameObject.SetActive(false);
            if (!result)
            {
                
                
                m_ResultPic.gameObject.SetActive(true);
            }else if (starnum <3 && starnum !=0)
             {
                 m_ResultPic.gameObject.SetActive(true);
             }

            m_againGoBtn.SetActive(true);
        }else
        {
            if(type.Equals(LevelType.LET_Diffcult) && starnum == 3)
            {
                m_ResultPic.gameObject.SetActive(false);
            }
            else
            {
                m_ResultPic.gameObject.SetActive(true);
                if (result)
                {
                    m_ResultPic.gameObject.animation.Play("GetLevelStarAnimo01");
                }
            }
            
            
           
           
            Vector3 pos = m_closeBtn.transform.localPosition;
            m_closeBtn.transform.localPosition = new Vector3(0,pos.y,0);
            m_againGoBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Practice never shows the result picture or the retry button; it only pushes the star count
    /// and centres the close button.
    /// </summary>
    void ShowTitlePractice(int starnum)
    {
        TreeRoot.Push("_starNum", starnum);
        m_ResultPic.gameObject.SetActive(false);
        
        Vector3 pos = m_closeBtn.transform.localPosition;
        m_closeBtn.transform.localPosition = new Vector3(0, pos.y, 0);
        m_againGoBtn.SetActive(false);
    }

    // victory shows star num, defeat shows the result picture and the again button
    void ShowTitle(int starnum, bool result,LevelType type)
    {
        // On a win, 0 or 3 stars leave the picture hidden and 1 or 2 show it; a loss always shows
        // it.
        TreeRoot.Push("_starNum", starnum);
        m_ResultPic.gameObject.SetActive(false);
        if (!result)
        {
            m_ResultPic.gameObject.SetActive(true);
        }
        else if (starnum < 3 && starnum != 0)
        {
            m_ResultPic.gameObject.SetActive(true);
        }
        if (!result)
        {
            m_againGoBtn.SetActive(true);
        }
        else
        {
            Vector3 pos = m_closeBtn.transform.localPosition;
            m_closeBtn.transform.localPosition = new Vector3(0, pos.y, 0);
            m_againGoBtn.SetActive(false);
        }
        
    }

    /// <summary>
    /// Running totals of team HP for online stages, reset at the start of each SetSelfActor call.
    /// </summary>
    private int _maxBlood = 0;
    private float _leftBlood = 0f;
    void SetSelfActor(LevelEndData endData, LevelType leveltype)
    {
        _maxBlood = 0;
        _leftBlood = 0f;

        // Card i fills icon slot i; its hero data comes from NGlobal.HeroInfoList keyed by
        // ActorId.
        for (int i = 0; i < endData.ownedCardInfo.Count; i++)
		{
			OwnedCardInfo cardInfo = endData.ownedCardInfo[i];
			
			actorIcons[i].gameObject.SetActive(true);
			NHeroInfo heroInfo = NGlobal.HeroInfoList[cardInfo.ActorId];
			actorIcons[i].SetActorInfo(heroInfo.UIIcon, cardInfo.Quality, cardInfo.Star, cardInfo.Level);
			// Exp bars appear on a win outside PVP and online, using oldOwnedCardInfo at the same
			// index as the before-state, so both lists must be aligned. IsGray here evaluates to
			// false, because result is true.
			if (endData.result && levelType !=LevelType.LET_PVP && !endData.online && leveltype != LevelType.LET_Online)
			{
				OwnedCardInfo oldOwnedCardInfo = endData.oldOwnedCardInfo[i];
				expLabel[i].gameObject.SetActive(true);
				expSlider[i].gameObject.SetActive(true);
                GetExpSliderValue(i,cardInfo,oldOwnedCardInfo,endData.actorExpAdd);
                
                actorIcons[i].IsGray = !endData.result;
			}
			else if (levelType == LevelType.LET_Practice)
			{
				OwnedCardInfo oldOwnedCardInfo = endData.oldOwnedCardInfo[i];
				expLabel[i].gameObject.SetActive(true);
				expSlider[i].gameObject.SetActive(true);
                GetExpSliderValue(i, cardInfo, oldOwnedCardInfo, endData.actorExpAdd);
                actorIcons[i].IsGray = false;
			}
            

            // Each online card overwrites the slider with its own first HpMp entry, so the last
            // card's value remains. The label sums all cards: 300 of 500 and 200 of 400 give "500
            // / 900".
            if (leveltype == LevelType.LET_Online)
            {
                bloodSlider.value = cardInfo.OwnedCardInfoHpMpList[0].Hp;

                float leftBlood = NActorHero.FakeHeroHP(cardInfo, cardInfo.OwnedCardInfoHpMpList[0].Hp, EActorSide.EAS_None);
                int maxBlood = NActorHero.FakeHeroOrigHP(cardInfo, EActorSide.EAS_None);
                _leftBlood += leftBlood;
                _maxBlood += maxBlood;

                bloodLabel.text = string.Format("{0} / {1}", _leftBlood, _maxBlood);
            }

		}
    }

    /// <summary>
    /// On a loss, picks the defender whose DamageDataDict[5] is largest, with ties keeping the
    /// first, shows up to four of the player's old cards and sums their FightNum. The best-actor
    /// group appears only if that actor is among those cards. On a win, the current, best and
    /// result rankings are pushed.
    /// </summary>
    void PvpShow(LevelEndData endData,LevelType leveltype)
    {
        if (!endData.result)
        {
            int exploitableActorId = 0;
            float exploitableActorFight = 0;
            OwnedCardInfo exploitableCardInfo = null;

            foreach(KeyValuePair<int, NStatisticData> kv in NGlobal.MData.DefenceStatisticDataDict)
            {
                // Since the comparison is strictly greater and starts from 0, an entry with 0 or
                // less never gets picked and the id stays 0.
                if (kv.Value.DamageDataDict[5] > exploitableActorFight)
                {
                    exploitableActorId = kv.Value.ActorID;
                    exploitableActorFight = kv.Value.DamageDataDict[5];
                }
            }

            int allfight = 0;
            for (int i = 0; i < 4; i++)
            {
                if (i>=endData.oldOwnedCardInfo.Count)
                {
                    pvpActorIcons[i].gameObject.SetActive(false);

                }
                else
                {
                    OwnedCardInfo cardInfo = endData.oldOwnedCardInfo[i];

                    NHeroInfo heroInfo = NGlobal.HeroInfoList[cardInfo.ActorId];
                    pvpActorIcons[i].gameObject.SetActive(true);
                    pvpActorIcons[i].SetActorInfo(heroInfo.UIIcon, cardInfo.Quality, cardInfo.Star, cardInfo.Level);

                    allfight += cardInfo.FightNum;
                    if (cardInfo.ActorId == exploitableActorId)
                    {
                        exploitableCardInfo = cardInfo;
                    }
                }
            }
            pvpActorPowers.text = string.Format("{0}", allfight);

            NHeroInfo exploitableHeroInfo = NGlobal.HeroInfoList[exploitableActorId];
            if (exploitableCardInfo != null)
            {
                pvpLoseGroup.SetActive(true);
                pvpBestActor.SetActorInfo(exploitableHeroInfo.UIIcon, exploitableCardInfo.Quality, exploitableCardInfo.Star, exploitableCardInfo.Level);
                // Text key 354 is formatted with the damage truncated to an int.
                pvpBestData.text = NManagerLanguage.TextByKeyAndValue(354, (int)exploitableActorFight);
            }
            else
            {
                pvpLoseGroup.SetActive(false);
            }
        }
        else
        {
            Push("_pvpNum", NGlobal.MGame.CompetionPackage.CurRank);
            Push("_pvpHistroyNum", NGlobal.MGame.CompetionPackage.HistoryMaxRanking);
            Push("_pvpLastNum", endData.ranking);
        }
    }


    /// <summary>
    /// curExp is the old exp minus the threshold of the card's current level, and rankExp is the
    /// span to the next level. With level 5 unchanged, thresholds 100 and 200, old exp 150 and a
    /// gain of 30, the slider runs one segment from 0.5 to 0.8. After a level-up it starts at 0
    /// with addLevel + 1 segments.
    /// </summary>
    void GetExpSliderValue(int i, OwnedCardInfo cardInfo, OwnedCardInfo oldCardInfo, int _addExp)
    {
        int addLevel = cardInfo.Level - oldCardInfo.Level;
        int curExp = 0;
        float rankExp = 0f;
        NSysActorRank rankMax = NGlobal.SysActorRankList[cardInfo.Level + 1];
        NSysActorRank rank = NGlobal.SysActorRankList[cardInfo.Level];
        curExp = oldCardInfo.Exp - rank.exp;
        rankExp = rankMax.exp - rank.exp;
        // Text 198 replaces the gain text when the card has reached the player's level and sits
        // exactly one exp short of the next threshold.
        if (cardInfo.Level == NGlobal.MGame.playerInfo.Level && rankExp - curExp == 1)
        {
            expLabel[i].text = NManagerLanguage.TextByKeyAndValue(198);
        }
        else
        {
            expLabel[i].text = string.Format("EXP +{0}", _addExp);
        }
        if (addLevel.Equals(0))
        {
            expSlider[i].MultitermSliderStart(addLevel + 1, curExp / rankExp, (curExp + _addExp) / rankExp);
        }
        else
        {
            expSlider[i].MultitermSliderStart(addLevel + 1, 0, (curExp + _addExp) / rankExp);
        }
        m_levelUps[i].Play(addLevel, true);

    }

    /// <summary>
    /// Updates the star awards of the selected level's chapter for the stored level type, then lets
    /// the lobby pick the next panel from the online flag.
    /// </summary>
    public void CloseProfit()
    {
        int levelID = NGlobal.MGame.SelectLevelID;
        NMapInfo mapInfo = NGlobal.MapInfoList[levelID];
        NGlobal.MGame.StarAwardPackage.UpdateChapterStarAward(mapInfo.chapter, levelType);

        NContainerLobby.Instance.ShowNextPanel(tempData.online);
    }

    public void RewarkProfit()
    {
        NContainerLobby.Instance.RewarkLevelMap();
    }

    public void ShowRecordData()
    {
        NContainerLobby.Instance.OverLayerView("UIStatisticData");
    }

    /// <summary>
    /// The current view is destroyed before the card package is opened as a tab.
    /// </summary>
    public void ShowCardPackage()
    {
        NContainerLobby.Instance.DestroyView();
        NContainerLobby.Instance.TapView("UICardPackage");
    }

    /// <summary>
    /// Closes this view and hands over to the Lua function "GotoAnyCardLevelUp".
    /// </summary>
    public void ShowHeroExp()
    {
        NContainerLobby.Instance.DestroyView();
        LuaScriptMgr.Instance.CallLuaFunction("GotoAnyCardLevelUp");
    }

    /// <summary>
    /// Reads the result stored by the last OpenPanel.
    /// </summary>
    public bool Win()
    {
        return tempData.result;
    }

    /// <summary>
    /// Editor menu helper that sets offsets on every slot under rewardShow, including inactive
    /// ones, by column of five: column 0 gets (90, 45), column 4 gets (350, 45) and the rest (0,
    /// 45). For example, slot 9 is column 4.
    /// </summary>
    [ContextMenu("SetStuffOffse")]
    void SetStuffOffset()
    {
        NUIProfitStuff[] stuffs = rewardShow.GetComponentsInChildren<NUIProfitStuff>(true);
        for (int i = 0; i < stuffs.Length; i++)
        {
            if (i%5 == 0)
            {
                stuffs[i].m_offset = new Vector3(90, 45, 0);
            }
            else if (i%5 == 4)
            {
                stuffs[i].m_offset = new Vector3(350, 45, 0);
            }
            else
            {
                stuffs[i].m_offset = new Vector3(0, 45, 0);
            }
            
            
        }
    }

    /// <summary>
    /// Logs the click, closes this view, opens "OpenFirstPurchases" through Lua and records an
    /// analytics event.
    /// </summary>
    public void ClickGotoFirstCharge()
    {
        NDebug.Log("ClickGotoFirstCharge~~");
        NContainerLobby.Instance.DestroyView();
        LuaScriptMgr.Instance.CallLuaFunction("OpenFirstPurchases");
        NManagerAnalytics.Instance.OpenEvent("LoseProfitClickToFirstPurchases");
    }
}
