/*
 * Animates a dropped treasure icon. SetTexture shows the loaded icon with its frame, or the
 * default texture when the name is empty. AfterShow flies the object with iTween to m_vDest over
 * 0.5 s. iTween then calls AfterAbsorb, which adds the drop only when it was real and hides the
 * object.
 */
using UnityEngine;
using System.Collections;

public sealed class NUITreasure : MonoBehaviour
{
	public Vector3 m_vDest;
	
	public UITexture m_pUITexture;
	public UITexture m_pDefaultUITexture;
	public GameObject m_pFrame;
	
	private Hashtable m_pAbsorbPara;
	/// <summary>
	/// A treasure counts as a real drop unless AfterShow says otherwise.
	/// </summary>
	private bool m_bRealDrop = true;
	
	void Start()
	{
		Init();
	}
	
	public void SetTexture(string sTexture)
	{
		if(string.IsNullOrEmpty(sTexture))
		{
			m_pDefaultUITexture.gameObject.SetActive(true);
			m_pFrame.SetActive(false);
			m_pUITexture.gameObject.SetActive(false);
		}
		else
		{
			m_pUITexture.mainTexture = NManagerGame.LoadStuffIcon(sTexture);
			m_pDefaultUITexture.gameObject.SetActive(false);
			m_pFrame.SetActive(true);
			m_pUITexture.gameObject.SetActive(true);	
		}
	}

	public void AfterShow(bool bRealDrop)
	{
		// Builds the iTween parameters here when AfterShow runs before Start.
		if(null == m_pAbsorbPara)
		{
			Init();
		}
		
		m_bRealDrop = bRealDrop;
		
		m_pAbsorbPara["position"] = m_vDest;
		iTween.MoveTo(gameObject, m_pAbsorbPara);
	}
	
	public void AfterAbsorb()
	{
		if(m_bRealDrop)
		{
			NContainerGame.Instance.AddDrop(1, 1);
		}
		gameObject.SetActive(false);
	}
	
	private void Init()
	{
		m_pAbsorbPara = new Hashtable();
		m_pAbsorbPara.Add("position", Vector3.zero);
		m_pAbsorbPara.Add("islocal", true);
		m_pAbsorbPara.Add("time", 0.5f);
		m_pAbsorbPara.Add("easeType", iTween.EaseType.easeInOutCubic);
		// iTween calls AfterAbsorb by name on this object when the move ends.
		m_pAbsorbPara.Add("oncomplete", "AfterAbsorb");
		m_pAbsorbPara.Add("oncompletetarget", gameObject);
	}
}
