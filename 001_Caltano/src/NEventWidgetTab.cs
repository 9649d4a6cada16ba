/*
 * A tab carrying an integer type, which NEventWidgetToggle reads when this tab becomes current.
 */
using UnityEngine;

public class NEventWidgetTab: NUIWidgetTab
{
	public int m_type = -1;
	
	public int Type
    {
        get
        {
            return m_type;
        }
    }
}
