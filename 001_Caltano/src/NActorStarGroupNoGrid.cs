/*
 * Shows the first count stars by setting alpha rather than deactivating objects, so every star
 * keeps its position.
 */
using UnityEngine;

public class NActorStarGroupNoGrid : MonoBehaviour 
{
	public UISprite[] m_starts;

	public void SetStartCount(int count) 
	{
		if(count > m_starts.Length) {
			NDebug.LogError("SetStartCount count >= starts.Length");
			return;
		}
		for(int i = 0; i < count; ++ i) {
			m_starts[i].alpha = 1.0f;
		}
		for(int i = count; i < m_starts.Length; ++ i) {
			m_starts[i].alpha = 0.0f;
		}
	}
}
