/*
 * Writes an integer as digit sprites into a fixed row of slots, using a sprite name prefix chosen
 * by the caller or a built-in one.
 */
using NORBELIO;
using LuaInterface;
using UnityEngine;

public class NPictureNumberNoTree : MonoBehaviour
{
    [NoToLua]
    public UISprite[] m_numObjs;
    [NoToLua]
    int j = 0;

    
    public void SetPictureNum(int num, string str = null)
    {
        j = 0;
        for (int i = 0; i < m_numObjs.Length; i++)
        {
            m_numObjs[i].gameObject.SetActive(false);
        }


        // Each character is appended to the prefix as is, so str n and the number 42 give n4 and
        // n2 in slots 0 and 1. A null str uses the built-in prefix.
        char[] chars = num.ToString().ToCharArray();
        foreach (char c in chars)
        {
            string spriteName = string.Empty;
            if (str != null)
                spriteName = string.Format("{0}{1}", str, c);
            else
                spriteName = string.Format("c3sz0{0}", c);

            m_numObjs[j].spriteName = spriteName;
            m_numObjs[j].gameObject.SetActive(true);
            j++;
        }
    }
}
