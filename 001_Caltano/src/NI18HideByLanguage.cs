/*
 * Deactivates this object on Awake if the current language appears anywhere in Language; an empty
 * list hides nothing.
 */
using UnityEngine;

public class NI18HideByLanguage : MonoBehaviour {

    public ESystemLanguage[] Language;

    void Awake() {
        for (int i = 0; i < Language.Length; i ++) {
            if (Language[i] == NGameConfig.Language) {
                gameObject.SetActive(false);
                break;
            }
        }
    }
}
