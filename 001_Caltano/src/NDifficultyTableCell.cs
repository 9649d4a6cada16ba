/*
 * Draws one difficulty level entry from a DifficultyData. It shows a level label that tells
 * whether the player meets the requirement, an icon and background chosen from the level, a reward
 * amount, a marker from IsLevel3Star, and whether daily entries remain. SetLevelLabel sets ispass
 * and ranklimit, which SetLevelIcon and OnClick read afterwards, so DrawCell calls it first. A
 * click either shows a tip or passes the level id to the parent panel.
 */
using System;
using UnityEngine;







public class NDifficultyTableCell : NTableCell2
{
    public NEventShader itemTextrue;
    public AwardItem becomeHeart;
    public UIDifficultySelect parentPanel;
    public UILabel levelLabel2;
    public NEventLabelColor1 levelLabel;
    public NEventLabelColor1 m_label;
    public UISprite bg;
    public UISprite bg2;
    public GameObject canSD;

    private int ranklimit;

    DifficultyData diffdata;

    int levelid;
    private string oldnamebg = string.Empty;
    private string oldnamebg2 = string.Empty;
    bool haveNum = true;

    bool ispass = true;


    void Awake()
    {
        // The original sprite names are cached so the locked look can use the same names with an
        // "h" suffix and be reverted when the cell is drawn again.
        oldnamebg = bg.spriteName;
        oldnamebg2 = bg2.spriteName;
    }

    public void SetLevelLabel(int needPlayerLevel, com.norbelio.common.proto.client.LevelType levelType,int playerLevel)
    {
        // Offline, the requirement compares the player level with needPlayerLevel; online,
        // activity levels always pass. Level types other than ACTIVITY and SOLO leave ispass and
        // ranklimit as they were.
        if (levelType.Equals(com.norbelio.common.proto.client.LevelType.ACTIVITY))
        {
            if (!NGlobal.MGame.IsOnline)
            {
                ispass = playerLevel >= needPlayerLevel ? true : false;
                ranklimit = needPlayerLevel;
                if (ispass)
                {
                    // The second argument is true only when the requirement is not met.
                    levelLabel.Event(NManagerLanguage.TextByKeyAndValue(416,needPlayerLevel),false);
                }
                else
                {
                    levelLabel.Event(NManagerLanguage.TextByKeyAndValue(416, needPlayerLevel), true);
                }
                 levelLabel2.text = NManagerLanguage.TextByKeyAndValue(2111);
            }
            else
            {
                ispass = true;
                ranklimit = needPlayerLevel;
                levelLabel.Event(NManagerLanguage.TextByKeyAndValue(416, needPlayerLevel), false);
                levelLabel2.text = NManagerLanguage.TextByKeyAndValue(2711);
            }

        }
        else if (levelType.Equals(com.norbelio.common.proto.client.LevelType.SOLO))
        {
            ispass = playerLevel >= needPlayerLevel ? true : false;
            ranklimit = needPlayerLevel;
            if (ispass)
            {
                levelLabel.Event(NManagerLanguage.TextByKeyAndValue(416, needPlayerLevel),false);
            }
            else
            {
                levelLabel.Event(NManagerLanguage.TextByKeyAndValue(416, needPlayerLevel), true);
            }
             levelLabel2.text = NManagerLanguage.TextByKeyAndValue(2111);
        }
    }

    public void SetLevelIcon(int level,int becomeheartRep,bool isBecome)
    {
        // Levels map in pairs to an icon number: levels 1 and 2 give 1, and level 5 gives 4/2+1 =
        // 3, which loads "difficulty003".
        int ibpath = (level - 1) / 2 + 1;
        string namebg = string.Format("difficulty00{0}", ibpath);
        itemTextrue.m_texture.mainTexture = NManagerGame.LoadTextureFormatDirPic("RGBA32&PVRTC_RGBA4", namebg);

        if (!NGlobal.MGame.IsOnline)
        {
            if (ispass)
            {
                bg.spriteName = oldnamebg;
                bg2.spriteName = oldnamebg2;
            }
            else
            {
                bg.spriteName = string.Format("{0}h", oldnamebg);
                bg2.spriteName = string.Format("{0}h", oldnamebg2);
            }

            // Offline, the icon and the quality label follow ispass alone.
            itemTextrue.IsGray = ispass == true ? false : true;
            m_label.Event(NGlobal.MGame.GetQuiltyStrByQuality(level), ispass);
        }
        else
        {
            // Online with isBecome true, the icon is shown unlocked whatever ispass is. Otherwise
            // the offline rules apply.
            if (isBecome)
            {
                itemTextrue.IsGray = false;
                m_label.Event(NGlobal.MGame.GetQuiltyStrByQuality(level), true);
                bg.spriteName = oldnamebg;
                bg2.spriteName = oldnamebg2;
            }
            else
            {
                if (ispass)
                {
                    bg.spriteName = oldnamebg;
                    bg2.spriteName = oldnamebg2;
                }
                else
                {
                    bg.spriteName = string.Format("{0}h", oldnamebg);
                    bg2.spriteName = string.Format("{0}h", oldnamebg2);
                }

                itemTextrue.IsGray = ispass == true ? false : true;
                m_label.Event(NGlobal.MGame.GetQuiltyStrByQuality(level), ispass);
            }
        }

        // Shows becomeheartRep as an ARENA_CREDIT award amount in every branch.
        becomeHeart.SetAward(com.norbelio.common.proto.client.CommonAwardType.ARENA_CREDIT, becomeheartRep, false);
    }

    public void SetEnterNum(int current, int max)
    {
        // Only equality counts as no entries left, so a current count above max still leaves
        // haveNum true.
        haveNum = (current == max) ? false : true;
    }


    public void SetLevelId(int id)
    {
        levelid = id;
    }

    protected override void OnClick()
    {

        // The requirement is checked before the entry count. A locked level shows the requirement
        // tip with ranklimit even when no entries remain.
        if (!ispass)
        {
            string tipsstr = NManagerLanguage.TextByKeyAndValue(424, ranklimit);
            NContainerLobby.Instance.OpenTips(tipsstr);
        }
        else if (haveNum)
        {
            parentPanel.SelectLevel(levelid);
        }
        else
        {
            NContainerLobby.Instance.OpenTips(423);
        }
    }

    public override void DrawCell(int index, object data)
    {
        diffdata = data as DifficultyData;
        int playerLevel = NGlobal.MGame.playerInfo.Level;
        // Activity levels use the recommended value as their requirement and pass isBecome true.
        // Their IsLevel3Star marker is shown only offline.
        if (diffdata.levelType == com.norbelio.common.proto.client.LevelType.ACTIVITY)
        {
            SetLevelLabel(diffdata.mapInfo.Recommemd_fight_num, diffdata.levelType,playerLevel);
            SetLevelIcon(diffdata.mapInfo.level, diffdata.mapInfo.heartReq, true);

            if (!NGlobal.MGame.IsOnline)
            {
                canSD.SetActive(NGlobal.MGame.LevelInfoPackage.IsLevel3Star(diffdata.mapInfo.ID));
            }
            else
            {
                canSD.SetActive(false);
            }
        }
        else
        {
            // Other types use rankLimit and set the marker from IsLevel3Star whether online or
            // not.
            SetLevelLabel(diffdata.mapInfo.rankLimit, diffdata.levelType, playerLevel);
            SetLevelIcon(diffdata.mapInfo.level, diffdata.mapInfo.heartReq, false);
            canSD.SetActive(NGlobal.MGame.LevelInfoPackage.IsLevel3Star(diffdata.mapInfo.ID));
        }

        SetEnterNum(diffdata.curDailyCount, diffdata.maxDailyCount);
        SetLevelId(diffdata.mapInfo.ID);

    }


}
