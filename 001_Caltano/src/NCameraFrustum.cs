/*
 * Tests whether an axis-aligned box shows on screen when the camera is shifted by an offset. It
 * builds the box's eight corners, moves the camera by the offset, and projects each corner to
 * viewport space. It then puts the camera back and returns false only when every corner falls
 * outside the 0 to 1 viewport square on x or y.
 */
using UnityEngine;

public class NCameraFrustum : MonoBehaviour {

	public Camera				m_pMainCam;
	public float				m_fYBias;
	public float				m_fFrustumLength = 10.0f;

	/// <summary>
	/// vCenter and vSize go straight into WorldToViewportPoint, so they act as world coordinates,
	/// and vBias is the offset added to the camera for the test.
	/// </summary>
	public bool CheckViewPort(Vector3 vBias, Vector3 vCenter, Vector3 vSize)
	{
		// 局部坐标
		Vector3 va	=	new Vector3(vCenter.x-(vSize.x*0.5f), vCenter.y+(vSize.y*0.5f), vCenter.z-(vSize.z*0.5f));
		// The first four corners share the near face at z minus half the size, and the next four
		// share the far face at z plus half the size.
		Vector3 vb	=	new Vector3(vCenter.x+(vSize.x*0.5f), vCenter.y+(vSize.y*0.5f), vCenter.z-(vSize.z*0.5f));
		Vector3 vc	=	new Vector3(vCenter.x-(vSize.x*0.5f), vCenter.y-(vSize.y*0.5f), vCenter.z-(vSize.z*0.5f));
		Vector3 vd	=	new Vector3(vCenter.x+(vSize.x*0.5f), vCenter.y-(vSize.y*0.5f), vCenter.z-(vSize.z*0.5f));

		Vector3 ve	=	new Vector3(vCenter.x-(vSize.x*0.5f), vCenter.y+(vSize.y*0.5f), vCenter.z+(vSize.z*0.5f));
		Vector3 vf	=	new Vector3(vCenter.x+(vSize.x*0.5f), vCenter.y+(vSize.y*0.5f), vCenter.z+(vSize.z*0.5f));
		Vector3 vg	=	new Vector3(vCenter.x-(vSize.x*0.5f), vCenter.y-(vSize.y*0.5f), vCenter.z+(vSize.z*0.5f));
		Vector3 vh	=	new Vector3(vCenter.x+(vSize.x*0.5f), vCenter.y-(vSize.y*0.5f), vCenter.z+(vSize.z*0.5f));

		// 摄像机原坐标
		Vector3 vOrig = m_pMainCam.transform.position;

		// 摄像机偏移
		m_pMainCam.transform.position += vBias;

		// 包围盒8个点
		Vector3 vva	=	m_pMainCam.WorldToViewportPoint(va);
		Vector3 vvb	=	m_pMainCam.WorldToViewportPoint(vb);
		Vector3 vvc	=	m_pMainCam.WorldToViewportPoint(vc);
		Vector3 vvd	=	m_pMainCam.WorldToViewportPoint(vd);

		Vector3 vve	=	m_pMainCam.WorldToViewportPoint(ve);
		Vector3 vvf	=	m_pMainCam.WorldToViewportPoint(vf);
		Vector3 vvg	=	m_pMainCam.WorldToViewportPoint(vg);
		Vector3 vvh	=	m_pMainCam.WorldToViewportPoint(vh);

		// 摄像机坐标重置
		m_pMainCam.transform.position = vOrig;

		// A corner counts as inside when both x and y lie in [0,1], and depth z is ignored. For
		// example, a corner at (0.5, 1.2) is outside, while any corner at (0.5, 0.5) keeps the
		// result true.
		if((vva.x > 1.0f || vva.x < 0.0f || vva.y > 1.0f || vva.y < 0.0f) &&
		   (vvb.x > 1.0f || vvb.x < 0.0f || vvb.y > 1.0f || vvb.y < 0.0f) &&
		   (vvc.x > 1.0f || vvc.x < 0.0f || vvc.y > 1.0f || vvc.y < 0.0f) &&
		   (vvd.x > 1.0f || vvd.x < 0.0f || vvd.y > 1.0f || vvd.y < 0.0f) &&
		   (vve.x > 1.0f || vve.x < 0.0f || vve.y > 1.0f || vve.y < 0.0f) &&
		   (vvf.x > 1.0f || vvf.x < 0.0f || vvf.y > 1.0f || vvf.y < 0.0f) &&
		   (vvg.x > 1.0f || vvg.x < 0.0f || vvg.y > 1.0f || vvg.y < 0.0f) &&
		   (vvh.x > 1.0f || vvh.x < 0.0f || vvh.y > 1.0f || vvh.y < 0.0f))
			return false;

		return true;
	}
}
