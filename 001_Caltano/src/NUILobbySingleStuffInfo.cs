/*
 * Fills an item-information view. Plain setters write the sale price, name and owned count into
 * labels. The description and property methods choose which labels are visible.
 */
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NUILobbySingleStuffInfo : MonoBehaviour
{
    public UILabel soldGold;
    public UILabel itemName;
    public UILabel haveNumLabel;
    public UILabel descriptionLabel;
    public UILabel description2Label;
    public UIGrid grid;
    public List<NPropertyLabelItem> propertyLabelList = new List<NPropertyLabelItem>();

    public void SetSoldGold(int gold)
    {
        soldGold.text = gold.ToString();
    }

    public void SetItemName(string name)
    {
        itemName.text = name;
    }

    public void SetHaveNumLabel(int num)
    {
        // A count of 5 is shown as "x 5".
        haveNumLabel.text = string.Format("x {0}", num);
    }

    /// <summary>
    /// A type of 1 shows only the first description label. Any other value shows the second label
    /// and hides every property row; SetShowPropertyLabel can turn those rows back on.
    /// </summary>
    public void SetShowDescriptionLabel(int type, string str)
    {
        if (type == 1)
        {
            descriptionLabel.gameObject.SetActive(true);
            description2Label.gameObject.SetActive(false);
            descriptionLabel.text = str;
        }
        else
        {
            descriptionLabel.gameObject.SetActive(false);
            description2Label.gameObject.SetActive(true);
            description2Label.text = str;
            for (int i = 0; i < propertyLabelList.Count; i++ )
            {
                propertyLabelList[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Row i is shown only when both lists have an entry at i. For example, with four rows, two
    /// names and three values, rows 0 and 1 are shown and rows 2 and 3 are hidden.
    /// </summary>
    public void SetShowPropertyLabel(List<string> pNameList,List<int> addValueList)
    {
        for (int i = 0; i < propertyLabelList.Count; i++) 
        {
            if (i >= pNameList.Count || i >= addValueList.Count)
            {
                propertyLabelList[i].gameObject.SetActive(false);
            }
            else
            {
                propertyLabelList[i].gameObject.SetActive(true);
                propertyLabelList[i].SetProperyName(pNameList[i]);
                propertyLabelList[i].SetAddValue(addValueList[i]);
            }
        }
    }

    /// <summary>
    /// Every property row must carry a UITable. Each table is laid out again after its content has
    /// changed.
    /// </summary>
    public void SetReposionProperty()
    {
        for (int i = 0; i < propertyLabelList.Count; i++)
        {
            propertyLabelList[i].GetComponent<UITable>().Reposition();
        }
    }

}
