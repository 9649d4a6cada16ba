/*
 * Table cell that parses a "type,id,count" reward string and shows its icon and the name returned
 * by the common object. It keeps the type and id so OpenTips can request an item tip through the
 * tree root under "_itemTipOpen".
 */
using System;
using UnityEngine;

public class NAwardsTabelCell : NTableCell2 
{
    public NTreeRoot m_treeRoot;

    public NCommonObject m_commonObject;
    public UILabel m_nameLabel;

    private int awardType;
    private int awardId;

    public override void DrawCell(int index, object data)
    {
        string cellData = Convert.ToString(data);
        string[] strs = cellData.Split(',');
        // These stay stored, so OpenTips reports the reward drawn most recently.
        awardType = Convert.ToInt32(strs[0]);
        awardId = Convert.ToInt32(strs[1]);
        int num = Convert.ToInt32(strs[2]);
        
        SetAwardCommonType((com.norbelio.common.proto.client.CommonAwardType)awardType, awardId, num);

    }

    private void SetAwardCommonType(com.norbelio.common.proto.client.CommonAwardType commonType, int itemId, int count)
    {
        string nameStr = m_commonObject.CommonObject(commonType, itemId, count);
        m_nameLabel.text = nameStr;
    }

    public void OpenTips()
    {
        NIntent intent = NIntent.Create();
        intent.Push("_awardtype", awardType);
        intent.Push("tipObjectId", awardId);

        m_treeRoot.Push("_itemTipOpen", intent);
    }
}
