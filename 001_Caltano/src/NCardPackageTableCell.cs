/*
 * Draws one row of card slots. Every slot is hidden first, then one slot per entry is shown. It is
 * filled with the owned card info, or with the wanted card info for missing and summonable cards.
 */
using UnityEngine;
using System.Collections.Generic;

public class NCardPackageTableCell : NTableCell
{
    public NUIWidgetOwnedCard[] ownedcards;
    public UIDragScrollView dragScrollView;
    List<CardPackageData> cardList = null;
    public override void DrawCell(int index, object data)
    {
        cardList = data as List<CardPackageData>;
        for (int i = 0; i < ownedcards.Length; ++i)
        {
            ownedcards[i].gameObject.SetActive(false);
            ownedcards[i].m_pUIDragScrollView = dragScrollView;
        }

        // Entry i goes to slot i, so the row list must not be longer than ownedcards. Entries of
        // any other type leave their slot hidden.
        for (int i = 0; i < cardList.Count; ++i)
        {
            if (cardList[i].type == CardPackageData.DataType.DT_HAVE)
            {
                ownedcards[i].gameObject.SetActive(true);
                ownedcards[i].SetData(new System.Object[]{cardList[i].ownedInfo});
            }
            else if (cardList[i].type == CardPackageData.DataType.DT_NOHAVE
                || cardList[i].type == CardPackageData.DataType.DT_CANCALL)
            {
                ownedcards[i].gameObject.SetActive(true);
                ownedcards[i].SetData(new System.Object[] { cardList[i].wantedInfo });
            }
        }
    }
}
