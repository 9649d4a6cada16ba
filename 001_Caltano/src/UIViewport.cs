using UnityEngine;

/// <summary>
/// Viewport placement script. Automatically determines the clipping region within the source camera's viewport box.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	private Camera mCam;
	
	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 under1 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 under2 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so x comes from topLeft and y from bottomRight. Example: on a
			// 1000x500 screen, corners at (100,400) and (300,100) give (0.1, 0.2, 0.2, 0.6).
			Rect rect = new Rect(under1.x / Screen.width, under2.y / Screen.height,
				(under2.x - under1.x) / Screen.width, (under1.y - under2.y) / Screen.height);

			// Scales the view with the area's share of screen height; fullSize 1 and height 0.6
			// give 0.6.
			float height = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != height) mCam.orthographicSize = height;
		}
	}
}
