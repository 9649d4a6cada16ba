/*
 * Repeats a button's click while it is held: each press message toggles a held flag, and Update
 * resends OnClick to the button every triggerTimeDely seconds.
 */
using UnityEngine;

[RequireComponent(typeof(UIButton))]
public class NButtonLongPress : MonoBehaviour 
{
    public UIButtonColor button;
    private bool m_isPress = false;
    private float m_lastPressTime = 0f;
    public float triggerTimeDely = 0.2f;
    void OnPress()
    {
        if (enabled)
        {
            if (!m_isPress)
            {
                m_isPress = true;
                // Real time is used, so repeats ignore the game's time scale.
                m_lastPressTime = Time.realtimeSinceStartup;
            }
            else
            {
                m_isPress = false;
                m_lastPressTime = 0f;
            }
        }
    }

    void Update()
    {
        if (m_isPress)
        {
            if(Time.realtimeSinceStartup - m_lastPressTime > triggerTimeDely)
            {
                // Resetting the stamp spaces repeats; with 0.2, a two-second hold fires roughly
                // nine or ten clicks.
                m_lastPressTime = Time.realtimeSinceStartup;
                button.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
