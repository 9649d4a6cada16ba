/*
 * Deactivates this object on Awake, whatever the language or client type.
 */
using UnityEngine;

public class NI18ShowForYuenan : MonoBehaviour
{
    void Awake()
    {
           gameObject.SetActive(false);
    }
}
