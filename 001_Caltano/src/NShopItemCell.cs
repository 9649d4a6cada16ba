/*
 * Draws one row of a shop grid. OnStart gives every item slot the row's drag-scroll view, and
 * DrawCell fills the slots in order from a list of ShopItems, hiding the slots the list doesn't
 * reach.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NShopItemCell : NTableCell
{
	public NShopItem[] m_shopItems;
	public UIDragScrollView m_dragScrollView;

	public override void OnStart ()
	{
		for( int i = 0; i < m_shopItems.Length; i++ )
		{
			m_shopItems[i].DragScrollView = m_dragScrollView;
		}
	}
	
	public override void DrawCell (int index,object data)
	{
		List<ShopItems> shopItems = data as List<ShopItems>;
		for( int i = 0; i < m_shopItems.Length; i++ )
		{
			// A short row, such as the last row of 7 items split into rows of 3, leaves its
			// trailing slots inactive.
			if( i < shopItems.Count )
			{
				m_shopItems[i].gameObject.SetActive(true);
				ShopItems item = shopItems[i];
				m_shopItems[i].SetShopItem(item.SysShopId,item.IsBuy,item.Type,item.Sold);
			}
			else
			{
				m_shopItems[i].gameObject.SetActive(false);
			}
		}
	}
}
