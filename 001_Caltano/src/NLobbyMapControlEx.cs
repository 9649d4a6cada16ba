/*
 * Every frame places the second layer at bg2Value times the main layer's x, at a fixed y of 38, so
 * it follows any motion of the main layer.
 */
using UnityEngine;

public class NLobbyMapControlEx : MonoBehaviour 
{
	public GameObject lobbyBg;
	public GameObject lobbyBg2;

	public float[] bgOffsets = new float[]{480f,0.0f,-480};
	public float bg2Value = 0.1f;
	
	public void Update()
	{
        float lerp = lobbyBg.transform.localPosition.x * bg2Value;
        
        lobbyBg2.transform.localPosition = new Vector3(lerp, 38, 0);
    }
}
