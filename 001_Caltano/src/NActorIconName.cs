/*
 * Shows an actor's icon and name, resolved by id from hero data or else monster data.
 */
using UnityEngine;

public class NActorIconName : MonoBehaviour
{
	public UITexture m_icon;
	public UILabel m_name;
	
	public void Event(int actorId)
	{
        NActorInfo actorInfo = NGlobal.HeroInfoList[actorId];
        if (actorInfo == null)
        {
            actorInfo = NGlobal.MonsterInfoList[actorId];
        }
        // If both lookups give null, the icon and name keep whatever they showed before.
        if (actorInfo != null)
        {
            m_icon.mainTexture = NManagerGame.LoadHeroIcon(actorInfo.UIIcon);
            m_name.text = actorInfo.Name;
        }
    }
}
