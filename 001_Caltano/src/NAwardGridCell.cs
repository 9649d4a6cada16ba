/*
 * Shows one reward icon from a "type,itemId,count" string. The icon is greyed out for a finished
 * state and marked with a corner badge when the reward is available.
 */
using System;
using UnityEngine;

public class NAwardGridCell : MonoBehaviour
{
    public NCommonObject m_commonObject;
    public GameObject m_corner;
    private UISprite m_spriteCorner;
    private bool m_isGray;

    private GameObject CreateObject(GameObject objectModel)
    {
        GameObject newObject = UnityEngine.Object.Instantiate(objectModel) as GameObject;
        newObject.transform.parent = transform;
        newObject.transform.localPosition = Vector3.zero;
        newObject.transform.localScale = Vector3.one;
        return newObject;
    }

    //奖励——活动
    public void DrawAwardCell(string rewardStr, int curState, bool isAccept = false)
    {
        string rewardString = rewardStr;
        m_isGray = false;
        bool isActivity = false;
        // State 0, or state 1 with isAccept true, counts as available. State 2 greys the icon, and
        // any other state gives a plain icon with no badge.
        if (curState == 0 || (curState == 1 && isAccept))
        {
            isActivity = true;
            m_isGray = false;
        }

        if (curState == 2)
        {
            isActivity = false;
            m_isGray = true;
        }

        // The badge is cloned from m_corner the first time it is needed; after that it is only
        // switched on and off.
        if (isActivity && m_spriteCorner == null)
        {
            GameObject cornerObject = CreateObject(m_corner);
            m_spriteCorner = cornerObject.GetComponent<UISprite>();
        }

        if (isActivity && !m_spriteCorner.gameObject.activeSelf)
        {
            m_spriteCorner.gameObject.SetActive(true);
        }

        // The Unity object check skips hiding when no badge was ever created.
        if (!isActivity && m_spriteCorner && m_spriteCorner.gameObject.activeSelf)
        {
            m_spriteCorner.gameObject.SetActive(false);
        }

        // For "2,1001,5" this gives award type 2, item 1001 and count 5; a string with fewer than
        // three numeric fields throws here.
        string[] strs = rewardString.Split(',');
        int type = Convert.ToInt32(strs[0]);
        int itemId = Convert.ToInt32(strs[1]);
        int count = Convert.ToInt32(strs[2]);
        SetAwardCommonType((com.norbelio.common.proto.client.CommonAwardType)type, itemId, count);
    }

    private void SetAwardCommonType(com.norbelio.common.proto.client.CommonAwardType commonType, int itemId, int count)
    {
        m_commonObject.CommonObject(commonType, itemId, count);
        // This reads m_isGray, so that field must be set above before the call.
        m_commonObject.SetIconShader(commonType, m_isGray);
    }
}
