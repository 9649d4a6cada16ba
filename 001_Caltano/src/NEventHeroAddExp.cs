/*
 * Displays one hero's level, name and experience progress, and animates the progress bar through
 * level-ups. InitData stores ActorId and fills the widgets from the owned card info. CalExpValue
 * turns the card's experience into a fraction of the current level band using the rank table.
 * UpdateData replays the gain on the slider, raising the shown level once per level-up callback,
 * then sets the max-level marker and calls the caller's callback. InitData must run first, because
 * the other two methods read ActorId.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventHeroAddExp : MonoBehaviour
{
    public NActorIcon m_actorIcon;
    public UILabel m_heroLv;
    public UILabel m_labelName;
    public GameObject m_maxLevel;
    public NEventSlider m_expAnimation;

    public int ActorId { get; set; }

    public void InitData(int actorId)
    {
        ActorId = actorId;
        gameObject.SetActive(true);
        m_actorIcon.SetActorInfo(actorId);
        OwnedCardInfo cardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(actorId);
        var data = NGlobal.HeroInfoList[cardInfo.ActorId];

        m_heroLv.text = string.Format("LV.{0}", cardInfo.Level);
        m_labelName.text = data.Name;

        m_expAnimation.Value = CalExpValue();

        if (NGlobal.MActor.CardInfoPackage.CardIsMaxExp(cardInfo))
        {
            m_maxLevel.gameObject.SetActive(true);
        }
        else
        {
            m_maxLevel.gameObject.SetActive(false);
        }
    }

    private float CalExpValue()
    {
        OwnedCardInfo cardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(ActorId);
        var ranknext = NGlobal.SysActorRankList[cardInfo.Level + 1];
        var ranknow = NGlobal.SysActorRankList[cardInfo.Level];
        // The 1.0f forces float division. Example: a band from 100 to 300 with card Exp 150 gives
        // (150-100)/200 = 0.25. The rank table needs an entry at Level + 1.
        float vnow = (cardInfo.Exp - ranknow.exp) * 1.0f / (ranknext.exp - ranknow.exp);

        // Only the lower end is clamped, to 0; nothing here caps the value at 1.
        return Mathf.Max(vnow, 0);
    }

    public void UpdateData(int actorId, int levelUpNumber, Callback overCallback)
    {
        float expValue = CalExpValue();
        OwnedCardInfo cardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(ActorId);
        // This is the level before the gain. A card now at level 7 after 2 level-ups starts at 5;
        // the per-level callback then shows 6, then 7.
        int curLevel = cardInfo.Level - levelUpNumber;
        m_expAnimation.Play(levelUpNumber, expValue, () =>
        {
            curLevel++;
            m_heroLv.text = string.Format("LV.{0}", curLevel);
            m_actorIcon.Level = curLevel.ToString();
        }, () =>
        {
            if (NGlobal.MActor.CardInfoPackage.CardIsMaxExp(cardInfo))
            {
                m_maxLevel.gameObject.SetActive(true);
            }
            else
            {
                m_maxLevel.gameObject.SetActive(false);
            }
            if (overCallback != null)
            {
                overCallback();
            }
        });
    }

    public void NoData()
    {
        gameObject.SetActive(false);
    }
}
