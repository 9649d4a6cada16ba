/*
 * A click hides m_panel if it is active itself; otherwise nothing happens.
 */
using UnityEngine;

public class NEventClosePanel : MonoBehaviour {

    public GameObject m_panel;

    void OnClick()
    {
        if (m_panel.activeSelf)
        {
            m_panel.SetActive(false);
        }
    }
}
