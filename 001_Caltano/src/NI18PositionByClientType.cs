/*
 * On Awake, for the matching client type, places this object at (PositionX, PositionY, 0) relative
 * to its parent.
 */
using UnityEngine;

public class NI18PositionByClientType : MonoBehaviour {
    public float PositionX;
    public float PositionY;
    public EClientType EClientType = EClientType.Overseas;

    void Awake() {
        if (EClientType == NGameConfig.ClientType) {
            gameObject.GetComponent<Transform>().localPosition = new Vector3(PositionX, PositionY, 0);
        }
    }
}
