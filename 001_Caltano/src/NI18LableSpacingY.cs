/*
 * Sets this object's UILabel line spacing to SpacingY on Awake, only for the matching client type;
 * a missing UILabel is ignored.
 */
using UnityEngine;

public class NI18LableSpacingY : MonoBehaviour
{
    public int SpacingY;
    public EClientType EClientType = EClientType.Overseas;

    void Awake()
    {
        if (EClientType == NGameConfig.ClientType)
        {
            UILabel label = gameObject.GetComponent<UILabel>();
            if (label != null)
            {
                label.spacingY = SpacingY;
            }
        }
    }
}
