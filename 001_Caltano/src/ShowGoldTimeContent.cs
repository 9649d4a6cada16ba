/*
 * Shows the timer label on request. Only a positive count shows the tip and sets the count text as
 * count/max, e.g. 3 and 5 give 3/5; otherwise the count text is left as it was.
 */
using UnityEngine;

public class ShowGoldTimeContent : MonoBehaviour
{
    public UILabel m_time;

    public UILabel m_count;

    public UILabel m_tip;

    public void SetTimeAndCount(bool showtimer, int count, int maxCount)
    {
        this.m_time.gameObject.SetActive(showtimer);
        if (count > 0)
        {
            this.m_tip.gameObject.SetActive(true);
            this.m_count.text = string.Format("{0}/{1}", count, maxCount);
        }
        else
        {
            this.m_tip.gameObject.SetActive(false);
        }
    }
}
