/*
 * Handles clicks and long presses on a hero button, and acts differently while the battlefield's
 * game-guide control flag is set. Outside the guide, a click runs the configured delegates, or
 * closes an open long-press display by pushing m_longPressOffEventKey. During the guide, a press
 * starts _LongPress. After m_timeCheck seconds it pushes m_longPressEventKey with m_index, then
 * checks once a second and pushes the off key when the flag clears. Releasing stops it and pushes
 * the off key.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
 
public class NEventHeroClick : NTreeLeaf
{
    public List<EventDelegate> m_clickEvent;
    public string m_longPressEventKey;
    public int m_index;
    public string m_longPressOffEventKey;
    public float m_timeCheck = 1.0f;

    public int Index
    {
        set
        {
            m_index = value;
        }
    }

    private void OnClick()
    {
        StopAllCoroutines();
        if ((NGlobal.MBattleField.ControlState & (int)EControlState.ECS_GAMEGUIDE) == 0 && m_show == false)
        {
            EventDelegate.Execute(m_clickEvent);
        }
        else if ((NGlobal.MBattleField.ControlState & (int)EControlState.ECS_GAMEGUIDE) == 0 && m_show == true)
        {
            m_show = false;
            Push(m_longPressOffEventKey, null);
        }
    }

    /// <summary>
    /// Set from the start of a guided press until release or until the off event. While it is true,
    /// a second press doesn't start another long-press coroutine.
    /// </summary>
    private bool m_show;
    private void OnPress(bool pressed)
    {
        if (pressed == false)
        {
            StopAllCoroutines();
            m_show = false;
            Push(m_longPressOffEventKey, null);
        }
        else if ((NGlobal.MBattleField.ControlState & (int)EControlState.ECS_GAMEGUIDE) != 0 && m_show == false)
        {
            m_show = true;
            StartCoroutine(_LongPress());
        }
    }

    private IEnumerator _LongPress()
    {
        yield return new WaitForSeconds(m_timeCheck);

        Push(m_longPressEventKey, m_index);

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            if ((NGlobal.MBattleField.ControlState & (int)EControlState.ECS_GAMEGUIDE) == 0)
            {
                // Also stops this coroutine, so the off key is pushed once and the loop ends at
                // its next yield.
                StopAllCoroutines();
                m_show = false;
                Push(m_longPressOffEventKey, null);
            }
        }
    }
}
