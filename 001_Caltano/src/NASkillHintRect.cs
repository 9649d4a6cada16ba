/*
 * Shows the first iNum rectangle children, scaled and fanned evenly across an angle, and hides the
 * rest. It then applies the color and a texture looked up by name through the base class.
 */
using UnityEngine;

public class NASkillHintRect : NASkillHintShape
{
	public Transform[] m_pRects;


	public void SetPara(float fAngle, int iNum, float fWidth, float fLength, Color pColor, string sTex)
	{
		// 设置多余的部分不可见
		for(int i = 0; i < m_pRects.Length; i++)
		{
			m_pRects[i].localEulerAngles = Vector3.zero;

			if(i < iNum)
			{
				m_pRects[i].gameObject.SetActive(true);
				m_pRects[i].localScale = new Vector3(fWidth, 1, fLength);
			}
			else
			{
				m_pRects[i].gameObject.SetActive(false);
				m_pRects[i].localScale = Vector3.one;
			}
		}

		// A single rectangle keeps zero rotation, which also avoids dividing by zero. Offsets run
		// from -fAngle/2 in steps of fAngle/(iNum-1), so 60 and 3 give -30, 0 and 30.
		if(iNum > 1)
		{
			// 设置矩形位置
			float fEachAngle = fAngle / (iNum - 1);
			Vector2 vForward = Vector2.up;
			Vector2 vStart = vForward.Rotate(-fAngle / 2);
			for(int i = 0; i < iNum; i++)
			{
				if(i < m_pRects.Length)
				{
					Vector2 vCurDir = vStart.Rotate(i * fEachAngle);
					float fAngleAboutY = 0;
					// Vector2.Angle is unsigned, so a negative x maps to 360 minus that angle, as
					// in SetDir.
					if(vCurDir.x >= 0)
					{
						fAngleAboutY = Vector2.Angle(Vector2.up, vCurDir);
					}
					else
					{
						fAngleAboutY = 360 - Vector2.Angle(Vector2.up, vCurDir);
					}

					m_pRects[i].localEulerAngles = new Vector3(0, fAngleAboutY, 0);
				}
			}
		}

		Texture2D pRetTex = FindTexture(sTex);
		SetMaterial(pColor, pRetTex);
	}


	/// <summary>
	/// Sits 0.13 below the given position.
	/// </summary>
	public override void SetPos(Vector3 vPos)
	{
		base.SetPos(vPos);
		transform.localPosition -= new Vector3(0, 0.13f, 0);
	}
}
