/*
 * Keeps this object active only when the game language is Chinese.
 */
using UnityEngine;

public class NI18ShowForChinese : MonoBehaviour
{
    void Awake()
    {
        if (NGameConfig.Language != ESystemLanguage.Chinese)
        {
            gameObject.SetActive(false);
        }
    }
}
