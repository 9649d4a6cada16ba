/*
 * Creates a GameObject that is kept across scene loads and carries one instance of this component.
 */
using UnityEngine;

public class NEventKeyDown : MonoBehaviour
{
    public static void Initialize()
    {
        GameObject obj = new GameObject("EventKeyDown");
        obj.AddComponent<NEventKeyDown>();
        GameObject.DontDestroyOnLoad(obj);
    }
}
