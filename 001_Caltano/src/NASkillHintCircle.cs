/*
 * Scales a pooled circle hint to twice the radius on X and Z, applies color and mask, and places
 * it 0.12 units lower.
 */
using UnityEngine;

public class NASkillHintCircle:NASkillHintShape
{
    public void SetPara(float fRadius, Color pColor, string sTex)
    {
        transform.localScale = new Vector3(2 * fRadius, 1f, 2 * fRadius);

        Texture2D pTexture2d = FindTexture(sTex, null);

        SetMaterial(pColor, pTexture2d);
    }
    public override void SetPos(Vector3 vPos)
    {
        base.SetPos(vPos);

        transform.localPosition -= new Vector3(0, 0.12f, 0);// 写死，圆环超出8个像素点时可以被场景遮住一些
    }
}
