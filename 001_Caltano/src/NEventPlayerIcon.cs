/*
 * Loads the hero icon named by each tree event, skipping the load when the name equals the
 * previous one.
 */
using UnityEngine;

public class NEventPlayerIcon : NTreeLeaf {

	public UITexture playerIcon;

	private string m_name = string.Empty;

	protected override void TreeData(string eventKey, object data)
	{
		string name = data as string;
		if (m_name.Equals(name) == false)
		{
			m_name = name;
			playerIcon.mainTexture = NManagerGame.LoadHeroIcon(name);
		}
	}
}
