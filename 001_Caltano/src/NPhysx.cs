/*
 * Base collider shape: subclasses set m_eType in Awake and override the normal, ray-crossing and
 * distance queries, whose defaults report (1,1), no crossing and −1.
 */
using UnityEngine;

public abstract class NPhysx : MonoBehaviour
{
    public NActor m_pActor;
    public EPhysxType m_eType;

    public virtual Vector2 GetNrm(Vector2 vCrossPoint)
    {
        return Vector2.one;
    }

    public virtual bool CrossPoint(NCircle pCircle, ref NCrossPoint pCrossPoint, bool bWidth, bool bSimple, bool bLines)
    {
        return false;
    }

    public virtual float Distance(Vector2 vPoint)
    {
        return -1f;
    }

    public virtual void RotateTo(Quaternion qQuat)
    {

    }

    protected virtual void Awake()
    {

    }
}
