/*
 * Loads and dresses a model prefab at run time. Init looks up this object's name in
 * NGlobal.ModelInfoList and loads the listed FBX prefab from streaming assets. It then parents an
 * instance under this transform and gives each child renderer new materials built from the shader
 * and texture names listed for that renderer. Textures records each texture name once, and
 * DestroyAsset clears the materials afterwards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NModel : MonoBehaviour
{
	public string[] m_pAnims;
	public WrapMode[] m_pAnimModes;
	public Animation m_pAnim;

	public Renderer m_pShadow;
	public Transform m_pUIPos;
	public Transform[] m_pActionPoss;

	private bool		 m_bActive;
	private Renderer[]	 m_pRenderers;
	private NModelInfo	 m_pModelInfo;
	private	Vector3		 m_vOrigScale = Vector3.zero;
	private string		 m_sFBXName = string.Empty;
	private List<string> m_pTextureList = new List<string>();

	public bool Active { get { return m_bActive; } set { m_bActive = value; gameObject.SetActive(m_bActive); } }
	public bool Appear { set { foreach (var r in m_pRenderers) { r.enabled = value; } } }
	
	public string FBXName { get { return m_sFBXName; } }
	public List<string> Textures { get { return m_pTextureList; } }
	public Renderer[] Renderers { get { return m_pRenderers; } }

	public IEnumerator Init()
	{
		m_pModelInfo = NGlobal.ModelInfoList[name];
		m_sFBXName = m_pModelInfo.FBX + ".prefab";

		var pPrefab = NManagerResources2.LoadStreaingAssets<GameObject>(m_sFBXName);
		yield return pPrefab;

		var pGO = Instantiate(pPrefab) as GameObject;
		// The instance is placed far from the scene for one frame, then moved under this
		// transform.
		pGO.transform.localPosition = new Vector3(0.0f, 10000.0f, 0.0f);

		yield return pGO;

		pGO.transform.parent = transform;
		pGO.transform.localPosition = Vector3.zero;
		pGO.transform.localRotation = Quaternion.identity;
		pGO.transform.localScale = Vector3.one;

		m_pAnim = pGO.GetComponent<Animation>();
		// This also collects renderers on this object and its other children. Every renderer name
		// must be a key of both ShaderDict and TexDict, or the lookup throws.
		m_pRenderers = GetComponentsInChildren<Renderer>();

		for (int i = 0; i < m_pRenderers.Length; ++i)
		{
			List<Material> pMatList = new List<Material>();

			string[] pShaders = m_pModelInfo.ShaderDict[m_pRenderers[i].name];
			string[] pTexs = m_pModelInfo.TexDict[m_pRenderers[i].name];

			for (int j = 0; j < pShaders.Length; ++j)
			{
				// An unknown shader is logged and skipped, so that renderer gets fewer materials
				// than listed.
				if (NGlobal.MUsefulObject.ShaderDict.ContainsKey(pShaders[j]))
				{
					Material pMat = new Material(NGlobal.MUsefulObject.ShaderDict[pShaders[j]]);
					string sTexture = pTexs[j];
					pMat.mainTexture = NManagerResources2.Load<Texture>(sTexture);

					if (!m_pTextureList.Contains(sTexture))
						m_pTextureList.Add(sTexture);

					pMatList.Add(pMat);
				}
				else
				{
					NDebug.LogError("NGlobal.MUsefulObject.ShaderDict has no shader {0}, model is {1}", pShaders[j], m_pModelInfo.ElementName);
				}
			}

			m_pRenderers[i].materials = pMatList.ToArray();
		}
	}

	public void Reset()
	{
		// The first call records the current scale, and later calls restore it. A recorded scale
		// of exactly zero is treated as not yet recorded.
		if (m_vOrigScale == Vector3.zero)
		{
			m_vOrigScale = transform.localScale;
		}
		else
		{
			transform.localScale = m_vOrigScale;
		}
	}

	public void RebuildAnimation()
	{
		m_pAnim.Play();
		m_pAnim.Stop();
	}

	/// <summary>
	/// Needs Init to have finished. Afterwards m_pRenderers is null, so Appear and a second call
	/// fail until Init runs again.
	/// </summary>
	public void DestroyAsset()
	{
		for (int i = m_pRenderers.Length - 1; i >= 0; --i)
		{
			for (int j = m_pRenderers[i].materials.Length - 1; j >= 0; --j)
			{
				m_pRenderers[i].materials[j].mainTexture = null;
				m_pRenderers[i].materials[j] = null;
			}
		}

		m_pRenderers = null;
	}
}
