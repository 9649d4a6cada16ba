/*
 * Drives the login-name field. On start it sets the localized placeholder and, unless needdefault
 * is set, fills in a random name. It then filters the text and pushes it as _loginName.
 */
using UnityEngine;
 
public class NEventInputName : NTreeLeaf
{
    public UIInput m_input;
    public bool needdefault = false;

    protected override void OnStart()
    {
        m_input.defaultText = NManagerLanguage.TextByKeyAndValue(434);
        if (needdefault == false)
            m_input.value = NGlobal.MLanguage.GetRandomName();

        Input();
    }

    /// <summary>
    /// Writes the filtered text back into the field before pushing it, so the field and the pushed
    /// _loginName hold the same filtered value.
    /// </summary>
    public void Input()
    {
        string input = m_input.value;
        string output = string.Empty;
        NManagerLanguage.CheckFilterKey(input, out output);
        m_input.value = output;
        Push("_loginName", (object)output);
    }
}
