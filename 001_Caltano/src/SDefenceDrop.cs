/*
 * Drop record for one ID: DropDict maps entry keys to drop counts, which DropTreasure repeats.
 */
using System.Collections.Generic;

public class SDefenceDrop
{
	//构造函数
	public SDefenceDrop(int iID)
	{
		ID = iID;
		DropDict = new Dictionary<int, int>();
	}
	//property
	public int ID;
	public Dictionary<int, int> DropDict;
}
