/*
 * Keeps a shop list sorted and splits it into rows of three for a table view. InitData copies the
 * given list, sorts the copy with CompareShopList and redraws the table. UpdateData and
 * ModifyShopItems rebuild from the list last passed in, whose reference m_cloneDatas keeps. The
 * isScrollReset tree value decides whether a rebuild jumps back to the top.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NShopTabelData : NTableData
{
	List<ShopItems> m_mDatas = new List<ShopItems>();
	private List<ShopItems> m_cloneDatas = new List<ShopItems>();
	public NTableView m_tableView;
	private bool isScrollResetPosition;

	public override void InitData (object data)
	{
		m_mDatas.Clear();
		List<ShopItems> shopItems = data as List<ShopItems>;
		isScrollResetPosition = TreeRoot.Value<bool>("isScrollReset");
		// This keeps the caller's list itself, not a copy, so ModifyShopItems later replaces
		// entries inside that same list.
		m_cloneDatas = shopItems;
		if( shopItems.Count > 0 )
		{
			for( int i = 0; i < shopItems.Count; i++ )
			{
				m_mDatas.Add(shopItems[i]);
			}
		}
		m_mDatas.Sort(CompareShopList);
		if(isScrollResetPosition)
		{
			m_tableView.ScrollResetPosition();
		}
		m_tableView.TableChange();
	}

	/// <summary>
	/// Both shop pool and item info lookups must succeed for every SysShopId in the list, or sorting
	/// fails.
	/// </summary>
	private static int CompareShopList(ShopItems param1,ShopItems param2)
	{
		NSysShopPoolList sysShopPoolList1 = NGlobal.SysShopPool[param1.SysShopId];
		NSysItemInfo sysItemInfo1 = NGlobal.SysItemInfoList[sysShopPoolList1.shop_Item_ID];
		NSysShopPoolList sysShopPoolList2 = NGlobal.SysShopPool[param2.SysShopId];
		NSysItemInfo sysItemInfo2 = NGlobal.SysItemInfoList[sysShopPoolList2.shop_Item_ID];

		int type1 = sysItemInfo1.Type;
		int type2 = sysItemInfo2.Type;

		// Type 3 is remapped to -1 so those items sort ahead of every other type: types 2, 3, 1
		// order as 3, 1, 2, and equal types fall back to ascending SysShopId.
		type1 = type1 == 3 ? -1 : type1;
		type2 = type2 == 3 ? -1 : type2;
		if(type1 != type2)
		{
			return type1.CompareTo(type2);
		}
		return param1.SysShopId.CompareTo(param2.SysShopId);
	}

	public override void UpdateData (object data)
	{
		NDebug.Log("updateData ...");
		// Rebuilds the table from the last list passed to InitData.
		this.InitData(m_cloneDatas);
		m_tableView.UpdateDrawCell();
	}

	public override int CellCount ()
	{
		// Ceiling division by three: 7 items give 7/3 = 2, and since 2*3 < 7 the count rises to 3
		// rows; an empty list gives 0.
		int num = m_mDatas.Count/3;
		if(num * 3 < m_mDatas.Count) 
		{
			num++;
		}
		return num;
	}

	public override object CellData (int index)
	{
		List<ShopItems> shopItems = new List<ShopItems>();
		// A row starts at item index*3 and stops after three items or at the list end, so row 2 of
		// 7 items holds only item 6.
		for(int i = index * 3,j = 0;i < m_mDatas.Count && j < 3;i++,j++)
		{
			shopItems.Add(m_mDatas[i]);
		}
		return shopItems;
	}

	public void ModifyShopItems(ShopItems newItems)
	{
		for(int i = 0;i < m_cloneDatas.Count;i++)
		{
			if(m_cloneDatas[i].SysShopId.Equals(newItems.SysShopId))
			{
				// Each entry with a matching SysShopId is rebuilt, taking only IsBuy from
				// newItems.
				m_cloneDatas[i] = m_cloneDatas[i].ToBuilder().SetIsBuy(newItems.IsBuy).Build();
			}
		}
		// InitData reads isScrollReset, so pushing false first keeps the list where it was after
		// this update.
		Push("isScrollReset",false);
		this.InitData(m_cloneDatas);
	}
}
