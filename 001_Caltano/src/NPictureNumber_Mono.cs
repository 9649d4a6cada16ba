/*
 * Shows a number as digit sprites and moves the group to one of two positions, depending on
 * whether the number is 1 to 9.
 */
using UnityEngine;
using System.Collections.Generic;

public class NPictureNumber_Mono : MonoBehaviour
{
    public UISprite[] m_numObjs;
    public GameObject m_obj;
    public List<Vector3> m_groupPosition = new List<Vector3>();

    public void SetPictureNum(int num)
    {
        for (int i = 0; i < m_numObjs.Length; i++)
        {
            m_numObjs[i].gameObject.SetActive(false);
        }
        char[] temp = num.ToString().ToCharArray();
        for (int i = 0; i < temp.Length; i++)
        {
            string spriteName = string.Format("c2phb0{0}", temp[i]);
            m_numObjs[i].spriteName = spriteName;
            m_numObjs[i].gameObject.SetActive(true);
        }

        // Only 1 to 9 use m_groupPosition[0]; 0, numbers of 10 and above, and negatives use index
        // 1. An empty list leaves the group where it is.
        if (m_groupPosition.Count > 0)
        {
            if (num > 0 && num < 10)
            {
                m_obj.transform.localPosition = m_groupPosition[0];
            }
            else
            {
                m_obj.transform.localPosition = m_groupPosition[1];
            }
        }
    }
}
