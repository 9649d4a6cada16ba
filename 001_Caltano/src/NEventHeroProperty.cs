/*
 * Shows a hero's class name and four attribute sliders (damage, HP, defence, speed), using the
 * static hero table.
 */
using UnityEngine;
 
public class NEventHeroProperty : MonoBehaviour
{
    public UILabel m_labelClassType;

    public UISlider m_damage;
    public UISlider m_hp;
    public UISlider m_defence;
    public UISlider m_speed;

    public void Event(int actorId)
    {
        var heroInfo = NGlobal.HeroInfoList[actorId];
        // A missing hero entry is logged, and the widgets are left unchanged.
        if (heroInfo == null)
        {
            NDebug.LogError("HeroProperty heroInfo : {0} == null", actorId);
            return;
        }

        m_labelClassType.text = NGlobal.MActor.CardInfoPackage.ActorMoveTypeName(actorId);
        m_damage.value = heroInfo.AttrDamage;
        m_hp.value = heroInfo.AttrHP;
        m_defence.value = heroInfo.AttrDefence;
        m_speed.value = heroInfo.AttrSpeed;
    }
}
