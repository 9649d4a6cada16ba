/*
 * Deactivates this object on Awake when the running client type equals the chosen one.
 */
using UnityEngine;

public class NI18HideByClientType : MonoBehaviour
{
    public EClientType EClientType = EClientType.Overseas;

    void Awake()
    {
        if (EClientType == NGameConfig.ClientType)
        {
            gameObject.SetActive(false);
        }
    }
}
