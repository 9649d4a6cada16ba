/*
 * Base for skill hint shapes. It turns and places the object and drives the alpha of every
 * material in m_pMats. A change of active state starts a 0.2 second fade. After a fade-in ends,
 * Update pulses the alpha until deactivation. The fade-out then starts from the last pulse value
 * and ends by disabling the GameObject.
 */
using UnityEngine;

public abstract class NASkillHintShape : MonoBehaviour
{
	public Texture2D[] m_pTextures;
	public Material[] m_pMats;

	private float m_fElapsedTime = 0;
	private float m_fFadeTime = 0.2f;

	private bool m_bFade = false;
	private bool m_bFinishFade = false;
	private bool m_bLastActive = false;

	private float m_fCurBreathAlpha;
	private float m_fStartBreathTime;

	/// <summary>
	/// Cleared by every SetActive(false), even when the shape is already inactive.
	/// </summary>
	private bool m_bUsed;

	public bool Used
	{
		get{return m_bUsed;}
		set{m_bUsed = value;}
	}


	/// <summary>
	/// (1,0) gives a yaw of 90, (-1,0) gives 270 and (0,-1) gives 180.
	/// </summary>
	public virtual void SetDir(Vector2 vDir)
	{
		float fAngleAboutY = 0;
		if(vDir.x >= 0)
		{
			fAngleAboutY = Vector2.Angle(Vector2.up, vDir);
		}
		else
		{
			fAngleAboutY = 360 - Vector2.Angle(Vector2.up, vDir);
		}
		transform.localEulerAngles = new Vector3(0, fAngleAboutY, 0);
	}

	public virtual void SetActive(bool bActive)
	{
		if(bActive == false)
		{
			m_bUsed = false;
		}
		// Repeating the current state does not restart the fade.
		if(bActive == m_bLastActive)
		{
			return;
		}
		m_bLastActive = bActive;

		m_fElapsedTime = 0;
		m_bFade = true;
		m_bFinishFade = false;

		if(m_bLastActive)
		{
			foreach(Material mat in m_pMats)
			{
				mat.SetFloat("_Alpha", 0);
			}
			// On deactivation the object stays enabled until FadeInOut finishes.
			gameObject.SetActive(true);
		}
	}

	public virtual void SetPos(Vector3 vPos)
	{
		transform.position = vPos;
	}

	/// <summary>
	/// 淡入淡出和呼吸效果
	/// </summary>
	protected virtual void Update()
	{
		FadeInOut();
		Breath();
	}

	protected void SetMaterial(Color pCol, Texture2D pTex)
	{
		foreach(Material mat in m_pMats)
		{
			mat.SetColor("_Color", pCol);
			if(pTex != null)
			{
				mat.SetTexture("_MainTex", pTex);
			}
		}
	}
	protected void FadeInOut()
	{
		if(m_bFade)
		{
			float fAlpha = m_fElapsedTime / m_fFadeTime;
			// The fade-out scales down from the last breathing alpha, so the alpha does not jump.
			fAlpha = m_bLastActive ? fAlpha : (1 - fAlpha) * m_fCurBreathAlpha;
			foreach(Material mat in m_pMats)
			{
				mat.SetFloat("_Alpha", fAlpha);
			}

			if(m_fElapsedTime > m_fFadeTime)
			{
				m_bFade = false;
				m_bFinishFade = true;

				// 开始呼吸效果
				m_fStartBreathTime = Time.time;

				if(!m_bLastActive)
				{
					gameObject.SetActive(false);
				}
			}
			// Incremented after use, so the first frame of a fade-in has alpha 0.
			m_fElapsedTime += Time.deltaTime;
		}
	}
	protected void Breath()
	{
		if(m_bFinishFade && m_bLastActive)
		{
			// Cosine of elapsed time times 2 repeats every π seconds. The alpha (v+1)*0.35+0.3
			// spans 0.3 to 1.0 and starts at 1.0, which matches the end of the fade-in.
			float fValue = Mathf.Cos((Time.time - m_fStartBreathTime) * 2.0f);
			
			foreach(Material mat in m_pMats)
			{
				m_fCurBreathAlpha = ((fValue + 1) * 0.7f) / 2 + 0.3f;
				mat.SetFloat("_Alpha", m_fCurBreathAlpha);
			}
		}
	}

	/// <summary>
	/// Returns the first texture whose name matches exactly, searching m_pTextures when no array is
	/// given, or null when none matches.
	/// </summary>
	protected Texture2D FindTexture(string sTexture, Texture2D[] pTextures = null)
	{
		if(pTextures == null)
		{
			foreach(Texture2D tex in m_pTextures)
			{
				if(tex.name.Equals(sTexture))
				{
					return tex;
				}
			}
		}
		else
		{
			foreach(Texture2D tex in pTextures)
			{
				if(tex.name.Equals(sTexture))
				{
					return tex;
				}
			}
		}
		return null;
	}
}
