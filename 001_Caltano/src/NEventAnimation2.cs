/*
 * After the base plays the animation, checks each frame until it stops, then pushes m_nextEventKey
 * with null data, or calls MaskTouchEvent(true) to undo the base's false when the key is empty.
 */
using System.Collections;

public class NEventAnimation2 : NEventAnimation
{
    public string m_nextEventKey;

    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);

        StartCoroutine(CrontabWaitAnimationEnd());
    }

    IEnumerator CrontabWaitAnimationEnd()
    {
        while (true)
        {
            if(!m_animation.isPlaying)
                break;

            yield return null;
        }

        // A null key does not equal string.Empty, so it takes the push branch.
        if (m_nextEventKey != string.Empty)
        {
            Push(m_nextEventKey, null);
        }
        else
        {
            NGlobal.MGame.MaskTouchEvent(true);
        }
    }

}
