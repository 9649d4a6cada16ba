/*
 * Sizes this object's UISprite on Awake to the width and height found at the index where Language
 * holds the current game language.
 */
using UnityEngine;

public class NI18Dimensions : MonoBehaviour {

    public ESystemLanguage[] Language;
    public int[] DimensionsX;
    public int[] DimensionsY;

    void Awake() {
        // The three parallel arrays must be equal in length; otherwise an error is logged and the
        // sprite keeps its size.
        if (Language.Length == DimensionsX.Length && Language.Length == DimensionsY.Length) {
            for (int i = 0; i < Language.Length; i ++) {
                if (Language[i] == NGameConfig.Language) {
                    UISprite uiSprite = gameObject.GetComponent<UISprite>();
                    if (uiSprite != null) {
                        uiSprite.SetDimensions(DimensionsX[i], DimensionsY[i]);
                    }
                    // The first match wins; no match or no UISprite leaves the size unchanged.
                    break;
                }
            }
        } else {
            NDebug.LogError("NI18Dimensions Error ! Language.Length != DimensionsX.Length ||  Language.Length != DimensionsY.Length");
        }
    }
}
