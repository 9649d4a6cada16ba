/*
 * Fills a fixed row of competitor slots from the "_competitors" tree value. Every slot is hidden
 * first and then one is shown per competitor, or firstLabel is shown instead when the list is
 * empty.
 */
using UnityEngine;
using System.Collections;
using com.norbelio.common.proto.client;
using System.Collections.Generic;

public class NDataCompetitors : NTreeLeaf 
{

	public NDekaronedPlayerItem[]   m_compitiors;
    public UILabel                  firstLabel;

	protected override void TreeData(string eventKey, object data)
	{
		IList< Competitor> compitrors = Value<IList<Competitor>>("_competitors") ;
		for(int i=0;i<m_compitiors.Length;i++)
		{
			m_compitiors[i].gameObject.SetActive(false);
		}
		if (compitrors.Count > 0)
		{
            firstLabel.gameObject.SetActive(false);
			// Competitor i always goes into slot i, so the list can hold no more entries than
			// m_compitiors.
			for(int i=0;i<compitrors.Count;i++)
			{
				m_compitiors[i].gameObject.SetActive(true);
                m_compitiors[i].SetCompetitorActor(compitrors[i]);
			}
		}
        else
        {
            firstLabel.gameObject.SetActive(true);
        }
	}
}
