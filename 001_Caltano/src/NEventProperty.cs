/*
 * Fills the labels, plays the animation and closes itself after 1.6 seconds; Close runs the
 * callback, stops the animation, clears the labels and deactivates the object, and disabling it
 * also closes it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NEventProperty : MonoBehaviour {

	public List<UILabel> m_label;

	public Animation m_animation;

	private bool m_showing;

	public bool Showing
	{
		get
		{
			return m_showing;
		}
	}

	private Callback<NEventProperty> m_overCallback;

	public void Show(List<string> str, Callback<NEventProperty> callback)
	{
		base.StopAllCoroutines();

		m_overCallback = callback;
		m_showing = true;

		for(int i = 0; i < m_label.Count; ++i)
		{
			m_label[i].text = str[i];
		}

		m_animation.Play();

		base.StartCoroutine(this.ShowFinish());
	}

	void OnDisable()
	{
		Close();
	}

	private IEnumerator ShowFinish()
	{
		yield return new WaitForSeconds(1.6f);

		Close();
	}

	public void Close()
	{
		if (m_overCallback != null)
		{
			m_overCallback(this);
		}
		// Cleared before SetActive(false) so the OnDisable call that deactivation triggers finds
		// no callback and does not run it twice.
		m_overCallback = null;

		m_showing = false;
		if (m_animation != null)
		{
			m_animation.Stop();
		}

		for(int i = 0; i < m_label.Count; ++i)
		{
			m_label[i].text = string.Empty;
		}

		base.StopAllCoroutines();

		this.gameObject.SetActive(false);
	}
}
