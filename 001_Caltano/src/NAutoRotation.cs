using UnityEngine;

public class NAutoRotation : MonoBehaviour {

    public float m_speed = 150f;
    // Update is called once per frame
    public void Update () {
        // The angle comes from absolute time rather than accumulated time, so speed changes jump
        // the rotation. 150 deg/s by default.
        Quaternion val = Quaternion.AngleAxis(Time.time * m_speed, new Vector3(0, 0, 1));
        gameObject.transform.localRotation = val;
	}
}
