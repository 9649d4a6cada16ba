/*
 * Extends the task marker with a second sprite and its animation: after the base update, the
 * animation runs only while the marker is enabled and m_sprite drops to zero alpha when it is off.
 * Beyond chapter 2 of the current ordinary level, both are stopped and hidden regardless.
 */
using UnityEngine;

public class NEventPointDailyTask : NEventPointTask {

	public UISprite m_sprite;

	public Animation m_spriteAnimation;

	public override void EventImpl ()
	{
		base.EventImpl ();

		int levelId = NGlobal.MGame.GetCurLevelId (com.norbelio.common.proto.client.LevelType.LevelTypeOrdinary);
		NMapInfo mapInfo = NGlobal.MapInfoList [levelId];
		if (mapInfo.chapter > 2) {
						m_spriteAnimation.Stop ();
						m_sprite.alpha = 0;
						return;
				}

		if (m_pointSprite.enabled && (!m_spriteAnimation.isPlaying))
		{
			m_spriteAnimation.Play();
		}

		if (!m_pointSprite.enabled && m_spriteAnimation.isPlaying)
		{
			m_spriteAnimation.Stop();
		}

		if (!m_pointSprite.enabled)
		{
			m_sprite.alpha = 0;
		}
	}
}
