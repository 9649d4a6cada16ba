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
        if (NGlobal.MBattleField == null || NGlobal.MPhase == null || Input.touchCount == 0)
        {
            return;
        }
        Touch pTouch = Input.GetTouch(0);
        Vector2 vPos = pTouch.position;
        switch (pTouch.phase)
        {
            case TouchPhase.Began:
                // Any control flag (UI open, auto battle, guide, game end) blocks new input.
                if (NGlobal.MBattleField.ControlState != 0)
                {
                    return;
                }
                m_bPressed = true;
                m_vPressPos = vPos;
                m_vDir = Vector2.zero;
                NGlobal.MPhase.Press(vPos);
                break;
            case TouchPhase.Moved:
                if (m_bPressed)
                {
                    m_vDir = vPos - m_vPressPos;
                    NGlobal.MPhase.Aim(m_vDir, vPos);
                }
                break;
            case TouchPhase.Ended:
            case TouchPhase.Canceled:
                if (m_bPressed)
                {
                    m_bPressed = false;
                    if (m_vDir == Vector2.zero)
                    {
                        PickUp(vPos);
                    }
                    if (NGlobal.MPhase.Attack(m_vDir))
                    {
                        NDebug.Log("Hand shot: dragged ({0}, {1})", m_vDir.x, m_vDir.y);
                    }
                }
                break;
        }
    }

    // A tap inside the on-screen box of a listener's collider offers that object; every listener
    // hears it and the one it belongs to picks it up.
    private void PickUp(Vector2 vPos)
    {
        Camera pCamera = Camera.main;
        if (DGPickUp == null || pCamera == null)
        {
            return;
        }
        foreach (System.Delegate pListener in DGPickUp.GetInvocationList())
        {
            Component pTarget = pListener.Target as Component;
            if (pTarget == null)
            {
                continue;
            }
            BoxCollider pBox = pTarget.GetComponent<BoxCollider>();
            if (pBox == null || !pBox.enabled)
            {
                continue;
            }
            Transform pTrans = pTarget.transform;
            Vector3 vCenter = pCamera.WorldToScreenPoint(pTrans.TransformPoint(pBox.center));
            Vector3 vEdge = pCamera.WorldToScreenPoint(pTrans.TransformPoint(pBox.center + new Vector3(pBox.size.x * 0.5f, 0f, 0f)));
            float fRadius = Vector2.Distance(new Vector2(vCenter.x, vCenter.y), new Vector2(vEdge.x, vEdge.y));
            if (Vector2.Distance(new Vector2(vCenter.x, vCenter.y), vPos) <= fRadius)
            {
                DGPickUp(pTarget.gameObject);
                return;
            }
        }
    }
}
