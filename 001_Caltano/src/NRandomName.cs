/*
 * Fills the input with a random name and stores the input's value as "_loginName", the key
 * NInputName submits.
 */
using System;
using UnityEngine;

public class NRandomName : MonoBehaviour
{
    public NTreeRoot m_treeRoot;

    public UIInput m_input;

    public void Random()
    {
        var r = NGlobal.MLanguage.GetRandomName();
        m_input.value = r; 
        m_treeRoot.Push("_loginName", m_input.value);
    }

}
