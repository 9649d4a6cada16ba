using UnityEngine;

public class NEventStopAnimation : MonoBehaviour
{
	
	public GameObject[] m_animation;
	
	/// <summary>
	/// On disable, animations stop and sprites become invisible, so they do not show a frozen frame
	/// when enabled again.
	/// </summary>
	private void OnDisable() {
		
		if(m_animation == null) {
			return;
		}
		
		for(int i = 0; i < m_animation.Length; i++) {
			
			if(m_animation[i] != null && m_animation[i].animation != null) {
				m_animation[i].animation.Stop();
				UISprite sprite = m_animation[i].GetComponent<UISprite>();
				
				if(sprite != null) {
					sprite.alpha = 0f;
				}
			}
		}
	}
}
