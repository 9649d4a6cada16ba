/*
 * Shows the guild fight countdown and the floating score bonus labels for both sides. Start and
 * ResetTime load the remaining time from the fight package. Update counts it down every frame and
 * reports the end to NContainerGuildFight. Each bonus method restarts the alpha and position
 * tweens on its label.
 */
using UnityEngine;
using System;

public class NUIGuildFightScorePanel : NLuaViewBase
{

	public UILabel myBonusLabel;
	public UILabel enemyBonusLabel;

	public UILabel timeLabel;

	private int skipFrame;

	private DateTime timeRecord = DateTime.Now;

    private float fightingTimeRemain = 3600; 

	[NoToLua]
	protected override void Start()
	{
        // The end timestamp is cast to int, then integer-divided by 1000, and the result is used
        // as the seconds left.
        fightingTimeRemain = (int) NGlobal.MGame.FightGuildPackage.EndTimeStemp / 1000;

        base.Start();

	}

	void OnApplicationFocus( bool hasFocus )
	{


	}

	public void DoMyBonusAnim(int score)
	{

        myBonusLabel.text = string.Format("+{0}", score);

        TweenAlpha tweenAlpha = myBonusLabel.gameObject.GetComponent<TweenAlpha>();
        tweenAlpha.enabled = true;
        // Resetting before playing lets a new bonus restart the fade and movement even while an
        // earlier one is still running.
        tweenAlpha.ResetToBeginning();
        tweenAlpha.Play(true);

        TweenPosition tweenPos = myBonusLabel.gameObject.GetComponent<TweenPosition>();
        tweenPos.enabled = true;
        tweenPos.ResetToBeginning();
        tweenPos.Play(true);


		
	}

    public void ResetTime()
    {
        fightingTimeRemain = (int) NGlobal.MGame.FightGuildPackage.EndTimeStemp / 1000;
    }

	public void DoEnmeyBonusAnim(int score)
	{

        enemyBonusLabel.text = string.Format("+{0}", score);

        TweenAlpha tweenAlpha = enemyBonusLabel.gameObject.GetComponent<TweenAlpha>();
        tweenAlpha.ResetToBeginning();

        tweenAlpha.enabled = true;
        tweenAlpha.Play(true);

        TweenPosition tweenPos = enemyBonusLabel.gameObject.GetComponent<TweenPosition>();
        tweenPos.ResetToBeginning();
        tweenPos.enabled = true;
        tweenPos.Play(true);
	}

	void Update()
	{
        fightingTimeRemain -= Time.deltaTime;
        // Once the value is below zero, FinishFight is called again on every later frame until
        // ResetTime or Start refills it.
        if (fightingTimeRemain < 0)
        { 
            NContainerGuildFight.Instance.FinishFight();
            return;
        }

		skipFrame++;
        // Time still drops every frame, but the label is rebuilt only every 10th frame.
        if (skipFrame % 10 != 0)
        { 
        return;
        }

        // For 3725 seconds left: hour 1, minutes 62 % 60 = 2, seconds 5, shown after the localized
        // header as 01:02:05.
        int hour = (int)(fightingTimeRemain / 3600) ;
        int min =  (int)(fightingTimeRemain / 60 % 60);
        int sec = (int)(fightingTimeRemain % 60) ; 

        string timestr = NManagerLanguage.TextByKeyAndValue("guild_fight_toppanel_time");
        string timestr2 = string.Format("{3}: {0:D2}:{1:D2}:{2:D2}",hour,min,sec,timestr);
        timeLabel.text = timestr2;

        
	}
}
