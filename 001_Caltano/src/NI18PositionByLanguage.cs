/*
 * In Start, places this object relative to its parent at the X and Y paired by index with the
 * current game language, with Z set to 0.
 */
using UnityEngine;

public class NI18PositionByLanguage : MonoBehaviour {

    public ESystemLanguage[] Language;
    public float[] PositionX;
    public float[] PositionY;

    void Start () {
        // Unequal array lengths log an error and leave the position unchanged; otherwise the first
        // match applies.
        if (Language.Length == PositionX.Length && Language.Length ==  PositionY.Length) {
            for (int i = 0; i < Language.Length; i ++) {
                if (Language[i] == NGameConfig.Language)
                {
                    gameObject.GetComponent<Transform>().localPosition = new Vector3(PositionX[i] , PositionY[i], 0);
                    break;
                }
            }
        }
        else
        {
            NDebug.LogError("NI18Position Error ! Language.Length != PositionX.Length || Language.Length != PositionY.Length");
        }
    }
}
