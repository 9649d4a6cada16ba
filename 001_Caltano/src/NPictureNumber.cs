/*
 * Shows an integer from the event tree as a row of digit sprites.
 */
using NORBELIO;
using com.norbelio.common.proto.client;
using System;
using UnityEngine;

public class NPictureNumber : NTreeLeaf
{
    public UISprite[] m_numObjs;
    public string path = "c2phb0";
    int j = 0;

    /// <summary>
    /// Hides every digit slot and restarts the write index before drawing, so a shorter number
    /// leaves no stale digits.
    /// </summary>
    protected override void TreeData(string eventKey, object data)
    {
        for (int i = 0; i < m_numObjs.Length; i++)
        {
            m_numObjs[i].gameObject.SetActive(false);
        }
        j = 0;
        SetPictureNum(Convert.ToInt32(data));
    }

    void SetPictureNum(int num)
    {
        // Digits fill slots from 0 upward; with path P, 305 names slots 0 to 2 P3, P0 and P5. A
        // negative value fails to parse at its minus sign.
        char[] chars = num.ToString().ToCharArray();
        foreach (char c in chars)
        {
            int d = int.Parse(c.ToString());
            string spriteName = string.Format("{0}{1}", path, d);
            m_numObjs[j].spriteName = spriteName;
            m_numObjs[j].gameObject.SetActive(true);
            j++;
        }
    }
}
