/*
 * Shows a card's speed from tree data as km/h: base speed plus offset, times 3, divided by the
 * friction of the hero's move info.
 */
using com.norbelio.common.proto.client;


public class NEventLabelSpeed : NTreeLeaf {

    public UILabel m_label;

    #region implemented abstract members of NTreeLeaf

    protected override void TreeData (string eventKey, object data)
    {
        OwnedCardInfo cardInfo = data as OwnedCardInfo;
        float speed = cardInfo.SpeedOffset + cardInfo.Speed;
        NHeroInfo heroInfo = NGlobal.HeroInfoList[cardInfo.ActorId];
        NMoveInfo moveInfo = NGlobal.MoveInfoList[heroInfo.MoveID];
        // e.g. Speed 8, offset 2 and friction 5 give 3 * 10 / 5 = 6, shown as "6.0".
        float v = 3f * speed / moveInfo.Friction;

        m_label.text = string.Format("[93ff9d]{0}[ffffff] km/h",v.ToString("0.0"));
    }

    #endregion
}
