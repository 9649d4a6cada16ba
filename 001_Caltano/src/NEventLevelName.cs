/*
 * Reads the level id from the intent as a string, converts it to an int and shows that level's
 * title.
 */
using System;


public class NEventLevelName : NTreeLeafData {

	public UILabel label;

	protected override void TreeData (string eventKey, NIntent data)
	{
        string str = data.Value<string>("LevelInfoId");
        int LevelInfoid = Convert.ToInt32(str);
        label.text = NGlobal.MGame.GetLevelTitle(LevelInfoid);
	}
}
