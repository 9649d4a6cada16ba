/*
 * Attachment point component: Init stores which actor point it is and parents its transform, with
 * local position, rotation and scale taken from the point info.
 */
using UnityEngine;

public sealed class NActorPoint : MonoBehaviour
{
	//Member
	//父脚本
	private NActorPointInfo m_pAPInfo = null;

	//mainChild
	private EActorPoint m_eActorPoint;

	public NActorPoint()
	{}

	//属性
	public EActorPoint ActorPoint
	{
		get
		{
			return m_eActorPoint;
		}
	}

	//初始化
	public void Init(NActorPointInfo pAPInfo, Transform pParent)
	{
		m_pAPInfo = pAPInfo;
		m_eActorPoint = m_pAPInfo.ActorPoint;

			//设置基本信息
		transform.parent = pParent;
		transform.localPosition = m_pAPInfo.LocalPos;
		transform.localRotation = m_pAPInfo.LocalQuat;
		transform.localScale = m_pAPInfo.LocalScale;
	}
}
