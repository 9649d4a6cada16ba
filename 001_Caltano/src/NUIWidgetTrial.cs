/*
 * A trial chapter entry in a tree list. SetItem styles it as open or closed and fills the
 * explanation with the required rank, a reason text or the remaining practice count. SetTrialItem
 * switches the hero picture's shader between its two gray modes. SetData must run before
 * DataOnClick, which checks the stored rank limit and otherwise opens the difficulty selection
 * with this chapter's map list and power.
 */
using com.norbelio.common.proto.client;
using System;
using System.Collections.Generic;
using UnityEngine;

public class NUIWidgetTrial : NTreeLeaf
{
    public UISprite bg1;

    public UILabel explainlabel;

    public UILabel adviceHeroLabel;

    public UILabel nameLabel;

    public UITexture heroTex;

    [HideInInspector]
    public int power;

    [HideInInspector]
    public MultiplyingPowerType type;

    public GameObject doubleObject;

    public UILabel[] doubleLabels;

    public TrailEnumChapter trailChapter;

    public NEventTrialAdvice trailAdvice;

    private List<NMapInfo> listmapinfo;

    private int mRankLimit;

    private string ClosseSpriteNmae = "c1bg06h";

    public void SetItem(bool isOpen, Color color1, Color color2, int cnId, int ranklimit)
    {
        Color color = (!isOpen) ? color2 : color1;
        this.nameLabel.color = color;
        this.mRankLimit = ranklimit;
        if (!isOpen)
        {
            // A closed entry shows the rank requirement only while the player's level is below it;
            // otherwise it shows the localized reason for cnId.
            if (ranklimit > NGlobal.MGame.playerInfo.Level)
            {
                string text = NManagerLanguage.TextByKeyAndValue(766, new object[0]);
                string text2 = NManagerLanguage.TextByKeyAndValue(61, new object[0]);
                string text3 = string.Format("{0}", ranklimit);
                // The bracketed hex codes are NGUI colour tags that tint the text after them.
                this.explainlabel.text = string.Format("[555555]{0} [ff0000]{1} {2}", text, text2, text3);
            }
            else
            {
                string text5 = NManagerLanguage.TextByKeyAndValue(cnId, new object[0]);
                this.explainlabel.text = string.Format("{0}", text5);
            }
        }
        else
        {
            string text6 = NManagerLanguage.TextByKeyAndValue(421, new object[0]);
            int practiceEnumChapter = (int)this.trailChapter;
            int practiceMaxCount = NGlobal.MGame.GetPracticeMaxCount(practiceEnumChapter);
            int practiceCurrentCount = NGlobal.MGame.GetPracticeCurrentCount(practiceEnumChapter);
            // Remaining tries: for example, a max of 5 with 2 used gives 3, which is passed with
            // the max to the localized count text.
            int num = practiceMaxCount - practiceCurrentCount;
            string text7 = NManagerLanguage.TextByKeyAndValue(422, new object[]
            {
                num,
                practiceMaxCount
            });
            this.explainlabel.text = string.Format("[603d30]{0}  {1}", text6, text7);
        }
        this.SetTrialItem(isOpen);
    }

    public void SetTrialItem(bool isOpen)
    {
        if (isOpen.Equals(true))
        {
            this.heroTex.GetComponent<NEventShader>().IsColorGray = true;
            this.heroTex.GetComponent<NEventShader>().IsGray = false;
        }
        else
        {
            // Only the closed path greys the advice label and swaps the background to the closed
            // sprite; the open path leaves both as they are.
            this.heroTex.GetComponent<NEventShader>().IsColorGray = false;
            this.heroTex.GetComponent<NEventShader>().IsGray = true;
            this.adviceHeroLabel.color = new Color(0.33333334f, 0.33333334f, 0.33333334f);
            this.bg1.spriteName = this.ClosseSpriteNmae;
        }
    }

    public void DataOnClick()
    {
        // This is the same rank check as in SetItem, so a player below the rank gets a tip instead
        // of the selection view.
        if (this.mRankLimit > NGlobal.MGame.playerInfo.Level)
        {
            string mesg = NManagerLanguage.TextByKeyAndValue(424, new object[]
            {
                this.mRankLimit
            });
            NContainerLobby.Instance.OpenTips(mesg);
            return;
        }
        NGlobal.MGame.SelectLevelType = LevelType.Trial;
        NGlobal.MGame.SelectPowerType = this.type;
        NIntent nIntent = new NIntent();
        nIntent.Push("trialData", this.listmapinfo);
        nIntent.Push("trialPower", this.power);
        NContainerLobby.Instance.OverLayerView("UIDifficultySelect", nIntent);
    }

    public void SetData(Dictionary<int, List<NMapInfo>> data)
    {
        // Throws when the data has no entry for this chapter's number.
        this.listmapinfo = data[(int)this.trailChapter];
    }
}
