/*
 * Shows a fading "xN" label counting how many times experience was added to each actor. Per-actor
 * counts live in one NIntent stored under "_addExpCount" in the tree data, keyed
 * "actorCount_<id>", and disabling the component replaces it with an empty one. Each Play restarts
 * the fade coroutine, so the label returns to full alpha.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NEventAddExpCount : NTreeLeaf
{
    // Define
    const string START_ADDEXPCOUNT  = "_addExpCount";

    //Export
    public UILabel m_label;
    public float m_time = 1f;

    public void Play(int actorId)
    {
        NIntent intent = Value<NIntent>(START_ADDEXPCOUNT);

        if(intent == null)
            intent = new NIntent();

        // For example, actor 7 with a stored count of 2 becomes 3 and the label reads "x3"; an
        // unknown actor starts from 0.
        string keyId = string.Format("actorCount_{0}", actorId);
        int count = 0;
        if (intent.HaveKey(keyId))
            count = intent.Value<int>(keyId);

        count ++;
        intent.Push(keyId, count);
        Push(START_ADDEXPCOUNT, intent);
        Play(string.Format("x{0}", count));
    }

    public void Play(string content)
    {
        m_label.text = content;
        m_label.alpha = 1f;

        StopAllCoroutines();
        StartCoroutine(CrontabPlay());
    }

    void OnDisable()
    {
        m_label.alpha = 0f;
        Push(START_ADDEXPCOUNT, new NIntent());
    }

    IEnumerator CrontabPlay()
    {
        float time = 0f;
        // Fades in 0.05 s steps: with m_time 1 the alpha goes 1, 0.95, 0.9 and so on over about 20
        // steps, then is forced to 0.
        while(time < m_time)
        {
            m_label.alpha = (m_time - time) / m_time;
            yield return new WaitForSeconds(0.05f);
            time += 0.05f;
        }
        
        m_label.alpha = 0f;
    }

}
