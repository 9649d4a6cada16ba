/*
 * Shows up to m_drops.Length suggested hero icons for this chapter from a ';'-separated id string.
 * An empty string hides all slots and the tip label. Example: "101;;205" shows slots 0 and 2 and
 * hides slot 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class NEventTrialAdvice : MonoBehaviour
{
    public NEventTrialDropItem[] m_drops;
    public TrailEnumChapter trailChapter;
    public GameObject labeltip;
    [HideInInspector]
    public bool open=false;

    public void AdviceHeroName(Dictionary<int, string> names, bool isopen)
    {
        open = isopen;
        // The dictionary must contain this chapter's key, or the indexer throws.
        string dropString = names[(int)trailChapter];

        if (dropString == null || dropString == string.Empty)
        {
            for (int i = 0; i < m_drops.Length; i++)
            { m_drops[i].gameObject.SetActive(false); }

            labeltip.SetActive(false);
            return;
        }

        string[] temp = dropString.Split(';');
        for (int i = 0; i < m_drops.Length; i++)
        {
            if (i < temp.Length && !temp[i].Equals(string.Empty))
            {
                m_drops[i].gameObject.SetActive(true);
                int heroid=0;
                // A value that fails to parse leaves heroid at 0.
                int.TryParse(temp[i], out heroid);
                m_drops[i].SetDropId(heroid,(int)trailChapter, isopen);
            }
            else
            {
                m_drops[i].gameObject.SetActive(false);
            }
        }
    }
}
