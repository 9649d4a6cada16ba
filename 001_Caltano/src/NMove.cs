// The game's base movement component of an actor (NMoveStatic, NMoveDynamic and its kinds).
using UnityEngine;

public abstract class NMove : MonoBehaviour
{
    protected NActor m_pOwner;
    protected NMoveInfo m_pInfo;
    protected float m_fRadius;
    protected float m_fSpeed;
    protected Vector2 m_vSide = Vector2.zero;
    // The actors a move can run into.
    protected NActor[] m_pActors;

    public float Radius
    {
        get { return m_fRadius; }
        set { m_fRadius = value; }
    }

    public float Speed
    {
        get { return m_fSpeed; }
        set { m_fSpeed = value; }
    }

    public Vector2 Side
    {
        get { return m_vSide; }
        set { m_vSide = value; }
    }

    public virtual void Init(NActor pOwner, NMoveInfo pInfo)
    {
        m_pOwner = pOwner;
        m_pInfo = pInfo;
        m_fRadius = pInfo.Radius;
        m_fSpeed = pInfo.Speed;
        m_vSide = pInfo.Side;
    }

    // A move without a table row (a bolt): only its size and speed.
    public virtual void Init(NActor pOwner, float fRadius, float fSpeed)
    {
        m_pOwner = pOwner;
        m_fRadius = fRadius;
        m_fSpeed = fSpeed;
    }

    public virtual void Reset(NActor[] pActors)
    {
        m_pActors = pActors;
    }

    protected virtual void FixedUpdate()
    {
    }
}
