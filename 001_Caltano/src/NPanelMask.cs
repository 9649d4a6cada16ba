/*
 * On Awake, fills the UITexture on this object with the texture loaded from NConstValue.maskPath
 * and sizes it to 1024 by 1536.
 */
using UnityEngine;

public class NPanelMask : MonoBehaviour
{
	protected UITexture mask;

	void Awake()
	{
		mask = gameObject.GetComponent<UITexture>();
		mask.mainTexture = NManagerResources2.LoadOne<Texture>(NConstValue.maskPath);
		mask.SetDimensions(1024, 1536);
	}
}
