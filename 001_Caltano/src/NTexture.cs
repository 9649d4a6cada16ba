/*
 * Sets a texture on the UITexture and resizes it to pixel-perfect size.
 */
using UnityEngine;

public class NTexture : MonoBehaviour
{
	public UITexture m_texture;
	
	public void Event(Texture texture)
	{
		m_texture.mainTexture 							= texture;
		m_texture.MakePixelPerfect();
	}
}
