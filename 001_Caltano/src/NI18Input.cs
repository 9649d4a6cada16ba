/*
 * Gives this object's UIInput a per-language character limit and validation mode on Awake, using
 * the index where Language holds the current game language.
 */
using UnityEngine;

public class NI18Input : MonoBehaviour
{
    public ESystemLanguage[] Language;
    public int[] CharacterLimit;
    public UIInput.Validation[] Validations;

    void Awake()
    {
        // CharacterLimit and Validations must both match Language in length; a mismatch in either
        // logs the error and leaves the input unchanged.
        if(CharacterLimit.Length == Language.Length && Validations.Length == Language.Length)
        {
            for(int i = 0; i < Language.Length; ++ i)
            {
                if (NGameConfig.Language == Language[i])
                {
                    UIInput uiInput = gameObject.GetComponent<UIInput>();
                    if (uiInput != null)
                    {
                        uiInput.characterLimit = CharacterLimit[i];
                        uiInput.validation = Validations[i];
                    }
                     // Only the first matching entry applies.
                     break;
                }
            }
        }
        else
        {
            NDebug.LogError("NI18Input Error ! CharacterLimit.Length != Language.Length");
        }
    }
}
