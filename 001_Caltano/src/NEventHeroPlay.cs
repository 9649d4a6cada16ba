/*
 * On click, plays the hero's win animation unless the hero is still in its spawn state. When
 * actorid is set, it also plays one of three hero voice clips chosen at random.
 */
using UnityEngine;
 
public class NEventHeroPlay : MonoBehaviour
{
    public NAnimationController m_animationController;
    public int actorid = 0;

    public NAnimationController AnimationController
    {
        set
        {
            m_animationController = value;
        }
    }

    void OnClick()
    {
        if (m_animationController != null)
        {
            if (m_animationController.CurAnimState != EAnimState.EAS_Spawn)
            {
                m_animationController.SetState(EAnimState.EAS_Win, true);
            }
        }

        // An actorid of 0 means no sound is played.
        if (actorid != 0)
        {
            // Integer Random.Range excludes the upper bound, so nu is 0, 1 or 2, which picks
            // suffix b, c or d. For example, actorid 1005 with nu 1 plays "1005c".
            int nu = UnityEngine.Random.Range(0, 3);
            string audiostr = string.Empty;
            if(nu == 0)
                audiostr = string.Format("{0}b",actorid);
            else if(nu == 1)
                audiostr = string.Format("{0}c", actorid);
            else
                audiostr = string.Format("{0}d", actorid);

            NManagerSoundEffect.Instance.PlayerHeroSound(audiostr);
        }
    }
}
