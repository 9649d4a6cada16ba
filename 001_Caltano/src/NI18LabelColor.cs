/*
 * On Awake, recolors this object's UILabel to Color when the chosen client type matches the
 * running one; the default Color is opaque black.
 */
using UnityEngine;

public class NI18LabelColor : MonoBehaviour
{
    public EClientType EClientType = EClientType.Overseas;
    public Color Color = new Color(0, 0, 0);

    void Awake()
    {
        if (EClientType == NGameConfig.ClientType)
        {
            UILabel label = gameObject.GetComponent<UILabel>();
            if (label != null)
            {
                label.color = Color;
            }
        }
    }
}
