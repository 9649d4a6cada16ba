/*
 * On Awake, overrides this object's UILabel font size with FontSize, but only when the chosen
 * client type equals the running one.
 */
using UnityEngine;

public class NI18FontSizeByClientType : MonoBehaviour
{
    public int FontSize;
    public EClientType EClientType = EClientType.Overseas;

    void Awake()
    {
        if (EClientType == NGameConfig.ClientType)
        {
            UILabel label = gameObject.GetComponent<UILabel>();
            if (label != null)
            {
                label.fontSize = FontSize;
            }
        }
    }
}
