// The game's scripted drag for tutorials: press, aim and release as a player's finger would.
using UnityEngine;

public class NFakeGesture : MonoBehaviour
{
    private bool m_bPressed = false;
    private Vector2 m_vPressPos = Vector2.zero;
    private Vector2 m_vDir = Vector2.zero;

    // vPos: the screen point pressed.
    public void OnPress(Vector2 vPos)
    {
        m_bPressed = true;
        m_vPressPos = vPos;
        m_vDir = Vector2.zero;
        NGlobal.MPhase.Press(vPos);
    }

    // vDelta: the drag from the pressed point, which is the aim.
    public void OnDir(Vector2 vDelta)
    {
        if (!m_bPressed)
        {
            return;
        }
        m_vDir = vDelta;
        NGlobal.MPhase.Aim(vDelta, m_vPressPos + vDelta);
    }

    // Shoots along the last aim; true when the shot was taken.
    public bool OnRelease()
    {
        if (!m_bPressed)
        {
            return false;
        }
        m_bPressed = false;
        return NGlobal.MPhase.Attack(m_vDir);
    }
}
