/*
 * Fills a tip panel for a level. SetBecomeTips hides the time and content labels and looks up the
 * level in MapInfoList. A coroutine then waits 0.1 s, sets the quality background, name and icon,
 * and shows the time range of entry m_index and the content text if the POWER_DUNGEON Become list
 * is not empty. An unknown level logs an error and leaves both labels hidden.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NEventBeComeTips : MonoBehaviour
{
    public UILabel m_nameLabel;
    public UITexture m_Icon;
    public UISprite m_qualityBg;
    public UILabel m_eventTime;
    public UILabel m_eventContents;
    public Animation m_animation;


    private int m_levelId;
    private int m_index;
    private NMapInfo levelInfo;
    List<Become> m_beCome = new List<Become>();

    public void SetBecomeTips(int levelId,int index)
    {
        SetCloseTips();
        m_levelId = levelId;
        m_index = index;

        // m_levelId and m_index are stored before the lookup because the coroutine reads them
        // later.
        levelInfo = NGlobal.MapInfoList[m_levelId];
        if (levelInfo == null)
        {
            NDebug.LogError(ELogFilter.Tim, "LevelId : {0}, levelInfo == null", m_levelId);
            return;
        }
        StartCoroutine(playingBgWait());
   }

    private void SetCloseTips()
    {
        m_eventTime.gameObject.SetActive(false);
        m_eventContents.gameObject.SetActive(false);
    }

    IEnumerator playingBgWait()
    {
        yield return new WaitForSeconds(.1f);
        m_qualityBg.spriteName = NManagerGame.LittleQualityNameByInt(levelInfo.bossQuality);
        m_nameLabel.text = levelInfo.Name;
        m_Icon.mainTexture = NManagerGame.LoadLevelIcon(levelInfo.LevelRes);


        m_beCome = NGlobal.MGame.BecomePackage.GetListBecomeBySubType(BecomeSubType.POWER_DUNGEON);
        // Only emptiness is checked, so m_index must be a valid index into the list.
        if (m_beCome.Count > 0)
        {
            string activityTime = NGlobal.MGame.GetMonthDayHoursStr(m_beCome[m_index].DayStartMillSecs, m_beCome[m_index].DayEndMillSecs);
            // The key is built by string concatenation: level 12 gives "412".
            string contents = NManagerLanguage.TextByKeyAndValue("4" + m_levelId);
            m_eventTime.gameObject.SetActive(true);
            m_eventContents.gameObject.SetActive(true);
            m_eventTime.text = activityTime;
            m_eventContents.text = contents;
        }
    }
}
