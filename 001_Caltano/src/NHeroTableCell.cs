/*
 * Row cell holding two hero widgets. The first is filled from "_heroData1"; the second is filled
 * from "_heroData2" when present and otherwise cleared with NoData.
 */
using UnityEngine;

public class NHeroTableCell : NTableCell
{
    public NEventHeroAddExp[] m_heros;

    public GameObject HeroObjectByIndex(int index)
    {
        // An index outside the widget array gives null.
        if (index >= 0 && index < m_heros.Length)
        {
            return m_heros[index].gameObject;
        }
        return null;
    }

    public override void DrawCell(int index, object drawData)
    {
        NIntent data = drawData as NIntent;
        m_heros[0].InitData(data.Value<int>("_heroData1"));
        if (data.HaveKey("_heroData2"))
        {
            m_heros[1].InitData(data.Value<int>("_heroData2"));
        }
        else
        {
            m_heros[1].NoData();
        }
    }
}
