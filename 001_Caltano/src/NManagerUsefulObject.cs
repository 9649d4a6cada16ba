/*
 * Registers itself as NGlobal.MUsefulObject and exposes inspector-assigned shaders, a texture, a
 * rim colour and hint components. On Awake it maps three shader names to assigned shaders and sets
 * the attack shader's maximum LOD by the loaded scene's name. OnDestroy drops every reference and
 * clears the global.
 */
using UnityEngine;
using System.Collections.Generic;

public class NManagerUsefulObject : MonoBehaviour {

	public Texture2D						m_pMeltTex;
	public Color							m_pAngerRimCol;

	public Shader							m_pAngerShader;
	public Shader 							m_pMeltShader;
	public Shader							m_pSimpleMeltShader;
	public Shader							m_pAttackShader;
	public Shader							m_pDefenceShader;
	public Shader							m_pShadowShader;

	public NASkillHint						m_pHint;
	public NTrackHint						m_pTrackHint;

	private Dictionary<string, Shader>		m_pShaderDict = new Dictionary<string, Shader>();

	private void Awake()
	{
		NGlobal.MUsefulObject = this;

		// Dictionary.Add throws on a repeated key, so these three entries are added once per
		// instance, in Awake.
		m_pShaderDict.Add("KP/Character/Silhouette", m_pAttackShader);
		m_pShaderDict.Add("KP/Character/Shadow", m_pShadowShader);
		m_pShaderDict.Add("KP/Character/Blinn", m_pDefenceShader);

		string sLevel = Application.loadedLevelName;

		// Only the scenes named SLobby (LOD 200) and Level (LOD 150) change maximumLOD, and other
		// scenes leave it as it was.
		if(sLevel.Equals("SLobby"))
		{
			NGlobal.MUsefulObject.m_pAttackShader.maximumLOD = 200;
		}
		else if(sLevel.Equals("Level"))
		{
			NGlobal.MUsefulObject.m_pAttackShader.maximumLOD = 150;
		}
	}

	private void OnDestroy()
	{
		m_pMeltTex = null;

		m_pAngerShader = null;
		m_pMeltShader = null;
		m_pSimpleMeltShader = null;
		m_pAttackShader = null;
		m_pDefenceShader = null;
		m_pShadowShader = null;

		m_pHint = null;
		m_pTrackHint = null;

		m_pShaderDict.Clear();
		m_pShaderDict = null;

		// From here NGlobal.MUsefulObject is null, so code that reads it after this object is
		// destroyed gets null.
		NGlobal.MUsefulObject = null;
	}

	public Dictionary<string, Shader> ShaderDict
	{
		get
		{
			return m_pShaderDict;
		}
	}
}
