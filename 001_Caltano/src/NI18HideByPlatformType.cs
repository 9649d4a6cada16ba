/*
 * On Awake, deactivates this object only when typeName is exactly "android", compared
 * case-sensitively.
 */
using UnityEngine;

public class NI18HideByPlatformType  : MonoBehaviour {
    public string typeName = "ios";

    void Awake()
    {
        if (typeName.Equals("android"))
        {
            gameObject.SetActive(false);
        }
    }
}
