/*
 * Turns a horizontal drag distance from the tree into a map page move: at least touchInterval
 * moves left, at most its negative moves right, and anything in between does nothing.
 */
using UnityEngine;

public class NEventMapMove : NTreeLeaf
{
	public UILevelMap m_levelMap;
	
	#region implemented abstract members of NTreeLeaf

	protected override void TreeData (string eventKey, object data)
	{
        float posx = (float)data;

        if (posx >= m_levelMap.touchInterval)
        {
            m_levelMap.OnLeftMove();
        }
        else if (posx <= -m_levelMap.touchInterval)
        {
            m_levelMap.OnRightMove();
        }
	}

	#endregion
}
