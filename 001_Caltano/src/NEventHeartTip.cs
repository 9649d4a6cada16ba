/*
 * Shows a heart tooltip that refreshes once a second for as long as tipObject stays active.
 * TreeData activates the tip and starts the CrontabDraw coroutine. Each pass reads the heart sync
 * data and server time from NGlobal.MGame and writes localized texts into the labels. Below max
 * hearts it shows next-heart and full-refill countdowns on a taller background; at max it hides
 * the refill rows and shrinks the background.
 */
using System.Collections;
using UnityEngine;

public class NEventHeartTip : NTreeLeaf
{
    public GameObject tipObject;
    public UILabel labelTime; 
    public UISprite background; 
    public UILabel labelBuyHeart;
    public UILabel labelNextHeartTime; 
    public UILabel labelFullHeartTime; 
    public UILabel labelHeartTimeInterval; 

    protected override void TreeData(string eventKey, object treeData)
    {
        tipObject.SetActive(true);
        // The coroutine is the only code here that refreshes the labels, so without it the tip
        // keeps whatever text it had.
        StartCoroutine(CrontabDraw());
    }

    private IEnumerator CrontabDraw()
    {
        // Checked before every refresh, so deactivating tipObject ends the loop within about one
        // second.
        while (tipObject.activeSelf)
        {
            var sync = NGlobal.MGame.syncHeart;
            var syncTimer = NGlobal.MGame.syncTimer;

            var stamp = NGlobal.MGame.ServerTime();
            var date = NUtils.GetDateTimeByTimestamps(stamp);
            labelTime.text = NManagerLanguage.TextByKeyAndValue(21, date.ToString("HH:mm:ss"));
            labelBuyHeart.text = NManagerLanguage.TextByKeyAndValue(22, sync.DailyCurrentCount, NGlobal.MGame.BuyHeartCount);

            if (sync.Heart < sync.MaxHeart)
            {
                labelFullHeartTime.gameObject.SetActive(true);
                labelHeartTimeInterval.gameObject.SetActive(true);
                int next = syncTimer.NowResidueTime(sync.HeartFullTime, sync.CurrentTime, NConstValue.HeartCDTime);
                // Splits seconds into h:m:s. For next = 3725: hours 3725/3600 = 1, minutes
                // (3725/60)%60 = 2, seconds 3725%60 = 5, shown as 01:02:05. Hours are not wrapped
                // at 24.
                int nextsec = next % 60;
                int nextmin = (next / 60) % 60;
                int nexthour = next / 3600;
                string str = string.Format("{0:D2}:{1:D2}:{2:D2}", nexthour, nextmin, nextsec);
                labelNextHeartTime.text = NManagerLanguage.TextByKeyAndValue(23, str);
                int full = syncTimer.FullResidueTime(sync.HeartFullTime, sync.CurrentTime);
                int fullsec = full % 60;
                int fullmin = (full / 60) % 60;
                int fullhour = full / 3600;
                str = string.Format("{0:D2}:{1:D2}:{2:D2}", fullhour, fullmin, fullsec);
                labelFullHeartTime.text = NManagerLanguage.TextByKeyAndValue(24, str);
                // Height 147 leaves room for the two extra rows shown in this branch; 97 is the
                // height used when they are hidden.
                background.height = 147;
            }
            else
            {
                labelFullHeartTime.gameObject.SetActive(false);
                labelHeartTimeInterval.gameObject.SetActive(false);
                background.height = 97;
                labelNextHeartTime.text = NManagerLanguage.TextByKeyAndValue(26);
            }
            yield return new WaitForSeconds(1);
        }
    }
}
