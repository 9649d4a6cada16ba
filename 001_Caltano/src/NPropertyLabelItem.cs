/*
 * Writes a property name and its value into two labels, the value as a plain integer.
 */
using UnityEngine;

public class NPropertyLabelItem : MonoBehaviour
{
	public UILabel propertyName;
	public UILabel addValue;

	public void SetProperyName(string name)
	{
		propertyName.text = name;
	}

	public void SetAddValue(int value)
	{
		addValue.text = value.ToString();
	}
}
