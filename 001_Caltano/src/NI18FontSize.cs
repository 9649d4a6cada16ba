/*
 * Sets this object's UILabel font size on Awake from FontSize at the index where Language holds
 * the current game language.
 */
using UnityEngine;

public class NI18FontSize : MonoBehaviour
{
    public ESystemLanguage[] Language;
    public int[] FontSize;

    void Awake()
    {
        if (Language.Length == FontSize.Length)
        {
            for (int i = 0; i < Language.Length; ++i)
            {
                if (Language[i] == NGameConfig.Language)
                {
                    UILabel label = gameObject.GetComponent<UILabel>();
                    if (label != null)
                    {
                        label.fontSize = FontSize[i];
                    }
                    // The first match wins, and any unlisted language keeps the label's own size.
                    break;
                }
            }
        }
        else
        {
            NDebug.LogError("NI18Position Error ! Language.Length != FontSize.Length");
        }
    }
}
