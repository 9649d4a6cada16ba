using UnityEngine;

/// <summary>
/// Switches a UITexture between a gray and a normal shader, and between m_color and white tint,
/// through two boolean properties.
/// </summary>
public class NEventShader : MonoBehaviour
{
	public UITexture m_texture;
	private bool m_initGray;
	private bool m_isGray;
	private bool m_initColor;
	private bool m_colorGray;
	public Color m_color = Color.white;
	public bool IsGray
	{
		get
		{
			return this.m_isGray;
		}
		set
		{
			// The init flag makes the first assignment apply the shader even when the value equals
			// the default false.
			if (this.m_isGray != value || !this.m_initGray)
			{
				this.m_initGray = true;
				this.m_isGray = value;
				this.UpdateShader();
			}
		}
	}
	public bool IsColorGray
	{
		get
		{
			return this.m_colorGray;
		}
		set
		{
			if (this.m_colorGray != value || !this.m_initColor)
			{
				this.m_initColor = true;
				this.m_colorGray = value;
				this.UpdateColor();
			}
		}
	}
	/// <summary>
	/// The ContextMenu attribute lets this be run from the inspector as well.
	/// </summary>
	[ContextMenu("Gray")]
	private void UpdateShader()
	{
		Shader shader = null;
		if (this.IsGray)
		{
			// Shaders are looked up by name each time, and the texture's shader is only reassigned
			// when the lookup returns a different one.
			shader = Shader.Find("Unlit/Transparent Colored Gray");
		}
		else
		{
			shader = Shader.Find("Unlit/Transparent Colored");
		}
		if (this.m_texture.shader != shader)
		{
			this.m_texture.shader = shader;
		}
	}
	[ContextMenu("Color")]
	private void UpdateColor()
	{
		// True tints the texture with m_color; false restores white.
		if (this.m_colorGray)
		{
			this.m_texture.color = this.m_color;
		}
		else
		{
			this.m_texture.color = Color.white;
		}
	}
}
