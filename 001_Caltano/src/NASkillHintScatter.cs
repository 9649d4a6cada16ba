/*
 * Scales one child across X and Z by fScale, colors it with a texture found by name, and places it
 * 0.14 below the given position.
 */
using UnityEngine;

// 以角色为中心的弹开效果
public class NASkillHintScatter : NASkillHintShape
{
	public Transform m_pScatter;


	public void SetPara(float fScale, Color pColor, string sTex)
	{
		m_pScatter.gameObject.SetActive(true);
		m_pScatter.localScale = new Vector3(fScale, 1, fScale);

		Texture2D pRetTex = FindTexture(sTex);
		SetMaterial(pColor, pRetTex);
	}

	public override void SetPos(Vector3 vPos)
	{
		base.SetPos(vPos);
		transform.localPosition -= new Vector3(0, 0.14f, 0);
	}
}
