// The game's battle touch input: press, drag to aim, release to shoot; a tap on an object offers
// it for pick-up (treasure chests listen on DGPickUp).
using UnityEngine;

public class NGestureIngame : MonoBehaviour
{
    public delegate void PickUpDelegate(GameObject pGO);

    public PickUpDelegate DGPickUp;

    private bool m_bPressed = false;
    private Vector2 m_vPressPos = Vector2.zero;
    private Vector2 m_vDir = Vector2.zero;

    void Awake()
    {
        NGlobal.GestureIngame = this;
    }

    // Drops the drag in progress, so its release shoots nothing.
    public void CancelGesture()
    {
        m_bPressed = false;
        m_vDir = Vector2.zero;
    }

    void Update()
    {
        if (NGlobal.MBattleField == null || NGlobal.MPhase == null)
        {
            return;
        }
        Vector2 vPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        if (Input.GetMouseButtonDown(0))
        {
            // Any control flag (UI open, auto battle, guide, game end) blocks new input.
            if (NGlobal.MBattleField.ControlState != 0)
            {
                return;
            }
            m_bPressed = true;
            m_vPressPos = vPos;
            m_vDir = Vector2.zero;
            NGlobal.MPhase.Press(vPos);
        }
        else if (m_bPressed && Input.GetMouseButton(0))
        {
            if (vPos != m_vPressPos + m_vDir)
            {
                m_vDir = vPos - m_vPressPos;
                NGlobal.MPhase.Aim(m_vDir, vPos);
            }
        }
        else if (m_bPressed && Input.GetMouseButtonUp(0))
        {
            m_bPressed = false;
            if (m_vDir == Vector2.zero)
            {
                PickUp(vPos);
            }
            NGlobal.MPhase.Attack(m_vDir);
        }
    }

    private void PickUp(Vector2 vPos)
    {
        Camera pCamera = Camera.main;
        RaycastHit pHit;
        if (DGPickUp != null && pCamera != null && Physics.Raycast(pCamera.ScreenPointToRay(vPos), out pHit))
        {
            DGPickUp(pHit.collider.gameObject);
        }
    }
}
