/*
 * On start, loads the "info" text asset and shows its string form on the label.
 */
using UnityEngine;

public class NEventVersion : MonoBehaviour
{
	public UILabel m_label;

	void Start()
	{
		Object o = Resources.Load("info", typeof(TextAsset));
		m_label.text = o.ToString();
	}
}
