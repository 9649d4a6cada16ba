/*
 * Shows one gold purchase row: the cost as a COAT_YUAN_BAO award, the gold received as a COAT_GOLD
 * award, and a combo label.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NRmbChangeGoldTableCell : NTableCell2
{
    public AwardItem m_costPrice;
    public AwardItem m_getValue;
    public UILabel m_knockingLabel;

    private NBuyGoldData m_mDatas = new NBuyGoldData();

    public override void DrawCell(int index, object data)
    {
        m_mDatas = data as NBuyGoldData;

        m_costPrice.SetAward(CommonAwardType.COAT_YUAN_BAO, m_mDatas.costPrice, false);
        m_getValue.SetAward(CommonAwardType.COAT_GOLD, m_mDatas.getGold, false);
        
        // A comboNum above 1 fills text 351 with that number. A value of 0 or 1 leaves a single
        // space.
        if (m_mDatas.comboNum > 1)
        {
            m_knockingLabel.text = NManagerLanguage.TextByKeyAndValue(351, m_mDatas.comboNum);
        }else
        {
            m_knockingLabel.text = " ";
        }
    }
}
