/*
 * Shows a courage tip panel and redraws it each second while it is active. On tree data the panel
 * is turned on and a coroutine starts; each pass reads the shared heart, courage and courage-timer
 * state from NGlobal.MGame and writes server time and daily buy counts. Below max courage it shows
 * next-point and full countdowns with a taller background; at full courage it hides them and shows
 * a fixed text with a shorter background. The loop ends once tipObject is deactivated.
 */
using com.norbelio.common.proto.client;
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 花费勇气数量不足提示
/// </summary>
public class NEventCourageTips : NTreeLeaf
{
    public GameObject tipObject;      //物体

    public UILabel labelTime;               //显示时间
    public UISprite background;             //背景宽度
    public UILabel labelBuyHeart;           //勇气购买次数
    public UILabel labelNextHeartTime;      //勇气倒计时
    public UILabel labelFullHeartTime;      //full勇气时间
    public UILabel labelHeartTimeInterval;  //full勇气倒计时

    protected override void TreeData(String eventKey, object treeData)
    {
        tipObject.SetActive(true);
        StartCoroutine(CrontabDraw());
    }

    private IEnumerator CrontabDraw()
    {
        // Activity is tested once per pass, so after the panel is hidden the loop ends at its next
        // check, within about a second.
        while (tipObject.activeSelf)
        {
            SyncHeart syncH = NGlobal.MGame.syncHeart;
            SyncCouragePoint syncC = NGlobal.MGame.syncCourage;
            NSyncTimer syncCourageTimer = NGlobal.MGame.syncCourageTimer;

            //时间显示（当前时间）
            DateTime date = NUtils.GetDateTimeByTimestamps(NGlobal.MGame.ServerTime());
            labelTime.text = NManagerLanguage.TextByKeyAndValue(21, date.ToString("HH:mm:ss"));

            //勇气购买次数显示
            labelBuyHeart.text = NManagerLanguage.TextByKeyAndValue(239, syncC.DailyCurrentCount, syncC.DailyCount);

            if (syncC.CouragePoint < syncC.MaxCourage)
            {
                //显示full勇气显示
                labelFullHeartTime.gameObject.SetActive(true);
                labelHeartTimeInterval.gameObject.SetActive(true);

                //下次获得勇气倒计时
                int next = syncCourageTimer.NowResidueTime(syncC.CourageFullTime, syncH.CurrentTime, NConstValue.HeartCDTime);
                // Seconds split into h:m:s, so 3725 gives 01:02:05; hours are not wrapped, so 100
                // hours shows as 100, and D2 pads single digits.
                int nextsec = next % 60;                                    //秒
                int nextmin = (next / 60) % 60;                             //分
                int nexthour = next / 3600;                                 //时
                string str = String.Format("{0:D2}:{1:D2}:{2:D2}", nexthour, nextmin, nextsec);
                labelNextHeartTime.text = NManagerLanguage.TextByKeyAndValue(240, str);

                //full勇气倒计时
                int full = syncCourageTimer.FullResidueTime(syncC.CourageFullTime, syncH.CurrentTime);
                int fullsec = full % 60;            //秒
                int fullmin = (full / 60) % 60;     //分
                int fullhour = full / 3600;         //时
                str = String.Format("{0:D2}:{1:D2}:{2:D2}", fullhour, fullmin, fullsec);
                labelFullHeartTime.text = NManagerLanguage.TextByKeyAndValue(241, str);

                // The background height switches between two fixed values to fit the extra rows
                // shown only below max courage.
                background.height = 147;
            }
            else
            {
                //不显示勇气显示
                labelFullHeartTime.gameObject.SetActive(false);
                labelHeartTimeInterval.gameObject.SetActive(false);

                background.height = 97;
                labelNextHeartTime.text = NManagerLanguage.TextByKeyAndValue(243);
            }

            yield return new WaitForSeconds(1);
        }
    }
}
