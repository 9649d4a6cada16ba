/*
 * Splits the month's sign-in entries, taken from the sign-in package, into rows of five for a
 * table view, and finds the slot for today's award day.
 */
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
public class NSignInTableData : NTableData 
{
	public NTableView m_tableView;
	private List<int> m_signInDatas = new List<int>();

	public override void InitData(object data)
	{
		m_signInDatas.Clear();
		m_signInDatas = NGlobal.MGame.SignInPackage.MonthRegisterData();
		NDebug.Log("siginCount : {0}", m_signInDatas.Count);
		m_tableView.TableChange();
	}

	public override int CellCount ()
	{
		// Ceiling division: 31 entries give 6 full rows plus 1 for the remainder, so 7 rows.
		int count = m_signInDatas.Count /5;
		if(m_signInDatas.Count % 5 != 0)
		{
			count ++;
		}
		NDebug.Log("celllCOunt : {0}", count);
		return count;
	}

	public override object CellData (int index)
	{
		List<int> signDatas = new List<int>();
		for(int i=0,j = index* 5;i < 5 && j < m_signInDatas.Count;i++,j++)
		{
			signDatas.Add(m_signInDatas[j]);
		}
		return signDatas;
	}

	/// <summary>
	/// Scans for the first entry whose AwardDay equals today's day and maps its position to a row
	/// and a slot: position 12 is row 12/5 = 2, slot 12%5 = 2. Returns null when no entry matches
	/// or the row has no such slot.
	/// </summary>
	public GameObject CellByToday()
	{
		GameObject todayCell = null;

		int todayIndex = -1;
		for(int i = 0;i < m_signInDatas.Count;i++)
		{
			NSysMonthRegister monthRegister = NGlobal.SysMonthRgister[m_signInDatas[i]];
			if(monthRegister.AwardDay == NGlobal.MGame.SignInPackage.TodayDay)
			{
				todayIndex = i;
				break;
			}
		}
		if(todayIndex != -1)
		{
			NSignInTableCell tableCell = m_tableView.UseCellByIndex(todayIndex / 5) as NSignInTableCell;
			NSignInCell signInCell = tableCell.SignCellByIndex(todayIndex % 5);
			if(signInCell != null)
			{
				todayCell = signInCell.gameObject;
			}
		}
		return todayCell;
	}
}
