using UnityEngine;

/// <summary>
/// Drag handler that pans the current UI camera against the drag delta, so the content follows the
/// finger.
/// </summary>
public class NUIGuildCameraMove : MonoBehaviour {

    public NUIGuildCameraMove()
    {

    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnDrag( Vector2 delta)
    {
        UICamera.currentCamera.transform.localPosition 
            = UICamera.currentCamera.transform.localPosition 
            - new Vector3(delta.x,delta.y,0);
    }
}
