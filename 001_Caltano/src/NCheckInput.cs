/*
 * Replaces the input's text with the filtered text that NManagerLanguage.CheckFilterKey returns
 * through its out parameter.
 */
using UnityEngine;

public class NCheckInput : MonoBehaviour {
    public UIInput m_input;//要检测的input
    public void CheckInput()
    {
        string originText = m_input.value;

        string newText = string.Empty;
        NManagerLanguage.CheckFilterKey(originText, out newText);
        m_input.value = newText;
    }
}
