using System;
using UnityEngine;

/// <summary>
/// Fills the label with an equip requirement text built from an NIntent payload.
/// </summary>
public class NEventSetCanEquipLabel : NTreeLeaf
{
	public UILabel m_label;
	private EquipType _type;
	protected override void TreeData(string eventKey, object intentData)
	{
		// The payload must be an NIntent; anything else makes the as-cast yield null and the next
		// line throw.
		NIntent nIntent = intentData as NIntent;
		this._type = nIntent.Value<EquipType>("EquipmentTypeData");
		int rankLimit = nIntent.Value<int>("EquipmentRankLimitData");
		int cardLevel = nIntent.Value<int>("EquipmentCardLevel");
		// Text 2107 is formatted with the rank limit and used both for the unmet case and for
		// EquipType_5.
		string text = NManagerLanguage.TextByKeyAndValue(2107, new object[]
		{
			rankLimit
		});
		// Example: card level 4 with limit 5 gives red 2107 text. Level 5 meets the limit and
		// gives the green tint with text 2117, unless the type is EquipType_5.
		if (cardLevel < rankLimit)
		{
			this.m_label.color = Color.red;
			this.m_label.text = text;
		}
		else
		{
			this.m_label.color = new Color(0.39607844f, 1f, 0.42352942f, 1f);
			if (this._type.Equals(EquipType.EquipType_5))
			{
				this.m_label.text = text;
			}
			else
			{
				this.m_label.text = NManagerLanguage.TextByKeyAndValue(2117, new object[0]);
			}
		}
	}
}
