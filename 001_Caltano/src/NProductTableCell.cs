/*
 * Fills one table row with up to buyItems.Length product ids, one buy item per id, and hides the
 * remaining slots. With two slots and a one-id list, slot 0 shows the product and slot 1 is
 * hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class NProductTableCell : NTableCell
{
    public NVipBuyItem[] buyItems;

    public override void DrawCell(int index, object data)
    {
        List<string> productIdList = data as List<string>;

        for (int i = 0; i < buyItems.Length; i++)
        {
            if (i < productIdList.Count)
            {
                buyItems[i].gameObject.SetActive(true);
                buyItems[i].SetVipBuyItem(productIdList[i]);
            }
            else
            {
                buyItems[i].gameObject.SetActive(false);
            }
        }
    }
}
