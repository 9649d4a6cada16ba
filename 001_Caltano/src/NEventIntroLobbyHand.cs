/*
 * Before opening the pointing guide, scrolls the lobby map to the x position of the configured map
 * state.
 */
using UnityEngine;
 
public class NEventIntroLobbyHand : NEventIntroHand
{
    public UIScrollView m_scrollView;
    public NLobbyMapControl.EMapState m_mapState = NLobbyMapControl.EMapState.Center;

    protected override void OpenIntro(int introId)
    {
        ScrollMove();
        base.OpenIntro(introId);
    }

    private void ScrollMove()
    {
        // 目标位置
        float xf = 0;
        // The target x is 570 for Left, -570 for Right, and 0 for any other state.
        if (m_mapState == NLobbyMapControl.EMapState.Left)
        {
            xf = 570;
        }
        if (m_mapState == NLobbyMapControl.EMapState.Right)
        {
            xf = -570;
        }

        // 当前位置
        float dis = m_scrollView.gameObject.transform.localPosition.x;

        // 移动
        Vector3 vePath = new Vector3();
        // MoveRelative takes an offset, so the target minus the current x is passed. At x = 200
        // with state Right, the map moves by -770 to reach -570.
        vePath.x = xf - dis;
        m_scrollView.MoveRelative(vePath);
    }
}
