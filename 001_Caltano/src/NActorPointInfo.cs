/*
 * Holds one attachment point row: which actor point it is, a parent name, and a local position,
 * rotation and scale read from CSV tags. Each vector tag is parsed only when it is non-empty, so a
 * blank tag leaves the default zero position, identity rotation or unit scale.
 */
using UnityEngine;

public class NActorPointInfo : NDataElement
{
    private EActorPoint m_eActorPoint;
    private string m_sParentName = string.Empty;

    private Vector3 m_vLocalPos = Vector3.zero;
    private Quaternion m_qLocalQuat = Quaternion.identity;
    private Vector3 m_vLocalScale = Vector3.one;

    public string ParentName
    {
        get { return m_sParentName; }
    }

    public EActorPoint ActorPoint
    {
        get { return m_eActorPoint; }
    }

    public Vector3 LocalPos
    {
        get { return m_vLocalPos; }
    }

    public Quaternion LocalQuat
    {
        get { return m_qLocalQuat; }
    }

    public Vector3 LocalScale
    {
        get { return m_vLocalScale; }
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        //actor information
        m_sParentName = NCSVHelper.ReadOneTag("ParentName", pElement, m_sParentName);
        // The current enum value is passed as the fallback, and the result is cast back to
        // EActorPoint.
        m_eActorPoint = (EActorPoint)NCSVHelper.ReadOneTag("ActorPoint", pElement, m_eActorPoint);

        string strLocalPos = NCSVHelper.ReadOneTag("LocalPos", pElement, string.Empty);
        if (!string.IsNullOrEmpty(strLocalPos))
        {
            m_vLocalPos = strLocalPos.ToV3();
        }

        string strLocalRot = NCSVHelper.ReadOneTag("LocalRot", pElement, string.Empty);
        if (!string.IsNullOrEmpty(strLocalRot))
        {
            // The tag is read as Euler angles, which Unity's eulerAngles setter takes in degrees,
            // and the setter turns them into the stored quaternion.
            Vector3 eulerAngle = strLocalRot.ToV3();
            m_qLocalQuat.eulerAngles = eulerAngle;
        }

        string strLocalScale = NCSVHelper.ReadOneTag("LocalScale", pElement, string.Empty);
        if (!string.IsNullOrEmpty(strLocalScale))
        {
            m_vLocalScale = strLocalScale.ToV3();
        }
    }
}
