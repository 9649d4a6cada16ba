/*
 * Shows the owned and wanted card lists. Opening or refreshing the panel sorts both lists in the
 * card package, reads them back and passes them to the card widget.
 */
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class UICardPackage : NViewBase
{
    public NUIWidgetCardPackage m_pUICardPackage;

    List<OwnedCardInfo> m_pOwnedData = new List<OwnedCardInfo>();
    List<WantedCardInfo> m_pWantedData = new List<WantedCardInfo>();
    
    public override void OpenPanel(NIntent data) {
        base.OpenPanel(data);

        // The widget gets its back reference before the first DirtyData call fills it.
        m_pUICardPackage.cardPackage = this;
        DirtyData();
    }

    public override void RefreshPanel() {
        base.RefreshPanel();

        DirtyData();
    }

    public void DirtyData() {
        NGlobal.MActor.CardInfoPackage.SortOwnedCardInfo();
        NGlobal.MActor.CardInfoPackage.SortWantedCardInfo();

        // GetData returns an object array with the owned list at index 0 and the wanted list at
        // index 1.
        object[] objects=NGlobal.MActor.CardInfoPackage.GetData(null) as object[];
        m_pOwnedData = objects[0] as List<OwnedCardInfo>;
        m_pWantedData = objects[1] as List<WantedCardInfo>;

        m_pUICardPackage.SetData(m_pOwnedData, m_pWantedData);
    }
}
