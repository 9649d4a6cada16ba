/*
 * Sets the orthographic size once at Awake. Screens narrower than 640:960 get a larger size so the
 * full width fits, and others get 1. Example: 9:16 gives 0.667 / 0.5625 ≈ 1.19.
 */
using UnityEngine;

public class NUICameraAdjustor : MonoBehaviour {
	private float device_width;
	private float device_height;
	private float standard_width = 640;
	private float standard_height = 960;
	// Use this for initialization
	void Awake () 
	{
		device_width = Screen.width;
		device_height = Screen.height;
		SetCameraSize();
	}
	public void SetCameraSize()
	{
		float cameraSize=0f;
		
		float widthRatio=standard_width/standard_height;
		float deviceRatio=device_width/device_height;
		if(deviceRatio<widthRatio)
		{
			cameraSize=widthRatio/deviceRatio;
			camera.orthographicSize=cameraSize;
		}
		else
		{
            camera.orthographicSize=1f;
		}		
	}
}
