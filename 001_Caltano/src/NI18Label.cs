/*
 * For the overseas client, zeroes the horizontal spacing of every UILabel on this object and below
 * it, inactive ones included.
 */
using UnityEngine;

public class NI18Label : MonoBehaviour {

    void Awake() {
        if (NGameConfig.ClientType == EClientType.Overseas) {
            UILabel[] labels = gameObject.GetComponentsInChildren<UILabel>(true);
            foreach (UILabel label in labels)
            {
                label.spacingX = 0;
            }
        }
    }
}
